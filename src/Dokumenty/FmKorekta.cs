using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty
{
	/// <summary>
	/// A correction of a sales document: its lines on top, the correction's lines below. A line picked on top is
	/// corrected (quantity or price, as the correction's title says) in FmEdycjaPozKor; with no correction given, the
	/// first corrected line makes a new one in preparation, of the title chosen here.
	/// </summary>
	public class FmKorekta : Form
	{
		private readonly CLDokumentSp dokument;
		private CLDokumentSp korekta;
		private readonly DataGridView dgPozycje;
		private readonly DataGridView dgKorekta;
		private readonly RadioButton rbIlosciowa;
		private readonly Button btKoryguj;

		public FmKorekta(CLDokumentSp dokument, CLDokumentSp korekta, bool tylkoPodglad)
		{
			this.dokument = dokument;
			this.korekta = korekta;
			Text = "Korekta dokumentu " + dokument.Numer;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(760, 520);

			rbIlosciowa = new RadioButton { Name = "rbIlosciowa", Text = "Korekta ilości", Checked = true, AutoSize = true, Location = new Point(12, 10) };
			var rbCenowa = new RadioButton { Name = "rbCenowa", Text = "Korekta ceny", AutoSize = true, Location = new Point(140, 10) };
			rbIlosciowa.Enabled = rbCenowa.Enabled = korekta == null;
			if (korekta != null)
				rbCenowa.Checked = korekta.TytulKorektyId == 2;
			Controls.Add(rbIlosciowa);
			Controls.Add(rbCenowa);

			dgPozycje = Siatka("dgPozycje", new Point(12, 36), 220);
			Controls.Add(new Label { Text = "Pozycje korekty:", AutoSize = true, Location = new Point(12, 262) });
			dgKorekta = Siatka("dgKorekta", new Point(12, 280), 190);

			btKoryguj = new Button { Name = "btKoryguj", Text = "Koryguj pozycję", Width = 120, Enabled = !tylkoPodglad, Location = new Point(12, 482) };
			btKoryguj.Click += btKoryguj_Click;
			var btZamknij = new Button { Name = "btZamknij", Text = "Zamknij", DialogResult = DialogResult.OK, Location = new Point(673, 482) };
			Controls.Add(btKoryguj);
			Controls.Add(btZamknij);
			CancelButton = btZamknij;

			dgPozycje.DataSource = new ZWDokument().ZaladujPozycjeDokumentu(dokument.DokId, dokument.Rodzaj, "");
			ZaladujKorekte();
		}

		private DataGridView Siatka(string nazwa, Point polozenie, int wysokosc)
		{
			var siatka = new DataGridView
			{
				Name = nazwa,
				Location = polozenie,
				Size = new Size(736, wysokosc),
				ReadOnly = true,
				AllowUserToAddRows = false,
				MultiSelect = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				RowHeadersVisible = false
			};
			Controls.Add(siatka);
			return siatka;
		}

		private void ZaladujKorekte()
		{
			if (korekta != null)
				dgKorekta.DataSource = new ZWDokument().ZaladujPozycjeDokumentu(korekta.DokId, korekta.Rodzaj, "");
		}

		private void btKoryguj_Click(object sender, EventArgs e)
		{
			if (dgPozycje.CurrentRow == null)
				return;
			int pozId = Convert.ToInt32(((DataRowView)dgPozycje.CurrentRow.DataBoundItem)["poz_id"]);
			if (korekta == null)
				korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu(dokument.DokId, rbIlosciowa.Checked ? 1 : 2, CLUzytkownik.Uzytkownik.Uzyt_id);
			int pozIdKorekty = 0;
			if (dgKorekta.DataSource is DataTable pozycjeKorekty)
				foreach (DataRow wiersz in pozycjeKorekty.Rows)
					if (pozycjeKorekty.Columns.Contains("poz_id_korygowanej") && Convert.ToInt32(wiersz["poz_id_korygowanej"]) == pozId)
						pozIdKorekty = Convert.ToInt32(wiersz["poz_id"]);
			using (var fm = new FmEdycjaPozKor(pozId, korekta, pozIdKorekty))
				fm.ShowDialog(this);
			ZaladujKorekte();
		}
	}
}
