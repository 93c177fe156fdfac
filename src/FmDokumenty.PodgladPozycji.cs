/*
 * Shows and manages extra views of the document selected in tvDokumenty, whose item Tag holds a
 * CLDokumentBase that most handlers read. It fills the reservation positions list, opens a
 * document as a PDF in the temp folder, resends invoices and corrections to KSeF, and reloads the
 * list when filters change. The positions_settings bitmask is shared state: the collapse button
 * flips one bit per tab, and SetBottomPanel reads those bits to show or hide the lower split
 * panel. Dispose releases the background workers and timer along with the designer components.
 */
namespace SelroTro.Dokumenty
{
    using Komponenty;
    using SelroTro.Komponenty.TreeList;
    using SelroTro.ModulBazowy;
    using SelroTro.Obliczenia;
    using SelroTro.ObiektyDanych;
    using SelroTro.Ogolne;
    using SelroTro.Ogolne.Consts;
    using SelroTro.Ogolne.Extensions;
    using SelroTro.Zwrotnica;
    using GALBEVIA.Integrations.ExternalServices.Service;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Dokumenty.Wz.Formatki;

    public partial class FmDokumenty : FmModulBazowy
    {
        /// <summary>
        /// Works in two passes over the same position table. The first builds one CLPozycjaObl per
        /// poz_id and runs CLObliczenia on the whole set with the document's rate, correction flag
        /// and conversion method. The second reads the computed amounts back into the list. When
        /// rbRezOczekujace is checked, the list is shown but left empty.
        /// </summary>
        private void WypelnijListePozycjiRezerwacji()
        {
            szczegolyRezerwacjiContainerListView.Visible = true;
            szczegolyRezerwacjiContainerListView.Items.Clear();
            // Only a null item is guarded below; the list is cleared and made visible before that
            // check, so a null selection leaves an empty list on screen.
            ContainerListViewItem item = this.tvDokumenty.SelectedItems[0];
            if (!rbRezOczekujace.Checked)
            {
                if (item != null)
                {
                    var zwDokumenty = new ZWDokument();

                    CLDokumentBase doc = (CLDokumentBase)item.Tag;
                    string rodzaj = doc.Rodzaj;

                    DataTable dataTableDocPosition =
                        zwDokumenty.ZaladujPozycjeDokumentu(doc.DokId, rodzaj, "N");

                    int podgladLp = 0;


                    Dictionary<int, CLPozycjaObl> pozycjeObl = new Dictionary<int, CLPozycjaObl>();
                    foreach (DataRow r in dataTableDocPosition.Rows)
                    {
                        // Values go through ToString and decimal.Parse in the current culture, so
                        // a NULL column (DBNull gives an empty string) throws FormatException and
                        // stops the whole fill.
                        decimal vat = decimal.Parse(r["procent_vat"].ToString());
                        decimal ilosc = decimal.Parse(r["ilosc"].ToString());
                        decimal cena = decimal.Parse(r["cena"].ToString());
                        int poz_id = int.Parse(r["poz_id"].ToString());

                        var oznaczenie = r["oznaczenie"].ToString();

                        CLPozycjaObl pozycjaOblicz = new CLPozycjaObl(cena, ilosc, vat, oznaczenie, decimal.Parse(r["cena_przed_korekta"].ToString()), decimal.Parse(r["ilosc_przed_korekta"].ToString()), 0, r["status"].ToString() == "S", false);
                        // Keyed by poz_id: a repeated poz_id overwrites the earlier entry, and
                        // both rows then show the same computed values.
                        pozycjeObl[poz_id] = pozycjaOblicz;
                    }

                    // The second loop reads computed fields such as CenaNettoSkonto, so
                    // WykonajObliczenia must run before it, over all positions at once.
                    CLObliczenia obObliczenia = new CLObliczenia(pozycjeObl, doc.Kurs, doc.Korekta, doc.SposobPrzeliczania, false);

                    obObliczenia.WykonajObliczenia();


                    foreach (DataRow rD in dataTableDocPosition.Rows)
                    {
                        // The key comes from the same table that filled the dictionary in the
                        // first pass, so the lookup finds an entry.
                        CLPozycjaObl pozycjaOblicz = pozycjeObl[int.Parse(rD["poz_id"].ToString())];
                        ContainerListViewItem containerListViewItem = this.szczegolyRezerwacjiContainerListView.Items.Add("");
                        string nazwa = rD["nazwa"].ToString();
                        
                        // A non-null zmieniona_nazwa replaces the catalog name for display only.
                        if (!rD.IsNull("zmieniona_nazwa"))
                        {
                            nazwa = rD["zmieniona_nazwa"].ToString();
                        }
                        // One-based ordinal: the third row added shows "3".
                        podgladLp++;
                        // SubItems indexes 0 to 13 must follow the column order defined for
                        // szczegolyRezerwacjiContainerListView.
                        containerListViewItem.SubItems[0].Text = podgladLp.ToString();
                        containerListViewItem.SubItems[1].Text = nazwa;
                        containerListViewItem.SubItems[2].Text = rD["prefiks"].ToString();
                        containerListViewItem.SubItems[3].Text = rD["indeks"].ToString();
                        containerListViewItem.SubItems[4].Text = pozycjaOblicz.Ilosc.ToString();

                        containerListViewItem.SubItems[5].Text = pozycjaOblicz.CenaNettoSkonto.ToDefaultUiFormat();
                        containerListViewItem.SubItems[6].Text = pozycjaOblicz.CenaBruttoSkonto.ToDefaultUiFormat();
                        containerListViewItem.SubItems[7].Text = pozycjaOblicz.WartoscNettoSkonto.ToDefaultUiFormat();
                        containerListViewItem.SubItems[8].Text = pozycjaOblicz.WartoscNettoSkontoPLN.ToDefaultUiFormat();
                        containerListViewItem.SubItems[9].Text = pozycjaOblicz.WartoscVatSkontoPLN.ToDefaultUiFormat();
                        containerListViewItem.SubItems[10].Text = pozycjaOblicz.WartoscBruttoSkontoPLN.ToDefaultUiFormat();
                        // Margin is taken straight from the row and not from the calculation, so
                        // it is not affected by the rate or the correction handling.
                        containerListViewItem.SubItems[11].Text = rD["marza_wz"].ToDecimal().ToDefaultUiFormat(); // Marża
                        containerListViewItem.SubItems[12].Text = rD["data_modyfikacji"].ToString();
                        containerListViewItem.SubItems[13].Text = rD["nazwisko_imie"].ToString();

                         
                        // Sign for reserved positions
                        if (!rD.IsNull("id_powiazanej"))
                        {
                            containerListViewItem.ForeColor = Color.Gray;
                        }
                    }
                }
            }
            
            
        }

