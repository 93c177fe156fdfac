/*
 * Tests loading a contractor with payment terms and block state, the clearing of an expired
 * unblock, and picking a contractor in FmWyborKontr. Each test uses a fresh database; contractors
 * are inserted and then updated with raw SQL.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelroTro.Kontrahenci;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class KontrahenciTests
	{
		public KontrahenciTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		}

		private static int DodajKontrahenta(string skrot, string nazwa)
		{
			return (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa, fiks) VALUES (@skrot, @nazwa, 'I1')", new { skrot, nazwa });
		}

		[Fact]
		public void ZaladowanyKontrahentNiesieTerminyPlatnosciIBlokady()
		{
			int id = DodajKontrahenta("ABC", "ABC sp. z o.o.");
			// Dates are written as yyyy-MM-dd relative to today, so the unblock is still in force
			// tomorrow.
			BazaDanych.Wykonaj(
				"UPDATE kontrahenci SET nr_sposobu_platnosci = 3, termin_platnosci = 14, rodzaj_terminu_platnosci = 'M', miesiac_platnosci = 1, " +
				"dzien_platnosci = 10, skonto = 2, rodzaj_blokady = 'P', odblokowany_do = @jutro, odblokowany_gotowka = 'T' WHERE kontr_id = @id",
				new { id, jutro = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") });

			CLKontrahent k = CLKontrahent.ZaladujKontrahenta(id);

			Assert.Equal("ABC", k.Skrot);
			Assert.Equal(3, k.Nr_sposobu_platnosci);
			Assert.Equal(14, k.Termin_platnosci);
			Assert.Equal("M", k.Rodzaj_terminu_platnosci);
			Assert.Equal(1, k.Miesiac_platnosci);
			Assert.Equal(10, k.Dzien_platnosci);
			Assert.Equal(2m, k.Skonto);
			// Block kind P with an unblock date in the future reads as neither Odblokowany nor
			// Zablokowany, but OdblokowanyCzasowo; 'T' gives OdblokowanyGotowka.
			Assert.False(k.Odblokowany);
			Assert.False(k.Zablokowany);
			Assert.True(k.OdblokowanyCzasowo);
			Assert.True(k.OdblokowanyGotowka);
		}

		[Fact]
		public void ZaladowanieSprawdzajaceBlokadyZdejmujeMinioneOdblokowanie()
		{
			int id = DodajKontrahenta("ABC", "ABC");
			BazaDanych.Wykonaj("UPDATE kontrahenci SET rodzaj_blokady = 'Z', odblokowany_do = @wczoraj WHERE kontr_id = @id",
				new { id, wczoraj = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") });

			// Loading with the last flag false still reports the past date as a temporary unblock.
			// Loading with true marks the contractor blocked, drops the unblock and writes NULL to
			// odblokowany_do, so that load changes the database.
			Assert.True(CLKontrahent.ZaladujKontrahenta(id, 1, false).OdblokowanyCzasowo);
			CLKontrahent k = CLKontrahent.ZaladujKontrahenta(id, 0, true);

			Assert.True(k.Zablokowany);
			Assert.False(k.OdblokowanyCzasowo);
			// A NULL column comes back from Wartosc as DBNull.Value.
			Assert.Equal(DBNull.Value, BazaDanych.Wartosc("SELECT odblokowany_do FROM kontrahenci WHERE kontr_id = @id", new { id }));
		}

		[Fact]
		public void WyborKontrahentaZwracaWybranego()
		{
			DodajKontrahenta("ALFA", "Alfa");
			int beta = DodajKontrahenta("BETA", "Beta sp.j.");
			using (var wybor = new FmWyborKontr(0))
			{
				wybor.Shown += (s, e) =>
				{
					// Typing "bet" narrows the search to Beta, and OK closes the dialog with
					// DialogResult.OK and that contractor selected.
					wybor.Controls["edSzukaj"].Text = "bet";
					((Button)wybor.Controls["btOK"]).PerformClick();
				};

				Assert.Equal(DialogResult.OK, wybor.ShowDialog());
				Assert.Equal(beta, wybor.ZwrocWybranegoKontrahenta().Kontr_id);
				Assert.Equal("Beta sp.j.", wybor.ZwrocWybranegoKontrahentaCalosc().Nazwa);
			}
		}
	}
}
