using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
	/// <summary>
	/// A progress window for a run of steps, which the user can cancel.
	/// </summary>
	public class FmProgress : Form
	{
		private readonly Label lbTekst;
		private readonly ProgressBar pbPostep;

		/// <summary>
		/// Whether the user has asked to cancel the run.
		/// </summary>
		public bool Anuluj { get; private set; }

		/// <param name="tekst">what is being done</param>
		/// <param name="liczbaKrokow">the number of steps of the run</param>
		/// <param name="krok">how far one step advances the bar</param>
		public FmProgress(string tekst, int liczbaKrokow, int krok)
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ClientSize = new Size(360, 100);
			lbTekst = new Label { Text = tekst, Location = new Point(12, 10), Size = new Size(336, 16), AutoEllipsis = true };
			pbPostep = new ProgressBar { Maximum = liczbaKrokow, Step = krok, Location = new Point(12, 32), Size = new Size(336, 20) };
			var btAnuluj = new Button { Text = ProfiResource.Anuluj, Location = new Point(273, 64), Size = new Size(75, 23) };
			btAnuluj.Click += (s, e) => Anuluj = true;
			Controls.AddRange(new Control[] { lbTekst, pbPostep, btAnuluj });
		}

		public void Pokaz()
		{
			Show();
			Refresh();
		}

		public void ZmienTekst(string tekst)
		{
			lbTekst.Text = tekst;
			lbTekst.Refresh();
		}

		/// <summary>
		/// Advances the bar one step and lets the window take the user's cancel.
		/// </summary>
		public void Krok()
		{
			pbPostep.PerformStep();
			Application.DoEvents();
		}

		public void Zamknij()
		{
			Close();
		}
	}
}
