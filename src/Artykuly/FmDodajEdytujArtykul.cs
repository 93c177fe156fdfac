using System;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
	/// <summary>
	/// Edits an article in the articles table: its name, sales quantity, VAT rate and retail price in the
	/// currency it was loaded in. OK saves.
	/// </summary>
	public class FmDodajEdytujArtykul : Form
	{
		private Label lbArtykul;
		private Label lbNazwa;
		private TextBox edNazwa;
		private Label lbIlSprzedazna;
		private NumericUpDown edIlSprzedazna;
		private Label lbStawkaVat;
		private ComboBox cbStawkaVat;
		private Label lbCena;
		private NumericUpDown edCena;
		private Button btZapisz;
		private Button btAnuluj;
		private readonly CLArtykul artykul;

		/// <summary>
		/// Only the edit of the given article in the articles table (tryb EdycjaWTabeliArtykulow, no copying) is
		/// rebuilt; the contractor, warehouse, branch, kind, start text and the two ids are not read by it.
		/// </summary>
		public FmDodajEdytujArtykul(CLArtykul artykul, int kontrId, int nrMagazynu, int filiaId, char rodzaj, CLArtykul.Tryb tryb,
			CLArtykul.TrybKopiowania trybKopiowania, string tekst, int id1, int id2)
		{
			InitializeComponent();
			this.artykul = artykul;
			lbArtykul.Text = artykul.Prefiks + " " + artykul.Indeks;
			edNazwa.Text = artykul.Nazwa;
			edIlSprzedazna.Value = artykul.IlSprzedazna;
			decimal[] stawki = StawkiVat.ZwrocWartoscVat();
			for (int nr = 1; nr < stawki.Length; nr++)
				cbStawkaVat.Items.Add(nr + ": " + stawki[nr].ToString("0.##") + "%");
			if (artykul.NrStawkiVat >= 1 && artykul.NrStawkiVat < stawki.Length)
				cbStawkaVat.SelectedIndex = artykul.NrStawkiVat - 1;
			edCena.Value = artykul.Detal;
			lbCena.Text = "Cena detaliczna netto (" + Waluty.ZwrocNazwyWalut()[artykul.NrWaluty] + "):";
		}

		private void btZapisz_Click(object sender, EventArgs e)
		{
			artykul.Nazwa = edNazwa.Text;
			artykul.IlSprzedazna = edIlSprzedazna.Value;
			if (cbStawkaVat.SelectedIndex >= 0)
				artykul.NrStawkiVat = cbStawkaVat.SelectedIndex + 1;
			artykul.Detal = edCena.Value;
			new ZWArtykul().ZapiszArtykul(artykul);
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			lbArtykul = new Label();
			lbNazwa = new Label();
			edNazwa = new TextBox();
			lbIlSprzedazna = new Label();
			edIlSprzedazna = new NumericUpDown();
			lbStawkaVat = new Label();
			cbStawkaVat = new ComboBox();
			lbCena = new Label();
			edCena = new NumericUpDown();
			btZapisz = new Button();
			btAnuluj = new Button();
			((System.ComponentModel.ISupportInitialize)edIlSprzedazna).BeginInit();
			((System.ComponentModel.ISupportInitialize)edCena).BeginInit();
			SuspendLayout();
			lbArtykul.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
			lbArtykul.Location = new System.Drawing.Point(12, 12);
			lbArtykul.Name = "lbArtykul";
			lbArtykul.Size = new System.Drawing.Size(380, 16);
			lbNazwa.Location = new System.Drawing.Point(12, 42);
			lbNazwa.Name = "lbNazwa";
			lbNazwa.Size = new System.Drawing.Size(150, 16);
			lbNazwa.Text = "Nazwa:";
			edNazwa.Location = new System.Drawing.Point(170, 39);
			edNazwa.Name = "edNazwa";
			edNazwa.Size = new System.Drawing.Size(222, 20);
			edNazwa.TabIndex = 0;
			lbIlSprzedazna.Location = new System.Drawing.Point(12, 70);
			lbIlSprzedazna.Name = "lbIlSprzedazna";
			lbIlSprzedazna.Size = new System.Drawing.Size(150, 16);
			lbIlSprzedazna.Text = "Ilość sprzedażna:";
			edIlSprzedazna.DecimalPlaces = 2;
			edIlSprzedazna.Location = new System.Drawing.Point(170, 67);
			edIlSprzedazna.Maximum = 1000000;
			edIlSprzedazna.Name = "edIlSprzedazna";
			edIlSprzedazna.Size = new System.Drawing.Size(100, 20);
			edIlSprzedazna.TabIndex = 1;
			lbStawkaVat.Location = new System.Drawing.Point(12, 98);
			lbStawkaVat.Name = "lbStawkaVat";
			lbStawkaVat.Size = new System.Drawing.Size(150, 16);
			lbStawkaVat.Text = "Stawka VAT:";
			cbStawkaVat.DropDownStyle = ComboBoxStyle.DropDownList;
			cbStawkaVat.Location = new System.Drawing.Point(170, 95);
			cbStawkaVat.Name = "cbStawkaVat";
			cbStawkaVat.Size = new System.Drawing.Size(100, 21);
			cbStawkaVat.TabIndex = 2;
			lbCena.Location = new System.Drawing.Point(12, 126);
			lbCena.Name = "lbCena";
			lbCena.Size = new System.Drawing.Size(155, 16);
			edCena.DecimalPlaces = 2;
			edCena.Location = new System.Drawing.Point(170, 123);
			edCena.Maximum = 100000000;
			edCena.Name = "edCena";
			edCena.Size = new System.Drawing.Size(100, 20);
			edCena.TabIndex = 3;
			btZapisz.Location = new System.Drawing.Point(210, 160);
			btZapisz.Name = "btZapisz";
			btZapisz.Size = new System.Drawing.Size(88, 23);
			btZapisz.TabIndex = 4;
			btZapisz.Text = "Zapisz";
			btZapisz.Click += btZapisz_Click;
			btAnuluj.DialogResult = DialogResult.Cancel;
			btAnuluj.Location = new System.Drawing.Point(304, 160);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(88, 23);
			btAnuluj.TabIndex = 5;
			btAnuluj.Text = "Anuluj";
			AcceptButton = btZapisz;
			CancelButton = btAnuluj;
			ClientSize = new System.Drawing.Size(404, 195);
			Controls.Add(lbArtykul);
			Controls.Add(lbNazwa);
			Controls.Add(edNazwa);
			Controls.Add(lbIlSprzedazna);
			Controls.Add(edIlSprzedazna);
			Controls.Add(lbStawkaVat);
			Controls.Add(cbStawkaVat);
			Controls.Add(lbCena);
			Controls.Add(edCena);
			Controls.Add(btZapisz);
			Controls.Add(btAnuluj);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FmDodajEdytujArtykul";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Edycja artykułu";
			((System.ComponentModel.ISupportInitialize)edIlSprzedazna).EndInit();
			((System.ComponentModel.ISupportInitialize)edCena).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
