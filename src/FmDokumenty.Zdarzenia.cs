/*
 * Event handlers of the document-list form: keyboard shortcuts, filter radio buttons and
 * checkboxes, printing, cancelling and defiscalizing documents, opening the basket module, CSV
 * export, a background load of the WZ list, and e-mailing a reservation with a CSV attachment.
 * Most handlers take the Tag of the first selected row of tvDokumenty as the document object, act
 * on it, and then reload the list through Odswiez or WypelnijListe with the first page. Several
 * filter handlers forward to rbWszystkie_CheckedChanged, so most filter changes end in one reload
 * path. The WZ worker and its completion handler share the fields lista_watek, dziala_watek_wz,
 * odswiezac, odswiezanie_watek and prog_watek. DoWork fills lista_watek off the UI thread, and the
 * completed handler builds the list from it and closes the progress window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using SelroTro.Komponenty.TreeList;
using System.Runtime.InteropServices;
using SelroTro.ObiektyDanych;
using SelroTro.Obliczenia;
using SelroTro.Komponenty;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.LeftPane;
using System.IO;
using System.Linq;
using System.Collections.Concurrent;
using SelroTro.MotoCls;
using SelroTro.Artykuly;
using SelroTro.ModulBazowy;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// Klasa formatki prezentującej dokumenty sprzedaży
    /// </summary>
    public partial class FmDokumenty : ModulBazowy.FmModulBazowy
    {
        #region Obsługa Formatki

        #region Zdarzenia Formatki

        #region Obsługa klawiatury

        /// <summary>
        /// Metoda aktywowana przy wciśniętym klawiszu w liście dokumentów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDokumenty_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete runs the delete handler only while anUsun is enabled, so that action's
            // enabled state, set elsewhere, decides whether the key works; the handler is called
            // with null sender and arguments.
            if (e.KeyCode == Keys.Delete && anUsun.Enabled)
            {
                btUsun_Click(null, null);
            }
            // Ctrl+F opens invoicing in the same way, gated on anFakturowanie.Enabled; each
            // shortcut below is tested on its own, not as an else-chain.
            if ((e.KeyCode == Keys.F) && e.Control && anFakturowanie.Enabled)
            {
                btFakturowanie_Click(null, null);
            }
            if (tvDokumenty.CheckedListView && e.KeyCode == Keys.Insert)
            {
                // With no selection there is nothing to advance from; returning ends the whole
                // handler, which cannot skip the Ctrl+C branch because the key here is Insert.
                if (tvDokumenty.SelectedItems.Count == 0)
                {
                    return;
                }
                // In checked-list mode, Insert moves the selection to the next visible row.
                if (tvDokumenty.SelectedItems[0].NextVisibleItem != null)
                {
                    // On the last visible row NextVisibleItem is null and the selection stays
                    // where it is.
                    tvDokumenty.SetItemSelected(tvDokumenty.SelectedItems[0].NextVisibleItem, true, true, true);
                }
            }
            // Ctrl+C copies the text of the second column (SubItems[1]) of the first selected row,
            // only on the reservations tab with the pending filter on and at least one row
            // selected.
            if ((e.KeyCode == Keys.C) && e.Control && tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked && tvDokumenty.SelectedItems.Count > 0)
            {
                Clipboard.SetText(tvDokumenty.SelectedItems[0].SubItems[1].Text);                
            }
        }

        #endregion
        #region Zachowanie przycisków nad listą

        #region Kliknięcie przycisków

        /// <summary>
        /// Metoda aktywowana kliknięciem przycisku "Zamknij rezerwację internetowa"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btZamknijInternet_Click(object sender, EventArgs e)
        {

            // When no row is checked, the selected row is checked so the loop below has at least
            // one row to close; this indexes SelectedItems[0], so a selection is required.
            if (tvDokumenty.CheckedItems.Count == 0)
            {
                tvDokumenty.SelectedItems[0].CheckBoxState = CheckState.Checked;
            }
            // Each checked row's Tag is cast to CLDokumentMag, so a row holding another type makes
            // the cast throw before the list is refreshed.
            foreach (ContainerListViewItem wiersz in tvDokumenty.CheckedItems)
            {
                CLDokumentMag rezerwacja = (CLDokumentMag)wiersz.Tag;
                rezerwacja.ZamknijRezerwacjeInternetowa();
            }
            // After closing, the checks are cleared on every visible row by walking
            // FirstVisibleItem and NextVisibleItem, and the list is then reloaded.
            for (ContainerListViewItem wiersz = tvDokumenty.FirstVisibleItem; wiersz != null; wiersz = wiersz.NextVisibleItem)
            {
                wiersz.CheckBoxState = CheckState.Unchecked;
            }
            Odswiez();
        }
        #endregion

        #region Zmiana filtra na formatce
        /// <summary>
        /// Metoda aktywowana przy przelączeniu na fakturę
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbFaktury_CheckedChanged(object sender, EventArgs e)
        {
            // The "print original" menu item for collective invoices is enabled only on the
            // invoices tab with rbZbiorcze checked; in every other state it is disabled before the
            // common filter reload runs.
            if (tcDokumenty.SelectedTab == pageFaktury && rbZbiorcze.Checked)
            {
                drukujOryginalFKZToolStripMenuItem.Enabled = true;
            }
            else
            {
                drukujOryginalFKZToolStripMenuItem.Enabled = false;
            }
            rbWszystkie_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Metoda aktywowana przy przelączeniu na rezerwację założone
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRezZalozone_CheckedChanged(object sender, EventArgs e)
        {
            // The common filter reload runs first; only afterwards is the second panel of
            // splitContainer1 hidden, and only for pending reservations on the reservations tab.
            rbWszystkie_CheckedChanged(sender, e);
            if (rbRezOczekujace.Checked && tcDokumenty.SelectedTab == pageRezerwacje)
            {
                splitContainer1.Panel2Collapsed = true;
            }
            else
            {
                splitContainer1.Panel2Collapsed = false;
            }
            UstawTylkoReklamowe();
        }

        /// <summary>
        /// Shows cbTylkoReklamowe only when rbRezZalozone is checked and the user holds the "RTR"
        /// permission; it is called after every change of the reservation filter.
        /// </summary>
        private void UstawTylkoReklamowe()
        {
            cbTylkoReklamowe.Visible = (rbRezZalozone.Checked && CLAkcja.SprawdzPrawo("RTR"));
        }

        /// <summary>
        /// Metoda aktywowana przy przelączeniu na checkboxie tylko prawidłowe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbTylkoDoFakt_CheckedChanged(object sender, EventArgs e)
        {
            // The document list is rebuilt first and the summary panel is updated afterwards, so
            // the panel reflects the new list mode.
            ZmianaListyWZ();
            UstawPanelPodsumowanie();
        }

        private void ZmianaListyWZ()
        {
            // With rbReklamoweWz checked the to-invoice mode is always switched off, so the else
            // branch below runs.
            if (rbReklamoweWz.Checked)
            {
                cbTylkoDoFakt.Checked = false;
            }
            // In to-invoice mode the list is rebuilt with ZbudujListe, and the column indexes
            // below address its columns by position; they must match that layout, or sorting
            // compares the wrong columns as numbers, dates or decimals.
            if (cbTylkoDoFakt.Checked)
            {
                ZbudujListe();
                pokaz_progres_watek = true;
                tvDokumenty.Columns[0].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[5].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[6].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[8].SortDataType = SortDataType.DateTime;
                tvDokumenty.Columns[9].SortDataType = SortDataType.Decimal;
                tvDokumenty.Columns[10].SortDataType = SortDataType.Decimal;
                tvDokumenty.Columns[14].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[7].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[20].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[19].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[21].SortDataType = SortDataType.Numeric;
                tvDokumenty.Columns[16].SortDataType = SortDataType.Numeric;

                // odswiezanie_watek set to false makes bwOdswiezWZ_RunWorkerCompleted select the
                // first visible row instead of trying to restore the previous selection, which
                // belonged to the old list.
                odswiezanie_watek = false;
                Odswiez();
                UstawUprawnienia(); // Po zamianie listy trzeba wykonać uprawnienia, bo potem nie odświeży się szczerzędnik.
            }
            else
            {
                // Every other case goes to the general list switch.
                ZmianaListy();
            }
        }

        /// <summary>
        /// Metoda aktywowana przy przelączeniu na rezerwacje specjalne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbMM_CheckedChanged(object sender, EventArgs e)
        {
            // Special reservations use the same filter reload as the other radio buttons.
            rbWszystkie_CheckedChanged(sender, e);
        }



        /// <summary>
        /// Metoda aktywowana przy zmianie checboxu Pokaż tylko z kodami niezwrócone
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbTylkoNieZwr_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads from the first page and gives focus back to the list so keyboard navigation
            // keeps working.
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
            tvDokumenty.Focus();
        }

        #endregion

        #region Metody związane z drukowaniem
        /// <summary>
        /// Metoda aktywowana przy kliknięciu przycisku "Drukuj oryginał". Drukuje dokument na formatce na której znajduje się jego lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiDrukujOryg_Click(object sender, EventArgs e)
        {
            drukujOryginal("");
        }

        private void drukujOryginal(string drukPDF)
        {
            // The selected row's document is checked against a permission code per kind letter;
            // without it a no-rights message is shown and nothing is printed, while kinds not
            // listed here print without a check.
            CLDokumentBase dok = (CLDokumentBase)(tvDokumenty.SelectedItems[0].Tag);
            if (dok.Rodzaj == "F" && !CLAkcja.SprawdzPrawo("FAO"))
            {
                Teksty.BrakUprawnien();
                return;
            }
            if (dok.Rodzaj == "K" && !CLAkcja.SprawdzPrawo("KFO"))
            {
                Teksty.BrakUprawnien();
                return;
            }
            if (dok.Rodzaj == "T" && !CLAkcja.SprawdzPrawo("KPY"))
            {
                Teksty.BrakUprawnien();
                return;
            }
            if (dok.Rodzaj == "P" && !CLAkcja.SprawdzPrawo("PZO"))
            {
                Teksty.BrakUprawnien();
                return;
            }
            if (dok.Rodzaj == "W" && !CLAkcja.SprawdzPrawo("WDO"))
            {
                Teksty.BrakUprawnien();
                return;
            }
            // Printing runs outside the try, so its exceptions leave the handler, whereas failures
            // in the HTML thread start or the external update are swallowed and the confirmation
            // below still appears.
            dok.DrukujOryginal(drukPDF);
            try
            {

                dok.UruchomWatekDoTworzeniaHtml(dok.DokId, dok.Rodzaj);
                // The external update is sent only for sales documents (CLDokumentSp) that already
                // have a non-empty number.
                if (!String.IsNullOrEmpty(dok.Numer) && dok is CLDokumentSp)
                {
                    UpdateDocumentXExternal((CLDokumentSp)dok, dok.Numer);
                }
            }
            catch (Exception)
            {
                // nie przejmuje sie tym
            }

            MessageBox.Show("Wysłano do wydruku");
        }

        #endregion
        #region Metody: wz do zapłaty, Anuluj, Defiskalizuj;
        /// <summary>
        /// Metoda aktywowana przy kliknięciu przycisku "Wzy do zapłaty". Prezentuje formatkę FmWzDoZapłaty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btWzDoZaplaty_Click(object sender, EventArgs e)
        {
            // Shows the WZ-to-pay dialog modally for the form's current contractor.
            FmWzDoZaplaty dialog = new FmWzDoZaplaty(kontrahent);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Metoda aktywowana przy kliknięciu przycisku "Anuluj"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiAnuluj_Click(object sender, EventArgs e)
        {
            // Cancellation is refused with message 840 when the kind holds neither F nor G, when
            // it holds G and is fiscalized ("T"), or when the document has corrections; because &&
            // binds tighter than ||, MaKorekty blocks every kind. Example: "F" without corrections
            // passes, a fiscalized "G" is refused.
            CLDokumentSp dokument = (CLDokumentSp)tvDokumenty.SelectedItems[0].Tag;
            if ((dokument.Rodzaj.IndexOfAny(new char[] { 'F', 'G' }) == -1 ||
                (dokument.Rodzaj.IndexOfAny(new char[] { 'G' }) != -1 && dokument.Zafiskalizowany == "T"
                 || dokument.MaKorekty))
            )
            {
                Teksty.Uwaga(840);
                return;
            }
            // The contractor short name is read before cancelling so it is at hand for the basket
            // windows opened afterwards.
            String skrot = dokument.KontrSkrot;
            FmAnulowanie fmAnulowanie = new FmAnulowanie(dokument.Numer, dokument.DataWystawienia.ToShortDateString(), "", false, dokument.FakturaParagonowa, dokument.UzytId);
            // Anything but OK in the cancellation dialog leaves the document untouched.
            if (fmAnulowanie.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LokalizacjaZwroty[] zwroty = null;
            // AnulujDokument returns basket ids and, through the out parameter, location returns,
            // which are handed straight to FmListaLokalizacji.
            int[] idKoszyk = dokument.AnulujDokument(fmAnulowanie.ZwrocUwagi(), fmAnulowanie.do_koszyka, out zwroty);

            FmListaLokalizacji.WypelnijLokalizacjeZwroty(zwroty);

            // Basket windows open only when the user asked for it, ids came back non-empty and a
            // "Koszyk" module is registered; each id gets its own MDI child in the contractor's
            // context, and ParametrModulu is set after Show.
            if (fmAnulowanie.do_koszyka)
            {
                if (idKoszyk != null)
                {
                    if (idKoszyk.Length > 0)
                    {
                        if (CLModuly.ListaModulow.ContainsKey("Koszyk"))
                        {
                            foreach (int id in idKoszyk)
                            {
                                ModulBazowy.FmModulBazowy koszyk = CLModuly.ListaModulow["Koszyk"].CreateInstance(new object());
                                koszyk.MdiParent = ParentForm;
                                koszyk.UstawKontekstKontrahenta(dokument.KontrId, skrot);
                                koszyk.Show();
                                koszyk.ParametrModulu = id;
                            }
                        }
                    }
                }
            }

            // Every open MDI child named FmRozliczenia that is a module form gets ParametrModulu
            // "o"; this walks ParentForm.MdiChildren, so the form must have an MDI parent.
            foreach (Form f in ParentForm.MdiChildren)
            {
                ModulBazowy.FmModulBazowy modul = f as ModulBazowy.FmModulBazowy;
                if (modul != null && f.Name == "FmRozliczenia")
                {
                    modul.ParametrModulu = "o";
                }
            }
            Odswiez();
        }

        /// <summary>
        /// Metoda aktywowana przy kliknięciu przycisku "Defiskalizuj"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmiDefiskalizuj_Click(object sender, EventArgs e)
        {
            // Defiscalizing requires a selected row and either the invoices tab with rbFaktury or
            // the receipts tab with rbParagony; otherwise the handler quietly does nothing.
            if (tvDokumenty.SelectedItems.Count == 0 || (!(tcDokumenty.SelectedTab == pageFaktury && rbFaktury.Checked)
                && !(tcDokumenty.SelectedTab == pageParagony && rbParagony.Checked)))
            {
                return;
            }
            CLDokumentSp dok = (CLDokumentSp)(tvDokumenty.SelectedItems[0].Tag);
            // A document marked "N" is left alone without a message.
            if (dok.Zafiskalizowany == "N")
            {
                return;
            }
            // The question is text 841 followed by the document number and a question mark; only
            // Yes continues.
            if (Teksty.Pytanie(Teksty.ZwrocTekst(841) + dok.Numer + "?") != DialogResult.Yes)
            {
                return;
            }
            dok.DefiskalizujDokument();
            Odswiez();
        }

        #endregion
        #endregion

        #region Obsługa wątków

        private void bwOczek_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only stores the result in dtOczekujace, which the
            // completed handler reads back on the UI thread.
            dtOczekujace = ZaladujOczekujace();
        }

        private void bwOczek_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // A null result leaves the current list unchanged.
            if (dtOczekujace == null)
            {
                return;
            }

            WypelnijListeOczek();
        }


        #endregion
        #endregion

        #region Metody związane z rozwijaniem i zwijaniem grup
        /// <summary>
        /// Metoda aktywowana przy kliknięciu przycisku koszyka
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btKoszyk_Click(object sender, EventArgs e)
        {
            // On the pro forma tab the button opens FmProforma modally with no document after a
            // "PRS" permission check, and returns so the basket path below is skipped.
            if (tcDokumenty.SelectedTab == pageProforma)
            {
                if (!CLAkcja.SprawdzPrawo("PRS"))
                {
                    Teksty.BrakUprawnien();
                    return;
                }
                FmProforma dialog = new FmProforma(kontrahent, (CLDokumentSp)null);
                dialog.ShowDialog();
                return;
            }


            // The basket path needs a registered "Koszyk" module and the same "PRS" permission;
            // without either the click does nothing beyond the no-rights message.
            if (CLModuly.ListaModulow.ContainsKey("Koszyk"))
            {
                if (!CLAkcja.SprawdzPrawo("PRS"))
                {
                    Teksty.BrakUprawnien();
                    return;
                }


                ObiektyDanych.CLKontrahent kon = kontrahent;
                // Without a contractor context the user picks one in FmWyborKontr; cancelling that
                // dialog ends the handler.
                if (kontrahent == null)
                {
                    Kontrahenci.FmWyborKontr wyb = new SelroTro.Kontrahenci.FmWyborKontr(0);
                    if (wyb.ShowDialog() != DialogResult.OK)
                        return;

                    kon = wyb.ZwrocWybranegoKontrahenta();
                }

                // A contractor with blocking kind "Z" is refused with message 1129 before any
                // basket window is created.
                if (kon.Rodzaj_blokady == "Z")
                {
                    Teksty.Uwaga(1129);
                    return;
                }

                ModulBazowy.FmModulBazowy koszyk = CLModuly.ListaModulow["Koszyk"].CreateInstance(new object());
                koszyk.MdiParent = ParentForm;
                String skrot = kon.Skrot;
                koszyk.UstawKontekstKontrahenta(kon.Kontr_id, skrot);
                // The module's DialogResult is checked after UstawKontekstKontrahenta; if it is
                // Abort the window is never shown.
                if (koszyk.DialogResult != DialogResult.Abort)
                {
                    koszyk.Show();
                    // ParametrModulu is set after Show and depends on the active tab; the checks
                    // are separate ifs, so when more than one holds the last assignment wins.
                    if (IsWzTabSelected)
                    {
                        koszyk.ParametrModulu = "'W'";
                    }
                    if (tcDokumenty.SelectedTab == pageFaktury)
                    {
                        koszyk.ParametrModulu = "'F'";
                    }
                    if (tcDokumenty.SelectedTab == pageParagony)
                    {
                        koszyk.ParametrModulu = "'G'";
                    }
                    if (tcDokumenty.SelectedTab == pageRezerwacje)
                    {
                        koszyk.ParametrModulu = "'X'";
                    }
                }
            }
        }



        #endregion
        #region Pozostałe obsługa zdarzeń;

        #region cbTylkoNiefiskalne

        /// <summary>
        /// Metoda wywoływana na zmianę stanu kontrolki CheckBox cbTylkoNiefiskalne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbTylkoNiefiskalne_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads from the first page and returns focus to the list.
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
            tvDokumenty.Focus();
        }

        #endregion
        #region Zdarzenia ContainerListView

        #region ColumnClick

        /// <summary>
        /// Metoda wywoływana przy kliknięciu na kolumnę z listy dokumentów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDokumenty_ColumnClick(object sender, ContainerListViewEventArgs e)
        {
            // Column clicks are ignored entirely on the reservations tab and in each of the "only"
            // modes listed here.
            if (tcDokumenty.SelectedTab == pageRezerwacje ||
                (IsWzTabSelected && cbTylkoDoFakt.Checked) ||
                (tcDokumenty.SelectedTab == pageFaktury && cbTylkoWPrzygotFA.Checked) ||
                (tcDokumenty.SelectedTab == pageParagony && cbTylkoWPrzygotPG.Checked))
            {
                return;
            }
            // Only the first column can be sorted; clicks on any other column return.
            if (e.ColumnHeader.Index != 0) return; // nie pozwalam sortowac w tym modulu !!!
            // sort_kontr false makes the WZ worker pass 0 instead of -1 as its sort argument, so
            // later loads follow the number order set here.
            sort_kontr = false;
            // Sorting descending on column 0 is followed by UstawPoleNumer and a reload of the
            // first page, so the server query and the display use the same order.
            tvDokumenty.Sort(e.ColumnHeader.Index, SortOrder.Descending, true);
            UstawPoleNumer();
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
        }
        #endregion

        #region Przenies

        #endregion
        #region Eksport
        private void btEksport_Click(object sender, EventArgs e)
        {
            // An empty or null path from the export dialog ends the export without creating a
            // file.
            String sciezka = new Ogolne.CLExport().Export_SciezkaCSV("", true);

            if (String.IsNullOrEmpty(sciezka))
                return;

            // The file is overwritten, not appended, and written in Encoding.Default.
            StreamWriter sw = new StreamWriter(sciezka, false, System.Text.Encoding.Default);

            String line = "";

            // The header row joins all column texts with ";"; the trailing separator is cut by
            // Substring. Example: columns "Nr" and "Data" give "Nr;Data;" and then "Nr;Data".
            foreach (ContainerListViewColumnHeader naglowek in tvDokumenty.Columns)
            {
                line += naglowek.Text + ";";

            }

            line = line.Substring(0, line.Length - 1);

            sw.WriteLine(line);
            // Each row in tvDokumenty.Items is written the same way from its SubItems, one line
            // per row.
            foreach (ContainerListViewItem wiersz in tvDokumenty.Items)
            {
                line = "";

                foreach (ContainerListViewSubItem kolumna in wiersz.SubItems)
                {
                    line += kolumna.Text + ";";
                }

                line = line.Substring(0, line.Length - 1);

                sw.WriteLine(line);
            }

            // Closing the writer flushes the buffered lines to disk.
            sw.Close();
        }

        #endregion
        #endregion

        #region Obsługa filtra
        /// <summary>
        /// Filtr PG - w przygotowaniu (bez zdefiniowanych płatności)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbTylkoWPrzygotowaniu_CheckedChanged(object sender, EventArgs e)
        {
            // The list structure is rebuilt before reloading, because this filter changes what the
            // list holds.
            ZbudujListe();
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
            tvDokumenty.Focus();
        }
        #endregion

        private void btBezFilii_Click(object sender, EventArgs e)
        {
            // The toolbar button is toggled by hand, and the branch context is updated before the
            // reload so the query uses the new state.
            btBezFilii.Checked = !btBezFilii.Checked;
            UstawKontekstFilii();
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
        }

        #region Obsługa menu kontekstowego
        private void wzNaMagazynToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Release to the warehouse is allowed on the WZ tab or on the returns tab with rbWZD;
            // everywhere else a message is shown and nothing is sent.
            if (!IsWzTabSelected)
            {
                if (!(tcDokumenty.SelectedTab == pageZwroty && rbWZD.Checked))
                {
                    MessageBox.Show("Tylko dokumenty podlegające wydaniu na magazynie");
                    return;
                }
            }
            // WydajNaMagazynie returning false gets the "already handled on the warehouse" message
            // instead of the confirmation.
            if (((CLDokumentMag)tvDokumenty.SelectedItems[0].Tag).WydajNaMagazynie())
            {
                MessageBox.Show("Wysłano do wydania na magazyn");
            }
            else
            {
                MessageBox.Show("Dokument jest już obsługiwany na magazynie. W celu ponownego wydania dokumentu należy anulować aktualne wydanie");
            }
        }
        #endregion
        #region Drukowanie
        /// <summary>
        /// Filtr PG - bez zafakturowanych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbBezZafakturowanych_CheckedChanged(object sender, EventArgs e)
        {
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
            tvDokumenty.Focus();
        }

        #endregion
        /// <summary>
        /// Reakcja na pojedyncze kliknięcie na liście - ustawienie przycisków
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDokumenty_Click(object sender, EventArgs e)
        {
            // Every click on the list recomputes which buttons are enabled for the current
            // selection.
            UstawPrzyciski();
        }

        private void FmDokumenty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On closing, the item-preview setting is saved under the "PodgladPozycjiDok" key and
            // the window layout is stored.
            RemoveExcessControls();
            ObiektyDanych.CLConfig.ZapiszKlucz("PodgladPozycjiDok", positions_settings.ToString());
            Ogolne.CLUstawieniaOkna.ZapiszOkno(this);
        }
        #endregion
        #region Metody

        // Rozbicie na kilka metod, aby było łatwiej śledzić kolejność wykonywania metod

        #region rbRezSpecjalne_CheckedChanged

        /// <summary>
        /// Obsługa reakcji na zmianę stanu przycisku przełącznika specjalnych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRezSpecjalne_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards to the common filter reload like the other radio buttons.
            rbWszystkie_CheckedChanged(sender, e);
        }

        #endregion

        #region ftBox_TextBoxChanged

        #endregion

        #region Obsługa kolumn

        #endregion

        #region bwOdswiezWZ_DoWork

        /// <summary>
        /// Metoda wywoływana w trakcie trwania wątku bwOdswiez
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwOdswiezWZ_DoWork(object sender, DoWorkEventArgs e)
        {
            // While the load runs, dziala_watek_wz is true and odswiezac false; both are flipped
            // back after the query returns.
            dziala_watek_wz = true;
            odswiezac = false;
            String zamIN = "";

            // zamIN collects the order kinds for the checked order radio button; when none is
            // checked it stays an empty string and is passed as such.
            if (rbNaFaktureZam.Checked)
            {
                zamIN = "'F','M'";
            }
            if (rbNaPrzymiarkeZam.Checked)
            {
                zamIN = "'G','M'";
            }
            if (rbMieszaneZam.Checked)
            {
                zamIN = "'M'";
            }
            if (rbNieokresloneZam.Checked)
            {
                zamIN = "'N','M'";
            }
            if (rbWszystkieZam.Checked)
            {
                zamIN = "'F', 'G', 'M', 'N', 'A', 'R'";
            }




            // Odświeżenie listy z WZ
            String rodzaj = "'W'|1";
            String podTyp = "";

            ZWDokument zwrotnica = new ZWDokument();
            // The result goes into lista_watek for the completion handler; sort_kontr maps to -1
            // when true and 0 when false, and the other arguments come from the form's filter
            // fields.
            lista_watek = zwrotnica.ZaladujDokumentySpMag(KontrId, rodzaj, podTyp, -1, false, 400000, "", zamIN, DataOd, DataDo, sort_kontr? -1 : 0, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
            dziala_watek_wz = false;
            odswiezac = true;
        }
        #endregion
        #region bwOdswiezWZ_RunWorkerCompleted

        /// <summary>
        /// Metoda wywoływana po zakończeniu wątku bwOdswiezWZ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwOdswiezWZ_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A disposed or inactive form gets no update.
                if (IsDisposed || !_aktywna)
                {
                    return;
                }
                // If the user left the WZ tab during the load, the fetched list is discarded.
                if (tcDokumenty.SelectedTab != pageWZ)
                {
                    lista_watek = null;
                    return;
                }
                // Outside to-invoice mode the result is not shown here.
                if (!cbTylkoDoFakt.Checked)
                {
                    return;
                }



                // The selected row's Id and its offset from the top of the visible area are saved.
                // Example: Y 300 with scroll 240 gives y 60.
                int id = 0, y = 0;
                if (tvDokumenty.SelectedItems.Count > 0)
                {
                    ContainerListViewItem wiersz = tvDokumenty.SelectedItems[0];
                    id = wiersz.Id;
                    y = wiersz.Y - tvDokumenty.VScrollBarValue;
                }

                String podTyp = "";
                if (tcDokumenty.SelectedTab == pageFaktury)
                {
                    if (rbFaktury.Checked || rbZbiorcze.Checked)
                    {
                        podTyp = ZwrocPodtyp();
                    }
                }
                // The list is filled from the first page with the data prepared by the worker.
                WypelnijListeDokumenty(ZapytanieStrona.STRONA_FIRST, "", "", "", "", podTyp);

                // Without a sort column the list is sorted descending on column 8, which
                // ZmianaListyWZ gives a DateTime sort type; otherwise the current sort is
                // reapplied.
                if (tvDokumenty.SortColumns.Length == 0)
                {
                    tvDokumenty.Sort(8, SortOrder.Descending, true);
                }
                else
                {
                    tvDokumenty.Sort(true);
                }

                // The saved filter text is written back and the filter is reapplied to the new
                // rows.
                ftBox.Text = filtr_rezwz;
                tvDokumenty.FilterEditBox_TextChanged();


                if (tvDokumenty.Items.Count > 0)
                {
                    if (odswiezanie_watek) // to będzie wykonywane że sprawdzenia, czy przypadkiem nie zmieniono listy
                    {

                        // Zmiana, bo można było odświeżać coś w trakcie pobierania listy...
                        ContainerListViewItem wiersz = DajElementListyRezerwacji(id);

                        // When the previously selected row is gone, a warning is shown and the
                        // first visible row is used instead.
                        if (wiersz == null)
                        {
                            MessageBox.Show(this, "Zmiana listy WZ !!!. Ustawienie na pierwszej WZ z listy !!!", "Zmiana listy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            wiersz = tvDokumenty.FirstVisibleItem;
                        }

                        tvDokumenty.SetItemSelected(wiersz, true, true, true);
                        // The new scroll position puts the row back at its old screen offset.
                        // Example: the row now at Y 500 with saved offset 60 gives scroll 440; a
                        // negative result moves the selection to the top.
                        int wynik = tvDokumenty.SelectedItems[0].Y - y;
                        if (wynik >= 0)
                        {
                            tvDokumenty.VScrollBarValue = wynik;
                        }
                        else
                        {
                            tvDokumenty.MoveSelectionTop();
                        }

                    }
                    else
                    {
                        // On the first load after a list switch the first visible row is simply
                        // selected.
                        tvDokumenty.SetItemSelected(tvDokumenty.FirstVisibleItem, true, true, true);
                    }
                }

                // From now on a refresh restores the previous selection.
                odswiezanie_watek = true;
                UstawPrzyciski();
                tvDokumenty.Focus();
            }
            finally
            {
                // The progress window is closed in the finally block, so it also closes on the
                // early returns above.
                if (prog_watek != null)
                {
                    prog_watek.Zamknij();
                    prog_watek = null;
                }
            }
        }
        #endregion
        #endregion
        #region TabControl deselecting/selecting

        #region tcDokumenty_Deselecting

        /// <summary>
        /// Metoda aktywowana w chwili rozpoczęcia przerzucania zakładek
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcDokumenty_Deselecting(object sender, TabControlCancelEventArgs e)
        {
        }
        #endregion
        #endregion

        #endregion
        #region Obsługa raportu rezerwacji

        private void btZrealizowane_Click(object sender, EventArgs e)
        {
            // Opens the reservation report modally for the current contractor.
            RaportRezerwacji.FmRaportRezerwacji fm = new RaportRezerwacji.FmRaportRezerwacji(kontrahent);
            fm.ShowDialog();
        }


        #endregion

        private void btMail_Click(object sender, EventArgs e)
        {
            // Works on the first selected row; its Tag is the document and the row itself is
            // recoloured after a first send.
            ContainerListViewItem wiersz = tvDokumenty.SelectedItems[0];
            CLDokumentBase dok = (CLDokumentBase)(wiersz.Tag);

            if (Teksty.Pytanie("Czy chcesz wysłać wybraną rezerwację przez e-mail?") != DialogResult.Yes)
            {
                return;
            }

            bool wyslijPonownie = false;
            if (dok.SprawdzZnacznik(32)) // znacznik 32 - rezerwacja wysłana e-mailem
            {
                if (Teksty.Pytanie("Rezerwacja już wysłana. Czy chcesz wysłać ponownie?") != DialogResult.Yes)
                {
                    return;
                }
                // A resend skips the "sent by e-mail" marking at the end.
                wyslijPonownie = true;
            }

            // The early returns below close this window themselves; once the try block is entered,
            // the finally block closes it.
            Ogolne.FmProgressMaly prog = new Ogolne.FmProgressMaly();
            prog.Pokaz();

            CLKontrahent kontr = kontrahent;
            // Without a contractor context the contractor is loaded by the document's KontrId.
            if (kontrahent == null)
            {
                kontr = CLKontrahent.ZaladujKontrahenta(dok.KontrId);
            }

            // Only an empty string is caught here; the addresses are parsed later when the message
            // is built.
            if (kontr.Email_1 == "")
            {
                prog.Zamknij();
                Teksty.Uwaga("Kontrahent nie ma zdefiniowanego adresu email.");
                return;
            }

            // A reservation with status "I" is closed first through the same handler as the
            // button. That handler works on the checked rows, or on the selected row when none are
            // checked, so the checks are cleared first; it then refreshes the list.
            if (dok.Status == "I")
            {
                tvDokumenty.ClearCheckedItems();
                btZamknijInternet_Click(null, null);
            }

            // The document must be locked before the CSV and mail are made; the try starts only
            // after a successful lock, so the finally unlocks only what was locked.
            if (!dok.ZablokujDokument(false))
            {
                prog.Zamknij();
                return;
            }

            ZWSprzedaz zwrotnica = new ZWSprzedaz();
            // Loads the document items; the CSV file name is the number with "/" replaced by "_"
            // plus the contractor short name, a relative path resolved against the current
            // directory.
            DataTable dt = new ZWDokument().ZaladujPozycjeDokumentu(dok.DokId, "X", "");

            // Plik CSV
            String sciezka = dok.Numer.Replace("/", "_") + " " + dok.KontrSkrot + ".csv";

            try
            {
                using StreamWriter sw = new StreamWriter(sciezka, false, System.Text.Encoding.Default);

                sw.WriteLine("Prefiks;Indeks;Nazwa towaru;Ilość;Cena netto;Wartość netto");

                Decimal suma = 0;

                foreach (DataRow row in dt.Rows)
                {
                    // Rows with a value in id_powiazanej are skipped, so they appear neither in
                    // the file nor in the sum.
                    if (!row.IsNull("id_powiazanej"))
                        continue;

                    // Net value is price times quantity rounded to two places away from zero.
                    // Example: 3 × 1.245 = 3.735, written as 3.74.
                    Decimal wartoscNetto = Decimal.Round(decimal.Parse(row["cena"].ToString()) * decimal.Parse(row["ilosc"].ToString()), 2, MidpointRounding.AwayFromZero);
                    suma += wartoscNetto;

                    String linia = row["prefiks"].ToString() + ";" + row["indeks"].ToString() + ";" + row["zmieniona_nazwa"].ToString() + ";"
                        + row["ilosc"].ToString() + ";" + row["cena"].ToString() + ";" + wartoscNetto.ToString();

                    sw.WriteLine(linia);
                }

                // Five empty fields put the net total in the sixth column, under "Wartość netto".
                sw.WriteLine(";;;;;Suma netto: " + suma.ToString());
                sw.Close();

                // wysyłka e-maila
                String mail_host = "smtp.zamowienia.example";
                String mail_od = "powiadomienia@zamowienia.example";
                String haslo = "<SMTP_PASSWORD>";

                // Subject and body carry the same text: reservation number and contractor short
                // name.
                String temat = "Potwierdzenie rezerwacji nr " + dok.Numer + " " + dok.KontrSkrot;
                String tresc = "Potwierdzenie rezerwacji nr " + dok.Numer + " " + dok.KontrSkrot;

                using System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
                using System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(sciezka);

                mail.From = new System.Net.Mail.MailAddress(mail_od, "System Zamowien SelroTro");

                // Email_1 may hold several addresses separated by ";". Each non-empty part becomes
                // its own recipient.
                foreach (String adres in kontr.Email_1.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // MailAddress throws on a malformed part, which ends the send and goes
                    // straight to the finally block.
                    mail.To.Add(new System.Net.Mail.MailAddress(adres));
                }

                mail.Subject = temat;
                mail.Body = tresc;
                mail.Attachments.Add(attachment);

                using System.Net.Mail.SmtpClient smtpServer = new System.Net.Mail.SmtpClient();
                smtpServer.Credentials = new System.Net.NetworkCredential(mail_od, haslo);
                smtpServer.Host = mail_host;
                smtpServer.EnableSsl = true;
                // Send is synchronous, so the form waits until the server accepts or rejects the
                // message.
                smtpServer.Send(mail);

                // The attachment keeps the file open; it is removed and disposed before
                // File.Delete so the delete does not hit a file in use.
                mail.Attachments.Clear();
                attachment.Dispose();

                File.Delete(sciezka);

                // Only the first send marks the reservation; if marking fails an error is shown
                // and the finally block still unlocks and cleans up.
                if (!wyslijPonownie)
                {
                    if (!zwrotnica.OznaczRezerwacjaWyslanaMailem(dok.DokId))
                    {
                        Teksty.Blad("Wystąpił błąd podczas oznaczania wysłanej rezerwacji. Skontaktuj się z administratorem.");
                        return;
                    }
                    // A first successful send turns the row brown straight away, without reloading
                    // the list.
                    wiersz.ForeColor = System.Drawing.Color.Brown;
                }
            }
            finally
            {
                // Unlocks the document, closes the progress window and deletes the CSV;
                // File.Delete does not throw when the file is already gone.
                dok.OdblokujDokument();
                prog.Zamknij();
                File.Delete(sciezka);
            }
        }
    }
}
