/*
 * Tests FmMagazynMM's choice of target warehouse. Each test points BazaDanych at a new temporary
 * database file and seeds it. It then loads a user into the static CLUzytkownik.Uzytkownik, opens
 * the window, and sets the user back to null at the end. The first test checks that cbMD lists
 * only warehouses where the user holds PrzyjecieWWewnetrzne. The second checks that saving with no
 * target chosen leaves the dialog ending in Cancel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmMagazynMMTests
	{
		[Fact]
		public void MagazynyDoceloweToTeDoKtorychUzytkownikMaPrawoPrzyjecia()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			BazaDanych.Wykonaj("INSERT INTO magazyny (nr_magazynu, nazwa, filia_id) VALUES (2, 'Sklep', 1), (3, 'Hurt', 1)");
			BazaDanych.Wykonaj("INSERT INTO uzytkownicy (uzyt_id, login) VALUES (7, 'JAN')");
			// User 7 holds PrzyjecieWWewnetrzne only on warehouse 2; the 'SprTak' row on warehouse
			// 3 must not make 3 a target, so the list holds just 'Sklep'.
			BazaDanych.Wykonaj("INSERT INTO magazyny_uprawnienia (uzyt_id, nr_magazynu, uprawnienie) VALUES (7, 2, 'PrzyjecieWWewnetrzne'), (7, 3, 'SprTak')");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("JAN");

			using (var okno = new FmMagazynMM(1))
			{
				var magazyny = (ComboBox)okno.Controls.Find("cbMD", true).Single();
				Assert.Equal(new[] { "Sklep" }, magazyny.Items.Cast<object>().Select(m => magazyny.GetItemText(m)));
				// ZwrocNrMagazynu is expected to give 2, the number of the only listed warehouse.
				Assert.Equal(2, okno.ZwrocNrMagazynu());
			}
			CLUzytkownik.Uzytkownik = null;
		}

		[Fact]
		public void ZapiszBezMagazynuDocelowegoNieKonczyOknaZOK()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			// Branch 2 exists only so cbFilia can be set to it; no target warehouse is picked
			// before btZapisz.
			BazaDanych.Wykonaj("INSERT INTO filie (filia_id, skrot) VALUES (2, 'SKLEP')");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");

			using (var okno = new FmMagazynMM(1))
			{
				// The steps run from Shown, inside the modal loop. Close ends ShowDialog, so a
				// result of Cancel shows the save did not set DialogResult.OK.
				okno.Shown += (s, e) =>
				{
					((ComboBox)Okna.Kontrolka(okno, "cbFilia")).SelectedValue = 2;
					Okna.Kliknij(okno, "btZapisz");
					okno.Close();
				};
				Assert.Equal(DialogResult.Cancel, okno.ShowDialog());
			}
			CLUzytkownik.Uzytkownik = null;
		}
	}
}