        /// <summary>
        /// Reprints the collective correction for the selected document, passing this computer's
        /// name and the current user's id.
        /// </summary>
        private void drukujOryginalFKZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CLDokumentBase dokObj = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;

            var zwDokumenty = new ZWDokument();

            zwDokumenty.DodrukujKorekteZbiorcza(dokObj.DokId, CLOgolne.NazwaKomputera, CLUzytkownik.Uzytkownik.Uzyt_id, string.Empty, true);
        }

        /// <summary>
        /// _aktywna follows the form's activation: false here and true in FmDokumenty_Activated.
        /// </summary>
        private void FmDokumenty_Deactivate(object sender, EventArgs e)
        {
            _aktywna = false;
        }

        private void FmDokumenty_Activated(object sender, EventArgs e)
        {
            _aktywna = true;
        }

        private void btnDrukujEtykiete_Click(object sender, EventArgs e)
        {
            // The WZ number is read from the text of the first column of the selected row, so it
            // depends on that column's content.
            var dokumentWzNumer = tvDokumenty.SelectedItems[0].SubItems[0].Text;

            var formatka = new FmWydrukEtykietyWZ(dokumentWzNumer);
            formatka.ShowDialog();
        }

        /// <summary>
        /// Order matters: the user context is set first, then the list definition is rebuilt and
        /// its first page loaded, and focus returns to the list.
        /// </summary>
        private void ZmienKontekstUzytkownikaIOdsiwezDokumenty()
        {
            UstawKontekstUzytkownika();
            ZbudujListe();
            WypelnijListe(FmModulBazowy.ZapytanieStrona.STRONA_FIRST, "");
            tvDokumenty.Focus();
        }

