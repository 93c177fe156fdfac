using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Dokumenty
{
	/// <summary>
	/// Asks for the text that the documents' remarks must contain. An empty text cannot be confirmed.
	/// </summary>
	public class FmFiltrUwagi : Form
	{
		private readonly TextBox edFiltr;
		private readonly Button btOK;

		public FmFiltrUwagi()
		{
			Text = "Filtr uwag";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(320, 80);

			Controls.Add(new Label { Text = "Uwagi zawierają:", Location = new Point(12, 15), AutoSize = true });
			edFiltr = new TextBox { Name = "edFiltr", Location = new Point(110, 12), Width = 198 };
			edFiltr.TextChanged += edFiltr_TextChanged;
			Controls.Add(edFiltr);

			btOK = new Button { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK, Enabled = false, Location = new Point(152, 46) };
			var btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(233, 46) };
			Controls.Add(btOK);
			Controls.Add(btAnuluj);
			AcceptButton = btOK;
			CancelButton = btAnuluj;
		}

		private void edFiltr_TextChanged(object sender, EventArgs e)
		{
			btOK.Enabled = edFiltr.Text.Trim().Length > 0;
		}

		public string ZwrocFiltr()
		{
			return edFiltr.Text.Trim();
		}
	}
}
