/*
 * Tests article lookup and barcode assignment, each on a fresh database. Looking up the prefix
 * joined to the index returns the article with its retail price, the contractor's discounted price
 * and stock per warehouse number; a code one character short returns null. A barcode already held
 * by one article is refused for another.
 */
using System;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class ArtykulyTests
	{
		public ArtykulyTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		}

		private static int DodajArtykul(string prefiks, string indeks)
		{
			return (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES (@prefiks, @indeks, 'Filtr oleju')", new { prefiks, indeks });
		}

		[Fact]
		public void ArtykulZnajdujeSiePoPrefiksieIIndeksieZCenaKontrahentaIStanem()
		{
			int artId = DodajArtykul("BO", "0451103");
			BazaDanych.Wykonaj("INSERT INTO ceny (art_id, nr_waluty, cena_detaliczna) VALUES (@artId, 1, 50)", new { artId });
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, stan_calkowity, lokalizacja) VALUES (@artId, 2, 7, 'A-1')", new { artId });
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, rabat) VALUES ('K', 10)");

			// "BO" + "0451103" is the lookup code. The contractor's 10% discount turns 50 into 45,
			// and Magazyny is keyed by warehouse number 2.
			CLArtykul art = CLArtykul.ZwrocArtykul("BO0451103", kontrId, 1, true, 2);

			Assert.Equal(artId, art.Art_id);
			Assert.Equal(50m, art.Detal);
			Assert.Equal(45m, art.DetalRabat);
			Assert.Equal(7m, art.Magazyny[2].StanCalkowity);
			Assert.Equal("A-1", art.Magazyny[2].Lokalizacja);
			Assert.Null(CLArtykul.ZwrocArtykul("BO045110", kontrId, 1, true, 2));
		}

		[Fact]
		public void KodKreskowyZajetyPrzezInnyArtykulNieJestDodawany()
		{
			CLArtykul pierwszy = CLArtykul.ZwrocArtykul(DodajArtykul("A", "1"), 0, 1, false, 1);
			CLArtykul drugi = CLArtykul.ZwrocArtykul(DodajArtykul("A", "2"), 0, 1, false, 1);

			Assert.True(pierwszy.DodajKodKreskowy("5901234123457"));
			Assert.False(drugi.DodajKodKreskowy("5901234123457"));
			// art_id is cast to long to match the type Wartosc returns, so Assert.Equal compares
			// like with like.
			Assert.Equal((long)pierwszy.Art_id, BazaDanych.Wartosc("SELECT art_id FROM kody_kreskowe WHERE kod = '5901234123457'"));
		}
	}
}
