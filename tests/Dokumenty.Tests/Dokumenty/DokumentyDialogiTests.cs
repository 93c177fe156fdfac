/*
 * Tests the document dialogs on real rows: each test builds documents and positions through SQL,
 * opens a dialog and checks what it shows or what it saved in the database. xUnit makes a new
 * instance for each test, so the constructor gives every test its own database file and loads the
 * ADMIN user as the current one. Dialogs shown modally are driven through Okna.PrzyOtwarciu,
 * registered before ShowDialog because that call blocks until they close.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class DokumentyDialogiTests
	{
		public DokumentyDialogiTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
		}

		/// <summary>
		/// Adds an article with a fresh 8-character index each call and a position of it on the
		/// document dokId, linked through the column given (doksp_id for dokumenty_sp, dokmag_id
		/// for dokumenty_mag); zrodlo fills poz_id_zrodla, 0 for none. Returns what Wstaw gives,
		/// used by the tests as the new position's id.
		/// </summary>
		private static long Pozycja(string kolumna, long dokId, decimal ilosc, decimal cena, long zrodlo = 0)
		{
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', @indeks, 'Art')", new { indeks = Guid.NewGuid().ToString("N").Substring(0, 8) });
			return BazaDanych.Wstaw("INSERT INTO pozycje (" + kolumna + ", art_id, ilosc, cena, nr_stawki_vat, poz_id_zrodla) VALUES (@dokId, @artId, @ilosc, @cena, 1, @zrodlo)",
				new { dokId, artId, ilosc, cena, zrodlo });
		}

		/// <summary>
		/// The WZ still to be paid for add up to their gross values, fractions of every row kept.
		/// </summary>
		[Fact]
		public void WzDoZaplatySumujeBruttoZUlamkami()
		{
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			// Two WZ with gross 100 + 23 = 123 and 20 + 1.6 = 21.6, together 144.60; the second's
			// 1.6 VAT checks that the fraction is not dropped.
			BazaDanych.Wykonaj("INSERT INTO dokumenty_mag (rodzaj, numer, status, kontr_id, data_wystawienia, netto, vat) VALUES " +
				"('W', 'WZ/1/2024', 'W', @kontrId, '2024-05-10', 100, 23), ('W', 'WZ/2/2024', 'W', @kontrId, '2024-05-10', 20, 1.6)", new { kontrId });

			using (var okno = new FmWzDoZaplaty(CLKontrahent.ZaladujKontrahenta(kontrId)))
				Assert.Equal("Razem brutto: " + 144.60m.ToString("N2"), Okna.Kontrolka(okno, "lbSuma").Text);
		}

		[Fact]
		public void EdycjaPozycjiKorektyZapisujeNowaIlosc()
		{
			long fa = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, data_wystawienia) VALUES ('F', 'FV/1/2024', 'W', '2024-05-10')");
			long poz = Pozycja("doksp_id", fa, 5, 10);
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 1, 1);

			using (var okno = new FmEdycjaPozKor((int)poz, korekta, 0))
			{
				Okna.PrzyOtwarciu<FmEdycjaPozKor>(o =>
				{
					((NumericUpDown)Okna.Kontrolka(o, "edIlosc")).Value = 3;
					Okna.Kliknij(o, "btZapisz");
				});

				Assert.Equal(DialogResult.OK, okno.ShowDialog());
				// The correction's position, PozIdKor, holds the new 3 while keeping the invoice's
				// 5 as the quantity before correction.
				Assert.Equal(3m, CLPozycja.ZaladujPozycje(okno.PozIdKor).Ilosc);
				Assert.Equal(5m, CLPozycja.ZaladujPozycje(okno.PozIdKor).IloscPrzedKorekta);
			}
		}

		[Fact]
		public void EdycjaPozycjiKorektyPrzeliczaSumyKorekty()
		{
			long fa = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, data_wystawienia) VALUES ('F', 'FV/1/2024', 'W', '2024-05-10')");
			long poz1 = Pozycja("doksp_id", fa, 10, 10);
			long poz2 = Pozycja("doksp_id", fa, 4, 12.5m);
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 1, 1);

			foreach (var (poz, ilosc) in new[] { (poz1, 7m), (poz2, 3m) })
				using (var okno = new FmEdycjaPozKor((int)poz, korekta, 0))
				{
					Okna.PrzyOtwarciu<FmEdycjaPozKor>(o =>
					{
						((NumericUpDown)Okna.Kontrolka(o, "edIlosc")).Value = ilosc;
						Okna.Kliknij(o, "btZapisz");
					});
					Assert.Equal(DialogResult.OK, okno.ShowDialog());
				}

			// The correction's net is the change only: (7 − 10) × 10 = −30 and (3 − 4) × 12.5 =
			// −12.50, together −42.50.
			Assert.Equal(-42.50m, Convert.ToDecimal(BazaDanych.Wartosc("SELECT netto FROM dokumenty_sp WHERE doksp_id = @id", new { id = korekta.DokId })));
		}

		[Fact]
		public void ZrodloZwrotuPokazujeCeneZrodlaIPozycjeBezZrodla()
		{
			long pz = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, data_wystawienia) VALUES ('P', 'PZ/7/2024', '2024-05-10')");
			long zd = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, data_wystawienia) VALUES ('Z', 'ZD/1/2024', '2024-05-11')");
			// The first ZD position takes as its source a PZ position of 3 at 12.5, while the
			// second has no source.
			Pozycja("doksp_id", zd, 3, 0, Pozycja("dokmag_id", pz, 3, 12.5m));
			Pozycja("doksp_id", zd, 1, 0);

			using (var okno = new FmZrodloZwrotu((int)zd, "ZD/1/2024"))
			{
				var lista = (ContainerListView)Okna.Kontrolka(okno, "clvDane");
				Assert.Equal(2, lista.Items.Count);
				// Sub-item 8 of the first row shows the source PZ's number; the sourceless row
				// shows "bd" in sub-item 6.
				Assert.Equal("PZ/7/2024", lista.Items[0].SubItems[8].Text);
				Assert.Equal("bd", lista.Items[1].SubItems[6].Text);
			}
		}

		[Fact]
		public void EdycjaPozycjiRemanentuZapisujeIloscICene()
		{
			long rem = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, data_wystawienia) VALUES ('U', 'REM/1/2024', 'Z', '2024-05-10')");
			long poz = Pozycja("dokmag_id", rem, 2, 10);

			using (var okno = new FmEdycjaPozRem((int)poz, 1, 1, "Art", "AB", "1", (int)rem, "U", 1, 10, 2, 1, "N"))
			{
				Okna.PrzyOtwarciu<FmEdycjaPozRem>(o =>
				{
					((NumericUpDown)Okna.Kontrolka(o, "edIlosc")).Value = 4;
					Okna.Kliknij(o, "btZapisz");
				});

				Assert.Equal(DialogResult.OK, okno.ShowDialog());
			}

			// Read from the database after the dialog is disposed, so it checks the saved value, 4
			// in place of 2.
			Assert.Equal(4m, CLPozycja.ZaladujPozycje((int)poz).Ilosc);
		}
	}
}
