/*
 * Exercises ContainerListView as a user would: a subclass feeds synthetic mouse and key events to
 * its protected handlers. The cases cover header sorting by column type, an owner's ColumnClick,
 * filtering, Locate, paging at the list ends, check boxes and saved column layout. Wypelniona
 * builds a two-column list with "opis <text>" in the second column. Widoczne walks
 * FirstVisibleItem and NextVisibleItem, so filtered-out items drop out of the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
    public class ContainerListViewTests
    {
        /// <summary>
        /// The list as the user works it: header clicks and keys.
        /// </summary>
        private class Lista : ContainerListView
        {
            public Lista()
            {
                // A fixed size gives the header and rows real coordinates for the synthetic
                // clicks.
                Size = new System.Drawing.Size(400, 200);
            }

            public void KliknijNaglowek(int kolumna)
            {
                // x is the total width of the columns before the target plus 5, so it lands inside
                // that header; column 1 after one 100-wide column gives 105.
                int x = Columns.Take(kolumna).Sum(k => k.Width) + 5;
                // Sends both press and release, as a real click would.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
            }

            public void KliknijPoleZaznaczenia(ContainerListViewItem element)
            {
                // y adds HeaderHeight to the row's Y and goes 5 pixels into the row. x of 5 is the
                // left edge, where the check box is expected.
                var e = new MouseEventArgs(MouseButtons.Left, 1, 5, HeaderHeight + element.Y + 5, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }

            public void Klawisz(Keys klawisz)
            {
                OnKeyDown(new KeyEventArgs(klawisz));
            }
        }

        private static Lista Wypelniona(params string[] teksty)
        {
            var lista = new Lista();
            lista.Columns.Add("Numer", 100);
            lista.Columns.Add("Opis", 100);
            foreach (string tekst in teksty)
                lista.Items.Add(tekst).SubItems[1].Text = "opis " + tekst;
            return lista;
        }

        private static List<string> Widoczne(ContainerListView lista)
        {
            var teksty = new List<string>();
            for (var element = lista.FirstVisibleItem; element != null; element = element.NextVisibleItem)
                teksty.Add(element.Text);
            return teksty;
        }

        /// <summary>
        /// A header click sorts by the column as its type says; a second click reverses the order.
        /// </summary>
        private static void SprawdzSortowanie(SortDataType typ, string[] teksty, string[] rosnaco)
        {
            var lista = Wypelniona(teksty);
            lista.Columns[0].SortDataType = typ;
            lista.KliknijNaglowek(0);
            Assert.Equal(rosnaco, Widoczne(lista));
            lista.KliknijNaglowek(0);
            Assert.Equal(Enumerable.Reverse(rosnaco), Widoczne(lista));
        }

        [Fact]
        public void KolumnaTekstowaSortujeAlfabetycznieBezWielkosciLiter()
        {
            // Case is ignored, and "b10" comes before "B2" because the comparison is character by
            // character.
            foreach (var typ in new[] { SortDataType.String, SortDataType.Text, SortDataType.Alphabet })
                SprawdzSortowanie(typ, new[] { "b10", "B2", "a" }, new[] { "a", "b10", "B2" });
        }

        [Fact]
        public void KolumnaLiczbowaSortujeWedlugWartosci()
        {
            // "1 200,50" is read as 1200.5, with a space grouping digits and a comma as the
            // decimal mark; the empty cell sorts lowest.
            foreach (var typ in new[] { SortDataType.Integer, SortDataType.Number, SortDataType.Numeric, SortDataType.Decimal })
                SprawdzSortowanie(typ, new[] { "10", "1 200,50", "", "9" }, new[] { "", "9", "10", "1 200,50" });
        }

        [Fact]
        public void KolumnaDatSortujeChronologicznie()
        {
            // "2024-2-1" is read as 1 February, between the other two; plain string order would
            // put "2024-10-01" before it.
            foreach (var typ in new[] { SortDataType.Date, SortDataType.DateTime })
                SprawdzSortowanie(typ, new[] { "2024-10-01", "2023-12-31 23:00", "2024-2-1" }, new[] { "2023-12-31 23:00", "2024-2-1", "2024-10-01" });
        }

        [Fact]
        public void ColumnClickWlascicielaZastepujeSortowanie()
        {
            var lista = Wypelniona("b", "a");
            ContainerListViewColumnHeader kliknieta = null;
            // When the owner handles ColumnClick it gets the clicked column, and the order stays
            // b, a.
            lista.ColumnClick += (s, e) => kliknieta = e.ColumnHeader;
            lista.KliknijNaglowek(1);
            Assert.Same(lista.Columns[1], kliknieta);
            Assert.Equal(new[] { "b", "a" }, Widoczne(lista));
        }

        [Fact]
        public void FiltrUkrywaNiepasujaceAWyczyszczonyPokazujeWszystkie()
        {
            var lista = Wypelniona("FV/1", "FV/2", "PA/3");
            var filtr = new FilterTextBox();
            lista.FilterTextBox = filtr;
            // "opis fv" matches the second column regardless of case, hides PA/3 and selects the
            // first match; ResetFilter(false) shows every item again.
            filtr.Text = "opis fv";
            Assert.Equal(new[] { "FV/1", "FV/2" }, Widoczne(lista));
            Assert.Equal("FV/1", lista.SelectedItems[0].Text);
            lista.ResetFilter(false);
            Assert.Equal(new[] { "FV/1", "FV/2", "PA/3" }, Widoczne(lista));
        }

        [Fact]
        public void LocateZaznaczaWierszOTekscie()
        {
            var lista = Wypelniona("FV/10", "FV/1", "FV/100");
            // "fv/1" finds FV/1 rather than the earlier FV/10, so with these flags the whole text
            // must match, ignoring case; the found row is also selected.
            Assert.Same(lista.Items[1], lista.Locate("fv/1", true, true, true, false));
            Assert.Same(lista.Items[1], lista.SelectedItems[0]);
            Assert.Null(lista.Locate("PA", true, true, false, false));
        }

        [Fact]
        public void KoniecStronyProsiOKolejnaWKierunkuRuchu()
        {
            var lista = Wypelniona("1", "2", "3");
            // The page size equals the item count. Down on the last item asks for a page DOL, and
            // the handler appends "4", which becomes selected. Up on the first item asks GORA and
            // selects the inserted "0".
            lista.Stronicowanie = true;
            lista.RozmiarStrony = 3;
            var kierunki = new List<KierunekStrony>();
            lista.ZmianaStrony += (s, e) =>
            {
                kierunki.Add(e.Kierunek);
                if (e.Kierunek == KierunekStrony.DOL)
                    lista.Items.Add("4");
                else
                    lista.Items.Insert(0, "0");
            };
            lista.SetItemSelected(lista.LastVisibleItem, true);
            lista.Klawisz(Keys.Down);
            Assert.Equal("4", lista.SelectedItems[0].Text);
            lista.SetItemSelected(lista.FirstVisibleItem, true);
            lista.Klawisz(Keys.Up);
            Assert.Equal("0", lista.SelectedItems[0].Text);
            Assert.Equal(new List<KierunekStrony> { KierunekStrony.DOL, KierunekStrony.GORA }, kierunki);
        }

        [Fact]
        public void ListaKrotszaOdStronyNieProsiOWiecej()
        {
            // Two items is less than the page size of 3, so no page is requested (the handler
            // would throw) and the selection stays on "2".
            var lista = Wypelniona("1", "2");
            lista.Stronicowanie = true;
            lista.RozmiarStrony = 3;
            lista.ZmianaStrony += (s, e) => throw new InvalidOperationException();
            lista.SetItemSelected(lista.LastVisibleItem, true);
            lista.Klawisz(Keys.Down);
            Assert.Equal("2", lista.SelectedItems[0].Text);
        }

        [Fact]
        public void ZaznaczoneCheckboxyWracajaWCheckedItems()
        {
            var lista = Wypelniona("1", "2", "3");
            lista.CheckedListView = true;
            int zmiany = 0;
            lista.ItemCheckedChange += (s, e) => zmiany++;
            // The click checks item 3 and Space checks item 1. Item 2 is set to Indeterminate with
            // its box disabled, so the click on it changes nothing. The event therefore counts
            // only two changes, and CheckedItems omits item 2.
            lista.KliknijPoleZaznaczenia(lista.Items[2]);
            lista.SetItemSelected(lista.Items[0], true);
            lista.Klawisz(Keys.Space);
            lista.Items[1].CheckBoxState = CheckState.Indeterminate;
            lista.Items[1].CheckEnabled = false;
            lista.KliknijPoleZaznaczenia(lista.Items[1]);
            // CheckedItems order is not relied on, so the texts are sorted first.
            Assert.Equal(new[] { "1", "3" }, lista.CheckedItems.Select(e => e.Text).OrderBy(t => t));
            Assert.Equal(2, zmiany);
            lista.ClearCheckedItems();
            Assert.Empty(lista.CheckedItems);
        }

        [Fact]
        public void UkladKolumnWracaZUstawien()
        {
            string folder = CLConfig.Folder;
            // A temp config folder keeps the layout file apart; the static folder is restored in
            // finally even if an assertion fails.
            CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                var lista = Wypelniona();
                lista.Name = "tvTest";
                // The layout is saved under the list's Name and the code "FA". A new list with
                // both the same gets back width 33 and the hidden second column.
                lista.UstawKolumny("FA");
                lista.Columns[0].Width = 33;
                lista.Columns[1].Visible = false;
                lista.ZapiszKonfigKolumn();

                var nowa = Wypelniona();
                nowa.Name = "tvTest";
                nowa.UstawKolumny("FA");
                Assert.Equal(33, nowa.Columns[0].Width);
                Assert.False(nowa.Columns[1].Visible);
            }
            finally
            {
                CLConfig.Folder = folder;
            }
        }
    }
}
