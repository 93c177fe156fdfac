/*
 * Dialog that edits one cell of a positions list row, prefilled with that cell's text. Only the
 * ILOSC_ZESKANOWANA column is stored: its text is parsed as a decimal and sent, with the row's Id,
 * to ZWDokument. For any other column, Zapisz just closes the form and stores nothing.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Abstractions.Uzytkownik;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace SelroTro.Dokumenty
{
	public class FmEdytujKomorke : Form
	{
		private FmPozycje.PozycjeColumnOrder _kolumna;
		private ContainerListViewItem _item;
		private int _pozId;
		private IContainer components;
		private TextBox txtWartoscPozycji;
		private Button btnZapisz;
		private Label lblEdycjaKomorki;
		public FmEdytujKomorke(ContainerListViewItem item, FmPozycje.PozycjeColumnOrder kolumna)
		{
			InitializeComponent();
			_kolumna = kolumna;
			_item = item;
			_pozId = item.Id;
			Text = "Edycja pozycji: " + Enum.GetName(typeof(FmPozycje.PozycjeColumnOrder), kolumna);
			lblEdycjaKomorki.Text = "Nowa wartość";
			// The enum's integer value is used as the subitem index, so the enum order must match
			// the column order of the list.
			txtWartoscPozycji.Text = item.SubItems[(int)kolumna].Text;
		}
		private void btnZapisz_Click(object sender, EventArgs e)
		{
			if (_kolumna == FmPozycje.PozycjeColumnOrder.ILOSC_ZESKANOWANA)
			{
				// Dots become commas so both separators parse under a comma-decimal culture. Empty
				// or non-numeric text is reported and the dialog stays open.
				decimal wartosc;
				if (!decimal.TryParse(txtWartoscPozycji.Text.Replace('.', ','), out wartosc))
				{
					new CLKomunikaty().Blad(553);
					return;
				}
				ZapiszIloscZeskanowana(wartosc);
			}
			Close();
		}
		private void ZapiszIloscZeskanowana(decimal wartosc)
		{
			// A new CurrentUserProvider is created on each save. The row is identified by the Id
			// captured in the constructor, not read again from the item.
			new ZWDokument(new CurrentUserProvider()).DoliczArtykulNaLiscieZeskanowanychPozycjiWz(_pozId, wartosc);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			txtWartoscPozycji = new TextBox();
			btnZapisz = new Button();
			lblEdycjaKomorki = new Label();
			SuspendLayout();
			txtWartoscPozycji.Location = new System.Drawing.Point(43, 62);
			txtWartoscPozycji.Name = "txtWartoscPozycji";
			txtWartoscPozycji.Size = new System.Drawing.Size(171, 20);
			txtWartoscPozycji.TabIndex = 0;
			btnZapisz.Location = new System.Drawing.Point(91, 111);
			btnZapisz.Name = "btnZapisz";
			btnZapisz.Size = new System.Drawing.Size(75, 23);
			btnZapisz.TabIndex = 1;
			btnZapisz.Text = "Zapisz";
			btnZapisz.UseVisualStyleBackColor = true;
			btnZapisz.Click += btnZapisz_Click;
			lblEdycjaKomorki.AutoSize = true;
			lblEdycjaKomorki.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f);
			lblEdycjaKomorki.Location = new System.Drawing.Point(77, 41);
			lblEdycjaKomorki.Name = "lblEdycjaKomorki";
			lblEdycjaKomorki.Size = new System.Drawing.Size(104, 18);
			lblEdycjaKomorki.TabIndex = 2;
			lblEdycjaKomorki.Text = "Nowa wartość";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(265, 160);
			Controls.Add(lblEdycjaKomorki);
			Controls.Add(btnZapisz);
			Controls.Add(txtWartoscPozycji);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FmEdytujKomorke";
			StartPosition = FormStartPosition.CenterParent;
			base.Text = "FmEdytujKomorke";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
