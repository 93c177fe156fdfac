using System;
using System.Data;
using System.IO;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class RezerwacjeTests
	{
		/// <summary>
		/// One reservation holds 2 x 10.00, the other 1 x 20.00 and 2 x 20.00 (VAT 23%); the 2 x 20.00 goes to the first.
		/// </summary>
		[Fact]
		public void PrzeniesieniePozycjiZostawiaSumyObuRezerwacji()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			BazaDanych.Wykonaj("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1), ('AB', '2', 'Pasek', 1)");
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, stan_calkowity) SELECT art_id, 1, 10 FROM artykuly");
			var z = new ZWSprzedaz();
			int rz1 = 0, rz2 = 0;
			z.ImportujArtykulDoKoszyka("AB", "1", 2, "", 10m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz1, true, "");
			z.ImportujArtykulDoKoszyka("AB", "1", 1, "", 20m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz2, true, "");
			z.ImportujArtykulDoKoszyka("AB", "2", 2, "", 20m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz2, true, "");
			object poz = z.ZaladujPozycjeRZ(kontrId, false, rz2).Rows.Cast<DataRow>().First(r => r["indeks"].ToString() == "2")["poz_id"];
			int pozId = Convert.ToInt32(poz);

			Assert.True(z.PrzeniesPozNaRZ(new[] { pozId }, 1, kontrId, 1, 1, 1, rz1));

			var rz = z.ZaladujListeRZ(kontrId, false, 1).Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["dokmag_id"]));
			Assert.Equal(60m, Convert.ToDecimal(rz[rz1]["netto"]));
			Assert.Equal(13.8m, Convert.ToDecimal(rz[rz1]["vat"]));
			Assert.Equal(20m, Convert.ToDecimal(rz[rz2]["netto"]));
			Assert.Equal(4.6m, Convert.ToDecimal(rz[rz2]["vat"]));
		}
	}
}
