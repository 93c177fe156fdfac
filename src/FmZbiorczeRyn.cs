/*
 * Lets the user pick prepared correction documents for one counterparty and register them together
 * as a single combined correction. The constructor loads the counterparty, adds the column
 * headers, and fills the upper list with that counterparty's prepared corrections. Changing the
 * selection in the upper list reloads the lower list with the chosen document's positions. The
 * toolbar register button takes the checked rows, asks for a payment method, checks the cash
 * state, generates the combined document through ZWDokument, prints it, may issue a cash document,
 * and then refills the upper list. The counterparty button swaps kontr_id and Kontrahent and
 * refills.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using System.Data;

namespace SelroTro.Dokumenty
{
    public partial class FmZbiorczeRyn : Form
    {
        private CLKomunikaty Teksty;
        private CLAkcja anKontrahent;
        private CLAkcja anFKZ;
        /// <summary>
        /// Counterparty id passed to every load and to the generation call; btKontrahent_Click
        /// replaces it together with Kontrahent so the two stay in step.
        /// </summary>
        private Int32 kontr_id;
        private CLKontrahent Kontrahent;

        /// <summary>
        /// Order matters: InitializeComponent must run first because CLAkcja receives the toolbar
        /// buttons, and ZbudujListy must run before WypelnijListy because rows write their cells by
        /// column index.
        /// </summary>
        public FmZbiorczeRyn(Int32 _kontr_id)
        {
            this.InitializeComponent();
            this.kontr_id = _kontr_id;

            // Inicjalizacja komunikatów
            this.Teksty = new CLKomunikaty();

            // Inicjalizacja przycisków w toolstrip
            this.anKontrahent = new CLAkcja("anKontrahent", null, null, this.btKontrahent, this.Teksty.ZwrocTekst(107), this.Teksty.ZwrocTekst(107), "");
            this.anFKZ = new CLAkcja("anFKZ", null, null, this.btFKZ, this.Teksty.ZwrocTekst(1993), this.Teksty.ZwrocTekst(1993), "");

            // Loaded before the label is set, since lbKontrahent shows its Nazwa.
            this.Kontrahent = CLKontrahent.ZaladujKontrahenta(this.kontr_id);

            // Inne napisy           
            this.Text = Teksty.ZwrocTekst(1050); // przeglądanie danych
            this.btZamknij.Text = Teksty.ZwrocTekst(109); // zamknij
            this.lbKontrahent.Text = Kontrahent.Nazwa;

            // Budowanie list
            this.ZbudujListy();
            this.WypelnijListy();
        }

        /// <summary>
        /// Rebuilds the upper list from scratch for the current kontr_id; each row keeps doksp_id
        /// in Id, which is later used to load positions and is sent to the generation call when the
        /// row is checked.
        /// </summary>
        private void WypelnijListy()
        {          
            //Wypełnianie dokumentami FK.                       
            DataTable dane = new ZWDokument().ZaladujKorektyPrzygDlaKontr(this.kontr_id);
            this.tvFK.BeginUpdate();
            this.tvFK.Items.Clear();
            foreach (DataRow wiersz in dane.Rows)
            {
                Komponenty.TreeList.ContainerListViewItem liw = this.tvFK.Items.Add("");
                // Indexes come from FKColumnOrder, whose order (number, issue date, corrected
                // invoice number, amount) matches the order the headers are added in ZbudujListy;
                // the amount cell shows the netto field.
                liw.SubItems[(Int32)FKColumnOrder.NUMER].Text = wiersz["numer"].ToString();
                liw.SubItems[(Int32)FKColumnOrder.FA_KOR].Text = wiersz["numer_fa"].ToString();
                liw.SubItems[(Int32)FKColumnOrder.KWOTA].Text = wiersz["netto"].ToString();
                liw.SubItems[(Int32)FKColumnOrder.DATA_WYSTAWIENIA].Text = wiersz["data_wystawienia"].ToString();

                liw.Id = wiersz["doksp_id"].ToInt();
            }
            this.tvFK.EndUpdate();
            // With no rows nothing else clears the lower list, so it is emptied here and does not
            // keep positions from the previous fill; otherwise the first visible row is marked.
            if (this.tvFK.Items.Count > 0)
            {
                this.tvFK.FirstVisibleItem.ZaznaczItem();
            }
            else
            {
                this.tvPoz.Items.Clear();
            }
        }

        /// <summary>
        /// Adds headers only, so it runs once; calling it again would append a second set of
        /// columns. SortDataType tells each column whether to compare as text, date or number when
        /// sorted.
        /// </summary>
        private void ZbudujListy()
        {
            //Builduje tree list dokumentow FK
            //Builduje kolumny
            Komponenty.TreeList.ContainerListViewColumnHeader columnHeader;

            // *** przygotowana FKZ ***
            columnHeader = this.tvFK.Columns.Add(this.Teksty.ZwrocTekst(606) /* numer */, 200, ContentAlignment.MiddleLeft);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;

            columnHeader = this.tvFK.Columns.Add(this.Teksty.ZwrocTekst(136) /* data wystawienia */, 100, ContentAlignment.MiddleCenter);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Date;

            columnHeader = this.tvFK.Columns.Add(this.Teksty.ZwrocTekst(1333) /* numer FA korygowanej */, 150, ContentAlignment.MiddleCenter);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;

            columnHeader = this.tvFK.Columns.Add(this.Teksty.ZwrocTekst(311) /* kwota */, 150, ContentAlignment.MiddleLeft);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Numeric;

            // *** pozycje ***
            columnHeader = this.tvPoz.Columns.Add(this.Teksty.ZwrocTekst(140) /* prefiks */, 80, ContentAlignment.MiddleCenter);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;

            columnHeader = this.tvPoz.Columns.Add(this.Teksty.ZwrocTekst(141) /* indeks */, 120, ContentAlignment.MiddleLeft);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;

            columnHeader = this.tvPoz.Columns.Add(Ogolne.ProfiResource.Nazwa /* nazwa */, 250, ContentAlignment.MiddleLeft);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;

            columnHeader = this.tvPoz.Columns.Add(this.Teksty.ZwrocTekst(388) /* ilosc */, 80, ContentAlignment.MiddleCenter);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Numeric;

            columnHeader = this.tvPoz.Columns.Add(this.Teksty.ZwrocTekst(234) /* cena */, 80, ContentAlignment.MiddleCenter);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Numeric;

            columnHeader = this.tvPoz.Columns.Add(this.Teksty.ZwrocTekst(723) /* wartosc do zaplaty */, 120, ContentAlignment.MiddleRight);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Numeric;

            columnHeader = this.tvPoz.Columns.Add(this.Teksty.ZwrocTekst(243) /* wartosc */, 120, ContentAlignment.MiddleRight);
            columnHeader.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Numeric;
        }

        private enum FKColumnOrder
        {
            NUMER,
            DATA_WYSTAWIENIA,
            FA_KOR,
            KWOTA
        }

        /// <summary>
        /// Cells are matched to headers purely by position: the seven values index the seven
        /// headers added to tvPoz in ZbudujListy, so index 3 lands under header 388, index 4 under
        /// header 234, and so on.
        /// </summary>
        private enum PozColumnOrder
        {
            PREFIKS,
            INDEKS,
            NAZWA,
            ILOSC_PRZED,
            ILOSC_PO,
            CENA_PRZED,
            CENA_PO
        }

        /// <summary>
        /// Uses the first selected row's Id to load that document's positions with the "K"
        /// argument, wraps each row in a CLPozycja and adds it unselected, then selects the first
        /// visible position once the update batch ends.
        /// </summary>
        private void tvFK_SelectedItemsChanged(Object sender, EventArgs e)
        {
            Komponenty.TreeList.ContainerListViewItem liw = this.tvFK.SelectedItems[0];
            DataTable dane = new ZWDokument().ZaladujPozycjeDokumentu(liw.Id, "K", "");
            this.tvPoz.BeginUpdate();
            this.tvPoz.Items.Clear();
            foreach (DataRow wiersz in dane.Rows)
            {
                CLPozycja poz = new CLPozycja(wiersz);
                this.ZbudujWiersz(poz, false);
            }
            this.tvPoz.EndUpdate();
            this.tvPoz.SetItemSelected(this.tvPoz.FirstVisibleItem, true, true, true);
        }

        /// <summary>
        /// Adds one row to the lower list; the zaznacz flag lets a caller select the new row
        /// immediately, which the selection handler does not use.
        /// </summary>
        private void ZbudujWiersz(CLPozycja poz, Boolean zaznacz)
        {
            Komponenty.TreeList.ContainerListViewItem liw = this.tvPoz.Items.Add("");

            liw.SubItems[(Int32)PozColumnOrder.PREFIKS].Text = poz.Prefiks;
            liw.SubItems[(Int32)PozColumnOrder.INDEKS].Text = poz.Indeks;
            liw.SubItems[(Int32)PozColumnOrder.NAZWA].Text = poz.ZmienionaNazwa;
            liw.SubItems[(Int32)PozColumnOrder.ILOSC_PRZED].Text = poz.IloscPrzedKorekta.ToString();
            liw.SubItems[(Int32)PozColumnOrder.ILOSC_PO].Text = poz.Ilosc.ToString();
            // In this custom format the spaces are literal characters, so 1234.5 shows a space
            // before 234 and ends with two decimals after the culture's decimal separator.
            liw.SubItems[(Int32)PozColumnOrder.CENA_PRZED].Text = poz.CenaPrzedKorekta.ToString("# ### ##0.00");
            liw.SubItems[(Int32)PozColumnOrder.CENA_PO].Text = poz.Cena.ToString("# ### ##0.00");

            // Keeping the whole CLPozycja in Tag and its PozId in Id lets code holding a row get
            // back to the position without reloading it.
            liw.Tag = poz;
            liw.Id = poz.PozId;
            if (zaznacz)
                this.tvPoz.SetItemSelected(liw, true, true, true);
        }

        /// <summary>
        /// Registers the checked documents as one combined correction; the steps run in a fixed
        /// order: confirm, collect checked rows, choose payment, check cash, generate, print, issue
        /// a cash document, and refresh.
        /// </summary>
        private void btFKZ_Click(Object sender, EventArgs e)
        {
            if (this.Teksty.Pytanie(1994) /* zarejestrować FKZ */ != DialogResult.Yes)
            {
                return;
            }
            //Sprawdzam czy ktorys dokument FK jest zaznaczony
            List<int> dokumenty = new List<int>();
            // Uses checkbox state rather than selection: selecting a row only previews its
            // positions, while only checked rows are sent for generation.
            foreach (Komponenty.TreeList.ContainerListViewItem liw in this.tvFK.Items)
            {
                if (liw.CheckBoxState == CheckState.Checked)
                {
                    dokumenty.Add(liw.Id);
                }
            }
            // With nothing checked the click ends silently after the confirmation.
            if (dokumenty.Count == 0)
            {
                return;
            }
            // Shown before the payment dialog; the finally block closes it on every exit,
            // including the early returns.
            FmProgressMaly progress = new FmProgressMaly();
            progress.Pokaz();
            try
            {
                FmWyborSposobuPlatnosci form = new FmWyborSposobuPlatnosci(this.Kontrahent);
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Int32 idSpPlat = form.ZwrocWybranaFormePlatnosci();
                CLKasaKomunikat status = CLKasa.SprawdzCzyMoznaWystawicDokGotowkowy(idSpPlat, CLOgolne.AktualnieWybranaFilia);

                if (!status.Status)
                {
                    this.Teksty.Blad(String.Format(this.Teksty.ZwrocTekst(1411), status.Komunikat));
                    return;
                }

                // Obsługa kasy dla faktur

                Decimal stankasy = -1;
                // stankasy stays -1 when the chosen payment method does not update the cash
                // register; otherwise it is cash plus the blocked amount.
                if (SposobPlatnosci.ZwrocSposobPlatnosci()[idSpPlat].AktualizacjaKasy == 'T')
                {
                    Decimal kasa, blokada;
                    CLKasaKomunikat kasaKomunikat;
                    CLKasa.ZwrocWartoscKasy(CLOgolne.AktualnieWybranaFilia, out kasa, out blokada, out kasaKomunikat);
                    stankasy = kasa + blokada;
                }
                Decimal wartoscDokKorektURynku = 0;
                Int32 idDokKWDokKURynku = 0;

                SelroTro.MotoCls.LokalizacjaZwroty[] zwrotyHurtowe;
                ZWDokument zwrot = new ZWDokument();
                if (!zwrot.GenerujZbiorczaRynek(this.kontr_id,
                    CLUzytkownik.Uzytkownik.Uzyt_id,
                    this.Kontrahent.Nr_waluty,
                    dokumenty.ToArray(),
                    idSpPlat,
                    stankasy,
                    out zwrotyHurtowe, out wartoscDokKorektURynku, out idDokKWDokKURynku, out String numer,                        // dane wyjściowe
                    CLOgolne.KorektyZbiorcze))
                {
                    progress.Zamknij();
                    // The stankasy > 0 test keeps the -1 sentinel from being read as a cash limit:
                    // with stankasy 500 and a value of 650 the too-little-cash message appears,
                    // while with -1 the general failure message is shown.
                    if ((stankasy > 0)
                        && (wartoscDokKorektURynku > stankasy))
                    {
                        this.Teksty.Blad(2223); // "Nie można wystawić korekty zbiorczej - za mało gotówki w kasie"
                    }
                    else
                    {
                        this.Teksty.Blad(702); // "Zapisanie FK zbiorczej na rynek nie powiodło się"
                    }
                    return;
                }

                // The created document is found by the number returned from generation and printed
                // once, then a second time when DrukujKopieFKZ is set.
                Int32 idfkzdokkurynku = zwrot.PobierzIdDokKZ(numer);
                zwrot.WydrukujKorekteZbiorcza(idfkzdokkurynku, CLOgolne.NazwaKomputera, CLUzytkownik.Uzytkownik.Uzyt_id, string.Empty);
                if (CLOgolne.DrukujKopieFKZ)
                {
                    // Druk kopii korekty zbiorczej na rynek
                    zwrot.WydrukujKorekteZbiorcza(idfkzdokkurynku, CLOgolne.NazwaKomputera, CLUzytkownik.Uzytkownik.Uzyt_id, string.Empty);
                }

                // A cash document is issued only if the register check passes and the payment
                // method updates cash; a negative value gives a KW for the opposite amount (for
                // example -120 gives a KW of 120), and any other value gives a KP.
                if (CLKasa.SprawdzCzyKwNieSpowodujeStanuUjemnegoKasy(CLOgolne.AktualnieWybranaFilia, wartoscDokKorektURynku).Status)
                {
                    if (SposobPlatnosci.ZwrocSposobPlatnosci()[idSpPlat].AktualizacjaKasy == 'T')
                    {
                        if (wartoscDokKorektURynku < 0)
                        {
                            CLKasa.WystawDokumentKW(idDokKWDokKURynku, numer, -1 * wartoscDokKorektURynku, CLUzytkownik.Uzytkownik.Uzyt_id, this.kontr_id, true, false);
                        }
                        else
                        {
                            CLKasa.WystawDokumentKP(idDokKWDokKURynku, numer, wartoscDokKorektURynku, CLUzytkownik.Uzytkownik.Uzyt_id, this.kontr_id, true, false, CLOgolne.AktualnieWybranaFilia);
                        }
                    }
                }
                else
                {
                    this.Teksty.Informacja(2224); // Nie wygenerowano dokumentu kasowego: zbyt niski stan kasy.
                }
                // Hands the locations returned by generation to the location list form.
                FormatkiOgolne.FmListaLokalizacji.WypelnijLokalizacjeZwroty(zwrotyHurtowe);
            }
            finally
            {
                progress.Zamknij();
            }
            // Reached only when the try block runs to its end; cancelling, a failed cash check or
            // a failed generation return early, so no success message appears and the list is not
            // refreshed.
            this.Teksty.Informacja(1995); // FKZ zostało wygenerowane
            this.WypelnijListy();
        }
        
        /// <summary>
        /// Replaces both kontr_id and Kontrahent, so later generation uses the new counterparty's
        /// currency and payment choices; the label takes its name from the picker's returned
        /// object.
        /// </summary>
        private void btKontrahent_Click(Object sender, EventArgs e)
        {
            Kontrahenci.FmWyborKontr form = new Kontrahenci.FmWyborKontr(0);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.kontr_id = form.ZwrocWybranegoKontrahenta().Kontr_id;
            this.Kontrahent = CLKontrahent.ZaladujKontrahenta(this.kontr_id);
            this.lbKontrahent.Text = form.ZwrocWybranegoKontrahenta().Nazwa;
            this.WypelnijListy();
        }

        private void btZamknij_Click(Object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
