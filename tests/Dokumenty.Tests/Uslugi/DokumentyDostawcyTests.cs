/*
 * Imitates the suppliers' online service with XML files under the config folder and checks how
 * CLDokumentyDostawcy imports them. An invoice becomes a delivery in preparation, with its lines
 * placed and its unknown articles listed. A consignment WZ becomes a PZ in preparation while the
 * invoice waits. Suppliers not set to fetch invoices are skipped. Each test gets its own config
 * folder holding the database, with ADMIN loaded as the current user and one article already
 * known.
 */
using System;
using System.Data;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class DokumentyDostawcyTests : IDisposable
	{
		private readonly string folder = CLConfig.Folder;

		public DokumentyDostawcyTests()
		{
			CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			BazaDanych.Sciezka = Path.Combine(CLConfig.Folder, "test.db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
			BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('BOS', 'F1', 'Filtr oleju')");
		}

		public void Dispose()
		{
			CLConfig.Folder = folder;
		}

		/// <summary>
		/// Each document is written as uslugi/dostawcy-online/&lt;nip&gt;/&lt;plik&gt;.xml with two
		/// lines: 4 x 12.50 of the known article and 2 x 20.00 of one that is not in the database.
		/// That gives 50 + 40 = 90 net and 90 x 1.23 = 110.70 gross.
		/// </summary>
		private static void DokumentWSerwisie(string nip, string plik, string rodzaj, string numer)
		{
			string katalog = Path.Combine(CLConfig.Folder, "uslugi", "dostawcy-online", nip);
			Directory.CreateDirectory(katalog);
			File.WriteAllText(Path.Combine(katalog, plik + ".xml"),
				"<Dokument rodzaj=\"" + rodzaj + "\" numer=\"" + numer + "\" data=\"2024-05-02\" brutto=\"110.70\">" +
				"<Pozycja prefiks=\"BOS\" indeks=\"F1\" nazwa=\"Filtr oleju\" ilosc=\"4\" cena=\"12.50\" vat=\"23\" />" +
				"<Pozycja prefiks=\"MAN\" indeks=\"W7\" nazwa=\"Filtr powietrza\" ilosc=\"2\" cena=\"20.00\" vat=\"23\" />" +
				"</Dokument>");
		}

		[Fact]
		public void FakturaDostawcyStajeSieDostawaWPrzygotowaniuZNowymArtykulem()
		{
			// The NIP is stored with dashes while the folder name has none, so this test passes
			// only if the match ignores them.
			BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nip, pobieranie_faktur) VALUES ('DOSTAWCA', '525-000-00-01', 'T')");
			DokumentWSerwisie("5250000001", "1", "F", "FV/7/2024");

			var dostawca = new CLDokumentyDostawcy(false);
			dostawca.PobierzFaktury();

			DataRow dostawa = BazaDanych.Tabela("SELECT * FROM dokumenty_sp").Rows[0];
			Assert.Equal("D", dostawa["rodzaj"]);
			Assert.Equal("P", dostawa["status"]);
			Assert.Equal("FV/7/2024", dostawa["nr_fakt_dostawcy"]);
			// The net value is 4 x 12.50 + 2 x 20.00 = 90.
			Assert.Equal(90m, Convert.ToDecimal(dostawa["netto"]));
			// Both lines end up on a warehouse document of kind 'P' that is tied to the delivery
			// through doksp_id.
			Assert.Equal(2L, BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje p JOIN dokumenty_mag m ON m.dokmag_id = p.dokmag_id " +
				"WHERE m.rodzaj = 'P' AND p.doksp_id = @id", new { id = dostawa["doksp_id"] }));
			// Only the article missing from the database is reported, as one '|'-joined text
			// ending in its prefix, index and name.
			string nowy = Assert.Single(dostawca.NoweArtykuly);
			Assert.EndsWith("|MAN|W7|Filtr powietrza", nowy);

			// A fetched invoice is not handed out again.
			new CLDokumentyDostawcy(false).PobierzFaktury();
			Assert.Equal(1L, BazaDanych.Wartosc("SELECT COUNT(*) FROM dokumenty_sp"));
		}

		[Fact]
		public void WzKomisowaStajeSiePzWPrzygotowaniuAFakturaCzekaDalej()
		{
			BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nip, pobieranie_faktur) VALUES ('DOSTAWCA', '5250000001', 'T')");
			DokumentWSerwisie("5250000001", "1", "F", "FV/7/2024");
			DokumentWSerwisie("5250000001", "2", "W", "WZ/3/2024");

			// Only the WZ is taken: the PZ carries the WZ's number, and the invoice file produces
			// no sales document.
			new CLDokumentyDostawcy(false).PobierzWZKomisowe();

			DataRow pz = BazaDanych.Tabela("SELECT * FROM dokumenty_mag").Rows[0];
			Assert.Equal("P", pz["rodzaj"]);
			Assert.Equal("Z", pz["status"]);
			Assert.Equal("WZ/3/2024", pz["nr_dok_powiazanego"]);
			Assert.Equal(1L, BazaDanych.Wartosc("SELECT COUNT(*) FROM dokumenty_mag"));
			Assert.Equal(0L, BazaDanych.Wartosc("SELECT COUNT(*) FROM dokumenty_sp"));
		}

		[Fact]
		public void DostawcyBezPobieraniaFakturNieSaPytani()
		{
			// The value 'N' in pobieranie_faktur keeps the supplier out, even though a document
			// waits in its folder.
			BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nip, pobieranie_faktur) VALUES ('DOSTAWCA', '5250000001', 'N')");
			DokumentWSerwisie("5250000001", "1", "F", "FV/7/2024");

			new CLDokumentyDostawcy(false).PobierzFaktury();

			Assert.Equal(0L, BazaDanych.Wartosc("SELECT COUNT(*) FROM dokumenty_sp"));
		}
	}
}
