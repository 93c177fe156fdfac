/*
 * Checks that FmWyborSposobuPlatnosci opens on the customer's own payment method and, after
 * another is picked and btDalej clicked, closes with OK and reports the new pick.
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
	public class FmWyborSposobuPlatnosciTests
	{
		[Fact]
		public void OtwieraSieNaSposobieKlientaIOddajeWybrany()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			int naPoczatek = 0;
			using (var okno = new FmWyborSposobuPlatnosci(new CLKontrahent { Nr_sposobu_platnosci = 3 }))
			{
				// The selection is read and changed in Shown, within the modal loop; clicking
				// btDalej is what ends ShowDialog with OK.
				okno.Shown += (s, e) =>
				{
					var sposoby = (ComboBox)okno.Controls.Find("cbSposobPlatnosciFK", true).Single();
					naPoczatek = (int)sposoby.SelectedValue;
					sposoby.SelectedValue = 1;
					((Button)okno.Controls.Find("btDalej", true).Single()).PerformClick();
				};

				Assert.Equal(DialogResult.OK, okno.ShowDialog());
				Assert.Equal(3, naPoczatek);
				Assert.Equal(1, okno.ZwrocWybranaFormePlatnosci());
			}
		}
	}
}
