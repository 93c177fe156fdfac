/*
 * Puts lines into reservations by importing them into the basket through ZWSprzedaz on a fresh
 * database. One test moves a line between two reservations and checks the net and VAT totals of
 * both. The other asks for more than the stock holds and checks that the request splits into a
 * reserved part and a pending line.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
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
			// Each article gets 10 units in warehouse 1, which covers every quantity asked below:
			// 2 and 1 of the first article and 2 of the second.
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, stan_calkowity) SELECT art_id, 1, 10 FROM artykuly WHERE prefiks='AB'");
			var z = new ZWSprzedaz();
			int rz1 = 0, rz2 = 0;
			// rz1 and rz2 start at 0 and are passed by ref. The totals below rely on each import
			// setting its variable to a reservation, so the third call, given rz2 already set,
			// adds to that same reservation.
			z.ImportujArtykulDoKoszyka("AB", "1", 2, "", 10m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz1, true, "");
			z.ImportujArtykulDoKoszyka("AB", "1", 1, "", 20m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz2, true, "");
			z.ImportujArtykulDoKoszyka("AB", "2", 2, "", 20m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz2, true, "");
			// The line with index 2 in rz2 is the 2 x 20.00 line that gets moved.
			object poz = z.ZaladujPozycjeRZ(kontrId, false, rz2).Rows.Cast<DataRow>().First(r => r["indeks"].ToString() == "2")["poz_id"];
			int pozId = Convert.ToInt32(poz);

			Assert.True(z.PrzeniesPozNaRZ(new[] { pozId }, 1, kontrId, 1, 1, 1, rz1));

			// After the move, rz1 holds 2 x 10 + 2 x 20 = 60 net with 60 x 23% = 13.8 VAT, and rz2
			// keeps 1 x 20 = 20 net with 4.6 VAT.
			var rz = z.ZaladujListeRZ(kontrId, false, 1).Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["dokmag_id"]));
			Assert.Equal(60m, Convert.ToDecimal(rz[rz1]["netto"]));
			Assert.Equal(13.8m, Convert.ToDecimal(rz[rz1]["vat"]));
			Assert.Equal(20m, Convert.ToDecimal(rz[rz2]["netto"]));
			Assert.Equal(4.6m, Convert.ToDecimal(rz[rz2]["vat"]));
		}

		/// <summary>
		/// 3 asked, 1 free: 1 is reserved, 2 become a pending line that the documents module loads as a line
		/// by its id (FmDokumenty.Edycja: CLPozycja.ZaladujPozycje(lvi.Id)).
		/// </summary>
		[Fact]
		public void BrakNaMagazynieZostajeOczekujacaPozycja()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			BazaDanych.Wykonaj("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1)");
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, stan_calkowity) SELECT art_id, 1, 1 FROM artykuly WHERE indeks='1'");
			int rz = 0;

			// Only 1 unit is in stock against 3 asked, so 1 goes onto the reservation and the
			// other 2 become the pending line.
			string[] wynik = new ZWSprzedaz().ImportujArtykulDoKoszyka("AB", "1", 3, "", 10m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz, true, "");

			Assert.Equal(1m, Convert.ToDecimal(new ZWSprzedaz().ZaladujPozycjeRZ(kontrId, false, rz).Rows[0]["ilosc"]));
			// The third element of the result begins with the pending line's id, before its first
			// '|'.
			CLPozycja oczekujaca = CLPozycja.ZaladujPozycje(int.Parse(wynik[2].Split('|')[0]));
			Assert.Equal(2m, oczekujaca.Ilosc);
			Assert.Equal(kontrId, oczekujaca.KontrId);
			// Exactly one pending row with status 'O' is tied to this reservation.
			Assert.Equal(1L, BazaDanych.Wartosc("SELECT COUNT(*) FROM oczekujace WHERE dokmag_id=@rz AND status='O'", new { rz }));
		}
	}
}
