/*
 * Holds the click and change handlers of the FmDokumenty documents form, which act on the document
 * selected in tvDokumenty and on the active tab of tcDokumenty. Most handlers read the first
 * selected row, whose Tag carries a CLDokumentBase, and then open dialogs, call services or
 * rebuild the list. The odswiezac flag is switched off around work that changes the selection or
 * list so that refresh logic elsewhere in the form stays idle until it is switched back on. Two
 * toggled views (ZD for PZ, and corrections for a delivery) replace the visible tabs and later
 * restore them. The bottom split panel hosts an embedded positions or proforma form for the
 * current selection.
 */
using SelroTro.Komponenty;
using SelroTro.Komponenty.Dialogs;
using SelroTro.Komponenty.SoundPlayer;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.MotoDB;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.DanePodmiotuGosp;
using SelroTro.Ogolne;
using SelroTro.Obliczenia;
using SelroTro.UslugiZewnetrzne;
using SelroTro.Zwrotnica;
using SelroTro.Dokumenty.WydrukRezerwacji;
using PBR.Common.Controls.GenerujAutomatyczne;
using PBR.Integrations.BaseLinker.ModelsAndDtos.SynchroSuper.Order;
using PBR.Integrations.BaseLinker.Services.SynchroSuper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static SelroTro.ModulBazowy.CLModuly;

namespace SelroTro.Dokumenty {
    public partial class FmDokumenty : FmModulBazowy {

