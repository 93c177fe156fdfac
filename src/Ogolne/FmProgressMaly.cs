using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
	/// <summary>
	/// A small "please wait" window shown while a long operation runs.
	/// </summary>
	public class FmProgressMaly : Form
	{
		public FmProgressMaly()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			ClientSize = new Size(240, 60);
			Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 32), Size = new Size(216, 16) });
			Controls.Add(new Label { Text = "Proszę czekać...", Location = new Point(12, 10), AutoSize = true });
		}

		/// <summary>
		/// Shows the window and paints it before the caller goes on.
		/// </summary>
		public void Pokaz()
		{
			Show();
			Refresh();
		}

		public void Zamknij()
		{
			Close();
		}
	}
}
