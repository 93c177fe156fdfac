using System;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Dokumenty.Wz;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Dto.Dokument;
using SelroTro.UslugiZewnetrzne;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty.Wz.Formatki
{
	/// <summary>
	/// Prints address labels of a WZ: the label printer (the local setting "DrukarkaEtykiet"), the label's size in
	/// millimetres and the number of labels. Each label is drawn by DokumentWzLabelPrinter and handed to the print
	/// server. No labels or no printer cannot be printed.
	/// </summary>
	public class FmWydrukEtykietyWZ : Form
	{
		private readonly string numerWz;
		private readonly TextBox edDrukarka;
		private readonly NumericUpDown edSzerokosc;
		private readonly NumericUpDown edWysokosc;
		private readonly NumericUpDown edIlosc;
		private readonly Button btDrukuj;

		public FmWydrukEtykietyWZ(string numerWz)
		{
			this.numerWz = numerWz;
			Text = "Etykiety WZ " + numerWz;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(300, 160);

			Controls.Add(new Label { Text = "Drukarka:", AutoSize = true, Location = new Point(12, 15) });
			edDrukarka = new TextBox { Name = "edDrukarka", Text = CLConfig.OdczytajWartosc("DrukarkaEtykiet"), Location = new Point(110, 12), Width = 178 };
			Controls.Add(edDrukarka);
			Controls.Add(new Label { Text = "Rozmiar (mm):", AutoSize = true, Location = new Point(12, 45) });
			edSzerokosc = new NumericUpDown { Name = "edSzerokosc", Minimum = 20, Maximum = 300, Value = 100, Location = new Point(110, 42), Width = 60 };
			edWysokosc = new NumericUpDown { Name = "edWysokosc", Minimum = 20, Maximum = 300, Value = 60, Location = new Point(180, 42), Width = 60 };
			Controls.Add(edSzerokosc);
			Controls.Add(edWysokosc);
			Controls.Add(new Label { Text = "Ilość etykiet:", AutoSize = true, Location = new Point(12, 75) });
			edIlosc = new NumericUpDown { Name = "edIlosc", Minimum = 0, Maximum = 100, Value = 1, Location = new Point(110, 72), Width = 60 };
			Controls.Add(edIlosc);

			btDrukuj = new Button { Name = "btDrukuj", Text = "Drukuj", Location = new Point(132, 124) };
			btDrukuj.Click += btDrukuj_Click;
			var btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(213, 124) };
			Controls.Add(btDrukuj);
			Controls.Add(btAnuluj);
			CancelButton = btAnuluj;
			edDrukarka.TextChanged += (s, e) => UstawPrzycisk();
			edIlosc.ValueChanged += (s, e) => UstawPrzycisk();
			UstawPrzycisk();
		}

		private void UstawPrzycisk()
		{
			btDrukuj.Enabled = edDrukarka.Text.Trim().Length > 0 && edIlosc.Value > 0;
		}

		private void btDrukuj_Click(object sender, EventArgs e)
		{
			WydrukDataDto dane = new ZWDokument().ZwrocDaneEtykietyWz(numerWz);
			float szerokosc = (float)edSzerokosc.Value, wysokosc = (float)edWysokosc.Value;
			CLConfig.ZapiszKlucz("DrukarkaEtykiet", edDrukarka.Text.Trim());
			for (int etykieta = 1; etykieta <= edIlosc.Value; etykieta++)
			{
				// 10 pixels to the millimetre.
				using (var obraz = new Bitmap((int)(szerokosc * 10), (int)(wysokosc * 10)))
				{
					obraz.SetResolution(254, 254);
					using (Graphics grafika = Graphics.FromImage(obraz))
						new DokumentWzLabelPrinter(edDrukarka.Text.Trim()).PrintPage(szerokosc, wysokosc, dane, grafika);
					ClSerwerWydruku.DrukujObraz(edDrukarka.Text.Trim(), numerWz + "-" + etykieta, obraz);
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
