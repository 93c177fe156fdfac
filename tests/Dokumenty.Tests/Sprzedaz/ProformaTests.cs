/*
 * Builds an invoice with two lines in a fresh database, makes a proforma from it through
 * ZWSprzedaz, and checks that the lines read back under kind '6' carry the same articles,
 * quantities and prices as the invoice's lines.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class ProformaTests
	{
		[Fact]
		public void ProformaZFakturyNiesieJejPozycjeICeny()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			BazaDanych.Wykonaj("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1), ('AB', '2', 'Pasek', 1)");
			int fa = (int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, kontr_id, uzyt_id, filia_id, data_wystawienia, kurs, nr_waluty, status) " +
				"VALUES ('F', 'FV/1/2024', @kontrId, 1, 1, '2024-05-06 10:00:00', 1, 1, 'W')", new { kontrId });
			// On a fresh database the two articles get ids 1 and 2, so each line has quantity id +
			// 1 and price id x 12.34: 2 at 12.34 and 3 at 24.68, the values the assertion expects.
			BazaDanych.Wykonaj("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena, nr_stawki_vat, nr_magazynu_poz) " +
				"SELECT @fa, art_id, art_id + 1, art_id * 12.34, 1, 1 FROM artykuly WHERE prefiks='AB'", new { fa });

			Assert.True(new ZWSprzedaz().UtworzProformeZFaktury(fa, kontrId, 1, 1m, 0, "FV/1/2024", 1));

			string pozycje = "SELECT p.art_id, p.ilosc, p.cena FROM pozycje p JOIN dokumenty_sp d ON d.doksp_id=p.doksp_id WHERE d.rodzaj=@rodzaj ORDER BY p.art_id";
			// Each row becomes its three values as decimals in invariant format, joined by '|', so
			// "12.34" compares the same whatever decimal separator the current culture uses.
			var zFaktury = BazaDanych.Tabela(pozycje, new { rodzaj = "F" }).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(w => Convert.ToDecimal(w).ToString(CultureInfo.InvariantCulture))));
			var zProformy = BazaDanych.Tabela(pozycje, new { rodzaj = "6" }).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(w => Convert.ToDecimal(w).ToString(CultureInfo.InvariantCulture))));
			Assert.Equal(new[] { "1|2|12.34", "2|3|24.68" }, zProformy);
			Assert.Equal(zFaktury, zProformy);
		}
	}
}
