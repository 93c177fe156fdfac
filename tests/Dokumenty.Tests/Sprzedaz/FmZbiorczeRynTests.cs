using System;
using System.IO;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmZbiorczeRynTests
	{
		/// <summary>
		/// The window lists the customer's correction in preparation and shows its line before and after.
		/// </summary>
		[Fact]
		public void PokazujeKorektyWPrzygotowaniuIchPozycje()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', '1', 'Filtr')");
			int fa = (int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, data_wystawienia) VALUES ('F', 'FV/1/2024', 'W', @kontrId, '2024-05-06 10:00:00')", new { kontrId });
			int pozId = (int)BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, status) VALUES (@fa, @artId, @kontrId, 5, 10, 'W')", new { fa, artId, kontrId });
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu(fa, 1, 1);
			BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, poz_id_korygowanej, ilosc_przed_korekta, cena_przed_korekta) " +
				"VALUES (@id, @artId, @kontrId, 2, 10, @pozId, 5, 10)", new { id = korekta.DokId, artId, kontrId, pozId });

			using (var fm = new FmZbiorczeRyn(kontrId))
			{
				var korekty = (ContainerListView)Okna.Kontrolka(fm, "tvFK");
				var pozycje = (ContainerListView)Okna.Kontrolka(fm, "tvPoz");
				Assert.Equal(korekta.DokId, korekty.Items[0].Id);
				Assert.Equal("FV/1/2024", korekty.Items[0].SubItems[3].Text);
				Assert.Equal(1, pozycje.Items.Count);
				Assert.Equal("5", pozycje.Items[0].SubItems[3].Text.TrimEnd('0').TrimEnd('.', ','));
				Assert.Equal("2", pozycje.Items[0].SubItems[4].Text.TrimEnd('0').TrimEnd('.', ','));
			}
			CLUzytkownik.Uzytkownik = null;
		}
	}
}
