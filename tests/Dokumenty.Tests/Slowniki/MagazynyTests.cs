/*
 * Checks which warehouse numbers MagazynyDostepne.ZwrocMagazynyNazwa returns, in key order,
 * depending on the current user and the requested right.
 */
using System;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class MagazynyTests
	{
		[Fact]
		public void UzytkownikDostajeMagazynyDoKtorychMaPrawo()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			BazaDanych.Wykonaj("INSERT INTO magazyny (nr_magazynu, nazwa, filia_id) VALUES (2, 'Sklep', 1), (3, 'Hurt', 1)");
			BazaDanych.Wykonaj("INSERT INTO uzytkownicy (uzyt_id, login) VALUES (7, 'JAN')");
			BazaDanych.Wykonaj("INSERT INTO magazyny_uprawnienia (uzyt_id, nr_magazynu, uprawnienie) VALUES (7, 2, 'PrzyjecieWWewnetrzne'), (7, 3, 'SprTak')");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("JAN");

			// Filtering by PrzyjecieWWewnetrzne keeps only warehouse 2, while the call with no
			// arguments gives both 2 and 3 for user 7.
			Assert.Equal(new[] { 2 }, MagazynyDostepne.ZwrocMagazynyNazwa(true, MagazynyDostepne.UprawnienieMagazyn.PrzyjecieWWewnetrzne).Keys);
			Assert.Equal(new[] { 2, 3 }, MagazynyDostepne.ZwrocMagazynyNazwa().Keys);

			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
			// ADMIN has no magazyny_uprawnienia rows here, yet gets warehouses 1, 2 and 3 even
			// with the right filter; warehouse 1 comes with the new database.
			Assert.Equal(new[] { 1, 2, 3 }, MagazynyDostepne.ZwrocMagazynyNazwa(true, MagazynyDostepne.UprawnienieMagazyn.PrzyjecieWWewnetrzne).Keys);
			CLUzytkownik.Uzytkownik = null;
		}
	}
}
