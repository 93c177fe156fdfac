using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;

namespace SelroTro.Ogolne
{
	/// <summary>
	/// Keeps a window's placement in the local settings (key "Okno." + the window's Name: left;top;width;height
	/// of its normal bounds, and whether it was maximized), so it opens where it was left.
	/// </summary>
	public static class CLUstawieniaOkna
	{
		/// <summary>
		/// Puts the window where it was saved; leaves it as it is when nothing was saved.
		/// </summary>
		public static void PrzywrocOkno(Form okno)
		{
			string wartosc = CLConfig.OdczytajWartosc(Klucz(okno));
			if (wartosc.IsNotEmpty())
			{
				int[] liczby = wartosc.Split(';').Select(int.Parse).ToArray();
				okno.StartPosition = FormStartPosition.Manual;
				okno.Bounds = new Rectangle(liczby[0], liczby[1], liczby[2], liczby[3]);
				okno.WindowState = liczby[4] == 1 ? FormWindowState.Maximized : FormWindowState.Normal;
			}
		}

		public static void ZapiszOkno(Form okno)
		{
			Rectangle granice = okno.WindowState == FormWindowState.Normal ? okno.Bounds : okno.RestoreBounds;
			int zmaksymalizowane = okno.WindowState == FormWindowState.Maximized ? 1 : 0;
			CLConfig.ZapiszKlucz(Klucz(okno), string.Join(";", granice.Left, granice.Top, granice.Width, granice.Height, zmaksymalizowane));
		}

		private static string Klucz(Form okno)
		{
			return "Okno." + okno.Name;
		}
	}
}
