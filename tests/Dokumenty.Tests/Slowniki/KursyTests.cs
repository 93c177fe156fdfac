/*
 * Tests KursNBP against exchange-rate tables seeded into a new database. It checks which table is
 * chosen for a given moment, and how values of documents in an inactive currency are converted.
 */
using System;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class KursyTests
	{
		[Fact]
		public void DzienBierzeKursyOstatniejTabeliNBPPrzedNim()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			BazaDanych.Wykonaj("INSERT INTO waluty (nr_waluty, nazwa) VALUES (2, 'EUR')");
			// Three 'A' tables for EUR, on 2, 3 and 4 January; the row id returned by Wstaw links
			// each rate to its table.
			foreach (var tabela in new[] { new { numer = "001/A/NBP/2024", data = "2024-01-02", kurs = 4.3480m },
				new { numer = "002/A/NBP/2024", data = "2024-01-03", kurs = 4.3619m }, new { numer = "003/A/NBP/2024", data = "2024-01-04", kurs = 4.3521m } })
			{
				long id = BazaDanych.Wstaw("INSERT INTO kursy_tabele (rodzaj, numer, data) VALUES ('A', @numer, @data)", new { tabela.numer, tabela.data });
				BazaDanych.Wykonaj("INSERT INTO kursy (tabela_id, nr_waluty, kurs) VALUES (@id, 2, @kurs)", new { id, tabela.kurs });
			}

			// At 15:00 on 4 January the rate still comes from table 002 of the 3rd (4.3619), not
			// the same-day 003, so a day takes the last table before it.
			var kurs = new KursNBP(new DateTime(2024, 1, 4, 15, 0, 0));

			Assert.Equal("002/A/NBP/2024", kurs.TabelaNumer);
			Assert.Equal(4.3619m, kurs.SlownikKursyNBP[2]);
			// Currency 1 has no seeded rate yet is expected to map to 1.
			Assert.Equal(1m, kurs.SlownikKursyNBP[1]);
		}

		[Fact]
		public void WartoscWWalucieWycofanejIdzieNaKursTabeliDokumentu()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			// EUR is active ('T') and HRK inactive ('N'); each document stores its own rate.
			BazaDanych.Wykonaj("INSERT INTO waluty (nr_waluty, nazwa, aktywna) VALUES (2, 'EUR', 'T'), (3, 'HRK', 'N')");
			long wEur = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, data_wystawienia, nr_waluty, kurs) VALUES ('F', '2022-12-01 10:00:00', 2, 4.6885)");
			long wHrk = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, data_wystawienia, nr_waluty, kurs) VALUES ('F', '2022-12-01 10:00:00', 3, 0.6237)");

			// For the active currency 100 stays 100. For the inactive one it is multiplied by the
			// document's rate: 100 × 0.6237 = 62.37.
			Assert.Equal(100m, KursNBP.PrzeliczWartoscDlaNieaktywnejWaluty(100m, (int)wEur));
			Assert.Equal(62.37m, KursNBP.PrzeliczWartoscDlaNieaktywnejWaluty(100m, (int)wHrk));
		}
	}
}
