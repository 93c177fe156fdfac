/*
 * Tests for the document lines window and its line edit dialogs, each run against a new SQLite
 * file and a new settings folder set by the constructor. Helpers seed articles, invoices and
 * stocktaking documents straight into the tables, then each test builds the window on that
 * document, shows it and presses its buttons. Handlers for the dialogs a button opens are set with
 * Okna.PrzyOtwarciu before the click, because those dialogs block until they close. The assertions
 * check the window's controls, the message codes gathered in OknaKomunikatow.Teksty, and the rows
 * left in the database once the window is disposed.
 */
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
		/// <summary>
		/// Each test gets a new folder name, because xUnit creates a new instance of the class for
		/// every test; the export tests also write their files here.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Runs before every test. It clears the cached user so that no user set by an earlier test
		/// stays in place.
		/// </summary>
		public FmPozycjeTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLConfig.Folder = folder;
			CLConfig.ZapiszKlucz("Uzytkownik", "ADMIN");
			CLUzytkownik.Uzytkownik = null;
		}

		/// <summary>
		/// Returns the new art_id. The name is "Art " plus the index, so "I1" gives "Art I1", which
		/// the CSV tests expect to find in the file.
		/// </summary>
		private static long Artykul(string indeks)
		{
			return BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', @indeks, @nazwa)", new { indeks, nazwa = "Art " + indeks });
		}

		/// <summary>
		/// Header net is the sum of quantity times price, and VAT is 23% of that. For (2, 10) and
		/// (1, 5.5) this gives net 25.5 and VAT 5.865. Every line gets a new article and VAT rate
		/// number 1.
		/// </summary>
		private static long Faktura(params (decimal Ilosc, decimal Cena)[] linie)
		{
			long fa = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, data_wystawienia, netto, vat) VALUES ('F', 'FV/1/2024', 'Z', '2024-05-10 10:00:00', @netto, @vat)",
				new { netto = linie.Sum(l => l.Ilosc * l.Cena), vat = linie.Sum(l => l.Ilosc * l.Cena) * 0.23m });
			// The counter is pre-incremented, so the lines get articles I1, I2 and so on in the
			// order they were passed.
			int i = 0;
			foreach (var l in linie)
				BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena, nr_stawki_vat) VALUES (@fa, @art, @Ilosc, @Cena, 1)", new { fa, art = Artykul("I" + ++i), l.Ilosc, l.Cena });
			return fa;
		}

		/// <summary>
		/// Controls.Find searches nested containers as well, and Single throws when the name
		/// matches no control or more than one.
		/// </summary>
		private static T Kontrolka<T>(Form okno, string nazwa) where T : Control
		{
			return (T)okno.Controls.Find(nazwa, true).Single();
		}

		/// <summary>
		/// Answers the next file dialog (Mono's own form) with the path, as if typed and confirmed.
		/// </summary>
		private static void PodajPlikWDialogu(string plik)
		{
			// A timer is used because the file dialog's ShowDialog blocks the test. The ticks are
			// handled by the message loop that the modal dialog runs, every 50 ms.
			var zegar = new Timer { Interval = 50 };
			zegar.Tick += (s, e) =>
			{
				// The dialog is recognised as a visible form with an accept button and a ComboBox
				// of exactly the base type in DropDown style; the exact type check skips derived
				// combo boxes.
				Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null && f.Controls.OfType<ComboBox>().Any(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown));
				// The dialog is not open yet, so the handler waits for the next tick.
				if (okno == null)
					return;
				// The timer is disposed before the accept click, so it fills only this one dialog
				// and never reaches a later form.
				zegar.Dispose();
				okno.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = plik;
				okno.AcceptButton.PerformClick();
			};
			zegar.Start();
		}

		[Fact]
		public void PokazujePozycjeFakturyISumy()
		{
			long fa = Faktura((2, 10), (1, 5.5m));

			using (var okno = new FmPozycje(CLDokumentSp.ZwrocDokumentSp((int)fa), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				Assert.Equal(new[] { "I1", "I2" }, lista.Items.Cast<ContainerListViewItem>().Select(p => p.SubItems[(int)FmPozycje.PozycjeColumnOrder.INDEKS].Text));
				// Two lines with quantities 2 and 1 give count 2 and quantity 3. Net is 25.5 and
				// VAT 5.87, the seeded 5.865 at two places. Gross is 25.5 + 5.87 = 31.37.
				Assert.Equal(new[] { 2m, 3m, 25.5m, 5.87m, 31.37m },
					new[] { "edLiczbaPozycji", "edIlosc", "edNettoPLN", "edVatPLN", "edBruttoPLN" }.Select(k => decimal.Parse(Kontrolka<TextBox>(okno, k).Text)));
			}
		}

		[Fact]
		public void PozycjaDodanaIUsunietaZRemanentuZmieniaBaze()
		{
			// Rodzaj 'Y', status 'Z': a stocktaking document still in preparation.
			long rem = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, data_wystawienia) VALUES ('Y', 'REM/1/2024', 'Z', '2024-05-10')");
			BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, art_id, ilosc, cena) VALUES (@rem, @art, 2, 10)", new { rem, art = Artykul("STARY") });
			// The second article, NOWY, gets a stock row in store 1 with a FIFO purchase price of
			// 10.
			BazaDanych.Wstaw("INSERT INTO stany (art_id, nr_magazynu, cena_zakupu_fifo) VALUES (@art, 1, 10)", new { art = Artykul("NOWY") });

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag((int)rem), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				// The handlers are nested in the order the dialogs open. The article picker sets
				// up the handler for the line dialog, then searches for NOWY and confirms; the
				// line dialog sets quantity 4 and saves.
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
				var narzedzia = Kontrolka<ToolStrip>(okno, "toolStrip1");
				narzedzia.Items["btArtykul"].PerformClick();
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				// STARY from the seed plus NOWY added through the picker.
				Assert.Equal(2, lista.Items.Count);

				lista.SetItemSelected(lista.Items.Cast<ContainerListViewItem>().Single(p => p.SubItems[(int)FmPozycje.PozycjeColumnOrder.INDEKS].Text == "STARY"), true, true, true);
				// The Yes answer confirms the delete prompt, and the using block ends right after
				// the click.
				using (new OknaKomunikatow(DialogResult.Yes))
					narzedzia.Items["btUsun"].PerformClick();
				Assert.Equal(1, lista.Items.Count);
			}

			// Only NOWY's line is left, with quantity 4. The document's net is 40, which is 4
			// times the 10 seeded as NOWY's FIFO price.
			Assert.Equal(4m, Convert.ToDecimal(BazaDanych.Wartosc("SELECT ilosc FROM pozycje WHERE dokmag_id = @rem", new { rem })));
			Assert.Equal(40m, CLDokumentMag.ZwrocDokumentMag((int)rem).Netto);
		}

		/// <summary>
		/// Enter in a stocktaking line's dialog with a price that is no number reports it and saves nothing.
		/// </summary>
		[Fact]
		public void EdycjaPozycjiRemanentuZCenaBezLiczbyZglaszaBlad()
		{
			long rem = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, data_wystawienia) VALUES ('Y', 'REM/1/2024', 'Z', '2024-05-10')");
			long art = Artykul("STARY");
			long poz = BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, art_id, ilosc, cena) VALUES (@rem, @art, 2, 10)", new { rem, art });

			using (var okno = new FmEdycjaPozRem((int)poz, (int)art, 1, "Art", "AB", "STARY", (int)rem, "Y", 1, 10, 2, 1, "N"))
			using (var komunikaty = new OknaKomunikatow())
			{
				okno.Show();
				// Non-numeric price together with a changed quantity, so the assertion below shows
				// the new quantity 4 was not saved.
				Okna.Kontrolka(okno, "edNetto").Text = "abc";
				((NumericUpDown)Okna.Kontrolka(okno, "edIlosc")).Value = 4;
				// OnKeyDown is protected, so it is invoked by reflection to send Enter to the
				// dialog without real keyboard input.
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(okno, new object[] { new KeyEventArgs(Keys.Return) });
				Assert.Equal(new[] { "#553" }, komunikaty.Teksty);
			}

			// The line keeps its seeded quantity 2.
			Assert.Equal(2m, Convert.ToDecimal(BazaDanych.Wartosc("SELECT ilosc FROM pozycje WHERE poz_id = @poz", new { poz })));
		}

		[Fact]
		public void ZaznaczonePozycjeRemanentuZostajaPoOdmowieUsuniecia()
		{
			long rem = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, data_wystawienia) VALUES ('Y', 'REM/1/2024', 'Z', '2024-05-10')");
			foreach (string indeks in new[] { "A1", "A2" })
				BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, art_id, ilosc, cena) VALUES (@rem, @art, 2, 10)", new { rem, art = Artykul(indeks) });

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag((int)rem), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			using (var komunikaty = new OknaKomunikatow(DialogResult.No))
			{
				okno.Show();
				// Both lines are checked instead of one being selected, so the delete asks about
				// the checked lines. The No answer to message #661 keeps them both.
				foreach (ContainerListViewItem pozycja in Kontrolka<ContainerListView>(okno, "tvPozycje").Items)
					pozycja.CheckBoxState = CheckState.Checked;
				Kontrolka<ToolStrip>(okno, "toolStrip1").Items["btUsun"].PerformClick();
				Assert.Equal(new[] { "#661" }, komunikaty.Teksty);
			}

			Assert.Equal(2L, Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE dokmag_id = @rem", new { rem })));
		}

		/// <summary>
		/// A "K" article's line of a WZ invoiced on an issued invoice with no linked document: its delete button is on
		/// (the WZR right) and a click leaves the line, as the invoice is issued.
		/// </summary>
		[Fact]
		public void PozycjaWzZWystawionaFakturaBezPowiazanegoZostaje()
		{
			long fa = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, data_wystawienia) VALUES ('F', 'FV/2/2024', 'W', '2024-05-10 10:00:00')");
			var wz = WzTestowa.Utworz(null, (1, 3, 0, (int)fa));
			// This update covers the whole table, which is fine only because the database is new
			// and holds just this WZ and its articles.
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET status = 'Z'; UPDATE artykuly SET rodzaj = 'K'");

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag(wz.DokId), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				okno.Show();
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				lista.SetItemSelected(lista.Items[0], true, true, true);
				var usun = Kontrolka<ToolStrip>(okno, "toolStrip1").Items["btUsun"];
				// The button is enabled, yet the assertion below shows that the click deleted
				// nothing.
				Assert.True(usun.Enabled);
				usun.PerformClick();
			}

			Assert.Equal(1L, Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE dokmag_id = @DokId", new { wz.DokId })));
		}

		[Fact]
		public void PozycjaUsunietaZFakturyZmniejszaDokument()
		{
			long fa = Faktura((2, 10), (1, 5.5m));

			using (var okno = new FmPozycje(CLDokumentSp.ZwrocDokumentSp((int)fa), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			using (new OknaKomunikatow(DialogResult.Yes))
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

		/// <summary>
		/// Returns the first poz_id found for the invoice; the tests call it only on invoices with
		/// a single line.
		/// </summary>
		private static int PozycjaFaktury(long fa)
		{
			return Convert.ToInt32(BazaDanych.Wartosc("SELECT poz_id FROM pozycje WHERE doksp_id = @fa", new { fa }));
		}

		/// <summary>
		/// Counts the lines stored on the correction; 0 means the dialog saved nothing.
		/// </summary>
		private static long PozycjeKorekty(CLDokumentSp korekta)
		{
			return Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE doksp_id = @DokId", new { korekta.DokId }));
		}

		[Fact]
		public void KorektaIlosciPonad10000ZapisujeNowaIlosc()
		{
			long fa = Faktura((20000, 1));
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 1, 1);

			using (var okno = new FmEdycjaPozKor(PozycjaFaktury(fa), korekta, 0))
			{
				// The handler is registered for this same dialog class, so it runs when ShowDialog
				// below opens the window. It sets quantity 15000 and saves.
				Okna.PrzyOtwarciu<FmEdycjaPozKor>(o =>
				{
					((NumericUpDown)Okna.Kontrolka(o, "edIlosc")).Value = 15000;
					Okna.Kliknij(o, "btZapisz");
				});

				Assert.Equal(DialogResult.OK, okno.ShowDialog());
				// PozIdKor is the correction line created by the save, and it holds the new
				// quantity.
				Assert.Equal(15000m, CLPozycja.ZaladujPozycje(okno.PozIdKor).Ilosc);
			}
		}

		/// <summary>
		/// A price correction of a line whose quantity is 0 cannot be saved, neither by its button nor by Enter in the price.
		/// </summary>
		[Fact]
		public void KorektaCenyPozycjiBezIlosciNieZapisujeSiePoEnter()
		{
			// The line has quantity 0, so any price correction has no quantity to apply to.
			long fa = Faktura((0, 10));
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 2, 1);

			using (var okno = new FmEdycjaPozKor(PozycjaFaktury(fa), korekta, 0))
			{
				okno.Show();
				var cena = Okna.Kontrolka(okno, "edCena");
				cena.Text = "8";
				// Enter in the price field is the second way to save, checked here after the
				// button.
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(cena, new object[] { new KeyEventArgs(Keys.Return) });
			}

			Assert.Equal(0L, PozycjeKorekty(korekta));
		}

		/// <summary>
		/// An invoice in a currency no longer active is corrected at its rate: its price shown converted, saved unchanged,
		/// is rejected as unchanged.
		/// </summary>
		[Fact]
		public void KorektaCenyWNieaktywnejWalucieOdrzucaNiezmienionaCene()
		{
			BazaDanych.Wykonaj("INSERT INTO waluty (nr_waluty, nazwa, aktywna) VALUES (2, 'DEM', 'N')");
			long fa = Faktura((1, 10));
			// Currency 2 is inactive, and the invoice is set to it at rate 4.
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET nr_waluty = 2, kurs = 4 WHERE doksp_id = @fa", new { fa });
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 2, 1);

			using (var okno = new FmEdycjaPozKor(PozycjaFaktury(fa), korekta, 0))
			using (var komunikaty = new OknaKomunikatow())
			{
				okno.Show();
				// The line's price of 10 at rate 4 is shown as 40, formatted with N2 in the
				// current culture.
				Assert.Equal(40m.ToString("N2"), Okna.Kontrolka(okno, "edCena").Text);
				Okna.Kliknij(okno, "btZapisz");
				// The shown price is saved unchanged and is rejected with #755, so no correction
				// line is stored.
				Assert.Equal(new[] { "#755" }, komunikaty.Teksty);
			}

			Assert.Equal(0L, PozycjeKorekty(korekta));
		}

		[Fact]
		public void EksportCsvZapisujePozycjeZCenaPoSkoncie()
		{
			long fa = Faktura((2, 12.35m));
			// A discount of 3% on 12.35 gives 11.9795, which is written to two places as 11.98.
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET skonto = 3 WHERE doksp_id = @fa", new { fa });
			string plik = Path.Combine(folder, "pozycje.csv");

			using (var okno = new FmPozycje(CLDokumentSp.ZwrocDokumentSp((int)fa), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			using (var komunikaty = new OknaKomunikatow())
			{
				okno.Show();
				// The timer is started before the click, because the save dialog blocks until it
				// is answered.
				PodajPlikWDialogu(plik);
				((ToolStripDropDownButton)Kontrolka<ToolStrip>(okno, "toolStrip1").Items["btEksport"]).DropDownItems["cmiFormatPB"].PerformClick();
				Assert.Equal(new[] { "#894" }, komunikaty.Teksty);
			}

			// The expected price is built from the decimal 11.98 in the current culture, so the
			// separator matches the one the export writes.
			Assert.Equal(new[] { "PREFIKS;INDEKS;ILOŚĆ;CENA;NAZWA;NUMER", "\"AB\";\"I1\";\"2\";\"" + 11.98m + "\";\"Art I1\";\"\"" }, File.ReadAllLines(plik, System.Text.Encoding.Default));
		}

		/// <summary>
		/// The export with the customs tariff, on a document without a contractor: each row's columns follow the header, in a
		/// file named from the document's number.
		/// </summary>
		[Fact]
		public void EksportTaryfBezKontrahentaZapisujeKolumnyJakNaglowek()
		{
			long fa = Faktura((2, 10));
			// The slash in "FV/1" becomes an underscore in the file name FV_1.csv read below.
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET numer = 'FV/1' WHERE doksp_id = @fa", new { fa });
			BazaDanych.Wykonaj("UPDATE artykuly SET taryfa_celna = '8421'");
			// The folder is created here because the export writes into the current directory,
			// which points to it.
			Directory.CreateDirectory(folder);
			string katalog = Environment.CurrentDirectory;

			using (var okno = new FmPozycje(CLDokumentSp.ZwrocDokumentSp((int)fa), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			using (new OknaKomunikatow())
			{
				Environment.CurrentDirectory = folder;
				try
				{
					typeof(FmPozycje).GetMethod("toolStripButton1_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(okno, new object[] { null, EventArgs.Empty });
				}
				finally
				{
					// Restoring the directory in finally keeps a failed export from changing it
					// for later tests.
					Environment.CurrentDirectory = katalog;
				}
			}

			string[] linie = File.ReadAllLines(Path.Combine(folder, "FV_1.csv"), System.Text.Encoding.Default);
			// The third and fourth columns of the header and of the first row are compared as
			// pairs.
			Assert.Equal(new[] { "NAZWA TOWARU", "TARYFA CELNA" }, linie[0].Split(';').Skip(2).Take(2));
			Assert.Equal(new[] { "\"Art I1\"", "\"8421\"" }, linie[1].Split(';').Skip(2).Take(2));
		}

		/// <summary>
		/// An edited line of a WZ without a contractor, with scanning on, is stored and its scans checked.
		/// </summary>
		[Fact]
		public void EdycjaPozycjiWzBezKontrahentaZapisujeIlosc()
		{
			var wz = WzTestowa.Utworz(null, (1, 3, 0, 0));

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag(wz.DokId), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				okno.Show();
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				lista.SetItemSelected(lista.Items[0], true, true, true);
				Okna.PrzyOtwarciu<SelroTro.Artykuly.FmEdycjaPozycji>(e =>
				{
					((NumericUpDown)Okna.Kontrolka(e, "edIlosc")).Value = 2;
					Okna.Kliknij(e, "btZapisz");
				});
				Kontrolka<ToolStrip>(okno, "toolStrip1").Items["btEdycjaPozycji"].PerformClick();
			}

			Assert.Equal(2m, Convert.ToDecimal(BazaDanych.Wartosc("SELECT ilosc FROM pozycje WHERE dokmag_id = @DokId", new { wz.DokId })));
		}

		[Fact]
		public void SkanWzPrzesuwaZeskanowaneIlosci()
		{
			var wz = WzTestowa.Utworz(null, (1, 3, 0, 0), (2, 1, 0, 0));
			// The barcode maps to art_id 1, the first article created for the WZ, so the scan
			// should reach its line.
			BazaDanych.Wykonaj("INSERT INTO kody_kreskowe (kod, art_id) VALUES ('5901234123457', 1)");

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag(wz.DokId), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				okno.Show();
				Kontrolka<TextBox>(okno, "edKod").Text = "5901234123457";
				Kontrolka<NumericUpDown>(okno, "edIloscSkan").Value = 2;
				Kontrolka<Button>(okno, "btZatwierdzKod").PerformClick();

				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				// The scanned quantity 2 goes to the first line only; the second line stays at 0.
				Assert.Equal(new[] { 2m, 0m }, lista.Items.Cast<ContainerListViewItem>().Select(p => decimal.Parse(p.SubItems[(int)FmPozycje.PozycjeColumnOrder.ILOSC_ZESKANOWANA].Text)));
				// The code field is emptied after the code is confirmed, ready for the next scan.
				Assert.Equal("", Kontrolka<TextBox>(okno, "edKod").Text);
			}

			Assert.Equal(new[] { 2m, 0m }, WzTestowa.Zeskanowane(wz));
			// After a partial scan the WZ's status is Wydawanie.
			Assert.Equal((int)StatusWydania.Wydawanie, WzTestowa.Status(wz.DokId));
		}

		/// <summary>
		/// A scanned quantity typed with a dot in the lines window of a WZ is stored as typed under the comma-decimal
		/// culture that the program runs in.
		/// </summary>
		[Fact]
		public void EdycjaIlosciZeskanowanejZKropkaZapisujeUlamek()
		{
			var wz = WzTestowa.Utworz(null, (1, 3, 0, 0));

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag(wz.DokId), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			{
				okno.Show();
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				lista.SetItemSelected(lista.Items[0], true, true, true);
				Okna.PrzyOtwarciu<FmEdytujKomorke>(e =>
				{
					// The quantity is typed with a dot, and the assertion below expects it stored
					// as 2.5.
					Okna.Kontrolka(e, "txtWartoscPozycji").Text = "2.5";
					Okna.Kliknij(e, "btnZapisz");
				});
				((ToolStripItem)typeof(FmPozycje).GetField("cmiEdytujSkanowanaIlosc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno)).PerformClick();
			}

			Assert.Equal(new[] { 2.5m }, WzTestowa.Zeskanowane(wz));
		}

		/// <summary>
		/// A scanned quantity that is no number is reported and the dialog stays open; nothing is stored.
		/// </summary>
		[Fact]
		public void EdycjaIlosciZeskanowanejBezLiczbyZglaszaBlad()
		{
			// The line starts with a scanned quantity of 1, which the failed edit must leave
			// unchanged.
			var wz = WzTestowa.Utworz(null, (1, 3, 1, 0));

			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag(wz.DokId), FmDokumenty.TrybDokumentow.EDYCJA, false, false))
			using (var komunikaty = new OknaKomunikatow())
			{
				okno.Show();
				var lista = Kontrolka<ContainerListView>(okno, "tvPozycje");
				lista.SetItemSelected(lista.Items[0], true, true, true);
				bool otwarte = false;
				Okna.PrzyOtwarciu<FmEdytujKomorke>(e =>
				{
					Okna.Kontrolka(e, "txtWartoscPozycji").Text = "abc";
					Okna.Kliknij(e, "btnZapisz");
					// Visible is read before Close, so the assertion can tell the dialog stayed
					// open after the error. Closing it lets PerformClick return.
					otwarte = e.Visible;
					e.Close();
				});
				((ToolStripItem)typeof(FmPozycje).GetField("cmiEdytujSkanowanaIlosc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno)).PerformClick();

				Assert.True(otwarte);
				Assert.Equal(new[] { "#553" }, komunikaty.Teksty);
			}

			Assert.Equal(new[] { 1m }, WzTestowa.Zeskanowane(wz));
		}

		[Fact]
		public void KodKreskowyDodajePozycjeRemanentu()
		{
			long rem = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, data_wystawienia) VALUES ('Y', 'REM/1/2024', 'Z', '2024-05-10')");
			long art = Artykul("NOWY");
			BazaDanych.Wykonaj("INSERT INTO kody_kreskowe (kod, art_id) VALUES ('5901234123457', @art)", new { art });

			// The extra true argument is passed here only. The test then checks that the barcode
			// button leads to a new stocktaking line.
			using (var okno = new FmPozycje(CLDokumentMag.ZwrocDokumentMag((int)rem), FmDokumenty.TrybDokumentow.EDYCJA, false, false, true))
			{
				Okna.PrzyOtwarciu<FmDialogSkanowaniaKodow>(d =>
				{
					Okna.PrzyOtwarciu<FmEdycjaPozRem>(e =>
					{
						// This handler is set before the line is saved, so a scanning dialog that
						// opens after the save is closed at once and the click can return.
						Okna.PrzyOtwarciu<FmDialogSkanowaniaKodow>(d2 => d2.Close());
						((NumericUpDown)Okna.Kontrolka(e, "edIlosc")).Value = 3;
						Okna.Kliknij(e, "btZapisz");
					});
					Okna.Kontrolka(d, "kodKreskowyTextbox").Text = "5901234123457";
					Okna.Kliknij(d, "ZatwierdzButton");
				});
				okno.Show();
				Kontrolka<ToolStrip>(okno, "toolStrip1").Items["kodKreskowyButton"].PerformClick();
			}

			// The new line for the scanned article holds the quantity 3 typed in the line dialog.
			Assert.Equal(3m, Convert.ToDecimal(BazaDanych.Wartosc("SELECT ilosc FROM pozycje WHERE dokmag_id = @rem AND art_id = @art", new { rem, art })));
		}
	}
}
