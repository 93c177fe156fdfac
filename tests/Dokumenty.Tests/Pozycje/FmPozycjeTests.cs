using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmPozycjeTests
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public FmPozycjeTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLConfig.Folder = folder;
			CLConfig.ZapiszKlucz("Uzytkownik", "ADMIN");
			CLUzytkownik.Uzytkownik = null;
		}

		private static long Artykul(string indeks)
		{
			return BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', @indeks, @nazwa)", new { indeks, nazwa = "Art " + indeks });
		}

		private static long Faktura(params (decimal Ilosc, decimal Cena)[] linie)
		{
			long fa = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, data_wystawienia, netto, vat) VALUES ('F', 'FV/1/2024', 'Z', '2024-05-10 10:00:00', @netto, @vat)",
				new { netto = linie.Sum(l => l.Ilosc * l.Cena), vat = linie.Sum(l => l.Ilosc * l.Cena) * 0.23m });
			int i = 0;
			foreach (var l in linie)
				BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena, nr_stawki_vat) VALUES (@fa, @art, @Ilosc, @Cena, 1)", new { fa, art = Artykul("I" + ++i), l.Ilosc, l.Cena });
			return fa;
		}

		private static T Kontrolka<T>(Form okno, string nazwa) where T : Control
		{
			return (T)okno.Controls.Find(nazwa, true).Single();
		}

		[Fact]
		public void PokazujePozycjeFakturyISumy()
		{
			long fa = Faktura((2, 10), (1, 5.5m));

			using (var okno = new FmPozycje(CLDokumentSp.ZwrocDokumentSp((int)fa), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				Assert.Equal(new[] { "I1", "I2" }, lista.Items.Cast<ContainerListViewItem>().Select(p => p.SubItems[(int)FmPozycje.PozycjeColumnOrder.INDEKS].Text));
				Assert.Equal(new[] { 2m, 3m, 25.5m, 5.87m, 31.37m },
					new[] { "edLiczbaPozycji", "edIlosc", "edNettoPLN", "edVatPLN", "edBruttoPLN" }.Select(k => decimal.Parse(Kontrolka<TextBox>(okno, k).Text)));
			}
		}

		[Fact]
		public void PozycjaDodanaDoRemanentuZapisanaWBazie()
		{
			long rem = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, data_wystawienia) VALUES ('Y', 'REM/1/2024', 'Z', '2024-05-10')");
			Artykul("NOWY");

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag((int)rem), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				Okna.PrzyOtwarciu<SelroTro.Artykuly.FmArtykuly>(o =>
				{
					Okna.PrzyOtwarciu<FmEdycjaPozRem>(e =>
					{
						((NumericUpDown)Okna.Kontrolka(e, "edIlosc")).Value = 4;
						Okna.Kliknij(e, "btZapisz");
					});
					Okna.Kontrolka(o, "edSzukaj").Text = "NOWY";
					Okna.Kliknij(o, "btOK");
				});
				okno.Show();
				Kontrolka<ToolStrip>(okno, "toolStrip1").Items["btArtykul"].PerformClick();

				Assert.Equal(1, Kontrolka<ContainerListView>(okno, "tvPozycje").Items.Count);
			}

			Assert.Equal(4m, Convert.ToDecimal(BazaDanych.Wartosc("SELECT ilosc FROM pozycje WHERE dokmag_id = @rem", new { rem })));
		}

		[Fact]
		public void PozycjaUsunietaZFakturyZmniejszaDokument()
		{
			long fa = Faktura((2, 10), (1, 5.5m));

			using (var okno = new FmPozycje(CLDokumentSp.ZwrocDokumentSp((int)fa), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			using (var komunikaty = new OknaKomunikatow(DialogResult.Yes))
			{
				okno.Show();
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				lista.SetItemSelected(lista.Items[1], true, true, true);
				Kontrolka<ToolStrip>(okno, "toolStrip1").Items["btUsun"].PerformClick();

				Assert.Equal(1, lista.Items.Count);
			}

			Assert.Equal(20m, CLDokumentSp.ZwrocDokumentSp((int)fa).Netto);
			Assert.Equal("I1", BazaDanych.Wartosc("SELECT a.indeks FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id WHERE p.doksp_id = @fa", new { fa }));
		}
	}
}
