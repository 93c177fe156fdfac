using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Dokumenty
{
	/// <summary>
	/// Asks whether a document preview shows net or gross prices; net when the question is closed.
	/// </summary>
	public class FmPrintKind : Form
	{
		private readonly RadioButton rbNetto;
		private readonly RadioButton rbBrutto;

		private FmPrintKind()
		{
			Text = "Rodzaj wydruku";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(220, 100);

			rbNetto = new RadioButton { Name = "rbNetto", Text = "Ceny netto", Checked = true, AutoSize = true, Location = new Point(12, 12) };
			rbBrutto = new RadioButton { Name = "rbBrutto", Text = "Ceny brutto", AutoSize = true, Location = new Point(12, 36) };
			Controls.Add(rbNetto);
			Controls.Add(rbBrutto);
			var btOK = new Button { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(133, 66) };
			Controls.Add(btOK);
			AcceptButton = btOK;
		}

		public static ProformaPrintKind GetProformaPrintKind()
		{
			using (var fm = new FmPrintKind())
			{
				return fm.ShowDialog() == DialogResult.OK && fm.rbBrutto.Checked ? ProformaPrintKind.Brutto : ProformaPrintKind.Netto;
			}
		}
	}
}
