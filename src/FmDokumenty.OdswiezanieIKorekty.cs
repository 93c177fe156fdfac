/*
 * Refreshes the document list of a Windows Forms module while trying to keep the selected row and
 * its on-screen position, and handles the document actions started from the list: invoicing,
 * corrections, creating an invoice for a receipt, changing a document's contractor and
 * fiscalizing. The odswiezac flag is shared by all of these. timer1_Tick refreshes only while it
 * is true, so each action clears it before opening a modal dialog and sets it again afterwards.
 * After a reload, reservation and invoice rows are found again through mapaElementowRezerwacji and
 * listaElementRezerwacjiPrzedOdswiez. Documents are locked with ZablokujDokument before they are
 * edited and unlocked with OdblokujDokument afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.Kontrahenci;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.ModulBazowy;
using SelroTro.MotoDB.Dtos;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Extensions;
using SelroTro.Ogolne.Models;
using SelroTro.Zwrotnica;
using PBR.Integrations.BaseLinker.Common.Entities;
using PBR.Integrations.BaseLinker.Services.Service;
using static SelroTro.Ogolne.PBExtensions;

namespace SelroTro.Dokumenty
{
    public partial class FmDokumenty : FmModulBazowy
    {
        #region "Event - Metody"

        /// <summary>
        /// The decision rests on the status of the first record returned for the ZD document and
        /// its linked regeneration. Status "W" makes it false, and the message names the record
        /// whose DocumentID differs from docID. Single there expects exactly one such other record.
        /// When the result is true, comment is left as it was.
        /// </summary>
        private bool SprawdzCzyMoznaUsunacZD(int docID, ZWPozycje zwPozycje, ref string comment)
        {
            bool ret = true;
            var zdDocuments = zwPozycje.ZwrocDaneDokumentuZDOrazPowiazanejRegeneracji(docID).ToList();

            if (zdDocuments.FirstOrDefault().DocumentStatus == "W")
            {
                comment = "Nie można usunąć tej pozycji, ponieważ dokument powiązany został już utworzony (dokument " + zdDocuments.Single(s => s.DocumentID != docID).DocumentName + ")";
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Nothing is refreshed while sort_kontr is set, or while odswiezac is false because an
        /// action has a dialog open.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (sort_kontr)
                return;
            if (odswiezac)
                Odswiez();
        }

        /// <summary>
        /// Keeps the current selection and scroll position (bez_zapamietania is false).
        /// </summary>
        private void Odswiez()
        {
            Odswiez(false);
        }

        private void Odswiez(bool bez_zapamietania)
        {
            ContainerListViewItem zaznaczony = null;
            // For pending reservations the reload runs on the bwOczek background worker. If the
            // worker is already busy the call does nothing, because the else branch belongs to the
            // outer condition.
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
            {
                if (!bwOczek.IsBusy)
                {
                    bwOczek.RunWorkerAsync();

                    return;
                }
            }
            else
            {
                // With bez_zapamietania the first page is loaded and no attempt is made to restore
                // the selection.
                if (bez_zapamietania)
                {
                    WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");

                    return;
                }


                if (tvDokumenty.SelectedItems.Count > 0)
                    zaznaczony = (tvDokumenty.SelectedItems[0]);
                if (zaznaczony != null)
                {
                    if (tcDokumenty.SelectedTab == pageRezerwacje || (IsWzTabSelected && cbTylkoDoFakt.Checked))
                    {
                        int zaznaczoneId = zaznaczony.Id;
                        // This is the pixel distance of the selected row below the top of the
                        // visible area, taken before the reload. For example, Y 300 with scroll
                        // 240 gives 60. If the same row lands at Y 500 after the reload, the
                        // scroll becomes 440. A negative result, when the row is now within 60 px
                        // of the top, falls back to MoveSelectionTop.
                        int wysokosc_miedzy_kraniecLista = (zaznaczony.Y - tvDokumenty.VScrollBarValue);

                        WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
                        if (tvDokumenty.Items.Count > 0)
                        {
                            if (tcDokumenty.SelectedTab == pageRezerwacje)
                            {
                                // Rows are found again by id, or by the nearest surviving
                                // neighbour. When nothing is found the user is told, and the first
                                // visible row is selected.
                                var item = DajElementListyRezerwacji(zaznaczoneId);

                                if (item == null)
                                {
                                    MessageBox.Show(this, "Zmiana listy rezerwacji !!!. Ustawienie na pierwszej rezerwacji z listy !!!", "Zmiana listy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    item = tvDokumenty.FirstVisibleItem;
                                }

                                tvDokumenty.SetItemSelected(item, true, true, true);
                            }

                            // The offset is restored against whichever row is selected after the
                            // reload.
                            int wartoscWysZaznaczKraniecLista = (tvDokumenty.SelectedItems[0].Y - wysokosc_miedzy_kraniecLista);
                            if (wartoscWysZaznaczKraniecLista >= 0)
                            {
                                tvDokumenty.VScrollBarValue = wartoscWysZaznaczKraniecLista;
                            }
                            else
                            {
                                tvDokumenty.MoveSelectionTop();
                            }
                        }
                    }
                    else if (IsWzTabSelected && cbTylkoDoFakt.Checked)
                    {
                        WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
                    }
                    else if (tcDokumenty.SelectedTab == pageFaktury && cbTylkoWPrzygotFA.Checked
                             || tcDokumenty.SelectedTab == pageParagony && cbTylkoWPrzygotPG.Checked)
                    {
                        int zaznaczoneId = zaznaczony.Id;
                        string selectedText = zaznaczony.Text;
                        int wysokosc_miedzy_kraniecLista = (zaznaczony.Y - tvDokumenty.VScrollBarValue);

                        // The text of the previously selected row is passed to the reload.
                        WypelnijListe(ZapytanieStrona.ODSWIEZ, selectedText);
                        // The sort happens before the row is looked up and its Y is read, so the
                        // restored offset matches the final order.
                        tvDokumenty.Sort(false);

                        if (tvDokumenty.Items.Count > 0)
                        {
                            // Invoice and receipt rows are also looked up through the reservation
                            // map, by the id saved before the reload.
                            var item = DajElementListyRezerwacji(zaznaczoneId);

                            if (item == null)
                            {
                                MessageBox.Show(this, "Zmiana listy faktur lub paragonów !!!. Ustawienie na pierwszej pozycji z listy !!!", "Zmiana listy", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                item = tvDokumenty.FirstVisibleItem;
                            }

                            tvDokumenty.SetItemSelected(item, true, true, true);


                            int wartoscWysZaznaczKraniecLista = (tvDokumenty.SelectedItems[0].Y - wysokosc_miedzy_kraniecLista);
                            if (wartoscWysZaznaczKraniecLista >= 0)
                            {
                                tvDokumenty.VScrollBarValue = wartoscWysZaznaczKraniecLista;
                            }
                            else
                            {
                                tvDokumenty.MoveSelectionTop();
                            }
                        }
                    }
                    else
                    {
                        String selectedText = (zaznaczony).Text;
                        int wysokosc_miedzy_kraniecLista = (zaznaczony.Y - tvDokumenty.VScrollBarValue);

                        WypelnijListe(ZapytanieStrona.ODSWIEZ, selectedText);
                        // When the number field is shown in red, the list is reloaded from its
                        // first page and the scroll position is not restored.
                        if (edNumer.ForeColor == Color.Red)
                        {
                            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
                        }
                        else
                        {
                            if (tvDokumenty.SelectedItems.Count > 0)
                            {
                                int wartoscWysZaznaczKraniecLista = (tvDokumenty.SelectedItems[0].Y - wysokosc_miedzy_kraniecLista);
                                if (wartoscWysZaznaczKraniecLista >= 0)
                                {
                                    tvDokumenty.VScrollBarValue = wartoscWysZaznaczKraniecLista;
                                }
                                else
                                {
                                    tvDokumenty.MoveSelectionTop();
                                }
                            }
                        }
                    }
                }
                else
                {
                    WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
                }

                // Focus goes back to the list only when the form itself has focus.
                if (this.Focused)
                    tvDokumenty.Focus();
            }
        }

        /// <summary>
        /// The search goes in this order. An empty map gives null. An id still in the map gives its
        /// row. An id absent from the order saved before the refresh gives the first visible row.
        /// Otherwise the saved order is scanned forward from the id's old position, then backward,
        /// for the first id that still has a row. For example, with saved order [4,7,9,2], selected
        /// id 7 and only 4 and 2 left, the forward scan skips 7 and 9 and returns the row for 2.
        /// </summary>
        private ContainerListViewItem DajElementListyRezerwacji(int iSelId)
        {
            if (mapaElementowRezerwacji.Count == 0)
                return null;

            if (mapaElementowRezerwacji.ContainsKey(iSelId))
                return mapaElementowRezerwacji[iSelId];

            if (!listaElementRezerwacjiPrzedOdswiez.Contains(iSelId))
                return tvDokumenty.FirstVisibleItem;

            // IndexOf takes the first occurrence. Both scans start at that position, so the id
            // itself is checked again first.
            int next = listaElementRezerwacjiPrzedOdswiez.IndexOf(iSelId);
            for (int i = next; i < listaElementRezerwacjiPrzedOdswiez.Count; i++)
            {
                //Pobierz element do przodu
                int klucz = listaElementRezerwacjiPrzedOdswiez[i];
                if (mapaElementowRezerwacji.ContainsKey(klucz))
                    return mapaElementowRezerwacji[klucz];
            }

            for (int i = next; i >= 0; i--)
            {
                //Pobierz element w tyl
                int klucz = listaElementRezerwacjiPrzedOdswiez[i];
                if (mapaElementowRezerwacji.ContainsKey(klucz))
                    return mapaElementowRezerwacji[klucz];
            }

            return null;
        }

        private void btFakturowanie_Click(object sender, EventArgs e)
        {
            // The finally block turns automatic refresh back on for every exit, including the
            // early returns below.
            odswiezac = false;
            try
            {
                CLKontrahent kontrahent;
                CLDokumentBase dokument = null;

                if (tvDokumenty.SelectedItems.Count > 0)
                    dokument = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;
                // The form's own contractor (KontrId) takes priority. The selected document's
                // contractor is used only when the form has none.
                int kontrID = KontrId;
                if (KontrId == 0)
                    kontrID = dokument.KontrId;

                kontrahent = CLKontrahent.ZaladujKontrahenta(kontrID);

                // Receipts for a contractor with a NIP are refused while BlokadaPgNip is on.
                if ((dokument as CLDokumentMag)?.Docelowo == "G" && CLOgolne.BlokadaPgNip)
                {
                    if (!String.IsNullOrEmpty(kontrahent?.Nip))
                    {
                        MessageBox.Show("Blokada wystawiania paragonów dla kontrahentów z NIPem jest załączona.", "Blokada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // If the contractor cannot be locked, nothing is opened. Once locked, it is
                // released through ZWKontrahent after the invoicing dialog closes.
                if (!CLKontrahent.ZablokujKontrahenta(kontrID))
                    return;

                // The target kind stays empty outside the WZ tab. On that tab, with
                // only-to-invoice checked, a document aimed at "M" is redirected to "F" or "G" by
                // the radio buttons.
                String docelowo = "";
                if (IsWzTabSelected)
                {
                    // Przekazanie możliwości utworzenia doc. do przygot. z PZ i PW lub RW i WZ
                    docelowo = (dokument as CLDokumentMag)?.Docelowo;
                    if (docelowo == "M" && cbTylkoDoFakt.Checked)
                    {
                        if (rbNaFaktureZam.Checked)
                            docelowo = "F";
                        if (rbNaPrzymiarkeZam.Checked)
                            docelowo = "G";
                    }
                }

                FmFakturowanie fmFakturowanie = new FmFakturowanie(kontrID, docelowo);
                fmFakturowanie.ShowDialog();

                ZWKontrahent zw_kontr = new ZWKontrahent();
                zw_kontr.ZwolnijKontrahentaDoEdycji(kontrID);

                Odswiez();
                UstawPrzyciski();
            }
            finally
            {
                odswiezac = true;
            }
        }

        /// <summary>
        /// Metoda umozliwia ponowne przypisanie/uzupelnienie zrodel dla artykulow na dokumentach sprzedazy z sei w ktorych nie udalo sie ustawic zrodla pozycji przy obecnej konfiguracji programu.
        /// </summary>
        private void SprawdzPrzypisanieZrodel()
        {
            var zwPozycje = new ZWPozycje();
            // Sources are looked for only for positions without one. Whatever
            // ZnajdzPrzypisanieZrodla returns is listed as Prefiks plus Indeks, separated by
            // spaces, so prefix "AB" and index "12" give "AB12 ". Only a null result at either
            // step suppresses the message.
            var nieprzypisanePozycje = zwPozycje.ZnajdzPozycjeNieprzypisaneDoZrodla();
            
            if (nieprzypisanePozycje != null)
            {
                var pozycjeBezZrodla = zwPozycje.ZnajdzPrzypisanieZrodla(nieprzypisanePozycje);

                if (pozycjeBezZrodla != null)
                {
                    string artykulyBezUstawieniaZrodla = "";
                    foreach (PositionSourceDto item in pozycjeBezZrodla)
                    {
                        string artykulBezUstawieniaZrodla = $"{item.Prefiks + item.Indeks}";
                        artykulyBezUstawieniaZrodla += artykulBezUstawieniaZrodla + " ";
                    }
                    MessageBox.Show($"Nie udało się przypisać źródeł dla artykułów: {artykulyBezUstawieniaZrodla}", "ProfiBiznes", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

        }

        #endregion

        private void btNowaKorekta_Click(object sender, EventArgs e)
        {
            // The deliveries tab has its own correction flow. Invoices and receipts also need
            // CheckCorrectionPermission to accept their issue date. A missing document shows the
            // same expired-time message.
            if (tcDokumenty.SelectedTab == pageDostawy)
            {
                NowaKorektaDK();
                return;
            }

            if (tcDokumenty.SelectedTab == pageFaktury || tcDokumenty.SelectedTab == pageParagony)
            {
                CLDokumentSp dokument = (CLDokumentSp)tvDokumenty.SelectedItems[0].Tag;

                if (dokument != null && CheckCorrectionPermission(dokument.DataWystawienia))
                {
                    NowaKorekta(false);
                }
                else
                {
                    MessageBox.Show("Upłynął czas umożliwiający wystawienie korekty", "ProfiBiznes", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            NowaKorekta(false);
        }

        private void NowaKorekta(bool na_calosc)
        {
            // The source document is reloaded by id. The id comes from the selected row when the
            // corrections view (anKorektyDlaFA) is off, and from dok_id_korekty when it is on. If
            // it cannot be locked, the method returns before automatic refresh is turned off.
            CLDokumentSp dok_sp = null;

            if (!anKorektyDlaFA.Checked)
            {
                dok_sp = CLDokumentSp.ZwrocDokumentSp(((CLDokumentSp)tvDokumenty.SelectedItems[0].Tag).DokId);
            }
            else
            {
                dok_sp = CLDokumentSp.ZwrocDokumentSp(dok_id_korekty);
            }

            if (!dok_sp.ZablokujDokument(false))
                return;

            odswiezac = false;

            try
            {
                // A correction of the whole document gets its details from FmDokSzczegoly, of kind
                // "K" for an invoice ("F") and "T" otherwise. ZWSprzedaz then creates it. Without
                // this flag the FmKorekta dialog handles the correction.
                if (na_calosc)
                {
                    FmDokSzczegoly fmSzczegoly = new FmDokSzczegoly(dok_sp.Rodzaj == "F" ? "K" : "T", dok_sp.KontrId, "", 0, dok_sp.Numer, true, dok_sp.NrSposobuPlatnosci);

                    fmSzczegoly.UstawTytulKorekty_Zachowanie(1, "Z", false, true, "");
                    fmSzczegoly.ShowDialog();

                    // This return still runs the finally block, so the document is unlocked and
                    // the list refreshed even when the dialog is cancelled.
                    if (fmSzczegoly.DialogResult != DialogResult.OK)
                        return;

                    FmProgressMaly fmp = new FmProgressMaly();
                    fmp.Pokaz();
                    bool wszystko_ok = new ZWSprzedaz().WystawKorekteNaCalosc(dok_sp.DokId,
                                                                         fmSzczegoly.ZwrocNrFaktora("K"), fmSzczegoly.ZwrocSposobPlatnosci("K")
                                                                         , fmSzczegoly.ZwrocTerminPlatnosci("K"), fmSzczegoly.ZwrocTytulKorekty(),
                                                                         fmSzczegoly.ZwrocUwagi("K"), fmSzczegoly.ZwrocPochodzenieKorekty(), CLUzytkownik.Uzytkownik.Uzyt_id);
                    fmp.Zamknij();

                    if (!wszystko_ok)
                    {
                        Teksty.Blad(702);
                    }
                    return;
                }

                FmKorekta korekta = new FmKorekta(dok_sp, null, false);
                korekta.ShowDialog();
            }
            finally
            {
                // Unlocking comes first. When the corrections view was off, the corrections button
                // handler is called, then the list is refreshed and the timer refresh enabled
                // again.
                dok_sp.OdblokujDokument();

                if (!anKorektyDlaFA.Checked)
                {
                    btKorektyDlaFA_Click(null, null);
                }

                Odswiez();
                odswiezac = true;
            }
        }


        private void NowaKorektaDK()
        {
            // Works like NowaKorekta, but with the deliveries corrections view
            // (anKorektyDlaDostawy) and only the FmKorekta dialog.
            CLDokumentSp dok_sp = null;

            if (!anKorektyDlaDostawy.Checked)
            {
                dok_sp = CLDokumentSp.ZwrocDokumentSp(((CLDokumentSp)tvDokumenty.SelectedItems[0].Tag).DokId);
            }
            else
            {
                dok_sp = CLDokumentSp.ZwrocDokumentSp(dok_id_korekty);
            }

            if (!dok_sp.ZablokujDokument(false))
                return;
            odswiezac = false;
            try
            {
                FmKorekta fmk = new FmKorekta(dok_sp, null, false);
                fmk.ShowDialog();
            }
            finally
            {
                dok_sp.OdblokujDokument();
                if (!anKorektyDlaDostawy.Checked)
                {
                    btKorektyDlaDostawy_Click(null, null);
                }
                Odswiez();
                odswiezac = true;
            }
        }

        private void btFakturaParagonowa_Click(object sender, EventArgs e)
        {
            // There is no try/finally here, so each return path sets odswiezac back to true
            // itself.
            odswiezac = false;
            CLDokumentSp dok_sp = (CLDokumentSp)tvDokumenty.SelectedItems[0].Tag;

            DialogResult odp = DialogResult.Cancel;
            // When the receipt already has a contractor, the user is asked about it. Cancel stops,
            // Yes picks a new contractor, and No keeps the current one. A receipt without a
            // contractor always requires a choice, with the retail option blocked.
            if (dok_sp.KontrId != 0)
            {
                odp = Teksty.Pytanie(String.Format(Teksty.ZwrocTekst(989), dok_sp.KontrSkrot));
                if (odp == DialogResult.Cancel)
                {
                    odswiezac = true;
                    return;
                }
            }

            if (dok_sp.KontrId == 0 || odp == DialogResult.Yes)
            {
                FmWyborKontr fwk = new FmWyborKontr(0);
                fwk.ZablokujDetal();
                if (fwk.ShowDialog() != DialogResult.OK)
                {
                    odswiezac = true;
                    return;
                }

                int kontr_id = fwk.ZwrocWybranegoKontrahenta().Kontr_id;
                string kontr_skrot = fwk.ZwrocWybranegoKontrahenta().Skrot;
                string kontr_fiks = fwk.ZwrocWybranegoKontrahenta().Fiks;
                string zaczytany_NIP;

                // The contractor is changed before the lock is taken, so the change stays even if
                // locking then fails.
                dok_sp.ZmienKontrahentaDokumentu(kontr_id, kontr_skrot, kontr_fiks, false, true, out zaczytany_NIP);
            }

            // If the document cannot be locked, no invoice is created and nothing is unlocked.
            if (dok_sp.ZablokujDokument(false))
            {
                var dane_dok = dok_sp.UtworzFaktureDlaParagonu();
                // An empty result means no invoice was created. Otherwise the result holds
                // "id|number". The invoice id is parsed as an integer and passed on for the GTU value,
                // and the number is shown to the user. For example, "12|FV/5" gives id 12 and
                // number "FV/5".
                if (dane_dok != "")
                {
                    int id_faktury = Int32.Parse(dane_dok.Split('|')[0]);
                    string nowy_numer = dane_dok.Split('|')[1];

                    // The GTU value for the new invoice is set in the dictionaries with kind "FP"
                    // and document kind "F".
                    new ZWSlowniki().SetDocumentGTUValue("FP", id_faktury, "F", 0);

                    Teksty.Informacja(Teksty.ZwrocTekst(759) + nowy_numer);
                    Odswiez();
                }

                dok_sp.OdblokujDokument();
            }
            odswiezac = true;
        }

        private void btZmienKontrahenta_Click(object sender, EventArgs e)
        {
            if (tcDokumenty.SelectedTab == pageFaktury || tcDokumenty.SelectedTab == pageParagony
                )
            {
                // A contractor change is refused for an invoice or receipt that already has a
                // correction.
                if (((CLDokumentSp)tvDokumenty.SelectedItems[0].Tag).MaKorekty)
                {
                    MessageBox.Show("Nie można zmienić kontrahenta ponieważ została wystawiona korekta dokumentu.", "Nie można zmienić kontrahenta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            odswiezac = false;
            try
            {
                var pokazujPoleNIP = true;

                FmWyborKontr fwk = new FmWyborKontr(0, pokazujPoleNIP);
                fwk.ShowDialog();

                // The dialog continues on OK or Ignore. Ignore leaves kontr_id at 0 with empty
                // strings and nowyKontr null, so the change is made to no contractor.
                if (fwk.DialogResult != DialogResult.OK && fwk.DialogResult != DialogResult.Ignore)
                    return;
                int kontr_id = 0;
                string kontr_skrot = "";
                string kontr_fiks = "";
                string kontr_nazwa = "";
                bool zapytajOTransport = false;

                CLKontrahent nowyKontr = null;
                if (fwk.DialogResult == DialogResult.OK)
                {
                    nowyKontr = fwk.ZwrocWybranegoKontrahentaCalosc();

                    kontr_id = fwk.ZwrocWybranegoKontrahenta().Kontr_id;
                    kontr_skrot = fwk.ZwrocWybranegoKontrahenta().Skrot;
                    kontr_fiks = fwk.ZwrocWybranegoKontrahenta().Fiks;
                    kontr_nazwa = fwk.ZwrocWybranegoKontrahenta().Nazwa;
                }

                // Technical and blocked contractors are rejected before anything is changed.
                if (nowyKontr != null && nowyKontr.Techniczny)
                {
                    Teksty.Uwaga(2201);
                    return;
                }
                if (nowyKontr != null && nowyKontr.Zablokowany)
                {
                    Teksty.Uwaga("Użytkownik zablokowany.");
                    return;
                }

                // For a pending reservation the user is always asked about transport (question
                // 975). The change is made through ZWKontrahent with the new contractor's
                // currency, or the default currency when no contractor was chosen.
                if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
                {
                    if (Teksty.Pytanie(975) == DialogResult.Yes)
                        zapytajOTransport = true;

                    ContainerListViewItem klw = tvDokumenty.SelectedItems[0];
                    CLPozycja poz_oczek = klw.Tag as CLPozycja;
                    // This loads the newly selected contractor, and its settings are used for the
                    // checks below.
                    CLKontrahent nowyKontrahent = CLKontrahent.ZaladujKontrahenta(kontr_id);

                    // CantChangeContractor gets the new contractor's sales-document setting and
                    // the row id, and can stop the change.
                    if (CantChangeContractor(nowyKontrahent?.Dokument_sprzedazy, klw.Id))
                        return;

                    if (poz_oczek?.Docelowo == "G" && CLOgolne.BlokadaPgNip)
                    {
                        if (!String.IsNullOrEmpty(nowyKontrahent?.Nip))
                        {
                            MessageBox.Show("Blokada wystawiania paragonów dla kontrahentów z NIPem jest załączona.", "Blokada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    decimal wartosc = new ZWKontrahent().ZmienKontrahentaOczek(poz_oczek.PozId, kontr_id, nowyKontr?.Nr_waluty ?? CLOgolne.WalutaDomyslna,
                                                                               CLUzytkownik.Uzytkownik.Uzyt_id, zapytajOTransport);
                    // A result of -1 means the change failed. A positive result is the new value,
                    // shown in column 4, while zero leaves the value column unchanged.
                    if (wartosc == -1)
                    {
                        Teksty.Blad(764);
                    }
                    else
                    {
                        klw.SubItems[5].Text = kontr_skrot;
                        klw.SubItems[5].Text = kontr_nazwa;

                        if (wartosc > 0)
                        {
                            klw.SubItems[4].Text = wartosc.ToDefaultUiFormat();
                        }
                    }
                }
                else
                {
                    ContainerListViewItem klw_sel = tvDokumenty.SelectedItems[0];
                    CLDokumentBase doc = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;

                    CLKontrahent kontrahentDokumentu = CLKontrahent.ZaladujKontrahenta(doc.KontrId);

                    // Choosing the document's current contractor changes nothing.
                    if (doc.KontrId == kontr_id)
                        return;


                    CLKontrahent nowyKontrahent = CLKontrahent.ZaladujKontrahenta(kontr_id);
                    if (CantChangeContractor(nowyKontrahent?.Dokument_sprzedazy, klw_sel.Id))
                        return;

                    // The NIP receipt block covers both warehouse documents aimed at "G" and sales
                    // documents of kind "G".
                    if ((doc as CLDokumentMag)?.Docelowo == "G" || (doc as CLDokumentSp)?.Rodzaj == "G")
                    {
                        if (CLOgolne.BlokadaPgNip)
                        {
                            if (!String.IsNullOrEmpty(nowyKontrahent?.Nip))
                            {
                                MessageBox.Show("Blokada wystawiania paragonów dla kontrahentów z NIPem jest załączona.", "Blokada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }

                    // For an unfiscalized ("N") document of kinds "F|G" in status "Z", transport
                    // is flagged without asking when either the new or the old contractor is
                    // missing.
                    if (ContainsAny(doc.Rodzaj, "F|G") &&
                        doc.Status == "Z" && ((CLDokumentSp)doc).Zafiskalizowany == "N")
                    {
                        if (nowyKontr == null || kontrahentDokumentu == null)
                        {
                            zapytajOTransport = true;
                        }
                    }

                    // Two contractors with different positive currency numbers also flag transport
                    // without asking. Otherwise the user is asked about transport for unfiscalized
                    // non-receipt invoices, "W" documents that are not sales, and "X" and "6"
                    // documents. Each case is asked separately, and only when a contractor was
                    // chosen.
                    if (nowyKontr != null && kontrahentDokumentu != null && nowyKontr.Nr_waluty != kontrahentDokumentu.Nr_waluty && nowyKontr.Nr_waluty > 0 && kontrahentDokumentu.Nr_waluty > 0)
                    {
                        zapytajOTransport = true;
                    }
                    else
                    {

                        if (ContainsAny(doc.Rodzaj, "F|G") &&
                            doc.Status == "Z" && ((CLDokumentSp)doc).FakturaParagonowa == false && kontr_id != 0 && ((CLDokumentSp)doc).Zafiskalizowany == "N")
                        {
                            if (Teksty.Pytanie(975) == DialogResult.Yes)
                                zapytajOTransport = true;
                        }

                        if (doc.Rodzaj.IndexOf('W') != -1 && ((CLDokumentMag)doc).DokSprzedazy == "N" &&
                            kontr_id != 0 && Teksty.Pytanie(975) == DialogResult.Yes)
                            zapytajOTransport = true;

                        if (doc.Rodzaj.IndexOf('X') != -1 &&
                            kontr_id != 0 && Teksty.Pytanie(975) == DialogResult.Yes)
                            zapytajOTransport = true;

                        if (doc.Rodzaj.IndexOf('6') != -1 &&
                                            kontr_id != 0 && Teksty.Pytanie(975) == DialogResult.Yes)
                            zapytajOTransport = true;

                    }

                    string zaczytany_NIP;

                    // When the change succeeds, a form without its own contractor updates the
                    // row's contractor columns. A form filtered to one contractor removes the row,
                    // because the document no longer belongs there.
                    if (doc.ZmienKontrahentaDokumentu(kontr_id, kontr_skrot, kontr_fiks, zapytajOTransport, true, out zaczytany_NIP))
                    {
                        if (base.KontrId == 0)
                        {
                            klw_sel.SubItems[5].Text = kontr_skrot;
                            klw_sel.SubItems[6].Text = kontr_nazwa;
                            klw_sel.SubItems[7].Text = kontr_fiks;
                        }
                        else
                        {
                            tvDokumenty.Items.Remove(klw_sel);
                        }

                        if (ContainsAny(doc.Rodzaj, "F"))
                        {
                            CLDokumentSp faktura = (CLDokumentSp)doc;

                            //Zmiana danych w paragonie do faktury parag.
                            if (faktura.IdPowiazanego > 0 && faktura.FakturaParagonowa == true)
                            {
                                CLDokumentBase paragon = CLDokumentSp.ZwrocDokumentSp(faktura.IdPowiazanego);
                                paragon.ZmienKontrahentaDokumentu(kontr_id, kontr_skrot, kontr_fiks, false, true, out zaczytany_NIP);

                                if (!String.IsNullOrEmpty(zaczytany_NIP))
                                {
                                    Teksty.Uwaga(zaczytany_NIP);
                                }
                            }
                        }

                        // "W" documents, and "X" documents outside the pending reservations view,
                        // get their route set from the new contractor and its personal-pickup
                        // setting.
                        if (ContainsAny(doc.Rodzaj, "X") && rbRezOczekujace.Checked != true
                            || ContainsAny(doc.Rodzaj, "W"))
                        {
                            CLDokumentMag wz = (CLDokumentMag)doc;
                            wz.UstawTrase(kontr_id, wz.DokId, nowyKontr != null && nowyKontr.OdbiorOsobisty);
                        }
                    }
                    else
                    {
                        // A failed change can still return a NIP message. The return skips
                        // UstawPrzyciski.
                        if (!string.IsNullOrEmpty(zaczytany_NIP))
                        {
                            Teksty.Uwaga(zaczytany_NIP);
                        }
                        return;
                    }
                }

                UstawPrzyciski();
            }
            finally
            {
                odswiezac = true;
            }
        }

        private bool SprawdzCzyKrajowy(int kontrahent_id)
        {
            CLKontrahent kontrahent = CLKontrahent.ZaladujKontrahenta(kontrahent_id);

            // Only a contractor whose country kind is exactly "K" counts as domestic.
            if (kontrahent.Rodzaj_kraj != "K")
                return false;

            return true;

        }

        private void btFiskalizuj_Click(object sender, EventArgs e)
        {
            if (Teksty.Pytanie(767) != DialogResult.Yes)
                return;

            // There is no try/finally here. Automatic refresh is turned back on only after all the
            // steps below finish.
            odswiezac = false;


            var klw_sel = tvDokumenty.SelectedItems[0];
            var dokumentListy = (CLDokumentSp)klw_sel.Tag;

            var numer = dokumentListy.NrDokPowiazanego;
            // A freshly loaded copy of the document is used. The list row's object supplies only
            // the id and the linked number.
            CLDokumentSp doc = CLDokumentSp.ZwrocDokumentSp(dokumentListy.DokId);

            // A document in status "Z" is issued, with the sale date taken from FmWyborDaty for
            // its kind. Any other status is only printed again.
            if (doc.Status == "Z")
            {
                doc.WystawDokumentSp(true, "F", true, FmWyborDaty.ZwrocDateSprzedazyMP(doc.Rodzaj), CLOgolne.AktualnieWybranaFilia, false);
            }
            else
            {
                doc.WydrukujDokument(false, true);
            }

            // When payment notifications are on, payment methods 3 and 2 each show their own
            // message, and other methods show none.
            if (CLOgolne.PowiadomienieOPobraniuPlatnosci)
            {
                if (doc.NrSposobuPlatnosci == 3)
                {
                    Teksty.Info(Teksty.ZwrocTekst(2262));
                }
                else if (doc.NrSposobuPlatnosci == 2)
                {
                    Teksty.Info(Teksty.ZwrocTekst(2263));
                }
            }

            doc.UruchomWatekDoTworzeniaHtml(doc.DokId, doc.Rodzaj);

            // When the document has a linked number, the matching integration order is looked up.
            // BaseLinker data is updated only if that order carries an external id.
            if (!String.IsNullOrEmpty(numer))
            {
                if (doc != null)
                {
                    OrderProcessingDocumentNumbers orderDoc = new ZWIntegrations().GetDocumentNumbersWithWZNumber(new string[] { numer }).FirstOrDefault();
                    if (!String.IsNullOrEmpty(orderDoc?.ExternalId))
                    {
                        new OrdersService().GetDocumentSpAndUpdateBLInfoIfRequired(doc.DokId, orderDoc);
                        UpdateDocumentXExternal(doc, numer);
                    }
                }
            }

            Odswiez();
            odswiezac = true;
        }

        /// <summary>
        /// The module parameter can select several actions. "f" refreshes and fires the selection
        /// handler, and "fakturowanie" opens invoicing. "d|kind|from|to" stops the refresh timer
        /// and applies a date filter. Every parameter is split on '|', so "f" also reaches the date
        /// check but fails its "d" test.
        /// </summary>
        protected override void UstawParametrModulu()
        {
            UstawKontekstFilii();
            if (ParametrModulu.ToString() == "f")
            {
                Odswiez();
                OnSelectedDocumentChanged(null, null);
            }
            if (ParametrModulu.ToString() == "fakturowanie")
            {
                btFakturowanie_Click(null, null);
            }
            String[] cz = ParametrModulu.ToString().Split('|');
            if (cz[0] == "d")
            {
                timer1.Stop();

                DataOd = DateTime.Parse(cz[2]);
                DataDo = DateTime.Parse(cz[3]);

                // The range is widened to whole days, from midnight of the first day to 23:59:59
                // of the last, so a time in the parameter does not cut off documents.
                DataOd = new DateTime(DataOd.Year, DataOd.Month, DataOd.Day);
                DataDo = new DateTime(DataDo.Year, DataDo.Month, DataDo.Day, 23, 59, 59);

                anData.Checked = true;

                // Kind "f" opens the invoices tab and shows receipts. Kind "p" opens the PZ tab
                // with deliveries selected. In both cases the tab-change handler is called
                // directly.
                if (cz[1] == "f")
                {
                    tcDokumenty.SelectedTab = pageFaktury;
                    tcDokumenty_SelectedIndexChanged(null, null);

                    paragon_widoczny = true;
                    PokazUkryjParagony();
                }
                if (cz[1] == "p")
                {
                    tcDokumenty.SelectedTab = pagePZ;
                    rbDostawy.Checked = true;
                    tcDokumenty_SelectedIndexChanged(null, null);
                }
            }

            // UstawKomis runs for every parameter value.
            UstawKomis();
        }
    }
}
