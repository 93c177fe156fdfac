using System;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Dokumenty.Tests
{
	/// <summary>
	/// Acts on a dialog that the code under test opens itself: as soon as a form of the type shows, the action runs
	/// on it inside its modal loop.
	/// </summary>
	internal static class Okna
	{
		public static void PrzyOtwarciu<T>(Action<T> akcja) where T : Form
		{
			var zegar = new Timer { Interval = 50 };
			zegar.Tick += (s, e) =>
			{
				T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (okno == null)
					return;
				zegar.Stop();
				zegar.Dispose();
				akcja(okno);
			};
			zegar.Start();
		}

		public static Control Kontrolka(Form okno, string nazwa)
		{
			return okno.Controls.Find(nazwa, true).Single();
		}

		public static void Kliknij(Form okno, string nazwa)
		{
			((Button)Kontrolka(okno, nazwa)).PerformClick();
		}
	}
}
