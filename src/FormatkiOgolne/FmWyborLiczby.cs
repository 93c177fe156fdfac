using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne
{
	/// <summary>
	/// Asks for a number with the given decimal places, never below zero and, when limited, never above the
	/// given maximum. FormShow returns the number, or 0 when cancelled; DlgResult tells which it was.
	/// </summary>
	public class FmWyborLiczby : Form
	{
		private readonly NumericUpDown edLiczba;

		/// <summary>
		/// Static and shared by every call. Read it right after FormShow, because a confirmed 0 and
		/// a cancel both return 0.
		/// </summary>
		public static DialogResult DlgResult { get; private set; }

		/// <summary>
		/// Private so that FormShow is the only way to use the dialog and DlgResult is always set.
		/// </summary>
		private FmWyborLiczby(decimal wartosc, int miejscaDziesietne, string opis, bool zOgraniczeniem, decimal maksimum)
		{
			// The window title is the label without its trailing colons. For example, "Ilość:"
			// becomes "Ilość".
			Text = opis.TrimEnd(':');
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(300, 80);

			Controls.Add(new Label { Text = opis, Location = new Point(12, 15), AutoSize = true });
			edLiczba = new NumericUpDown
			{
				Name = "edLiczba",
				Location = new Point(150, 12),
				Width = 138,
				DecimalPlaces = miejscaDziesietne,
				Minimum = 0,
				Maximum = zOgraniczeniem ? maksimum : decimal.MaxValue,
				TextAlign = HorizontalAlignment.Right
			};
			// Minimum and Maximum are already set, so clamping here avoids the
			// ArgumentOutOfRangeException that NumericUpDown throws for an out-of-range Value. For
			// example, -5 becomes 0, and 120 with a maximum of 100 becomes 100.
			edLiczba.Value = System.Math.Min(System.Math.Max(wartosc, edLiczba.Minimum), edLiczba.Maximum);
			Controls.Add(edLiczba);

			var btOK = new Button { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 46) };
			var btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(213, 46) };
			Controls.Add(btOK);
			Controls.Add(btAnuluj);
			AcceptButton = btOK;
			CancelButton = btAnuluj;
		}

		public static decimal FormShow(decimal wartosc, int miejscaDziesietne, string opis, bool zOgraniczeniem, decimal maksimum)
		{
			using (var fm = new FmWyborLiczby(wartosc, miejscaDziesietne, opis, zOgraniczeniem, maksimum))
			{
				DlgResult = fm.ShowDialog();
				// The form is disposed on leaving the using block, so the value is read before
				// that.
				return DlgResult == DialogResult.OK ? fm.edLiczba.Value : 0;
			}
		}
	}
}
