using System;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.MotoDB;

namespace SelroTro.Dokumenty
{
	/// <summary>
	/// Asks for the reason a document is cancelled and whether its goods go back to the basket; with
	/// tylkoUwagi it only edits the document's remarks. A cancellation without a reason cannot be confirmed,
	/// and an invoice made for a receipt cannot send its goods to the basket (they left with the receipt).
	/// </summary>
	public class FmAnulowanie : Form
	{
		private readonly TextBox edUwagi;
		private readonly CheckBox cbDoKoszyka;
		private readonly Button btOK;
		private readonly bool tylkoUwagi;

		/// <summary>
		/// Whether the cancelled document's goods go back to the basket.
		/// </summary>
		public bool do_koszyka;

		public FmAnulowanie(string numer, string data, string uwagi, bool tylkoUwagi, bool fakturaParagonowa, int uzytId)
		{
			this.tylkoUwagi = tylkoUwagi;
			Text = tylkoUwagi ? "Uwagi" : "Anulowanie dokumentu";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(380, 200);

			string wystawil = Convert.ToString(BazaDanych.Wartosc("SELECT nazwisko_imie FROM uzytkownicy WHERE uzyt_id = @uzytId", new { uzytId }));
			Controls.Add(new Label { Name = "lbDokument", Text = numer + "  z dnia " + data + "  wystawił: " + wystawil, Location = new Point(12, 12), AutoSize = true });
			Controls.Add(new Label { Text = tylkoUwagi ? "Uwagi:" : "Powód anulowania:", Location = new Point(12, 36), AutoSize = true });
			edUwagi = new TextBox { Name = "edUwagi", Multiline = true, Text = uwagi, Location = new Point(12, 54), Size = new Size(356, 70) };
			edUwagi.TextChanged += edUwagi_TextChanged;
			Controls.Add(edUwagi);
			cbDoKoszyka = new CheckBox { Name = "cbDoKoszyka", Text = "Towar do koszyka", AutoSize = true, Location = new Point(12, 132), Visible = !tylkoUwagi, Enabled = !fakturaParagonowa };
			Controls.Add(cbDoKoszyka);

			btOK = new Button { Name = "btOK", Text = "OK", Location = new Point(212, 164) };
			btOK.Click += btOK_Click;
			var btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(293, 164) };
			Controls.Add(btOK);
			Controls.Add(btAnuluj);
			CancelButton = btAnuluj;
			edUwagi_TextChanged(null, null);
		}

		private void edUwagi_TextChanged(object sender, EventArgs e)
		{
			btOK.Enabled = tylkoUwagi || edUwagi.Text.Trim().Length > 0;
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			do_koszyka = !tylkoUwagi && cbDoKoszyka.Enabled && cbDoKoszyka.Checked;
			DialogResult = DialogResult.OK;
		}

		public string ZwrocUwagi()
		{
			return edUwagi.Text.Trim();
		}
	}
}
