/*
 * Checks that each SposobPlatnosci dictionary follows the per-document flags of a payment method
 * row.
 */
using System;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class SposobPlatnosciTests
	{
		[Fact]
		public void KazdyRodzajDokumentuDostajeSposobyDlaNiegoDozwolone()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			// BLIK has 'T' in natychmiastowa, paragon and korekta_pg and 'N' in faktura and
			// korekta_fa, so each assertion below matches one of these flags.
			BazaDanych.Wykonaj("INSERT INTO sposoby_platnosci (nr_sposobu_platnosci, nazwa, natychmiastowa, faktura, paragon, korekta_fa, korekta_pg) " +
				"VALUES (9, 'BLIK', 'T', 'N', 'T', 'N', 'T')");

			Assert.DoesNotContain(9, SposobPlatnosci.ZwrocSlownikFaktura().Keys);
			Assert.DoesNotContain(9, SposobPlatnosci.ZwrocSlownikKorektaFA().Keys);
			Assert.Contains(9, SposobPlatnosci.ZwrocSlownikParagon().Keys);
			Assert.Contains(9, SposobPlatnosci.ZwrocSlownikKorektaPG().Keys);
			Assert.Contains(9, SposobPlatnosci.ZwrocSlownikNatychmiastowe().Keys);
			// Methods 2 and 3 and GotowkaID are not seeded here, so they come with the new
			// database; the new method 9 is in neither list.
			Assert.Equal(new[] { 2, 3 }, SposobPlatnosci.ZwrocSlownikKartyGotowka().Keys);
			Assert.Equal(new[] { SposobPlatnosci.GotowkaID }, SposobPlatnosci.ZwrocOdblokowanyGotowka().Keys);
		}
	}
}
