/*
 * Drives the collective-corrections form against a fresh database file. One test ticks a
 * correction in preparation and issues it through the form's own handler, answering each dialog
 * the handler opens, then reads the new collective document back from the database. The other
 * checks the list's columns and how the amount column sorts. Each test sets the static database
 * path first, so every later call in it works on the new file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmZbiorczeRynTests
	{
		/// <summary>
		/// The ticked correction in preparation is issued into a new collective correction paid as chosen, and leaves the list;
		/// the returned goods are shown with their locations.
		/// </summary>
		[Fact]
		public void ZaznaczonaKorektaWchodziDoNowejKorektyZbiorczej()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
			BazaDanych.Wykonaj("INSERT INTO ustawienia (klucz, wartosc) VALUES ('korekty_zbiorcze', 'T')");
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', '1', 'Filtr')");
			int fa = (int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, data_wystawienia) VALUES ('F', 'FV/1/2024', 'W', @kontrId, '2024-05-06 10:00:00')", new { kontrId });
			int pozId = (int)BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, status) VALUES (@fa, @artId, @kontrId, 5, 10, 'W')", new { fa, artId, kontrId });
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu(fa, 1, 1);
			// The correction line cuts the invoice line from 5 to 2 at an unchanged price of 10,
			// so the difference is (2 - 5) x 10 = -30, the net value the collective document must
			// carry.
			BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, poz_id_korygowanej, ilosc_przed_korekta, cena_przed_korekta) " +
				"VALUES (@id, @artId, @kontrId, 2, 10, @pozId, 5, 10)", new { id = korekta.DokId, artId, kontrId, pozId });

			// Every message box raised in this block is answered Yes and its text is kept in
			// okna.Teksty, so the handler's confirmations go ahead and its last message can be
			// checked afterwards.
			using (var fm = new FmZbiorczeRyn(kontrId))
			using (var okna = new OknaKomunikatow(DialogResult.Yes))
			{
				var korekty = (ContainerListView)Okna.Kontrolka(fm, "tvFK");
				korekty.Items[0].CheckBoxState = CheckState.Checked;
				// Dialog actions are registered before the handler runs, because the handler opens
				// these forms itself; this one picks payment method 1, the value later checked as
				// nr_sposobu_platnosci.
				Okna.PrzyOtwarciu<FmWyborSposobuPlatnosci>(f =>
				{
					((ComboBox)Okna.Kontrolka(f, "cbSposobPlatnosciFK")).SelectedValue = 1;
					Okna.Kliknij(f, "btDalej");
				});
				string zwrot = null;
				// Columns 1 and 3 of the first returned-goods row are kept, joined by ':', to be
				// checked after the handler returns.
				Okna.PrzyOtwarciu<FmListaLokalizacji>(f =>
				{
					var pozycja = ((ListView)Okna.Kontrolka(f, "lvZwroty")).Items[0];
					zwrot = pozycja.SubItems[1].Text + ":" + pozycja.SubItems[3].Text;
					Okna.Kliknij(f, "btOK");
				});
				// btFKZ_Click is private, so it is found and called by reflection with a null
				// sender; it runs the whole issue and opens the dialogs registered above.
				typeof(FmZbiorczeRyn).GetMethod("btFKZ_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, new object[] { null, EventArgs.Empty });

				Assert.Equal("#1995", okna.Teksty.Last());
				Assert.Equal(0, korekty.Items.Count);
				Assert.Equal("1:3", zwrot);
			}
			// The correction's zbiorcza_id points to the collective document, so joining on it
			// reads that document's kind, status, payment method and net value next to the
			// correction's own status.
			var zbiorcza = BazaDanych.Tabela("SELECT z.rodzaj, z.status, z.nr_sposobu_platnosci, z.netto, k.status AS status_korekty FROM dokumenty_sp k " +
				"JOIN dokumenty_sp z ON z.doksp_id = k.zbiorcza_id WHERE k.doksp_id = @DokId", new { korekta.DokId }).Rows[0];
			Assert.Equal("@", zbiorcza["rodzaj"]);
			Assert.Equal("W", zbiorcza["status"]);
			Assert.Equal("W", zbiorcza["status_korekty"]);
			Assert.Equal(1, Convert.ToInt32(zbiorcza["nr_sposobu_platnosci"]));
			Assert.Equal(-30m, Convert.ToDecimal(zbiorcza["netto"]));
			// The current user is static, and clearing it keeps it from reaching later tests.
			CLUzytkownik.Uzytkownik = null;
		}

		/// <summary>
		/// Each correction in preparation shows its number, issue date, corrected invoice and amount under their headers,
		/// and the amount column sorts by value.
		/// </summary>
		[Fact]
		public void KorektyPokazujaKwotePodKwotaISortujaJaJakLiczby()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			BazaDanych.Wykonaj("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, data_wystawienia, nr_korygowanej, netto) VALUES " +
				"('K', 'KOR/1', 'Z', @kontrId, '2024-05-06 10:00:00', 'FV/1/2024', 100), ('K', 'KOR/2', 'Z', @kontrId, '2024-05-07 10:00:00', 'FV/2/2024', 20)", new { kontrId });

			using (var fm = new FmZbiorczeRyn(kontrId))
			{
				var korekty = (ContainerListView)Okna.Kontrolka(fm, "tvFK");
				Assert.Equal(new[] { "KOR/1", "2024-05-06 10:00:00", "FV/1/2024", "100" }, korekty.Items[0].SubItems.Select(s => s.Text));
				// Compared as text in ascending order, "100" would come before "20"; KOR/2 coming
				// first rests on the column comparing the values 20 and 100.
				korekty.Sort(3, true, false);
				Assert.Equal("KOR/2", korekty.Items[0].SubItems[0].Text);
			}
		}
	}
}