        /// <summary>
        /// Uses the same rebuild sequence as the context change, with the system-document display
        /// setting applied first.
        /// </summary>
        private void chbUkryjSystemowe_CheckedChanged(object sender, EventArgs e)
        {
            UstawWyswietlanieSystemowychDokumentow();
            ZbudujListe();
            WypelnijListe(FmModulBazowy.ZapytanieStrona.STRONA_FIRST, "");
            tvDokumenty.Focus();
        }

        /// <summary>
        /// Invoices use the PDF stored for the document; every other tab renders the document to
        /// HTML and converts it.
        /// </summary>
        private void podgladDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.tvDokumenty.SelectedItems[0] == null)
            {
                return;
            }

            ContainerListViewItem item = tvDokumenty.SelectedItems[0];

            CLKomunikaty Komunikat = new CLKomunikaty();
            CLDokumentBase dokObj = (CLDokumentBase)item.Tag;

            if (this.tcDokumenty.SelectedTab == this.pageFaktury)
                ShowDocumentFromDatabaseAsPDF(dokObj, Komunikat);
            else
                GenerateAndShowAsPDF(dokObj, Komunikat);
        }

        /// <summary>
        /// A null PDF only shows a message. Any exception, including one from writing the file or
        /// starting the viewer, is reported as a print-server connection error and logged through
        /// ZapiszBlad.
        /// </summary>
        private void ShowDocumentFromDatabaseAsPDF(CLDokumentBase dokObj, CLKomunikaty komunikat)
        {
            try
            {
                DocumentService documentService = new DocumentService();
                byte[] document = documentService.GetPDFDocument(dokObj.DokId.ToString());
                if (document == null)
                {
                    komunikat.Informacja("Wystąpił błąd lub wybrany dokument nie posiada wygenerowanego dokumentu PDF");
                    return;
                }

                string pdfFile = SavePDfToFile(dokObj.Numer, document);
                OpenInvoicePDF(pdfFile);
            }
            catch (Exception ex)
            {
                komunikat.Informacja("Wystąpił błąd podczas próby połączenia do serwera wydruku.");
                ZWInne zwInne = new ZWInne();
                zwInne.ZapiszBlad("ShowDocumentFromDatabaseAsPDF", "Wystąpił błąd podczas próby połączenia do serwera wydruku", ex);
            }
        }

        private void GenerateAndShowAsPDF(CLDokumentBase dokObj, CLKomunikaty komunikat)
        {
            try
            {
                DocumentService documentService = new DocumentService();
                ZWInne zwInne = new ZWInne();

                // The proforma print kind is used for every tab routed here, not only for the
                // proforma tab.
                var printKind = FmPrintKind.GetProformaPrintKind();

                string htmlContent = zwInne.CreateDocumentHtml(dokObj.DokId, dokObj.Rodzaj, "", printKind.GetString(), true);
                byte[] documentPdf = documentService.ConvertHtmlToPDF(htmlContent);
                if (documentPdf == null)
                {
                    komunikat.Informacja("Wystąpił błąd lub dokument PDF został źle wygenerowany dla wybranego dokumentu");
                    return;
                }
                string pdfFile = SavePDfToFile(dokObj.Numer, documentPdf);
                OpenInvoicePDF(pdfFile);
            }
            catch (Exception ex)
            {
                komunikat.Informacja("Wystąpił błąd podczas próby połączenia do serwera wydruku.");
                ZWInne zwInne = new ZWInne();
                zwInne.ZapiszBlad("GenerateAndShowAsPDF", "Wystąpił błąd podczas próby połączenia do serwera wydruku", ex);
            }
        }

        /// <summary>
        /// Slashes in the document number become hyphens because '/' would be read as a folder
        /// separator: "FV/12/A" becomes "FV-12-A.pdf" in the temp folder. WriteAllBytes overwrites
        /// an existing file with the same name.
        /// </summary>
        private string SavePDfToFile(string invoiceName, byte[] byteArray)
        {
            invoiceName = invoiceName.Replace('/', '-');
            string invoicePath = Path.GetTempPath();
            if (invoicePath != null)
            {
                invoicePath = invoicePath + invoiceName + ".pdf";
                File.WriteAllBytes(invoicePath, byteArray);
                return invoicePath;
            }

            return null;
        }

        /// <summary>
        /// Maps the active tab to its ZnacznikZakladki flag. The reservations tab has no flag, so
        /// the click does nothing there.
        /// </summary>
        private void btPositionsPanelColapse_Click(object sender, EventArgs e)
        {
            if (this.tcDokumenty.SelectedTab == this.pageFaktury)
            {
                this.UpdatePositionsSettings(ZnacznikZakladki.FAKTURY);
                return;
            }

            if (this.tcDokumenty.SelectedTab == this.pageParagony)
            {
                this.UpdatePositionsSettings(ZnacznikZakladki.PARAGONY);
                return;
            }

            if (this.tcDokumenty.SelectedTab == this.pageWZ)
            {
                this.UpdatePositionsSettings(ZnacznikZakladki.WZ);
                return;
            }

            if (this.tcDokumenty.SelectedTab == this.pagePZ)
            {
                this.UpdatePositionsSettings(ZnacznikZakladki.PZ);
            }

            if (this.tcDokumenty.SelectedTab == this.pageZD)
            {
                this.UpdatePositionsSettings(ZnacznikZakladki.ZD);
                return;
            }

            if (this.tcDokumenty.SelectedTab == this.pageWewn)
            {
                this.UpdatePositionsSettings(ZnacznikZakladki.WEWNETRZNE);
                return;
            }

            if (this.tcDokumenty.SelectedTab == this.pageProforma)
            {
                this.UpdatePositionsSettings(ZnacznikZakladki.PROFORMA);
            }
        }

        /// <summary>
        /// Flips one flag: the value is subtracted when its bit is set and added when it is not.
        /// With settings 5 and flag 4 the result is 1, and a second click restores 5. The
        /// document-changed handler then refreshes the view for the current selection.
        /// </summary>
        private void UpdatePositionsSettings(ZnacznikZakladki znacznik)
        {
            if ((positions_settings & (int)znacznik) != 0)
            {
                positions_settings -= (int)znacznik;
            }
            else
            {
                positions_settings += (int)znacznik;
            }

            this.OnSelectedDocumentChanged(null, null);
        }

        /// <summary>
        /// The reservations tab always shows the lower panel. Each other listed tab shows it only
        /// when its bit in positions_settings is set, and any other tab collapses it.
        /// </summary>
        private void SetBottomPanel()
        {
            if ((this.tcDokumenty.SelectedTab == this.pageRezerwacje) ||
                ((this.tcDokumenty.SelectedTab == this.pageFaktury) && ((this.positions_settings & (int)ZnacznikZakladki.FAKTURY) > 0)) ||
                ((this.tcDokumenty.SelectedTab == this.pageParagony) && ((this.positions_settings & (int)ZnacznikZakladki.PARAGONY) > 0)) ||
                ((this.tcDokumenty.SelectedTab == this.pageWZ) && ((this.positions_settings & (int)ZnacznikZakladki.WZ) > 0)) ||
                ((this.tcDokumenty.SelectedTab == this.pagePZ) && ((this.positions_settings & (int)ZnacznikZakladki.PZ) > 0)) ||
                ((this.tcDokumenty.SelectedTab == this.pageZD) && ((this.positions_settings & (int)ZnacznikZakladki.ZD) > 0)) ||
                ((this.tcDokumenty.SelectedTab == this.pageWewn) && ((this.positions_settings & (int)ZnacznikZakladki.WEWNETRZNE) > 0)) ||
                ((this.tcDokumenty.SelectedTab == this.pageProforma) && ((this.positions_settings & (int)ZnacznikZakladki.PROFORMA) > 0)))
            {
                this.splitContainer1.Panel2Collapsed = false;
            }
            else
            {
                this.splitContainer1.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Opens the file through the shell with the application associated with .pdf; a null path
        /// is skipped.
        /// </summary>
        private void OpenInvoicePDF(string invoicePath)
        {
            if (invoicePath != null)
            {
                System.Diagnostics.Process.Start(invoicePath);
            }
        }

        /// <summary>
        /// Returns true and shows an error only for sales kind "G" whose positions
        /// CheckIfOnlyOnInvoice reports. Other kinds return false without querying the database.
        /// </summary>
        private bool CantChangeContractor(string dokSprzedazy, int dokId)
        {
            var zwDokumenty = new ZWDokument();
            if (dokSprzedazy == "G" && zwDokumenty.CheckIfOnlyOnInvoice(dokId, true))
            {
                Teksty.Blad("Nie można zmienić kontrahenta. Dokument zawiera artykuły tylko na fakturę.");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checking this box unchecks cbZTZKPrzygot, but not the other way round; the list is then
        /// rebuilt from its first page.
        /// </summary>
        private void cbMMNotAccepted_CheckedChanged(object sender, EventArgs e)
        {
            if (cbMMNotAccepted.Checked)
                cbZTZKPrzygot.Checked = false;
            this.ZbudujListe();
            this.WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
            this.tvDokumenty.Focus();
        }

        /// <summary>
        /// Resends only documents of kind K or F, which are cast to CLDokumentSp to read NumerKsef.
        /// A resend is offered only when that number is empty or contains the text "Code", and only
        /// after the user confirms.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CLKomunikaty Komunikat = new CLKomunikaty();
            if (this.tvDokumenty.SelectedItems[0] == null)
            {
                return;
            }
            CLDokumentBase dokObj = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;

            if(dokObj.Rodzaj == "K" || dokObj.Rodzaj == "F")
            {
                if (string.IsNullOrEmpty(((CLDokumentSp)dokObj).NumerKsef) || ((CLDokumentSp)dokObj).NumerKsef.Contains("Code"))
                {
                    if (Komunikat.Pytanie("Czy na pewno chcesz ponownie wygenerować XML i przesłać do KSeF?") == DialogResult.Yes)
                    {
                        ZWInne zwInne = new ZWInne();
                        if (dokObj.Rodzaj == "K")
                            zwInne.UtworzKorekteKsef(dokObj.DokId);
                        if (dokObj.Rodzaj == "F")
                            zwInne.UtworzFaktureKsef(dokObj.DokId, dokObj.SprawdzZnacznik(2));

                        // Shown once the creation calls return, without checking what they
                        // produced.
                        Komunikat.Informacja("Dokument został ponownie przesłany do KSeF.");
                    }
                }
                else
                {
                    var powiadomienia = new CLKomunikaty();
                    powiadomienia.Informacja("Dokument posiada już numer KSeF.");
                }
            }
            else
            {
                var powiadomienia = new CLKomunikaty();
                powiadomienia.Informacja("Tylko faktury lub korekty.");
            }
        }

        private void btFABezDruk_Click(object sender, EventArgs e)
        {
            // Calls Wydruk with an empty first argument and true; the context-menu item below
            // reuses this handler, so both paths behave the same.
            Wydruk("", true);
        }

        private void cmiFABezDruk_Click(object sender, EventArgs e)
        {
            this.btFABezDruk_Click(sender, e);
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true, while the workers and
        /// timer are released on every call. Setting each field to null makes a repeated Dispose
        /// skip them, and the base class is disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            if (bwOczek != null)
            {
                bwOczek.Dispose();
                bwOczek = null;
            }
            if (this.bwOdswiezWZ != null)
            {
                this.bwOdswiezWZ.Dispose();
                this.bwOdswiezWZ = null;
            }
            if (this.timer1 != null)
            {
                this.timer1.Dispose();
                this.timer1 = null;
            }

            base.Dispose(disposing);
        }

    }
}
