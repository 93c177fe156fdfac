/*
 * Handles editing, opening and printing of the document rows in the list control. A double-click
 * on a pending reservation edits one item in FmEdycjaPozycji and patches that row in place. Other
 * double-clicks, and EdytujDokument, pick by tab and radio state among a module from
 * CLModuly.ListaModulow, FmKorekta, FmProforma or OtworzPozycje. Radio handlers store a
 * column-layout key in lista_kolumn and rebuild the list. The correction views save the tab pages
 * in lista_zakladek and later restore them. The print methods issue WZ or sales documents and push
 * the resulting numbers to an external order service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UslugiZewnetrzne.ArIntegration;
using SelroTro.Controls;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Enums;
using SelroTro.MotoDB.Struktura;
using SelroTro.MotoDB.StrukturaDzialaniaSysteniu;
using SelroTro.Obliczenia;
using SelroTro.Obliczenia.Controls;
using SelroTro.Artykuly;
using SelroTro.Zwrotnica.RaportyManager;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Controls;
using SelroTro.Ogolne.Extensions;
using SelroTro.ModulBazowy;
using SelroTro.Dokumenty.Exceptions;
using SelroTro.Dokumenty.Logic;
using SelroTro.Dokumenty.Reports;
using SelroTro.FormatkiOgolne;
using SelroTro.DostawcyOnline;
using SelroTro.DostawcyOnline.Enums;
using SelroTro.Zwrotnica;
using SelroTro.Zwrotnica.Enums;
using SelroTro.Zwrotnica.ZAD_17.Nowa;

using GALBEVIA.Integrations.ExternalServices;
using GALBEVIA.Integrations.BaseLinker.Services.Service;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Common.Controls;

namespace SelroTro.Dokumenty
{
    public partial class FmDokumenty : FmModulBazowy
    {
        /// <summary>
        /// Double-click handler. Only the pending-reservation view edits an item directly. Every
        /// other view delegates to btPozycje_Click, and only while anPozycje is enabled.
        /// </summary>
        private void tvDokumenty_DoubleClick(object sender, EventArgs e)
        {
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
            {
                if (tvDokumenty.SelectedItems.Count == 0)
                    return;

                // Automatic refresh is paused while the dialog is open so the row being edited is
                // not rebuilt underneath it; it is turned back on when the dialog closes.
                odswiezac = false;
                ContainerListViewItem lvi = tvDokumenty.SelectedItems[0];
                // For this view the row Tag is a CLPozycja, used here only for its KontrId. The
                // item itself is reloaded by lvi.Id, so the dialog works on the stored state
                // rather than the cached row.
                CLPozycja pozOrg = (CLPozycja)lvi.Tag;
                CLKontrahent kon = CLKontrahent.ZaladujKontrahenta(pozOrg.KontrId);
                CLPozycja pozycja = CLPozycja.ZaladujPozycje(lvi.Id);

                // The basket article combines the reloaded item with the customer's currency,
                // discount and country settings. Docelowo[0] takes the first character, so the
                // item's Docelowo must not be empty.
                CLArtykulWKoszyku artykul = new CLArtykulWKoszyku(CLArtykul.ZwrocArtykul(pozycja.ArtId, kon.Kontr_id, kon.Nr_waluty, true, pozycja.NrMagazynuPoz), pozycja.Ilosc, pozycja.Docelowo[0], pozycja.ZmienionaNazwa, kon.Nr_waluty, kon.Wyliczanie_ujemnego_rabatu, pozycja.PozId, pozycja.NrStawkVat, kon.Rodzaj_kraj, pozycja.DataModyfikacji, pozycja.Uzytkownik, pozycja.UzytId, 0, pozycja.KontrId, pozycja.StanCalkowity, pozycja.StanRezerwacji, pozycja.StanWz);
                // Only "T" gives true. Any other value, null included, gives false.
                artykul.SztywnaCena = (pozycja.SztywnaCena == "T") ? true : false;
                // Cena is assigned after construction, so the dialog starts from the item's stored
                // price.
                artykul.Cena = pozycja.Cena;
                FmEdycjaPozycji frm;
                frm = new FmEdycjaPozycji(pozycja, kon, true, false, artykul, 0, false, "O", 0);
                // Cancelling leaves the row untouched. The flag is restored before this early
                // return because the reset at the end of the block is skipped.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    odswiezac = true;
                    return;
                }
                // A quantity of zero means the item no longer exists. The row is removed, and
                // selection moves to the next visible row, or to the last visible row when the
                // removed row was the last one.
                if (frm.ZwrocIlosc() == 0)
                {
                    ContainerListViewItem next = lvi.NextVisibleItem;
                    tvDokumenty.Items.Remove(lvi);
                    if (next != null)
                    {
                        tvDokumenty.SetItemSelected(next, true, true, true);
                    }
                    else
                    {
                        tvDokumenty.SetItemSelected(tvDokumenty.LastVisibleItem, true, true, true);
                    }

                }
                else
                {
                    // Otherwise only the visible cells are patched, with no list reload: column 10
                    // remarks, 3 quantity, 4 price, 2 name. Column 4 shows net or gross according
                    // to CLOgolne.NettoBrutto.
                    lvi.SubItems[10].Text = frm.ZwrocUwagi();
                    lvi.SubItems[3].Text = frm.ZwrocIloscText();
                    if (CLOgolne.NettoBrutto)
                        lvi.SubItems[4].Text = frm.ZwrocCeneNettoText();
                    else
                        lvi.SubItems[4].Text = frm.ZwrocCeneBruttoText();
                    lvi.SubItems[2].Text = frm.ZwrocNazwe();
                }
                odswiezac = true;
            }
            else
            {
                if (anPozycje.Enabled)
                    btPozycje_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the selected document in the editor that fits the current tab and view. odswiezac
        /// is cleared for the whole call and set back in finally, so every early return, including
        /// a failed ZablokujDokument, turns refresh back on.
        /// </summary>
        private void EdytujDokument()
        {
            if (tvDokumenty.SelectedItems.Count == 0)
                return;

            odswiezac = false;
            try
            {
                ContainerListViewItem lvi = tvDokumenty.SelectedItems[0];
                CLDokumentBase obj = (CLDokumentBase)lvi.Tag;

                if (tcDokumenty.SelectedTab == pageRezerwacje)
                {
                    // On the reservation tab, an "X" document with status "Z" goes to the "Koszyk"
                    // module only when all of these hold: the user's branch right is "F", action
                    // "SPK" is allowed, and filia_id is non-zero. Every other reservation goes to
                    // OtworzPozycje.
                    if (obj.Rodzaj == "X")
                    {
                        if (obj.Status == "Z" && CLListaFilii.ZwrocPrawoDoAktualnejFiliiUzytkownika() == "F" && CLAkcja.SprawdzPrawo("SPK") && filia_id != 0)
                        {
                            // The document must be locked before the module opens. If
                            // ZablokujDokument returns false, nothing opens. Both failure paths
                            // below (module not registered, or CreateInstance returning null)
                            // unlock it again.
                            if (!obj.ZablokujDokument(true))
                                return;

                            if (CLModuly.ListaModulow.ContainsKey("Koszyk"))
                            {
                                FmModulBazowy frm;
                                frm = CLModuly.ListaModulow["Koszyk"].CreateInstance(new object());
                                if (frm == null)
                                {
                                    obj.OdblokujDokument();
                                    new CLKomunikaty().Blad("Brak modułu, który obsługuje daną funkcję");
                                    return;
                                }
                                frm.MdiParent = ParentForm;
                                // The customer name is taken from column 5 of the row unless the
                                // form has a kontrahent set, whose Skrot is used instead.
                                string kontrNazwa = lvi.SubItems[5].Text;
                                if (kontrahent != null)
                                {
                                    kontrNazwa = kontrahent.Skrot;
                                }
                                // ParametrModulu is set twice. Before Show it holds a CLFilia
                                // carrying the document's branch; after Show it holds DokId. Keep
                                // this order when changing the call sequence.
                                frm.ParametrModulu = new SelroTro.ObiektyDanych.CLFilia { FiliaId = obj.FiliaId};
                                frm.UstawKontekstKontrahenta(obj.KontrId, kontrNazwa);

                                frm.Show();
                                frm.ParametrModulu = obj.DokId;

                            }
                            else
                            {
                                obj.OdblokujDokument();
                            }
                        }
                        else
                        {
                            OtworzPozycje();
                        }
                    }
                    else
                    {
                        OtworzPozycje();
                    }
                }
                else
                {
                    // The correction views are tested before the tabs. In those views the tab
                    // control holds only pageFaktury or pageDostawy, as set by the
                    // UstawWidokKorekty methods.
                    if (anKorektyDlaFA.Checked)
                    {
                        // An unprinted correction (StanWydrukowania "N") opens in FmKorekta only
                        // when it is the first visible row. FmKorekta receives the linked document
                        // loaded by IdPowiazanego together with the correction itself. The lock is
                        // released once the modal dialog closes.
                        if (obj.StanWydrukowania == "N")
                        {
                            if (tvDokumenty.SelectedItems[0] == tvDokumenty.FirstVisibleItem)
                            {
                                if (!obj.ZablokujDokument(false))
                                {
                                    return;
                                }

                                CLDokumentSp fa = CLDokumentSp.ZwrocDokumentSp(obj.DokId);
                                FmKorekta frm = new FmKorekta(CLDokumentSp.ZwrocDokumentSp(fa.IdPowiazanego), fa,false);
                                frm.ShowDialog();
                                obj.OdblokujDokument();
                            }
                            else
                            {
                                OtworzPozycje();
                            }
                        }
                        else
                        {
                            OtworzPozycje();
                        }
                    }
                    else if (anKorektyDlaDostawy.Checked)
                    {
                        // Delivery corrections differ from invoice corrections: any unprinted row
                        // opens FmKorekta, not only the first.
                        if (obj.StanWydrukowania == "N")
                        {
                            if (!obj.ZablokujDokument(false))
                            {
                                return;
                            }
                            CLDokumentSp fa = CLDokumentSp.ZwrocDokumentSp(obj.DokId);
                            FmKorekta frm = new FmKorekta(CLDokumentSp.ZwrocDokumentSp(fa.IdPowiazanego), fa,false);
                            frm.ShowDialog();
                            obj.OdblokujDokument();
                        }
                        else
                        {
                            OtworzPozycje();
                        }
                    }
                    else if (tcDokumenty.SelectedTab == pageDostawy && !anKorektyDlaDostawy.Checked && !rbDK.Checked)
                    {
                        // In WYBOR mode a double-click acts as the choose button. It closes the
                        // form with OK instead of opening anything.
                        if (tryb_formatki == TrybDokumentow.WYBOR)
                        {
                            btWybierz_Click(null, null);
                            return;
                        }

                        // When "Dostawy - Zwroty" is not registered, nothing opens and no message
                        // is shown.
                        if (CLModuly.ListaModulow.ContainsKey("Dostawy - Zwroty"))
                        {
                            FmModulBazowy frm = CLModuly.ListaModulow["Dostawy - Zwroty"].CreateInstance(obj);
                            frm.MdiParent = ParentForm;
                            frm.Show();
                        }

                    }
                    else if (tcDokumenty.SelectedTab == pageZwroty)
                    {
                        if (tryb_formatki == TrybDokumentow.WYBOR)
                        {
                            btWybierz_Click(null, null);
                            return;
                        }
                        // A "V" document with the 16 bit set in Znacznik opens nothing. The user
                        // is only shown the number of the linked document, NrDokPowiazanego.
                        if ((obj.Znacznik & 16) == 16 && obj.Rodzaj == "V")
                        {
                            MessageBox.Show("Aby podejrzeć szczegóły otwórz dokument nadrzędyny : " + obj.NrDokPowiazanego);
                            return;
                        }
                        // Only "V" documents with status "Z" reach the module. Every other return
                        // shows its items.
                        if (obj.Rodzaj != "V" || obj.Status != "Z")
                        {
                            OtworzPozycje();
                            return;
                        }

                        if (CLModuly.ListaModulow.ContainsKey("Dostawy - Zwroty"))
                        {
                            FmModulBazowy frm = CLModuly.ListaModulow["Dostawy - Zwroty"].CreateInstance(obj);
                            frm.MdiParent = ParentForm;
                            frm.Show();
                        }
                    }
                    else if (tcDokumenty.SelectedTab == pageWewn)
                    {
                        if (tryb_formatki == TrybDokumentow.WYBOR)
                        {
                            btWybierz_Click(null, null);
                            return;
                        }
                        if (rbMM.Checked)
                        {
                            if (obj.Status == "Z")
                            {
                                // For MM documents with status "Z", the lock is taken before the
                                // module instance is created and receives the document.
                                if (!obj.ZablokujDokument(false))
                                    return;

                                if (CLModuly.ListaModulow.ContainsKey("Przesuniecia magazynowe"))
                                {
                                    FmModulBazowy frm = CLModuly.ListaModulow["Przesuniecia magazynowe"].CreateInstance(obj);
                                    frm.MdiParent = ParentForm;
                                    frm.Show();
                                }


                            }
                            else
                            {
                                OtworzPozycje();
                            }
                        }
                        else if (rbZT.Checked)
                        {
                            // ZT documents open in the same module as deliveries, with no status
                            // check and no lock.
                            if (CLModuly.ListaModulow.ContainsKey("Dostawy - Zwroty"))
                            {
                                FmModulBazowy frm = CLModuly.ListaModulow["Dostawy - Zwroty"].CreateInstance(obj);
                                frm.MdiParent = ParentForm;
                                frm.Show();
                            }
                        }
                        else
                        {
                            OtworzPozycje();
                        }

                    }
                    else if (tcDokumenty.SelectedTab == pageProforma)
                    {
                        // The proforma dialog receives a freshly loaded customer and document. The
                        // list is refreshed after it closes, whatever the dialog result.
                        FmProforma f = new FmProforma(CLKontrahent.ZaladujKontrahenta(obj.KontrId), CLDokumentSp.ZwrocDokumentSp(obj.DokId));
                        f.ShowDialog();
                        Odswiez();
                    }
                    else if (tcDokumenty.SelectedTab == pagePZ)
                    {
                        // Same rule as for returns, applied here to "B" documents on the PZ tab.
                        if ((obj.Znacznik & 16) == 16 && obj.Rodzaj == "B")
                        {
                            MessageBox.Show("Aby podejrzeć szczegóły otwórz dokument nadrzędyny : " + obj.NrDokPowiazanego);
                            return;
                        }
                        OtworzPozycje();
                    }
                    else
                    {
                        OtworzPozycje();
                    }
                }
            }
            finally
            {
                odswiezac = true;
            }
       }

        /// <summary>
        /// Also called with null arguments from the WYBOR-mode paths. It reads neither argument; it
        /// only sets OK and closes.
        /// </summary>
        private void btWybierz_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();

        }

        /// <summary>
        /// Both the radio being unchecked and the one being checked raise this event. Only the
        /// checked one continues, so one switch rebuilds the list once. Nothing runs during
        /// construction (konstruktor).
        /// </summary>
        private void rbWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            if (konstruktor)
                return;
            if (!((RadioButton)sender).Checked)
                return;

            // The current column layout is saved under the old key before lista_kolumn changes,
            // except when the change comes from a tab switch (zmiana_zakladki).
            if (!zmiana_zakladki)
                tvDokumenty.ZapiszKonfigKolumn();

            // The key is the radio button's Name, plus "kontr" when the form is filtered to one
            // customer. For example, rbMM with KontrId 12 gives "rbMMkontr".
            this.lista_kolumn = ((RadioButton)sender).Name;
            if (KontrId > 0)
                this.lista_kolumn += "kontr";
            if (rbMM.Checked)
                cbMMNotAccepted.Visible = true;
            else
                cbMMNotAccepted.Visible = false;
            ZmianaListy();
        }
        /// <summary>
        /// Rebuilds columns and contents behind a small progress window, which finally closes even
        /// if filling throws. Permissions, buttons and the summary panel are updated afterwards, so
        /// they see the new list.
        /// </summary>
        private void ZmianaListy()
        {
            FmProgressMaly prog = new FmProgressMaly();
            prog.Pokaz();
            try
            {
                ZbudujListe();
                cbPodtyp.Visible = false;
                if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
                {
                    // The background worker is started only when idle. WypelnijListeOczek still
                    // runs at once on the UI thread either way.
                    if (!bwOczek.IsBusy)
                    {
                        bwOczek.RunWorkerAsync();
                    }
                    WypelnijListeOczek();

                }
                else
                {
                    // When a correction view was entered from a row, wybrany_numer_korekty holds
                    // that row's Numer and the list opens at that key. The value is cleared
                    // afterwards, so the next rebuild starts from the first page.
                    if (wybrany_numer_korekty != "")
                    {
                        WypelnijListe(ZapytanieStrona.KLAWISZ, wybrany_numer_korekty);
                    }
                    else
                    {
                        WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
                    }
                    wybrany_numer_korekty = "";
                    UstawPoleNumer();
                }
            }
            finally
            {
                prog.Zamknij();
            }

            UstawUprawnienia();
            UstawPrzyciski();
            UstawPanelPodsumowanie();
            tvDokumenty.Focus();
        }

        /// <summary>
        /// Same key handling as rbWszystkie_CheckedChanged but with no konstruktor check. It
        /// rebuilds through ZmianaListyWZ, and btNaZbiorczeRwR is shown only for rbReklamoweWz.
        /// </summary>
        private void rbWszystkieZam_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;

            if (!zmiana_zakladki)
                tvDokumenty.ZapiszKonfigKolumn();

            this.lista_kolumn = ((RadioButton)sender).Name;
            if (KontrId > 0)
                this.lista_kolumn += "kontr";
            ZmianaListyWZ();

            if (rbReklamoweWz.Checked)
            {
                btNaZbiorczeRwR.Visible = true;
            }
            else
            {
                btNaZbiorczeRwR.Visible = false;
            }
        }

        /// <summary>
        /// Delivery radio buttons share the general handler, key rules included.
        /// </summary>
        private void rbWszystkieDost_CheckedChanged(object sender, EventArgs e)
        {
            rbWszystkie_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Toggles the correction view for the selected invoice or receipt. When the view is
        /// already on, it only exits. Otherwise it stores the row's DokId and Numer and labels the
        /// view with column 0 of the row.
        /// </summary>
        private void btKorektyDlaFA_Click(object sender, EventArgs e)
        {
            if (anKorektyDlaFA.Checked)
            {
                WylaczWidokKorektyDlaFA();
                return;
            }
            if (tvDokumenty.SelectedItems.Count == 0)
                return;
            odswiezac = false;
            ContainerListViewItem lvi = tvDokumenty.SelectedItems[0];
            this.dok_id_korekty = ((CLDokumentBase)lvi.Tag).DokId;
            this.wybrany_numer_korekty = ((CLDokumentBase)lvi.Tag).Numer;
            this.lbKorektyDlaFA.Text = Teksty.ZwrocTekst(481) + ": " + lvi.SubItems[0].Text;
            if (tcDokumenty.SelectedTab == pageFaktury)
            {
                // The stored rodzaj keeps its single quotes: 'K' from pageFaktury, 'T' from
                // pageParagony. On any other tab the previous value stays.
                this.korekty_dla_fa_rodzaj = "'K'";
            }
            if (tcDokumenty.SelectedTab == pageParagony)
            {
                this.korekty_dla_fa_rodzaj = "'T'";
            }

            odswiezac = true;

            UstawWidokKorektyDlaFA();
        }
        /// <summary>
        /// Saves every current tab page in lista_zakladek, because the exit method re-adds pages
        /// only from that list. korekty_dla_FA_PG records whether the view was entered from
        /// pageFaktury, since the receipt view also shows pageFaktury.
        /// </summary>
        private void UstawWidokKorektyDlaFA()
        {
            anKorektyDlaFA.Checked = true;
            lista_zakladek = new System.Collections.Generic.List<System.Windows.Forms.TabPage>();
            foreach (System.Windows.Forms.TabPage tp in tcDokumenty.TabPages)
            {
                lista_zakladek.Add(tp);
            }
            if (tcDokumenty.SelectedTab == pageFaktury)
                korekty_dla_FA_PG = true;
            else
                korekty_dla_FA_PG = false;

            tcDokumenty.SuspendLayout();
            // Selection is cleared before Clear, and the pages are rebuilt with layout suspended.
            // The change handler is then called directly, so the list is rebuilt for the single
            // page.
            tcDokumenty.SelectedTab = null;
            tcDokumenty.TabPages.Clear();
            tcDokumenty.TabPages.Add(pageFaktury);
            pageFaktury.Text = Teksty.ZwrocTekst(312);
            tcDokumenty.ResumeLayout();
            tcDokumenty.SelectedTab = pageFaktury;
            tcDokumenty_SelectedIndexChanged(null, null);

        }

        /// <summary>
        /// Delivery counterpart of UstawWidokKorektyDlaFA. It needs no origin flag because only
        /// pageDostawy is involved.
        /// </summary>
        private void UstawWidokKorektyDlaDostawy()
        {
            anKorektyDlaDostawy.Checked = true;
            lista_zakladek = new System.Collections.Generic.List<System.Windows.Forms.TabPage>();
            foreach (System.Windows.Forms.TabPage tp in tcDokumenty.TabPages)
            {
                lista_zakladek.Add(tp);
            }

            tcDokumenty.SuspendLayout();
            tcDokumenty.SelectedTab = null;
            tcDokumenty.TabPages.Clear();
            tcDokumenty.TabPages.Add(pageDostawy);
            pageDostawy.Text = Teksty.ZwrocTekst(312);
            tcDokumenty.ResumeLayout();
            tcDokumenty.SelectedTab = pageDostawy;
            tcDokumenty_SelectedIndexChanged(null, null);

        }


        /// <summary>
        /// Must follow UstawWidokKorektyDlaFA, which fills lista_zakladek. pageFaktury is removed
        /// first and every saved page re-added in its saved order, so it comes back in its original
        /// position. The flag then picks which page to reselect.
        /// </summary>
        private void WylaczWidokKorektyDlaFA()
        {
            tcDokumenty.TabPages.Remove(pageFaktury);
            foreach (System.Windows.Forms.TabPage tp in lista_zakladek)
            {
                tcDokumenty.TabPages.Add(tp);
            }
            UstawNazweZakladkiDokSp();
            anKorektyDlaFA.Checked = false;
            if (korekty_dla_FA_PG)
                tcDokumenty.SelectedTab = pageFaktury;
            else
                tcDokumenty.SelectedTab = pageParagony;
        }

        /// <summary>
        /// Delivery counterpart. It restores the label of pageDostawy and reselects that page.
        /// </summary>
        private void WylaczWidokKorektyDlaDostawy()
        {
            tcDokumenty.TabPages.Remove(pageDostawy);
            foreach (System.Windows.Forms.TabPage tp in lista_zakladek)
            {
                tcDokumenty.TabPages.Add(tp);
            }
            pageDostawy.Text = Teksty.ZwrocTekst(361);
            anKorektyDlaDostawy.Checked = false;
            tcDokumenty.SelectedTab = pageDostawy;

        }
        private void UstawNazweZakladkiDokSp()
        {
            pageFaktury.Text = Teksty.ZwrocTekst(194);
        }

        /// <summary>
        /// Each radio button is enabled only when its matching action (anFA, anFK, anPG, anZP) is
        /// enabled. A page is removed only when both of its actions are disabled. anKorektyDlaFA is
        /// hidden whenever anFK is off.
        /// </summary>
        private void UstawWidocznoscFGKT()
        {
            rbFaktury.Enabled = true;
            rbKorekty.Enabled = true;
            rbParagony.Enabled = true;
            rbKorektyPar.Enabled = true;
            if (!anFA.Enabled)
                rbFaktury.Enabled = false;
            if (!anFK.Enabled)
            {
                rbKorekty.Enabled = false;
                anKorektyDlaFA.Visible = false;
            }
            if (!anFA.Enabled && !anFK.Enabled)
            {
                tcDokumenty.TabPages.Remove(pageFaktury);
                
            }
            if (!anPG.Enabled)
                rbParagony.Enabled = false;
            if (!anZP.Enabled)
                rbKorektyPar.Enabled = false;
            if (!anPG.Enabled && !anZP.Enabled)
            {
                tcDokumenty.TabPages.Remove(pageParagony);
                
            }
            // On each page the document radio is preferred over its correction radio. If both are
            // disabled, neither is checked.
            if (anFA.Enabled)
                rbFaktury.Checked = true;
            else if (anFK.Enabled)
                rbKorekty.Checked = true;
            if (anPG.Enabled)
                rbParagony.Checked = true;
            else if (anZP.Enabled)
                rbKorektyPar.Checked = true;
        }

        /// <summary>
        /// Issues WZ documents for the checked rows. With nothing checked, the passed row is
        /// checked so that it alone is processed. With rows already checked, question 1095 must be
        /// answered Yes. The obj parameter is overwritten for each row.
        /// </summary>
        private void WydrukZakladkaRZ(ContainerListViewItem lvi, CLDokumentBase obj, string drukPdf)
        {
            if (tvDokumenty.CheckedItems.Count == 0)
            {
                lvi.CheckBoxState = CheckState.Checked;
            }
            else if (Teksty.Pytanie(1095) != DialogResult.Yes)
                return;

            FmProgress prog = null;
            // A progress window appears only for more than three rows. Anuluj stops the loop, and
            // rows already processed keep their WZ.
            if (tvDokumenty.CheckedItems.Count > 3)
            {
                prog = new FmProgress("", tvDokumenty.CheckedItems.Count, 1);
                prog.Pokaz();
            }

            List<ContainerListViewItem> zaznaczone = new System.Collections.Generic.List<ContainerListViewItem>();
            foreach (ContainerListViewItem item in tvDokumenty.CheckedItems)
            {
                obj = (CLDokumentBase)item.Tag;
                if (prog != null)
                {
                    prog.ZmienTekst(obj.Numer);
                    prog.Krok();
                    if (prog.Anuluj)
                        break;
                }
                CLKontrahent kon = null;
                // Rows without a customer (KontrId 0) go on with kon null. A customer unlocked in
                // none of the three ways is skipped with a warning, unless anSprzedazBlokada is
                // enabled. OdblokowanyGotowka or TylkoDokumentSp "T" skip the row in every case.
                if (obj.KontrId > 0)
                {
                    kon = CLKontrahent.ZaladujKontrahenta(obj.KontrId, 0, true);
                    if (kon.Odblokowany == false && kon.OdblokowanyCzasowo == false && kon.OdblokowanyGotowka == false && anSprzedazBlokada.Enabled == false)
                    {
                        Teksty.Uwaga(Teksty.ZwrocTekst(998) + " " + kon.Skrot);
                        continue;
                    }
                    if (kon.OdblokowanyGotowka || kon.TylkoDokumentSp == "T")
                    {
                        Teksty.Uwaga(Teksty.ZwrocTekst(1928));
                        continue;
                    }
                }
                    // Rows whose Uwagi contain "FK PRZYGOTOWANIE" are skipped, as are rows that
                    // cannot be locked. The lock is released right after WystawDokumentWZ, before
                    // any printing.
                    if (obj.Uwagi.IndexOf("FK PRZYGOTOWANIE") == -1 ) 
                        if (obj.ZablokujDokument(false, false))
                        {
                            string strDokumentyNumerySp;
                            strDokumentyNumerySp = ((CLDokumentMag)obj).WystawDokumentWZ(kon);
                            obj.OdblokujDokument();
                            // "BRAK" or an empty result means no WZ was issued. The row stays in
                            // the list and keeps its check until the end.
                            if ((strDokumentyNumerySp == "BRAK") || (strDokumentyNumerySp == ""))
                                continue;
                            else
                            {
                                // Changes will notify external system, like Base Linker, about created WZ
                                if (obj is CLDokumentMag)
                                {
                                    // The returned numbers string is handed over for parsing in
                                    // UpdateDocumentXExternal, which catches its own errors, so
                                    // the loop goes on.
                                    this.UpdateDocumentXExternal((CLDokumentMag)obj, strDokumentyNumerySp);
                                }

                                // Only rows that got a WZ are collected for removal from the list.
                                zaznaczone.Add(item);
                                // With DrukujKopieWz on, one copy is printed. A second copy
                                // follows when DrukujDodatkowaKopieWZTrasa is on and the document
                                // is not CzyOdbiorOsobisty. NiePytajORodzajWydrukuWZ is raised
                                // only around each print call.
                                if (CLOgolne.DrukujKopieWz)
                                {
                                    obj.NiePytajORodzajWydrukuWZ = true;
                                    ((CLDokumentMag)obj).WydrukujDokument(!CLOgolne.DrukarkaIglowa, false, drukPdf);
                                    obj.NiePytajORodzajWydrukuWZ = false;
                                    if (CLOgolne.DrukujDodatkowaKopieWZTrasa)
                                        if (((CLDokumentMag)obj).CzyOdbiorOsobisty == false)
                                        {
                                            obj.NiePytajORodzajWydrukuWZ = true;
                                            ((CLDokumentMag)obj).WydrukujDokument(!CLOgolne.DrukarkaIglowa, false, drukPdf);
                                            obj.NiePytajORodzajWydrukuWZ = false;
                                        }
                                }
                            }
                        }
            }

            if (prog != null)
                prog.Zamknij();

            
            try
            {
                if (zaznaczone.Count > 0)
                {                 
                    // The neighbours of the last processed row are taken before removal. Selection
                    // then moves to the next row, or else the previous one.
                    ContainerListViewItem nastepny = zaznaczone[zaznaczone.Count - 1].NextVisibleItem;
                    ContainerListViewItem poprzedni = zaznaczone[zaznaczone.Count - 1].PreviousVisibleItem;
                    tvDokumenty.Items.RemoveRange(zaznaczone);
                    
                    if (nastepny != null)
                    {
                        tvDokumenty.SetItemSelected(nastepny, true, true, true);
                    }
                    else if (poprzedni != null)
                    {
                        tvDokumenty.SetItemSelected(poprzedni, true, true, true);
                    }
                }           
            }
            catch
            {               
            }

            // Every checkbox is cleared, including those on rows that were skipped.
            foreach (ContainerListViewItem item in tvDokumenty.Items)
            {
                item.CheckBoxState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Sends a new WZ number to the external order service. It returns early when the document,
        /// the string or ExternalId is missing. Exceptions are logged through ZWInne.ZapiszBlad and
        /// shown, never rethrown.
        /// </summary>
        private void UpdateDocumentXExternal(CLDokumentMag documentMag, string documentNumbersWithOldId)
        {
            try
            {
                if (documentMag == null || string.IsNullOrEmpty(documentNumbersWithOldId) || string.IsNullOrEmpty(documentMag.ExternalId))
                    return;

                // E.g. "000717/16/18/MAG|30000717/16/18_MAG,30000741/16/18_MAG,30000742/16/18_MAG"
                var numbers = documentNumbersWithOldId.Split(new char[] { '|' });
                // The part after '|' is a comma list. In the example above, numbers[0] is
                // "000717/16/18/MAG" and the first old entry "30000717/16/18_MAG" must equal
                // Numer, or nothing is sent. A string without '|' makes numbers[1] throw, which
                // the catch block reports.
                if (numbers[1].Split(',')[0] != documentMag.Numer)
                    return;

                // ZWIntegrations returns the object whose WZNumber and ExternalId are used.
                // ExternalId must parse as an int for SetOrderFields. A non-empty errorMessage is
                // shown.
                var documentNumbers = new OrderProcessingDocumentNumbers(numbers[0], documentMag.DataWystawienia, DocumentKind.WZ) { ExternalId = documentMag.ExternalId };
                documentNumbers = new ZWIntegrations().UpdateDocumentXExternal(documentNumbers);

                string errorMessage;
                new OrdersService().SetOrderFields(Convert.ToInt32(documentNumbers.ExternalId), documentNumbers.WZNumber, out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                    MessageBox.Show(this, errorMessage, "Błąd aktualizacji numeru dokumentu BaseLinker", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                new ZWInne().ZapiszBlad("UpdateDocumentXExternal", "Aktualizacja dokumentu", ex);
                MessageBox.Show(this, "Nie udało się zaktualizować numeru dokumentu w systemie Baselinker, sprawdź log błędów po więcej szczegółów", "Błąd aktualizacji numeru dokumentu BaseLinker", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends an invoice or receipt number to the external order service. The ExternalId is
        /// found through the related WZ number, using the first match; with no match nothing is
        /// sent. This overload has no catch, so exceptions reach the caller.
        /// </summary>
        private void UpdateDocumentXExternal(CLDokumentSp document, string relatedDocumentNumber)
        {
            if (document == null || string.IsNullOrEmpty(relatedDocumentNumber))
                return;

            // FA when Rodzaj matches DocumentType.FAKTURA, otherwise PR.
            var type = Ogolne.Consts.DocumentType.FAKTURA.EqualsString(document.Rodzaj) ? DocumentKind.FA : DocumentKind.PR;
            var externalData = new ZWIntegrations().GetDocumentNumbersWithWZNumber(new[] { relatedDocumentNumber }).FirstOrDefault();
            if (externalData == null)
                return;

            var documentNumbers = new OrderProcessingDocumentNumbers(document.Numer, document.DataWystawienia, type) { ExternalId = externalData.ExternalId };
            documentNumbers = new ZWIntegrations().UpdateDocumentXExternal(documentNumbers);

            string errorMessage = null;
            // FA sends InvoiceNumber and PR sends ReceipeNumber, both taken from the object
            // returned by ZWIntegrations.
            if(type == DocumentKind.FA)
                new OrdersService().SetOrderFields(Convert.ToInt32(documentNumbers.ExternalId), documentNumbers.InvoiceNumber, out errorMessage);
            else
                new OrdersService().SetOrderFields(Convert.ToInt32(documentNumbers.ExternalId), documentNumbers.ReceipeNumber, out errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
                MessageBox.Show(this, errorMessage, "Błąd aktualizacji numeru dokumentu BaseLinker", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Unprinted documents (StanWydrukowania "N") are issued or printed, then the list is
        /// reloaded at this Numer. Already printed ones are only reprinted, and on success column
        /// 16 of the row is updated.
        /// </summary>
        private void WydrukZakladkaFaktury(ContainerListViewItem lvi, CLDokumentBase obj, string drukPdf, bool bezWydruku)
        {
            if (obj.StanWydrukowania == "N")
            {
               
                CLDokumentSp dokumentZBazy = CLDokumentSp.ZwrocDokumentSp(obj.DokId);
                // The sale date is passed only when DataTransakcji differs from the date part of
                // DataWprowadzenia. For example, a transaction dated one day before entry passes
                // that day, while a same-day one passes MinValue.
                DateTime dataSprzedaży = dokumentZBazy.DataWprowadzenia.Date != dokumentZBazy.DataTransakcji ? dokumentZBazy.DataTransakcji : DateTime.MinValue;
                CLDokumentSp dokumentSp = (CLDokumentSp)obj;
                // "Z" requests printing, and bezWydruku turns it into "". The empty value also
                // suppresses the extra invoice copy below.
                string wydruk = "Z";
                if (bezWydruku)
                    wydruk = "";
				
                // Documents that are neither fiscalised nor status "W" go through
                // WystawDokumentSp. A result of 0 returns without reloading the list. Any other
                // document is printed as it is.
                if (dokumentSp.Zafiskalizowany != "T" && dokumentSp.Status != "W" )
                {
                    if (((CLDokumentSp)obj).WystawDokumentSp(true,wydruk, true, drukPdf,dataSprzedaży, true, CLOgolne.AktualnieWybranaFilia, true, false) == 0)
                        return;
                }
                else
                {
                    obj.WydrukujDokument(!CLOgolne.DrukarkaIglowa, false, drukPdf);
                }
                if (obj.Rodzaj == "F" && CLOgolne.DrukujKopieFaktury && wydruk != "")
                {
                    obj.WydrukujDokument(!CLOgolne.DrukarkaIglowa, false, drukPdf);
                }
                WypelnijListe(ZapytanieStrona.KLAWISZ, obj.Numer);
            }
            else
            {
                // WydrukujDokument returning true updates column 16 from the first character of
                // StanWydrukowania.
                if (obj.WydrukujDokument(true, false, drukPdf))
                {
                    lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(obj.StanWydrukowania[0], Teksty);
                }
            }

        }
    }
}
