/*
 * Turns the state of the document tabs, radio buttons and check boxes into query strings (rodzaj,
 * status, docelowo, podtyp) and loads the matching documents into tvDokumenty one window at a
 * time. WypelnijListe picks the strings for the selected tab and calls WypelnijListeDokumenty,
 * except for the WZ "only for invoicing" view, which starts the bwOdswiezWZ worker instead.
 * WypelnijListeDokumenty chooses a ZWDokument loader from the requested ZapytanieStrona and
 * rebuilds or extends the rows through ZbudujWiersz. It keeps at most four pages in view and
 * records in czy_ladowac_w_dol and czy_ladowac_w_gore whether more can be fetched in each
 * direction. ZwrocDaneZItema reads the paging cursor from a row, and the form fields byl_klawisz,
 * lista_watek, filtr_rezwz and the two reservation collections carry state between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.Kontrahenci;
using SelroTro.Slowniki;
using SelroTro.Formatki;
using SelroTro.ModulBazowy;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;

using SelroTro.RaportRezerwacji;
using SelroTro.Obliczenia;
using PBR.Common.Controls;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// Okno obsługujące przeglądanie listy dowolnych dokumentów.
    /// </summary>
    public partial class FmDokumenty : FmModulBazowy
    {
        /// <summary>
        /// Wypełnia listę dokumentów spełniających kryteria filtru. Szczegóły wyszukania niżej
        /// </summary>
        private void WypelnijListe(ZapytanieStrona strona, string filtr)
        {
            string podtyp = "";

            // Each tab block below tests the selected tab on its own, so only the block for the
            // active tab builds a query. Inside a block, a later matching radio button or check
            // box overwrites the value set by an earlier one.
            if (tcDokumenty.SelectedTab == pageFaktury)
            {
                string rodzaj = "";
                if (rbFaktury.Checked)
                {
                    rodzaj = "'F'";//faktury i paragony
                    // Only plain invoices and collective invoices are narrowed by podtyp.
                    // Corrections keep the empty podtyp set at the top of the method.
                    podtyp = ZwrocPodtyp();
                }
                if (rbKorekty.Checked)
                {
                    rodzaj = "'K'";//korekty faktur i paragonów
                }
                if (rbZbiorcze.Checked)
                {
                    rodzaj = "@";//faktury zbiorcze
                    podtyp = ZwrocPodtyp();
                }

                string status = "";
                if (cbTylkoWPrzygotFA.Checked)
                    status = "'Z'";//tylko w przygotowaniu


                // When the correction list is shown, the radio buttons and the in-preparation
                // filter are ignored and the stored korekty_dla_fa_rodzaj is used as the kind.
                if (anKorektyDlaFA.Checked)
                {
                    WypelnijListeDokumenty(strona, filtr, korekty_dla_fa_rodzaj, "", "", podtyp);
                }
                else
                {

                    WypelnijListeDokumenty(strona, filtr, rodzaj, status, "", podtyp);

                }
            }

            // The local docelowo is passed in the fourth argument, which WypelnijListeDokumenty
            // receives as status.
            if (tcDokumenty.SelectedTab == pageParagony)//paragony
            {
                string rodzaj = "";
                string docelowo;
                if (rbParagony.Checked)
                {
                    rodzaj = "'G'";
                    int param = 0;
                    if (cbTylkoNiefiskalne.Checked)
                        param |= 1;
                    if (cbBezZafakturowanych.Checked)
                        param |= 2;
                    // The two check boxes are packed as bit flags after a '|' separator. With both
                    // checked, param is 1 | 2 = 3 and rodzaj becomes "'G'|3". With neither
                    // checked, it becomes "'G'|0".
                    rodzaj += "|" + param.ToString();
                }
                if (rbKorektyPar.Checked)
                    rodzaj = "'T'";

                docelowo = "";
                if (cbTylkoWPrzygotPG.Checked)
                    docelowo = "'Z'";

                // This tests the same anKorektyDlaFA flag as the invoice tab, so the correction
                // list can also replace the receipt list.
                if (anKorektyDlaFA.Checked)
                {
                    WypelnijListeDokumenty(strona, filtr, korekty_dla_fa_rodzaj, "", "", podtyp);
                }
                else
                {
                    WypelnijListeDokumenty(strona, filtr, rodzaj, docelowo, "", podtyp);
                }
            }


            // The three WZ conditions are not exclusive. If rbReklamoweWz and cbTylkoDoFakt are
            // both set, both the '3' load and the background refresh further down run.
            if (IsWzTabSelected && !rbReklamoweWz.Checked && !cbTylkoDoFakt.Checked)
            {

                // The last matching radio button wins. The result is passed in the fifth argument,
                // which WypelnijListeDokumenty receives as docelowo.
                string status = "";
                if (rbNaFaktureZam.Checked)
                    status = "'F'"; //na fakturę
                if (rbNaPrzymiarkeZam.Checked)
                    status = "'G'"; //na przymiarkę
                if (rbMieszaneZam.Checked)
                    status = "'M'";  //'G','F'
                if (rbNieokresloneZam.Checked)
                    status = "'N'";  //nieokreślone

                string docelowo = "";
                string rodzaj = "'W'";

                WypelnijListeDokumenty(strona, filtr, rodzaj, docelowo, status, podtyp);
            }
            if (IsWzTabSelected && rbReklamoweWz.Checked)
            {
                WypelnijListeDokumenty(strona, filtr, "'3'", "", "", podtyp);
            }
            if (IsWzTabSelected && cbTylkoDoFakt.Checked)
            {
                // Blocks the UI thread in 100 ms sleeps until dziala_watek_wz is cleared, without
                // pumping messages.
                while (dziala_watek_wz)
                    System.Threading.Thread.Sleep(100);

                // Pumps window messages until the worker is idle. RunWorkerAsync throws
                // InvalidOperationException if it is called while the BackgroundWorker is still
                // busy.
                while (bwOdswiezWZ.IsBusy)
                    System.Windows.Forms.Application.DoEvents();


                // The small progress window is created only when pokaz_progres_watek is set.
                // Clearing the flag stops later reloads from opening a second one.
                if (pokaz_progres_watek)
                {

                    prog_watek = new FmProgressMaly();
                    prog_watek.Pokaz();
                    pokaz_progres_watek = false;
                }

                bwOdswiezWZ.RunWorkerAsync();
            }


            if (tcDokumenty.SelectedTab == pagePZ)//pz
            {
                string rodzaj = "";
                if (rbDostawy.Checked)
                    rodzaj = "'P'";
                if (rbZwroty.Checked)
                    rodzaj = "'B'";
                if (rbPrzesuniecia.Checked)
                    rodzaj = "'A'";
                if (rbReklamowePZ.Checked)
                    rodzaj = "'4'";
                // Several kinds can be passed as one comma-separated string of quoted symbols.
                if (rbWszystkiePZ.Checked)
                    rodzaj = "'P', 'B', 'A'";



                WypelnijListeDokumenty(strona, filtr, rodzaj, "", "", podtyp);
            }

            if (tcDokumenty.SelectedTab == pageDostawy)
            {
                string docelowo = "";
                // The default lists two kinds. Check boxes tested later override it in order, so
                // if several are set, rbDK (tested last) decides rodzaj.
                string rodzaj = "'D','Q'";
                if (chbDostSprawdzona.Checked)
                    rodzaj = "'D'|'S'";
                if (rbDostSpec.Checked)
                    rodzaj = "'D'|1";
                if (rbPwM.Checked)
                    rodzaj = "'*'";

                if (rbWPrzygotowaniuDost.Checked)
                    docelowo = "'P'";
                if (rbDK.Checked)
                    rodzaj = "'{'";



                // The correction list always uses "'{'", the same kind as rbDK, and drops
                // docelowo.
                if (anKorektyDlaDostawy.Checked)
                {
                    WypelnijListeDokumenty(strona, filtr, "'{'", "", "", podtyp);
                }
                else
                {

                    WypelnijListeDokumenty(strona, filtr, rodzaj, docelowo, "", podtyp);
                }

            }
            // The reservation variants are encoded as a numeric suffix after '|': 2 for special, 4
            // for placed and complaint-only, 5 for complaint-only with neither placed nor special
            // selected.
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezZalozone.Checked && !cbTylkoReklamowe.Checked)
            {
                string rodzaj = "'X'";

                WypelnijListeDokumenty(strona, filtr, rodzaj, "", "", podtyp);
            }
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezSpecjalne.Checked)
            {
                string rodzaj = "'X'|2";
                WypelnijListeDokumenty(strona, filtr, rodzaj, "", "", podtyp);
            }
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezZalozone.Checked && cbTylkoReklamowe.Checked)
            {
                string rodzaj = "'X'|4";
                WypelnijListeDokumenty(strona, filtr, rodzaj, "", "", podtyp);
            }
            // With rbRezOczekujace and cbTylkoReklamowe both set, this block and the next both
            // run.
            if (tcDokumenty.SelectedTab == pageRezerwacje && cbTylkoReklamowe.Checked && !rbRezZalozone.Checked && !rbRezSpecjalne.Checked)
            {
                string rodzaj = "'X'|5";
                WypelnijListeDokumenty(strona, filtr, rodzaj, "", "", podtyp);
            }
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
            {
                // Pending reservations are not loaded here. The radio button's CheckedChanged
                // handler is invoked directly with a null EventArgs to rebuild that view.
                rbWszystkie_CheckedChanged(rbRezOczekujace, null);
            }

            if (tcDokumenty.SelectedTab == pageProforma)
            {
                string rodzaj = "'6'";
                WypelnijListeDokumenty(strona, filtr, rodzaj, "", "", podtyp);
            }
            if (tcDokumenty.SelectedTab == pageZD)
            {
                string docelowo = "";
                if (cbTylkoWPrzygotZD.Checked)
                    docelowo = "'Z'";

                // The kind is fixed, and the in-preparation filter travels as the status argument.
                WypelnijListeDokumenty(strona, filtr, "'Z'", docelowo, "", podtyp);
            }
            if (tcDokumenty.SelectedTab == pageZwroty)
            {
                string rodzaj = "";
                if (rbWZD.Checked)
                    rodzaj = "'V'";
                if (rbBraki.Checked)
                    rodzaj = "'C'";
                string docelowo = "";
                if (chbTylkoNieZwr.Checked)
                    docelowo = "'Z'";

                WypelnijListeDokumenty(strona, filtr, rodzaj, docelowo, "", podtyp);
            }
            if (tcDokumenty.SelectedTab == pageWewn)
            {
                string rodzaj = "";
                string docelowo = "";
                if (rbMM.Checked)
                {
                    // Only the MM choice rewrites the headers of columns 1 and 3, using texts 470
                    // and 471. No other branch here sets them.
                    tvDokumenty.Columns[1].Text = Teksty.ZwrocTekst(470);
                    tvDokumenty.Columns[3].Text = Teksty.ZwrocTekst(471);

                    rodzaj = "'M'";
                }
                if (rbRW.Checked)
                    rodzaj = "'R','5'";
                if (rbAnulowane.Checked)
                    rodzaj = "'J'";
                if (rbZT.Checked)
                    rodzaj = "'?'";

                // If both check boxes are set, the later assignment leaves docelowo as "'N'".
                if (cbZTZKPrzygot.Checked)
                    docelowo = "'Z'";
                if (cbMMNotAccepted.Checked)
                    docelowo = "'N'";



                WypelnijListeDokumenty(strona, filtr, rodzaj, docelowo, "", podtyp);
            }
        }

        /// <summary>
        /// Returns the first character of the selected combo item's text as a one-character string.
        /// It throws if no item is selected or the item's text is empty.
        /// </summary>
        string ZwrocPodtyp()
        {
            return cbPodtyp.SelectedItem.ToString()[0].ToString();
        }

        /// <summary>
        /// Prefixes the typed filter with the leading non-digit part of the selected row's number.
        /// For example, row text "FV/15" and filter "7" give "FV/7". If the row text has no digit,
        /// the whole text becomes the prefix.
        /// </summary>
        private string UzupelnijFiltr(string filtr)
        {
            ContainerListViewItem lvi = tvDokumenty.SelectedItems[0];
            if (lvi == null)
                return string.Empty;


            string prefix_filtr = string.Empty;
            for (int i = 0; i < lvi.Text.Length; i++)
            {
                char c = lvi.Text[i];
                if (c >= '0' && c <= '9') break;
                else prefix_filtr += c.ToString();
            }
            // The prefix is taken from the selected row, so the result depends on which document
            // is highlighted when this is called.
            filtr = prefix_filtr + filtr;

            // Outside the in-preparation views of invoices and receipts, the "PRZYGOTOWANIE/" part
            // of the prefix is removed from the filter.
            if ((tcDokumenty.SelectedTab == pageFaktury && !cbTylkoWPrzygotFA.Checked) ||
                (tcDokumenty.SelectedTab == pageParagony && !cbTylkoWPrzygotPG.Checked))
                filtr = filtr.Replace("PRZYGOTOWANIE/", string.Empty);//wyjątek dla filtra do faktur i paragonów


            return filtr;
        }

        /// <summary>
        /// Wypełnia listę dokumentów spełniających kryteria filtru.
        /// </summary>
        /// <param name="rodzaj">symbol dla rodzaju biznesowego dokumentu wyświetlanego</param>
        /// <param name="status">fitr na status dokumentu uwzględniany przy wyświetlaniu</param>
        /// <param name="podtyp">filtr na podtyp dokumentu</param>
        private void WypelnijListeDokumenty(ZapytanieStrona strona, string filtr, string rodzaj, string status, string docelowo, string podtyp)
        {
            // The timer is stopped while the list is rebuilt and restarted at the end. The early
            // returns for the correction list, the ZD list and the reload after a key search leave
            // before that restart.
            timer1.Stop();
            // Stores the last requested kind in a form field, so other code can tell which list
            // was loaded.
            rodzaj_dok = rodzaj;//poprzez tenzapis okrelam czy wybrane WZ bo stąd wywoływane
            string[] linie;
            string numer = "";
            int dokid = 0;
            int kontrid = 0;
            // In normal paging, a first or last load fetches 4 × 40 = 160 rows, a scroll step
            // fetches 40, and an id-centred reload fetches 80. The window is trimmed back to 160
            // rows.
            const int pagesize = 40;
            int pagesizeLast = pagesize;
            ZWDokument zwDokument = new ZWDokument();
            List<int> check_elements = new List<int>();//jako zapamiętane obiekty zachecone na liście
            // For reservations, the ids of checked rows are saved so the checks can be restored
            // after the reload. Every current row id is also recorded once in
            // listaElementRezerwacjiPrzedOdswiez.
            if (tcDokumenty.SelectedTab == pageRezerwacje)
            {
                foreach (ContainerListViewItem cur in tvDokumenty.CheckedItems)
                {
                    check_elements.Add(cur.Id);
                }
                listaElementRezerwacjiPrzedOdswiez.Clear();
                foreach (ContainerListViewItem cur in tvDokumenty.Items)
                {
                    if (!(listaElementRezerwacjiPrzedOdswiez.Contains(cur.Id)))
                        listaElementRezerwacjiPrzedOdswiez.Add(cur.Id);
                }

                // A page size of 100000 makes the four-page limit large enough that these lists
                // are loaded whole and never trimmed.
                pagesizeLast = 100000;//moze byc ale nie powinno byc - wymusza pełne wypelnienie

                // The text of the filter box is saved here and put back after the reload.
                filtr_rezwz = ftBox.Text;
            }

            // The same snapshot is taken for WZ documents waiting for invoicing. The saved checks
            // are restored below only on the reservations tab.
            if (IsWzTabSelected && cbTylkoDoFakt.Checked)
            {
                foreach (ContainerListViewItem cur in tvDokumenty.CheckedItems)
                {
                    check_elements.Add(cur.Id);
                }
                listaElementRezerwacjiPrzedOdswiez.Clear();
                foreach (ContainerListViewItem cur in tvDokumenty.Items)
                {
                    if (!(listaElementRezerwacjiPrzedOdswiez.Contains(cur.Id)))
                        listaElementRezerwacjiPrzedOdswiez.Add(cur.Id);
                }

                pagesizeLast = 100000;//moze byc ale nie powinno byc - wymusza pełne wypelnienie

                filtr_rezwz = ftBox.Text;
            }

            // In-preparation invoices and receipts also record the ids of their previous rows and
            // load without the paging limit, but no checks are saved.
            if ((tcDokumenty.SelectedTab == pageFaktury && cbTylkoWPrzygotFA.Checked) ||
                (tcDokumenty.SelectedTab == pageParagony && cbTylkoWPrzygotPG.Checked))
            {
                listaElementRezerwacjiPrzedOdswiez.Clear();
                foreach (ContainerListViewItem cur in tvDokumenty.Items)
                {
                    if (!(listaElementRezerwacjiPrzedOdswiez.Contains(cur.Id)))
                        listaElementRezerwacjiPrzedOdswiez.Add(cur.Id);
                }
                pagesizeLast = 100000;//moze byc ale nie powinno byc - wymusza pełne wypelnienie
            }

                // Passes the effective page size to the list control before any rows are added.
                tvDokumenty.RozmiarStrony = pagesizeLast;

            // Correction lists replace all rows with the result for dok_id_korekty and return
            // without setting the paging flags.
            if (anKorektyDlaFA.Checked || anKorektyDlaDostawy.Checked)
            {
                linie = zwDokument.ZaladujDokumentySpMagKorektyDlaFA(rodzaj, "", dok_id_korekty);
                tvDokumenty.BeginUpdate();
                tvDokumenty.Items.Clear();
                WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.ADD);

                tvDokumenty.EndUpdate();
                tvDokumenty.SetItemSelected(tvDokumenty.FirstVisibleItem, true, true, true);
                byl_klawisz = false;
                return;
            }

            // The ZD-for-PZ list works the same way as the correction list, keyed by
            // dok_id_korekty.
            if (anZdDlaPz.Checked)
            {
                linie = zwDokument.ZwrocDokumentyDoceloweDlaPZ(dok_id_korekty);
                tvDokumenty.BeginUpdate();
                tvDokumenty.Items.Clear();
                WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.ADD);

                tvDokumenty.EndUpdate();
                tvDokumenty.SetItemSelected(tvDokumenty.FirstVisibleItem, true, true, true);
                byl_klawisz = false;
                return;
            }

            // After a key search (byl_klawisz), a page-up or page-down request does not page. It
            // reloads 2 × page rows around the selected document, relocates its number, clears the
            // flag and returns.
            if ((strona == ZapytanieStrona.STRONA_DOWN || strona == ZapytanieStrona.STRONA_UP))
                if (byl_klawisz)
                {
                    ContainerListViewItem lvi = tvDokumenty.SelectedItems[0];
                    ZwrocDaneZItema(lvi, ref numer, ref dokid, ref kontrid);
                    linie = zwDokument.ZaladujDokumentSpMag_Id(dokid, base.KontrId, rodzaj, podtyp, pagesizeLast * 2, status, docelowo, DataOd, DataDo, kontrid, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);

                    tvDokumenty.BeginUpdate();
                    tvDokumenty.Items.Clear();
                    WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.ADD);
                    tvDokumenty.EndUpdate();

                    tvDokumenty.Locate(numer, true, true, false, false);
                    tvDokumenty.MoveSelectionTop();

                    byl_klawisz = false;
                    return;
                }

            if (strona == ZapytanieStrona.STRONA_FIRST)
            {
                // A list set in lista_watek is used instead of a new query and is always cleared
                // afterwards. Passing sort_kontr ? -1 : 0 as the cursor tells the loader which
                // ordering the first page starts from.
                linie = lista_watek ?? zwDokument.ZaladujDokumentySpMag(base.KontrId, rodzaj, podtyp, -1, false, pagesizeLast * 4, status, docelowo, DataOd, DataDo, sort_kontr ? -1 : 0, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
                // An empty result clears the list, and the paging flags keep their old values.
                if (linie.Length != 0)
                {
                    tvDokumenty.BeginUpdate();
                    tvDokumenty.Items.Clear();
                    WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.ADD);

                    tvDokumenty.EndUpdate();
                    tvDokumenty.SetItemSelected(tvDokumenty.FirstVisibleItem, true, true, true);
                    tvDokumenty.MoveSelectionTop();
                    czy_ladowac_w_dol = true;
                    czy_ladowac_w_gore = true;
                    byl_klawisz = false;
                }
                else
                {
                    tvDokumenty.BeginUpdate();
                    tvDokumenty.Items.Clear();
                    tvDokumenty.EndUpdate();
                }
                lista_watek = null;
            }
            if (strona == ZapytanieStrona.STRONA_LAST)
            {
                // The last page is loaded with the direction flag true and built with INSERT.
                linie = zwDokument.ZaladujDokumentySpMag(base.KontrId, rodzaj, podtyp, -1, true, pagesizeLast * 4, status, docelowo, DataOd, DataDo, sort_kontr ? -1 : 0, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
                tvDokumenty.BeginUpdate();
                tvDokumenty.Items.Clear();
                WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.INSERT);
                tvDokumenty.EndUpdate();

                tvDokumenty.SetItemSelected(tvDokumenty.LastVisibleItem, true, true, true);
                tvDokumenty.MoveSelectionBottom();
                // Fewer rows than four pages means the whole result fits, so no direction can load
                // more. With a page size of 40, 160 rows returned leaves only upward loading
                // enabled.
                if (tvDokumenty.Items.Count < 4 * pagesizeLast)
                {
                    czy_ladowac_w_gore = false;
                    czy_ladowac_w_dol = false;
                }
                else
                {
                    czy_ladowac_w_gore = true;
                    czy_ladowac_w_dol = false;
                }
            }
            if (strona == ZapytanieStrona.STRONA_DOWN)
            {
                // The last visible row is the cursor. ZwrocDaneZItema gives its id, or its row
                // number and contractor id when sort_kontr is set.
                ContainerListViewItem lvi = tvDokumenty.LastVisibleItem;
                ZwrocDaneZItema(lvi, ref numer, ref dokid, ref kontrid);
                linie = zwDokument.ZaladujDokumentySpMag(base.KontrId, rodzaj, podtyp, dokid, false, pagesizeLast, status, docelowo, DataOd, DataDo, kontrid, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
                if (linie.Length != 0)
                {
                    tvDokumenty.BeginUpdate();
                    WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.ADD);

                    // Keeps the window at four pages by removing the oldest rows from the top. For
                    // example, 160 + 40 = 200 rows drops indices 0 to 39.
                    if (tvDokumenty.Items.Count > 4 * pagesizeLast)
                    {
                        IList<ContainerListViewItem> lista = new List<ContainerListViewItem>();
                        for (int i = 0; i < tvDokumenty.Items.Count - 4 * pagesizeLast; i++)
                        {
                            lista.Add(tvDokumenty.Items[i]);
                        }
                        tvDokumenty.Items.RemoveRange(lista);
                    }

                    tvDokumenty.EndUpdate();
                    czy_ladowac_w_dol = true;
                }
                else
                {
                    // An empty result means the end was reached, so downward loading stops. Upward
                    // loading is re-enabled in both cases.
                    czy_ladowac_w_dol = false;
                }
                czy_ladowac_w_gore = true;
            }
            if (strona == ZapytanieStrona.ODSWIEZ)
            {
                ContainerListViewItem lvi = tvDokumenty.SelectedItems[0];
                ZwrocDaneZItema(lvi, ref numer, ref dokid, ref kontrid);
                // A refresh reloads 2 × page rows around the selected document and moves to its
                // number. If nothing is found, the rows stay and the number box turns red.
                linie = zwDokument.ZaladujDokumentSpMag_Id(dokid, base.KontrId, rodzaj, podtyp, pagesizeLast * 2, status, docelowo, DataOd, DataDo, kontrid, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
                if (linie.Length != 0)
                {
                    tvDokumenty.BeginUpdate();
                    tvDokumenty.Items.Clear();
                    WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.ADD);

                    tvDokumenty.EndUpdate();
                    tvDokumenty.Locate(numer, true, true, true, false);
                    czy_ladowac_w_dol = true;
                    czy_ladowac_w_gore = true;
                    byl_klawisz = false;
                    edNumer.ForeColor = SystemColors.WindowText;
                }
                else
                {
                    edNumer.ForeColor = Color.Red;
                }
            }
            if (strona == ZapytanieStrona.STRONA_UP)
            {
                ContainerListViewItem lvi = tvDokumenty.FirstVisibleItem;
                ZwrocDaneZItema(lvi, ref numer, ref dokid, ref kontrid);
                if (sort_kontr)
                {
                    // With contractor sorting the cursor is a row number, so the start is moved
                    // back by a page plus one. For example, row 25 with page 40 gives -16 and 40 +
                    // (-16) = 24 rows, which are rows 1 to 24. Row 100 gives 59 and 40 rows.
                    int nowy_dokid = (dokid - pagesizeLast - 1);
                    int ilosc_rek = pagesizeLast;
                    if (nowy_dokid <= 0) ilosc_rek = pagesizeLast + nowy_dokid;
                    linie = zwDokument.ZaladujDokumentySpMag(base.KontrId, rodzaj, podtyp, nowy_dokid, true, ilosc_rek, status, docelowo, DataOd, DataDo, kontrid, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
                }
                else
                {
                    linie = zwDokument.ZaladujDokumentySpMag(base.KontrId, rodzaj, podtyp, dokid, true, pagesizeLast, status, docelowo, DataOd, DataDo, kontrid, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
                }
                if (linie.Length != 0)
                {
                    tvDokumenty.BeginUpdate();
                    WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.INSERT);

                    // When scrolling up, the excess beyond four pages is removed from the bottom,
                    // from index 160 onwards.
                    if (tvDokumenty.Items.Count > 4 * pagesizeLast)
                    {
                        IList<ContainerListViewItem> lista = new List<ContainerListViewItem>();
                        for (int i = (4 * pagesizeLast); i < tvDokumenty.Items.Count; i++)
                        {
                            lista.Add(tvDokumenty.Items[i]);
                        }
                        tvDokumenty.Items.RemoveRange(lista);
                    }

                    tvDokumenty.EndUpdate();
                    czy_ladowac_w_gore = true;
                }
                else
                {
                    czy_ladowac_w_gore = false;
                }
                czy_ladowac_w_dol = true;
            }
            if (strona == ZapytanieStrona.KLAWISZ)
            {
                // A key search queries by the filter text and sets byl_klawisz, which makes the
                // next page request use the id-centred reload above.
                linie = zwDokument.ZaladujDokumentSpMagKlawisz(filtr, base.KontrId, rodzaj, podtyp, pagesizeLast * 2, status, docelowo, DataOd, DataDo, filia_id, filtr_uwagi, uzytkownik_id, ukryjSystemowe);
                if (linie.Length != 0)
                {
                    tvDokumenty.BeginUpdate();
                    tvDokumenty.Items.Clear();
                    WypelnijListeDokumentow_ZbudujWiersz(linie, NewItemCreateType.ADD);

                    tvDokumenty.EndUpdate();
                    tvDokumenty.SetItemSelected(tvDokumenty.FirstVisibleItem, true, true, true);
                    tvDokumenty.MoveSelectionTop();
                    edNumer.ForeColor = SystemColors.WindowText;
                    czy_ladowac_w_dol = true;
                    czy_ladowac_w_gore = true;
                    byl_klawisz = true;
                }
                else
                {
                    edNumer.ForeColor = Color.Red;
                }
            }
            if (strona == ZapytanieStrona.DATA)
            {
                // A date change is handled as a fresh first page. The recursive call does all the
                // final work, so this call returns at once.
                WypelnijListeDokumenty(ZapytanieStrona.STRONA_FIRST, filtr, rodzaj, status, docelowo, podtyp);
                return;
            }
            
            //Ponownie zaznaczam check na rezerwacjach dla przypadku rezerwacji i odświeżenia
            if (tcDokumenty.SelectedTab == pageRezerwacje)
            {
                // The map is rebuilt from the new rows keyed by Id. A duplicate Id keeps the last
                // row added.
                mapaElementowRezerwacji.Clear();
                foreach (ContainerListViewItem cur in tvDokumenty.Items)
                {
                    if (check_elements.Contains(cur.Id))
                    {
                        cur.CheckBoxState = CheckState.Checked;
                    }
                    mapaElementowRezerwacji[cur.Id] = cur;
                }

                // Without a user sort, rows are sorted by column 8 descending. Otherwise the
                // existing sort is reapplied.
                if (tvDokumenty.SortColumns.Length == 0)
                    tvDokumenty.Sort(8, SortOrder.Descending, true);//Sortowanie poprzez datę
                else
                    tvDokumenty.Sort(true);//Sortowanie zachowujące poprzedni stan

                ftBox.Text = filtr_rezwz;
                // Reapplies the restored filter text to the new rows.
                tvDokumenty.FilterEditBox_TextChanged();//jeśli tu nic nie zrobimy to nie wyprowadzi wyników
            }

            // The WZ for-invoicing view restores its filter text and rebuilds the id map but does
            // not re-sort or re-check rows.
            if (IsWzTabSelected && cbTylkoDoFakt.Checked)
            {
                ftBox.Text = filtr_rezwz;
                mapaElementowRezerwacji.Clear();
                foreach (ContainerListViewItem cur in tvDokumenty.Items)
                {
                    mapaElementowRezerwacji[cur.Id] = cur;
                }

            }

            if ((tcDokumenty.SelectedTab == pageFaktury && cbTylkoWPrzygotFA.Checked) ||
                (tcDokumenty.SelectedTab == pageParagony && cbTylkoWPrzygotPG.Checked))
            {
                mapaElementowRezerwacji.Clear();
                foreach (ContainerListViewItem cur in tvDokumenty.Items)
                {
                    mapaElementowRezerwacji[cur.Id] = cur;
                }
            }

            // Releases the loaded lines and refreshes the buttons before the timer resumes.
            linie = null;
            UstawPrzyciski();
            timer1.Start();
            // An empty list hides the positions panel and the button that collapses it. A
            // non-empty list does not reopen the panel here.
            if (tvDokumenty.Items.Count < 1)
            {
                splitContainer1.Panel2Collapsed = true;
                btPositionsPanelColapse.Visible = false;
            }
        }

        #region Tworzenie wiersza na liście


        /// <summary>
        /// Wypełnia wiersz tablicy tworzacej listę dokumentów
        /// </summary>
        private void WypelnijListeDokumentow_ZbudujWiersz(string[] lista, NewItemCreateType itemCreateType)
        {
            // Rows are built in the order the loader returned them, and each gets the same
            // creation type.
            foreach (string linia in lista)
            {
                ZbudujWiersz(linia, itemCreateType);
            }
        }

        /// <summary>
        /// Resets all three outputs first, so a null row yields an empty number and zero ids.
        /// </summary>
        private void ZwrocDaneZItema(ContainerListViewItem lvi, ref string numer, ref int dokid, ref int kontrid)
        {
            kontrid = 0;
            numer = "";
            dokid = 0;
            if (lvi == null)
                return;

            numer = lvi.Text;
            // With contractor sorting, the cursor is the document's row number plus its contractor
            // id taken from the Tag, which must be a CLDokumentBase. A contractor id of 0 is sent
            // as 1. Otherwise the row Id is the cursor and kontrid stays 0.
            if (sort_kontr)
            {
                CLDokumentBase dokument = (CLDokumentBase)lvi.Tag;
                kontrid = dokument.KontrId;
                dokid = dokument.Rownumber;
                if (kontrid == 0) kontrid = 1;
            }
            else
            {
                dokid = lvi.Id;
            }
        }

        /// <summary>
        /// Passes null as the third argument of the three-argument overload.
        /// </summary>
        private void ZbudujWiersz(string linia, NewItemCreateType itemCreateType)
        {
            ZbudujWiersz(linia, itemCreateType, null);
        }
        #endregion
    }
}
