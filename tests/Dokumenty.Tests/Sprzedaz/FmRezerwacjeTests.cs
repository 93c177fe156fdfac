/*
 * Tests FmRezerwacje, the window listing a customer's reservations. The constructor gives each
 * test a new database with customer K1, articles AB 1 and AB 2 stocked in warehouse 1, and ADMIN
 * as the static current user, which Dispose clears. Reservations are made through
 * ZWSprzedaz.ImportujArtykulDoKoszyka, whose ref argument receives the reservation id. Private
 * handlers are reached by reflection: PrzeniesPoz to move checked lines and tvRZPrawo_DragDrop to
 * drop files. Results are read back from the database after the window is disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmRezerwacjeTests : IDisposable
	{
		private readonly int kontrId;

		/// <summary>
		/// Each test has a new database with one customer and two articles in stock (AB 1 and AB 2), and the current user.
		/// </summary>
		public FmRezerwacjeTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			BazaDanych.Wykonaj("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', '1', 'Filtr', 1), ('AB', '2', 'Pasek', 1)");
			// One stany row of quantity 10 for each AB article, in warehouse 1.
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, stan_calkowity) SELECT art_id, 1, 10 FROM artykuly WHERE prefiks='AB'");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
		}

		public void Dispose()
		{
			CLUzytkownik.Uzytkownik = null;
		}

		/// <summary>
		/// The window lists the customer's two reservations; the checked line of the selected one moves onto the other.
		/// </summary>
		[Fact]
		public void ZaznaczonaPozycjaPrzechodziNaWskazanaRezerwacje()
		{
			var z = new ZWSprzedaz();
			int rz1 = 0, rz2 = 0;
			// Each call starts from id 0, giving each article its own reservation; the two ids
			// land in rz1 and rz2, and the window lists both.
			z.ImportujArtykulDoKoszyka("AB", "1", 2, "", 10m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz1, true, "");
			z.ImportujArtykulDoKoszyka("AB", "2", 3, "", 20m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz2, true, "");

			using (var fm = new FmRezerwacje(kontrId, 1, "K1"))
			{
				var lewo = (ContainerListView)Okna.Kontrolka(fm, "tvRZLewo");
				var pozycje = (ContainerListView)Okna.Kontrolka(fm, "tvPoz");
				Assert.Equal(2, lewo.Items.Count);
				// Selecting reservation rz2 fills tvPoz with its single line, which is then
				// checked.
				lewo.SetItemSelected(lewo.Items.Cast<ContainerListViewItem>().Single(i => i.Id == rz2), true, true, true);
				pozycje.Items[0].CheckBoxState = System.Windows.Forms.CheckState.Checked;
				// Moving the checked line to rz1 should leave rz1 with both lines and rz2 with
				// none.
				typeof(FmRezerwacje).GetMethod("PrzeniesPoz", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, new object[] { rz1 });
			}

			Assert.Equal(2, z.ZaladujPozycjeRZ(kontrId, false, rz1).Rows.Count);
			Assert.Equal(0, z.ZaladujPozycjeRZ(kontrId, false, rz2).Rows.Count);
		}

		/// <summary>
		/// Files dropped from outside onto a reservation move nothing, and the reservation is left unlocked.
		/// </summary>
		[Fact]
		public void UpuszczonePlikiNieBlokujaRezerwacji()
		{
			int rz = 0;
			new ZWSprzedaz().ImportujArtykulDoKoszyka("AB", "1", 2, "", 10m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref rz, true, "");

			using (var fm = new FmRezerwacje(kontrId, 1, "K1"))
			{
				var prawo = (ContainerListView)Okna.Kontrolka(fm, "tvRZPrawo");
				// A point just below the header, in screen coordinates as DragEventArgs carries
				// them, so the drop falls on the list's first row.
				var punkt = prawo.PointToScreen(new Point(5, prawo.HeaderHeight + 2));
				var pliki = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(Path.GetTempPath(), "zamowienie.pdf") });
				typeof(FmRezerwacje).GetMethod("tvRZPrawo_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(fm, new object[] { prawo, new DragEventArgs(pliki, 0, punkt.X, punkt.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
			}

			// An edycja_id of 0 means the reservation is left with no edit lock after the drop.
			Assert.Equal(0L, BazaDanych.Wartosc("SELECT edycja_id FROM dokumenty_mag WHERE dokmag_id = @rz", new { rz }));
		}
	}
}
