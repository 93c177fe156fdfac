using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmProformaTests : IDisposable
	{
		private readonly int kontrId;

		/// <summary>
		/// Each test has a new database with one customer, and the current user.
		/// </summary>
		public FmProformaTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
			kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
		}

		public void Dispose()
		{
			CLUzytkownik.Uzytkownik = null;
		}

		/// <summary>
		/// Shows the proforma, does akcja once it shows, then closes it; gives what akcja threw, if anything.
		/// </summary>
		private static Exception Pokaz(FmProforma fm, Action akcja)
		{
			Exception blad = null;
			fm.Shown += (s, e) =>
			{
				try
				{
					akcja();
				}
				catch (Exception wyjatek)
				{
					blad = wyjatek;
				}
				fm.Close();
			};
			fm.ShowDialog();
			return blad;
		}

		/// <summary>
		/// A new proforma, as FmDokumenty opens it: the article picked and its line edited are stored on a new proforma, saved with its remarks.
		/// </summary>
		[Fact]
		public void NowaProformaZapisujeDodanaPozycje()
		{
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1)");
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, stan_calkowity) VALUES (@artId, 1, 10)", new { artId });
			BazaDanych.Wykonaj("INSERT INTO ceny (art_id, nr_waluty, cena_detaliczna) VALUES (@artId, 1, 12.5)", new { artId });

			using (var fm = new FmProforma(CLKontrahent.ZaladujKontrahenta(kontrId), (CLDokumentSp)null))
			{
				fm.Shown += (s, e) =>
				{
					Okna.PrzyOtwarciu<FmArtykuly>(a =>
					{
						Okna.PrzyOtwarciu<FmEdycjaPozycji>(p =>
						{
							((NumericUpDown)Okna.Kontrolka(p, "edIlosc")).Value = 3;
							Okna.Kliknij(p, "btZapisz");
						});
						Okna.Kliknij(a, "btOK");
					});
					((ToolStrip)Okna.Kontrolka(fm, "toolStrip1")).Items["btNowaPozycja"].PerformClick();
					Okna.Kontrolka(fm, "edUwagi").Text = "Na zamówienie";
					Okna.Kliknij(fm, "btZapisz");
				};
				Assert.Equal(DialogResult.OK, fm.ShowDialog());
			}

			DataRow proforma = BazaDanych.Tabela("SELECT d.kontr_id, d.uwagi, d.netto, p.art_id, p.ilosc, p.cena FROM dokumenty_sp d JOIN pozycje p ON p.doksp_id = d.doksp_id WHERE d.rodzaj = '6'").Rows[0];
			Assert.Equal(kontrId, Convert.ToInt32(proforma["kontr_id"]));
			Assert.Equal("Na zamówienie", proforma["uwagi"]);
			Assert.Equal(artId, Convert.ToInt32(proforma["art_id"]));
			Assert.Equal(3m, Convert.ToDecimal(proforma["ilosc"]));
			Assert.Equal(12.5m, Convert.ToDecimal(proforma["cena"]));
			Assert.Equal(37.5m, Convert.ToDecimal(proforma["netto"]));
		}

		/// <summary>
		/// A proforma made from the basket stores every basket line; a deposit ('K') line ahead of the others is only passed over.
		/// </summary>
		[Fact]
		public void ProformaZKoszykaZapisujePozycjePoKaucji()
		{
			var kontrahent = CLKontrahent.ZaladujKontrahenta(kontrId);
			int kaucjaId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat, rodzaj) VALUES ('KA', '1', 'Kaucja', 1, 'K')");
			int filtrId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1)");
			var koszyk = new[] { kaucjaId, filtrId }.Select(id => new CLArtykulWKoszyku(CLArtykul.ZwrocArtykul(id, kontrahent.Kontr_id, 1, true, 1), 2, 'F', "", 1, false, 0, 0,
				"K", DateTime.Now, "", CLUzytkownik.Uzytkownik.Uzyt_id, 0, kontrahent.Kontr_id, 10, 0, 0)).ToList();

			using (var fm = new FmProforma(kontrahent, null, koszyk, 1, ""))
			{
				fm.Shown += (s, e) => Okna.Kliknij(fm, "btZapisz");
				Assert.Equal(DialogResult.OK, fm.ShowDialog());
			}

			var zapisane = BazaDanych.Tabela("SELECT p.art_id FROM pozycje p JOIN dokumenty_sp d ON d.doksp_id = p.doksp_id WHERE d.rodzaj = '6'").Rows.Cast<DataRow>();
			Assert.Equal(new[] { filtrId }, zapisane.Select(r => Convert.ToInt32(r["art_id"])));
		}

		/// <summary>
		/// Delete on the lines of a settled (locked) proforma deletes nothing, as its disabled delete button.
		/// </summary>
		[Fact]
		public void KlawiszDeleteNaZablokowanejProformieNieUsuwaPozycji()
		{
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1)");
			var zwrot = new ZWSprzedaz();
			int dokspId = zwrot.UtworzNowaProforme(kontrId, CLUzytkownik.Uzytkownik.Uzyt_id, 1m, 1, 0);
			zwrot.NowaPozycjaProformyPlus(dokspId, artId, 0, CLUzytkownik.Uzytkownik.Uzyt_id, 2, 10m, 0, 1, 1, 1, "", 'N', true, 'F');
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET status = 'S' WHERE doksp_id = @dokspId", new { dokspId });

			using (new OknaKomunikatow(DialogResult.Yes))
			using (var fm = new FmProforma(CLKontrahent.ZaladujKontrahenta(kontrId), CLDokumentSp.ZwrocDokumentSp(dokspId)))
				Assert.Null(Pokaz(fm, () => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(Okna.Kontrolka(fm, "tvPozycje"), new object[] { new KeyEventArgs(Keys.Delete) })));

			Assert.Equal(1L, BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE doksp_id = @dokspId", new { dokspId }));
		}

		/// <summary>
		/// A CSV import passes over a blank line, hands a line short of fields to the import, which reports it, and writes the
		/// errors beside the file (named in upper case) without overwriting it.
		/// </summary>
		[Fact]
		public void ImportZPlikuPomijaPustaLinieIZapisujeBledyObokPliku()
		{
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1)");
			string katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			string plik = Path.Combine(katalog, "IMPORT.CSV"), tresc = "PREFIKS;INDEKS;ILOŚĆ\nAB;1;2\n\nAB;7\n";
			File.WriteAllText(plik, tresc);

			using (new OknaKomunikatow())
			using (var fm = new FmProforma(CLKontrahent.ZaladujKontrahenta(kontrId), (CLDokumentSp)null))
				Assert.Null(Pokaz(fm, () =>
				{
					WybierzPlik(plik);
					((ToolStrip)Okna.Kontrolka(fm, "toolStrip1")).Items["btImport"].PerformClick();
				}));

			Assert.Equal(tresc, File.ReadAllText(plik));
			Assert.Equal(new[] { "AB;7;;Nie znaleziono artykułu" }, File.ReadAllLines(Path.Combine(katalog, "IMPORT_bledy.csv")));
			Assert.Equal(artId, Convert.ToInt32(BazaDanych.Wartosc("SELECT art_id FROM pozycje WHERE ilosc = 2")));
		}

		/// <summary>
		/// The change log of a new proforma, which has no stored document yet, does nothing.
		/// </summary>
		[Fact]
		public void HistoriaNowejProformyNieZawodzi()
		{
			using (var fm = new FmProforma(CLKontrahent.ZaladujKontrahenta(kontrId), (CLDokumentSp)null))
				Assert.Null(Pokaz(fm, () => Okna.Kliknij(fm, "btHistoria")));
		}

		/// <summary>
		/// Picks the file in the next file dialog that opens (the file name box and the accept button of Mono's dialog).
		/// </summary>
		private static void WybierzPlik(string sciezka)
		{
			// Mono's dialog opens in the folder it last closed in, which may be gone: it starts in the file's folder.
			typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", new[] { typeof(string), typeof(string), typeof(object) })
				.Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetDirectoryName(sciezka) });
			var zegar = new Timer { Interval = 50 };
			zegar.Tick += (s, e) =>
			{
				Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
				if (okno == null)
					return;
				zegar.Dispose();
				okno.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = sciezka;
				((Button)okno.AcceptButton).PerformClick();
			};
			zegar.Start();
		}
	}
}