        /// <summary>
        /// Picks the document loader from the active tab and filters, asks CLDokumentySvc to show
        /// the document image by its number, and shows any non-empty string the service returns as
        /// a warning.
        /// </summary>
        private void cmiPokazObrazDokumentu_Click(object sender, EventArgs e) {
            ContainerListViewItem item = tvDokumenty.SelectedItems[0];
	        if (item == null) {
		        return;
	        }
	        CLDokumentSp dokument = null;
            CLDokumentMag dok_mag = null;
	        // The invoices tab uses the plain loader only when cbTylkoWPrzygotFA is unchecked, so
	        // the collective-correction branch below is reached on that tab only when the box is
	        // checked and rbZbiorcze is selected.
	        if (tcDokumenty.SelectedTab == pageFaktury && !cbTylkoWPrzygotFA.Checked || tcDokumenty.SelectedTab == pageProforma || tcDokumenty.SelectedTab == pageZD) {
                dokument = CLDokumentSp.ZwrocDokumentSp(item.Id);
	        }
	        else if (tcDokumenty.SelectedTab == pageFaktury && rbZbiorcze.Checked) {
                dokument = CLDokumentSp.ZwrocDokumentKorektaZbiorcza(item.Id);
	        }
	        else if (tcDokumenty.SelectedTab == pagePZ) {
                dok_mag = CLDokumentMag.ZwrocDokumentMag(item.Id);
                // On the PZ tab only warehouse documents of kind "P" are shown; any other kind is
                // dropped, which leads to the load error message below.
                if (dok_mag.Rodzaj != "P")
                {
                    dok_mag = null;
                }

            }
            String result = String.Empty;
            // The small progress form is shown only while the service call runs and is closed
            // before any message box appears.
            var form = new FmProgressMaly();

            if (dokument != null) {
                form.Pokaz();
                result = (new UslugiZewnetrzne.CLDokumentySvc()).PokazObrazDokumentu(dokument.Numer);
                form.Zamknij();
                if (!String.IsNullOrEmpty(result))
                {
                    MessageBox.Show(result, "ProfiBiznes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (dok_mag != null) {
                form.Pokaz();
                result = (new UslugiZewnetrzne.CLDokumentySvc()).PokazObrazDokumentu(dok_mag.Numer);
                form.Zamknij();
                if (!String.IsNullOrEmpty(result))
                {
                    MessageBox.Show(result, "ProfiBiznes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Błąd ładowania dokumentu", "ProfiBiznes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            
        }

        /// <summary>
        /// Selects the receipts tab only if it is currently in the tab control, since
        /// UstawWidokZdDlaPz can temporarily leave only pageZD.
        /// </summary>
        public void UstawZakladkeParagony()
        {
            if (!tcDokumenty.TabPages.Contains(this.pageParagony))
                return;
            tcDokumenty.SelectedTab = this.pageParagony;
        }

        /// <summary>
        /// Takes the contractor from the form's KontrId, or from the selected document when the
        /// form has none, and does nothing when both give 0.
        /// </summary>
        private void btRezerwacje_Click(object sender, EventArgs e) {
	        CLDokumentBase dok = null;
	        if (tvDokumenty.SelectedItems.Count > 0) {
		        dok = (CLDokumentBase) tvDokumenty.SelectedItems[0].Tag;
	        }
	        int kontr_id = this.KontrId;
	        if (this.KontrId == 0 && dok != null)
		        kontr_id = dok.KontrId;
	        if (kontr_id == 0)
				return;
	        CLKontrahent kontr = CLKontrahent.ZaladujKontrahenta(kontr_id);
	        // The reservations dialog opens only after the contractor is locked for editing, and
	        // the lock is released once the modal dialog closes.
	        if (!CLKontrahent.ZablokujKontrahenta(kontr_id))
		        return;
	        
			FmRezerwacje fm = new FmRezerwacje(kontr_id, kontr.Nr_waluty, kontr.Skrot);
			fm.ShowDialog();
	        new ZWKontrahent().ZwolnijKontrahentaDoEdycji(kontr_id);
        }

        /// <summary>
        /// Toggles the ZD-for-PZ view: a second click restores the normal tabs, otherwise the
        /// selected document becomes the reference whose id and number drive the filtered view.
        /// </summary>
        private void btZddoPz_Click(object sender, EventArgs e) {
	        if (anZdDlaPz.Checked) {
		        WylaczWidokZdDlaPz();
		        return;
	        }
	        if (tvDokumenty.SelectedItems.Count == 0) return;
	        ContainerListViewItem item = tvDokumenty.SelectedItems[0];
	        this.dok_id_korekty = ((CLDokumentBase)item.Tag).DokId;
	        wybrany_numer_korekty = ((CLDokumentBase)item.Tag).Numer;
	        lbKorektyDlaFA.Text = Teksty.ZwrocTekst(481) + ": " + wybrany_numer_korekty;
	        // The quoted code stays as previously set when the active tab is neither invoices nor
	        // receipts.
	        if (tcDokumenty.SelectedTab == pageFaktury)
		        korekty_dla_fa_rodzaj = "'K'";
	        if (tcDokumenty.SelectedTab == pageParagony)
		        korekty_dla_fa_rodzaj = "'T'";
			
			UstawWidokZdDlaPz();
        }

        /// <summary>
        /// Saves every current tab into lista_zakladek before clearing the tab control, because
        /// WylaczWidokZdDlaPz rebuilds the tabs from that list.
        /// </summary>
        private void UstawWidokZdDlaPz() {
	        anZdDlaPz.Checked = true;
	        this.lista_zakladek = new List<TabPage>();
	        foreach (TabPage zakladka in tcDokumenty.TabPages) {
		        lista_zakladek.Add(zakladka);
	        }
	        tcDokumenty.SuspendLayout();
	        // The selection is cleared before the pages are removed, and layout is suspended so
	        // that only the single ZD tab appears.
	        tcDokumenty.SelectedTab = null;
	        tcDokumenty.TabPages.Clear();
	        tcDokumenty.TabPages.Add(pageZD);
	        pageFaktury.Text = Teksty.ZwrocTekst(312);
	        tcDokumenty.ResumeLayout();
	        tcDokumenty.SelectedTab = pageZD;
	        // The change handler is called by hand so that the list is rebuilt for the ZD tab.
	        tcDokumenty_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Must follow UstawWidokZdDlaPz, since it re-adds the tabs saved in lista_zakladek; it
        /// then turns paging back on and selects the PZ tab.
        /// </summary>
        private void WylaczWidokZdDlaPz() {
	        anZdDlaPz.Checked = false;
	        tcDokumenty.TabPages.Remove(pageZD);
	        foreach (TabPage zakladka in lista_zakladek) {
		        tcDokumenty.TabPages.Add(zakladka);
	        }
	        UstawNazweZakladkiDokSp();
	        tvDokumenty.Stronicowanie = true;
	        tcDokumenty.SelectedTab = pagePZ;
        }

        private void cbPodtyp_SelectedIndexChanged(object sender, EventArgs e) {
	        // Skipped while the form is being built, so that setting the combo's initial value
	        // does not trigger a refresh.
	        if (konstruktor)
				return;
	        Odswiez(true);
	        tvDokumenty.Focus();
        }

        private void chbDostSprawdzona_CheckedChanged(object sender, EventArgs e) {
	        ZbudujListe();
	        WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
	        tvDokumenty.Focus();
        }

        private void cmiZrodloZD_Click(object sender, EventArgs e) {
	        ContainerListViewItem item = tvDokumenty.SelectedItems[0];
	        int dok_id = ((CLDokumentBase)item.Tag).DokId;
	        string numer = ((CLDokumentBase)item.Tag).Numer;
	        FmZrodloZwrotu f = new FmZrodloZwrotu(dok_id, numer);
	        f.ShowDialog();
        }

        /// <summary>
        /// Prints the PDF variant ("Y") only when ShowMessageForMinLogistic returns true.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e) {
	        if (ShowMessageForMinLogistic()) {
				Wydruk( "Y", false);
	        }
        }

        private void cmiWydrukPdf_Click(object sender, EventArgs e) {
	        toolStripButton2_Click(sender, e);
        }

        /// <summary>
        /// Eksport is called with true for the PB format item and with false for the MB format
        /// item.
        /// </summary>
        private void cmiFormatPB_Click(object sender, EventArgs e) {
	        Eksport(true);
        }

        private void cmiFormatMB_Click(object sender, EventArgs e) {
	        Eksport(false);
        }

        /// <summary>
        /// With refresh turned off, fetches the consignment WZ documents and lists any new articles
        /// they bring in, then informs the user and rebuilds the list.
        /// </summary>
        private void btKomis_Click(object sender, EventArgs e) {
	        this.odswiezac = false;
	        CLDokumentyDostawcy dostawca = new CLDokumentyDostawcy(true);
	        dostawca.PobierzWZKomisowe();
	        if (dostawca.NoweArtykuly.Count > 0) {
		        FmNoweArtykuly fna = new FmNoweArtykuly(dostawca.NoweArtykuly);
		        fna.ShowDialog();
	        }	        
	        Teksty.Informacja(784);
	        Odswiez(true);
	        tvDokumenty.Focus();
	        this.odswiezac = true;
        }

        /// <summary>
        /// Toggles the corrections-for-delivery view, using the selected document's id and number
        /// as the reference; odswiezac is off while these are stored.
        /// </summary>
        private void btKorektyDlaDostawy_Click(object sender, EventArgs e) {
	        if (anKorektyDlaDostawy.Checked) {
		        WylaczWidokKorektyDlaDostawy();
		        return;
	        }
	        if (tvDokumenty.SelectedItems.Count == 0) return;
	        odswiezac = false;
	        ContainerListViewItem item = tvDokumenty.SelectedItems[0];
	        this.dok_id_korekty = ((CLDokumentBase)item.Tag).DokId;
	        wybrany_numer_korekty = ((CLDokumentBase)item.Tag).Numer;
	        lbKorektyDlaFA.Text = Teksty.ZwrocTekst(481) + ": " + item.SubItems[0].Text;
	        odswiezac = true;
			UstawWidokKorektyDlaDostawy();
        }

        private void btNowaKorektaDostawy_Click(object sender, EventArgs e) {
	        NowaKorektaDK();
        }

        private void cmiDrukujOrygPDF_Click(object sender, EventArgs e) {
	        drukujOryginal("Y");
        }

        /// <summary>
        /// Follows the same contractor resolution, lock and release sequence as btRezerwacje_Click,
        /// but opens the WZ dialog.
        /// </summary>
        private void btWZ_Click(object sender, EventArgs e) {
	        CLDokumentBase dok = null;
	        if (tvDokumenty.SelectedItems.Count > 0) {
		        dok = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;
	        }
	        int kontr_id = this.KontrId;
	        if (this.KontrId == 0 && dok != null)
		        kontr_id = dok.KontrId;
	        if (kontr_id == 0)
				return;
	        CLKontrahent kontr = CLKontrahent.ZaladujKontrahenta(kontr_id);
	        if (!CLKontrahent.ZablokujKontrahenta(kontr_id))
		        return;
	        FmWZ fm = new FmWZ(kontr_id, kontr.Nr_waluty, kontr.Skrot);
	        fm.ShowDialog();
	        new ZWKontrahent().ZwolnijKontrahentaDoEdycji(kontr_id);
        }

        /// <summary>
        /// After the user confirms, recalculates prices on the selected WZ, then reloads it and
        /// rewrites only its two value columns in the row instead of rebuilding the list.
        /// </summary>
        private void cmiPrzeliczCenyNaWZ_Click(object sender, EventArgs e) {
	        try {
		        this.odswiezac = false;
		        if (Teksty.Pytanie(975) != DialogResult.Yes)
			        return;
		        ContainerListViewItem item = tvDokumenty.SelectedItems[0];
		        CLDokumentMag doc = (CLDokumentMag)item.Tag;
		        if (!new ZWDokument().PrzeliczCenyNaWZ(doc.DokId, doc.KontrId, CLUzytkownik.Uzytkownik.Uzyt_id)) {
			        Teksty.Blad(1935);
			        return;
		        }
		        doc = CLDokumentMag.ZwrocDokumentMag(doc.DokId);
		        item.SubItems[9].Text = doc.ZwrocWartoscTekstPLN();
		        item.SubItems[22].Text = doc.ZwrocWartoscTekst();
			}
			finally {
		        this.odswiezac = true;
			}
        }

        private void btZbiorczeRyn_Click(object sender, EventArgs e) {
	        Kontrahenci.FmWyborKontr fwk = new FmWyborKontr(0);
	        if (fwk.ShowDialog() != DialogResult.OK)
				return;
	        FmZbiorczeRyn f = new FmZbiorczeRyn(fwk.ZwrocWybranegoKontrahenta().Kontr_id);
	        f.ShowDialog();
        }

        /// <summary>
        /// Checking this box unchecks cbMMNotAccepted, so at most one of the two filters is set
        /// after a check; unchecking it leaves the other box as it is.
        /// </summary>
        private void cbZTZKPrzygot_CheckedChanged(object sender, EventArgs e) {
	        if (cbZTZKPrzygot.Checked) {
		        cbMMNotAccepted.Checked = false;
	        }
	        ZbudujListe();
	        WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
	        tvDokumenty.Focus();
        }

		private void cbWzKomis_CheckedChanged(object sender, EventArgs e) {
			if (konstruktor)
				return;

			ZmianaListyWZ();
		}

		private void edNumer_KeyUp(object sender, KeyEventArgs e) {

		}

        private void tsbWyslijMailZPdf_Click(object sender, EventArgs e) {
            try
            {
                WyslijMailZFa();
            }
            catch (Exception)
            {
                Teksty.Blad(2147);
            }
        }

        /// <summary>
        /// Builds the invoice PDF through the print server, saves it in the application folder,
        /// sends it to the contractor's first email address and hands the file to a background
        /// worker that deletes it.
        /// </summary>
        private void WyslijMailZFa()
        {
            CLDokumentBase dok = (CLDokumentBase)this.tvDokumenty.SelectedItems[0].Tag;
            if (!(dok is CLDokumentSp)) return;
            if (Teksty.Pytanie(2148) != DialogResult.Yes) return;
            CLDokumentSp faktura = (CLDokumentSp)dok;
            // The print type is the document kind plus a suffix: "P" for a receipt-based invoice,
            // otherwise "X" when the global setting for printing without a split by VAT delivery
            // date is on, otherwise nothing; a receipt-based "F" invoice gives "FP".
            var przyrostek = faktura.FakturaParagonowa ? "P" : Ogolne.CLOgolne.WydrukFaBezPodzialuNaDatyDostawyVat ? "X" : "";
            string typDok = faktura.Rodzaj + przyrostek;
            var imageBytes = ClSerwerWydruku.ZwrocObrazFa(faktura.DokId, typDok);
            // Slashes in the number would be read as folders, so "FA/12/7" becomes the file name
            // "FA_12_7.pdf".
            string nazwaPliku = faktura.Numer.Replace("/", "_") + '.' + "pdf";
            var sciezkaPliku = Path.Combine(Application.StartupPath, nazwaPliku);
            File.WriteAllBytes(sciezkaPliku, imageBytes);
            string adresOdbiorcy = CLKontrahent.ZaladujKontrahenta(dok.KontrId).Email_1;
            var zalogowany = new DanePodmiotuGospodarczego().ZwrocDaneOPodmiocieGosp();
            string temat = zalogowany.DanePodstawowe.Nazwa + ", " + faktura.Numer;
            string tresc = Teksty.ZwrocTekst(2149);

            var mojTekst2 = string.Empty;
            var mojTekst3 = string.Empty;
            CLUslugaEmail mail = new CLUslugaEmail();
            mail.WyslijMailaKonfiguracjaUstawienia(adresOdbiorcy, temat, tresc, mojTekst2, mojTekst3, sciezkaPliku, string.Empty);
            bwUsunPdfMail.RunWorkerAsync(sciezkaPliku);
            Teksty.Informacja(2150);
        }

        /// <summary>
        /// Polls every 200 ms until the PDF can be opened, so the mail component has released it,
        /// and only then deletes it.
        /// </summary>
        private void bwUsunPdfMail_DoWork(object sender, DoWorkEventArgs e)
        {
            string sciezkaDoUsuniecia = e.Argument.ToString();
            while (SprawdzCzyPlikUzywany(sciezkaDoUsuniecia))
            {
                Thread.Sleep(200);
            }

            File.Delete(sciezkaDoUsuniecia);
        }

        /// <summary>
        /// Reports the file as in use when opening it throws an IOException; a successful open is
        /// disposed at once and returns false.
        /// </summary>
        private static bool SprawdzCzyPlikUzywany(string path)
        {
            try
            {
                using (new FileStream(path, FileMode.OpenOrCreate))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }


        /// <summary>
        /// Turns the pending order list into supplier orders: for each supplier the user picks, it
        /// saves one order header and then one position per matching pending row.
        /// </summary>
        private void btZamowienie_Click(object sender, EventArgs e)
        {
            FmProgressMaly prog = new FmProgressMaly();
            prog.Pokaz();
            DataTable dt = CLZamowienie.ZwrocListeOczekujacychDoZamowienia();
            prog.Zamknij();
            if (dt.Rows.Count == 0) {
                Teksty.Uwaga(813);
                return;
            }
            FormatkiOgolne.FmListaDostawcow f = new FormatkiOgolne.FmListaDostawcow(dt);
            if (f.ShowDialog() != DialogResult.OK) return;
            List<int> lista_dostawcow = f.ZwrocListeDostawcow();

            // The progress maximum is the total row count, and licznik counts positions across all
            // suppliers rather than per supplier.
            FmProgress fm = new FmProgress(Teksty.ZwrocTekst(814), dt.Rows.Count, 1);
            fm.Pokaz();
            int licznik = 0;
            foreach (int dostawca in lista_dostawcow)
            {
                DataRow[] result = dt.Select("id_dostawcy_wiodacego = '" + dostawca.ToString() + "'");
                String dostawca_skrot = result[0]["skrot"].ToString();
                fm.ZmienTekst(dostawca_skrot);
                CLZamowienie zam = new CLZamowienie(dostawca, dostawca_skrot, CLUzytkownik.Uzytkownik);
                // A failed header or position save closes the progress form, shows the error and
                // stops the whole loop.
                if (!zam.Zapisz()) {
                    fm.Zamknij();
                    Teksty.Blad(459);
                    return;
                }
                foreach (DataRow row in result) {
                    CLPozycjaZamowienia poz = new CLPozycjaZamowienia(Int32.Parse(row["art_id"].ToString()), 
                        zam.Zam_id, Decimal.Parse(row["ilosc"].ToString()), 0, Decimal.Parse(row["cena_zakupu_srednia"].ToString()), "O", "", Ogolne.PBExtensions.ToInt(row["uzyt_id"]), Decimal.Parse(row["ilosc_sprzedazna"].ToString()));
                    if (!poz.Zapisz(zam.MagazynGlowny)) {
                        fm.Zamknij();
                        Teksty.Blad(Teksty.ZwrocTekst(458).Replace("{0}", " ").Replace("{1}", zam.Numer));
                        return;
                    }
                    licznik++;
                    fm.ZmienTekst(dostawca_skrot + " artykuł " + licznik.ToString());

                }

            }
            fm.Zamknij();
            // Only after all suppliers are done is the status of the pending items analysed again
            // and the pending list reloaded.
            new ZWSprzedaz().AnalizujStatusOczekujacych();
            ZaladujOczekujace();
        }

        private void cmiRozlicz_Click(object sender, EventArgs e) {
	        PrzejdzDoRozliczen();
        }

        /// <summary>
        /// Opens the "Rozliczenia" module, when it is registered, for the selected document's
        /// contractor and passes a "side|kind|number" parameter.
        /// </summary>
        private void PrzejdzDoRozliczen() {
	        ContainerListViewItem item = tvDokumenty.SelectedItems[0];
	        CLDokumentSp dok = item.Tag as CLDokumentSp;
	        // The contractor name comes from column 5 of the row unless the form is already bound
	        // to a contractor, whose Skrot is then used.
	        var nazwa = item.SubItems[5].Text;
	        if (kontrahent != null) {
		        nazwa = kontrahent.Skrot;
	        }
	        if (CLModuly.ListaModulow.ContainsKey("Rozliczenia")) {
		        var modul = CLModuly.ListaModulow["Rozliczenia"].CreateInstance(new object());
		        modul.UstawKontekstKontrahenta(dok.KontrId, nazwa);
				modul.MdiParent = ParentForm;
				// Ustawienie komunikatu parametryzującego moduł.
				if (item.SubItems[30].Text != "F") {
			        //Dostawca
			        modul.ParametrModulu = "D" + "|" + dok.Rodzaj + "|" + (Ogolne.PBExtensions.ContainsAny(dok.Rodzaj, "D|Z") ? dok.NrFaktDostawcy : dok.Numer);
		        }
		        else {
			        modul.ParametrModulu = "F" + "|" + dok.Rodzaj + "|" + (Ogolne.PBExtensions.ContainsAny(dok.Rodzaj, "D|Z") ? dok.NrFaktDostawcy : dok.Numer); //Faktura sprzedaży
		        }
				modul.Show();
			}
        }

        private void btRozlicz_Click(object sender, EventArgs e) {
	        PrzejdzDoRozliczen();
        }

        private void PodgladRezerwacjiButton_Click(object sender, EventArgs e)
        {
            // The preview casts the selected Tag to CLDokumentMag, so it runs only on the
            // reservations tab when the pending view is not selected.
            if (this.tcDokumenty.SelectedTab != pageRezerwacje || rbRezOczekujace.Checked)
                return;
            FmPodgladRezerwacji fmPodglad = new FmPodgladRezerwacji((CLDokumentMag)this.tvDokumenty.SelectedItems[0].Tag);
            fmPodglad.Show();
        }

        /// <summary>
        /// Stores the selected document's key fields, updates the description label and refills the
        /// bottom panel for the new selection.
        /// </summary>
        private void OnSelectedDocumentChanged(object sender, EventArgs e)
        {
            ContainerListViewItem item = this.tvDokumenty.SelectedItems[0];
            this.odswiezac = false;
            this.UstawPrzyciski();
            if (item != null)
            {
                object dok = item.Tag;
                if (!string.IsNullOrEmpty(UzupelnijFiltr(this.edNumer.Text)))
                {
                    string numer = item.Text.Trim();
                    // Clears the number filter when the selected number does not start with the
                    // completed filter, ignoring case: filter "FA" keeps "FA/1" but is cleared for
                    // "PZ/3".
                    if (numer.Length < this.UzupelnijFiltr(this.edNumer.Text).Length || !numer.Substring(0, this.UzupelnijFiltr(this.edNumer.Text).Length).Equals(this.UzupelnijFiltr(this.edNumer.Text), StringComparison.InvariantCultureIgnoreCase))
                        this.edNumer.Text = string.Empty;
                }
                // In the pending reservations view the selected document's fields are not stored.
                if (this.tcDokumenty.SelectedTab != this.pageRezerwacje || !this.rbRezOczekujace.Checked)
                {
                    CLDokumentBase clDokumentBase = (CLDokumentBase)item.Tag; 
                    this.wybrane_dokid = clDokumentBase.DokId;
                    this.wybrany_numer = item.SubItems[0].Text;
                    this.wybrany_rodzaj = clDokumentBase.Rodzaj.ToString();
                    this.wybrany_status = clDokumentBase.Status;
                    this.wybrana_data_wyst = clDokumentBase.DataWystawienia;
                }

                UstawPrzyciski();
                this.odswiezac = true;
                this.lbOpisDokumentu.Text = string.Empty;
                if (dok is CLDokumentBase)
                {
                    this.lbOpisDokumentu.Text = (dok as CLDokumentBase).OpisDokumentu;
                }
                else if (dok is CLPozycja)
                {
                    this.lbOpisDokumentu.Text = (dok as CLPozycja).OpisDokumentu;
                }
            }
            if (this.tcDokumenty.SelectedTab == this.pageRezerwacje || this.tcDokumenty.SelectedTab == this.pageDostawy || this.tcDokumenty.SelectedTab == this.pageZwroty)
            {
                this.btPositionsPanelColapse.Visible = false;
            }
            else
            {
                this.btPositionsPanelColapse.Visible = true;
            }
            this.SetBottomPanel();
            // The reservations tab shows its positions in the built-in list, so any hosted form is
            // dropped first; other tabs get an embedded form.
            if (this.tcDokumenty.SelectedTab == this.pageRezerwacje)
            {
                this.formInPanel2 = null;
                this.dokInPanel2 = null;
                this.RemoveExcessControls();
                this.WypelnijListePozycjiRezerwacji();
            }
            else
            {
                this.BottomPanelPositionForm();
                if (!this.ContainsFocus)
                    return;
                this.tvDokumenty.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the embedded form in the lower split panel for the selected document, unless
        /// the panel is collapsed or the same DokId is already shown.
        /// </summary>
        private void BottomPanelPositionForm()
        {
            if (splitContainer1.Panel2Collapsed)
            {
                return;
            }

            szczegolyRezerwacjiContainerListView.Visible = false;

            try
            {
                var wybranyDokument = (CLDokumentBase)this.tvDokumenty.SelectedItems[0].Tag;
                if (dokInPanel2 != null)
                    if (dokInPanel2.DokId == wybranyDokument.DokId) //sprawdzenie czy dokument jest już wyświetlony
                        return;
                this.RemoveExcessControls();
                if (tcDokumenty.SelectedTab == pageWewn)
                {
                    // Internal documents in ZT mode have no positions view here, so the panel is
                    // collapsed and the shown document is cleared.
                    if (rbZT.Checked)
                    {
                        splitContainer1.Panel2Collapsed = true;
                        dokInPanel2 = null;
                        return;
                    }
                    else
                    {
                        OpenDocumentPositions();
                        return;
                    }
                }
                else if (tcDokumenty.SelectedTab == pageProforma)
                {
                    // Hosting a Form inside a panel needs TopLevel false; with no border and Dock
                    // Fill it fills Panel2.
                    var fmProforma = new FmProforma(CLKontrahent.ZaladujKontrahenta(wybranyDokument.KontrId), CLDokumentSp.ZwrocDokumentSp(wybranyDokument.DokId), true)
                    {
                        Dock = DockStyle.Fill,
                        TopLevel = false,
                        TopMost = true,
                        FormBorderStyle = FormBorderStyle.None
                    };
                    dokInPanel2 = wybranyDokument;

                    formInPanel2 = fmProforma;
                    splitContainer1.Panel2.Controls.Add(fmProforma);
                    fmProforma.Show();
                    return;
                }

                else if (tcDokumenty.SelectedTab == pagePZ)
                {
                    // A "B" document with flag bit 16 set is not opened here; the user is directed
                    // to its parent document number instead.
                    if ((wybranyDokument.Znacznik&16)==16 && wybranyDokument.Rodzaj=="B")
                    {
                        MessageBox.Show("Aby podejrzeć szczegóły otwórz dokument nadrzędyny : "+wybranyDokument.NrDokPowiazanego);
                        return;
                    }
                    OpenDocumentPositions();
                    return;
                }

                else
                {
                    OpenDocumentPositions();
                }
            }
            finally
            {
                // Turns refresh back on whichever branch returned.
                this.odswiezac = true;
            }
        }

        /// <summary>
        /// Closes the form currently hosted in the bottom panel and removes panel controls while
        /// keeping szczegolyRezerwacjiContainerListView in place.
        /// </summary>
        private void RemoveExcessControls()
        {
            if (formInPanel2 != null) formInPanel2.Close();
            for (int i = 0; i < splitContainer1.Panel2.Controls.Count; i++)
            {
                if (splitContainer1.Panel2.Controls[i] != szczegolyRezerwacjiContainerListView)
                    splitContainer1.Panel2.Controls.RemoveAt(i);
            }
        }

        private void OpenDocumentPositions()
        {
            CLDokumentBase dok = (CLDokumentBase)this.tvDokumenty.SelectedItems[0].Tag;


            // Documents with status "Z" open for editing and others open for viewing, but when the
            // whole form runs in selection mode the positions form always opens in selection mode.
            TrybDokumentow tryb = TrybDokumentow.PRZEGLAD;
            if (dok.Status == "Z")
            {
                tryb = TrybDokumentow.EDYCJA;
            }

            if (this.tryb_formatki == TrybDokumentow.WYBOR)
            {
                tryb = TrybDokumentow.WYBOR;
            }

            var fmPozycje = new FmPozycje(dok, tryb, false, false, false, true)
            {
                Dock = DockStyle.Fill,
                TopLevel = false,
                TopMost = true,
                FormBorderStyle = FormBorderStyle.None
            };
            // dokInPanel2 records which document is shown, so that BottomPanelPositionForm can
            // skip rebuilding for the same DokId.
            dokInPanel2 = dok;

            formInPanel2 = fmPozycje;
            splitContainer1.Panel2.Controls.Add(fmPozycje);
            fmPozycje.Show();


            if (this.tvDokumenty.SelectedItems.Count == 0)
                return;
            // When called from BottomPanelPositionForm, that method's finally block sets odswiezac
            // back to true afterwards.
            this.odswiezac = false;
        }
    }
}
