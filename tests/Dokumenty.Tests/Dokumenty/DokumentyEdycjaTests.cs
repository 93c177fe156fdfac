/*
 * Tests editing of sales documents and items, each against its own temporary database file. The
 * constructor gives every test a new database path and the ADMIN user. Rows are inserted with raw
 * SQL, then driven through ZWDokument, ZWPozycje, CLDokumentSp and CLPozycja and read back. The
 * cases cover: changing the payment method of an issued document, merging prepared corrections
 * into a collective correction, editing and deleting a pending item, and the day limit for issuing
 * corrections.
 */
using System;
using System.IO;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class DokumentyEdycjaTests
	{
		public DokumentyEdycjaTests()
		{
			// xUnit builds a new instance for each test, so each test gets its own database file
			// name in the temp folder.
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
		}

		private static long Artykul()
		{
			// The index is a random 32-character hex string, so repeated calls in one database
			// never reuse an index; Wstaw returns the new row id.
			return BazaDanych.Wstaw("INSERT INTO artykuly (indeks, nazwa) VALUES (@indeks, 'Art')", new { indeks = Guid.NewGuid().ToString("N") });
		}

		[Fact]
		public void ZmianaSposobuPlatnosciWystawionegoTylkoZaZgoda()
		{
			long id = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, status, data_wystawienia, nr_sposobu_platnosci) VALUES ('F', 'W', '2024-05-10', 1)");
			var zw = new ZWDokument();

			// With the next-to-last flag false the call still returns 1, but the payment method
			// stays 1. The identical call with that flag true moves it to 2.
			Assert.Equal(1, zw.EdytujDokumentSp((int)id, 2, 2, DateTime.MinValue, "u", 'T', 1, 0, 0, "", DateTime.MinValue, 'N', "", "", false, false));
			Assert.Equal(1, CLDokumentSp.ZwrocDokumentSp((int)id).NrSposobuPlatnosci);
			Assert.Equal(1, zw.EdytujDokumentSp((int)id, 2, 2, DateTime.MinValue, "u", 'T', 1, 0, 0, "", DateTime.MinValue, 'N', "", "", true, false));
			CLDokumentSp dok = CLDokumentSp.ZwrocDokumentSp((int)id);
			Assert.Equal(2, dok.NrSposobuPlatnosci);
			// After the accepted edit, Skonto reads 0 and the remarks hold the passed "u".
			Assert.Equal(0m, dok.Skonto);
			Assert.Equal("u", dok.Uwagi);

			// Once edycja_id is non-zero the same kind of edit returns 0, and an id with no row
			// returns -1. So 1, 0 and -1 are the three outcomes this test tells apart.
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET edycja_id = 99 WHERE doksp_id = @id", new { id });
			Assert.Equal(0, zw.EdytujDokumentSp((int)id, 0, 2, DateTime.MinValue, "x", 'T', 1, 0, 0, "", DateTime.MinValue, 'N', "", "", false, false));
			Assert.Equal(-1, zw.EdytujDokumentSp(12345, 0, 2, DateTime.MinValue, "x", 'T', 1, 0, 0, "", DateTime.MinValue, 'N', "", "", false, false));
		}

		[Fact]
		public void KorektyPrzygotowaneIdaDoKorektyZbiorczej()
		{
			long fa = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, data_wystawienia) VALUES ('F', 'FV/1/2024', 'W', 1, '2024-05-10')");
			// The invoice has one item of 2 units at 100 for contractor 1; correcting its quantity
			// to 1 makes the correction show up among contractor 1's prepared corrections.
			long poz = BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, status) VALUES (@fa, @art, 1, 2, 100, 'W')", new { fa, art = Artykul() });
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 1, 1);
			CLPozycja.ZaladujPozycje((int)poz).CorrectEntryQuantity(korekta.DokId, 1, false);
			var zw = new ZWDokument();
			Assert.Equal(korekta.DokId, Convert.ToInt32(zw.ZaladujKorektyPrzygDlaKontr(1).Rows[0]["doksp_id"]));

			// The calls differ only in the sixth argument: with 50 it returns false, with -1 it
			// succeeds and fills the outputs.
			Assert.False(zw.GenerujZbiorczaRynek(1, 1, 1, new[] { korekta.DokId }, 1, 50, out _, out decimal zaMalo, out _, out _, true));
			Assert.True(zw.GenerujZbiorczaRynek(1, 1, 1, new[] { korekta.DokId }, 1, -1, out LokalizacjaZwroty[] zwroty, out decimal wartosc, out int id, out string numer, true));

			// -123 is one unit of 100 taken back plus 23% on it.
			Assert.Equal(-123m, wartosc);
			Assert.Equal(id, zw.PobierzIdDokKZ(numer));
			// After the merge the correction has status W, points to the collective document
			// through ZbiorczaId and drops off the prepared list.
			Assert.Equal("W", CLDokumentSp.ZwrocDokumentSp(korekta.DokId).Status);
			Assert.Equal(id, CLDokumentSp.ZwrocDokumentSp(korekta.DokId).ZbiorczaId);
			Assert.Single(zw.ZaladujPozycjeKorektyZbiorczej(id).Rows.Cast<System.Data.DataRow>());
			Assert.Equal(1m, Assert.Single(zwroty).Ilosc);
			Assert.Equal(0, zw.ZaladujKorektyPrzygDlaKontr(1).Rows.Count);
		}

		[Fact]
		public void PozycjaOczekujacaEdytowanaIUsuwanaJakPozycja()
		{
			// A pending item has no document: status Z, quantity 3, and a row in oczekujace with
			// the same id.
			long poz = BazaDanych.Wstaw("INSERT INTO pozycje (art_id, kontr_id, ilosc, cena, nr_magazynu_poz, status) VALUES (@art, 1, 3, 10, 1, 'Z')", new { art = Artykul() });
			BazaDanych.Wykonaj("INSERT INTO oczekujace (oczek_id, status, data_wprowadzenia) VALUES (@poz, 'Z', '2024-05-10 10:00:00')", new { poz });
			var zw = new ZWPozycje();

			System.Data.DataRow w = zw.ZaladujPozycjeOczekujace(1, 0).Rows.Cast<System.Data.DataRow>().Single();
			// The listed modification date comes from oczekujace.data_wprowadzenia, and bit 2 of
			// znacznik is set on pending rows.
			Assert.Equal(new DateTime(2024, 5, 10, 10, 0, 0), (DateTime)w["data_modyfikacji"]);
			Assert.Equal(2, Convert.ToInt32(w["znacznik"]) & 2);
			// The quantity change from 3 to 5 goes through the same EdytujPozycje used for
			// ordinary items.
			Assert.True(zw.EdytujPozycje((int)poz, 5, 10, 0, "", "pilne", 'N', true, 1));
			Assert.Equal(5m, CLPozycja.ZaladujPozycje((int)poz).Ilosc);

			Assert.True(zw.UsunPozycjeOczekujaca((int)poz, 1, 1));
			Assert.Equal(0, zw.ZaladujPozycjeOczekujace(0, 0).Rows.Count);
		}

		[Fact]
		public void KorektaPoTerminieTylkoZPrawem()
		{
			// A fixed "now" keeps the day counts exact.
			var teraz = new DateTime(2024, 5, 20);
			var uprawnienie = new CorrectionPermission();
			// null stands in for the user when the current one is an admin.
			CLUzytkownik zwykly = CLUzytkownik.Uzytkownik.Admin ? null : CLUzytkownik.Uzytkownik;

			// With a limit of 10, a date 10 days back passes and 11 days back fails. The same 11
			// days passes when the second flag is true, or when the third flag is false.
			Assert.True(uprawnienie.CanBeCorrectionIssued(new CorrectionDTO(zwykly, false, true, 10, teraz.AddDays(-10), teraz)));
			Assert.False(uprawnienie.CanBeCorrectionIssued(new CorrectionDTO(zwykly, false, true, 10, teraz.AddDays(-11), teraz)));
			Assert.True(uprawnienie.CanBeCorrectionIssued(new CorrectionDTO(zwykly, true, true, 10, teraz.AddDays(-11), teraz)));
			Assert.True(uprawnienie.CanBeCorrectionIssued(new CorrectionDTO(zwykly, false, false, 10, teraz.AddDays(-11), teraz)));
		}
	}
}
