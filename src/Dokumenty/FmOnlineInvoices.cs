using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Dokumenty
{
	/// <summary>
	/// Asks where suppliers' invoices are downloaded from: the online service of suppliers working on SelroTro
	/// (downloaded here), or other suppliers (not downloaded by this module).
	/// </summary>
	public class FmOnlineInvoices : Form
	{
		private readonly RadioButton rbSelroTro;

		public FmOnlineInvoices()
		{
			Text = "Pobieranie faktur dostawców";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(300, 110);

			rbSelroTro = new RadioButton { Name = "rbSelroTro", Text = "Dostawcy SelroTro (online)", Checked = true, AutoSize = true, Location = new Point(12, 12) };
			var rbInni = new RadioButton { Name = "rbInni", Text = "Inni dostawcy", AutoSize = true, Location = new Point(12, 36) };
			Controls.Add(rbSelroTro);
			Controls.Add(rbInni);
			var btOK = new Button { Name = "btOK", Text = "Pobierz", DialogResult = DialogResult.OK, Location = new Point(132, 76) };
			var btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(213, 76) };
			Controls.Add(btOK);
			Controls.Add(btAnuluj);
			AcceptButton = btOK;
			CancelButton = btAnuluj;
		}

		public bool IsSelroTro()
		{
			return rbSelroTro.Checked;
		}
	}
}
