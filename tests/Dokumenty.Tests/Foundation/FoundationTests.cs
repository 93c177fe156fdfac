/*
 * Tests the startup and settings layer: creating the database on first use, disabling actions the
 * user lacks rights for, local settings kept in the config folder, global settings from the
 * ustawienia table, and window bounds. Each test gets its own config folder and database file.
 * CLConfig.Folder is static, so the original value is kept in a field and put back in Dispose.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FoundationTests : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this captures the folder before
		/// it is replaced.
		/// </summary>
		private readonly string folder = CLConfig.Folder;

		public FoundationTests()
		{
			CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		}

		public void Dispose()
		{
			CLConfig.Folder = folder;
		}

		[Fact]
		public void PierwszeOtwarcieBrakujacejBazyTworzySchemat()
		{
			// The file does not exist until the first query, which creates it with a schema where
			// branch 1 is CENTRALA.
			Assert.False(File.Exists(BazaDanych.Sciezka));
			Assert.Equal("CENTRALA", CLListaFilii.ZwrocSlownikIdSkrot()[1]);
			Assert.True(File.Exists(BazaDanych.Sciezka));
		}

		[Fact]
		public void AkcjaBezPrawaJestWylaczonaZeSwoimiKontrolkami()
		{
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
			// With right KWK gone, setting Enabled true is overridden: the action, its menu item
			// and its button all stay disabled, while FAP stays enabled for ADMIN.
			BazaDanych.Wykonaj("DELETE FROM prawa WHERE kod = 'KWK'");
			var menu = new ToolStripMenuItem();
			var przycisk = new ToolStripButton();

			var akcja = new CLActionList().Dodaj("anKontekst", null, menu, przycisk, "Kontekst", "Kontekst", "KWK");
			akcja.Enabled = true;

			Assert.False(akcja.Enabled);
			Assert.False(menu.Enabled);
			Assert.False(przycisk.Enabled);
			Assert.True(new CLAkcja("FAP").Enabled);
		}

		[Fact]
		public void UstawienieLokalneWracaPrzyNowymOdczycie()
		{
			// A value written as the string "2" reads back as the int 2.
			CLConfig.ZapiszKlucz("Filia", "2");

			Assert.Equal(2, CLOgolne.AktualnieWybranaFilia);
		}

		[Fact]
		public void UstawienieGlobalnePochodziZBazy()
		{
			// The flag turns true as soon as the row is inserted, so it is not kept from the first
			// read.
			Assert.False(CLOgolne.Cyrolia);
			BazaDanych.Wykonaj("INSERT INTO ustawienia (klucz, wartosc) VALUES ('cyrolia', 'T')");

			Assert.True(CLOgolne.Cyrolia);
		}

		[Fact]
		public void PolozenieOknaPrzetrwaZapisIPrzywrocenie()
		{
			// Bounds saved from one form come back in a new form that only shares its Name.
			using (var okno = new Form { Name = "FmTest", Bounds = new Rectangle(40, 50, 420, 310) })
				CLUstawieniaOkna.ZapiszOkno(okno);

			using (var okno = new Form { Name = "FmTest" })
			{
				CLUstawieniaOkna.PrzywrocOkno(okno);
				Assert.Equal(new Rectangle(40, 50, 420, 310), okno.Bounds);
			}
		}
	}
}
