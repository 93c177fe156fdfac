/*
 * Sets up the document browser form: its actions, the columns of its lists, the layout of the
 * totals panel, the tables used for spreadsheet export, and the fields that filter which documents
 * are loaded. Each action object links a menu item and/or a toolbar button to a caption, a tooltip
 * and a right code. The column builders clear and refill tvDokumenty or the reservation-details
 * list between BeginUpdate and EndUpdate, set how each column sorts, and hide columns when
 * CLAkcja.SprawdzPrawo denies a right. UstawKontekstFilii, UstawKontekstUzytkownika and
 * UstawWyswietlanieSystemowychDokumentow work out filia_id, uzytkownik_id and ukryjSystemowe from
 * the open tab and its checkboxes. ZbudujListeOczek reads filia_id, so its branch column only
 * matches the current choice after UstawKontekstFilii has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Obliczenia;
using SelroTro.Artykuly;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;

namespace SelroTro.Dokumenty
{
    public partial class FmDokumenty
    {
        #region teksty

        /// <summary>
        /// Builds every action the form uses. Each CLAkcja gets its registered name, then its
        /// controls, then a caption and a tooltip from Teksty, and a right code string as the last
        /// argument. Different constructor overloads put the menu item and the button in different
        /// argument slots. The typed null casts, such as (ToolStripButton)null or (Button)null,
        /// decide which overload the compiler picks.
        /// </summary>
        private void DodajNoweAkcje()
        {
            // Only the tooltip carries the " (CTRL-K)" suffix here, so the visible caption stays
            // plain.
            anKorektyDlaFA = new CLAkcja("anKorektyDlaFA", null, cmiKorektyDlaFA, btKorektyDlaFA, Teksty.ZwrocTekst(481), Teksty.ZwrocTekst(481) + " (CTRL-K)", "ALL");
            anKorektyDlaDostawy = new CLAkcja("anKorektyDlaDostawy", null, cmiKorektyDostawy, btKorektyDlaDostawy, Teksty.ZwrocTekst(1941), Teksty.ZwrocTekst(1941), "ALL");
            anWydruk = new CLAkcja("anWydruk", null, cmiWydruk, btWydruk, Teksty.ZwrocTekst(616), Teksty.ZwrocTekst(616), "ALL");
            anWydrukPdf = new CLAkcja("anWydrukPdf", null, cmiWydrukPdf, btWydrukPdf, Teksty.ZwrocTekst(1450), Teksty.ZwrocTekst(1450), "ALL");
            anUsun = new CLAkcja("anUsun", null, cmiUsun, btUsun, Teksty.ZwrocTekst(620), Teksty.ZwrocTekst(620), "ALL");
            anPobierzDokumenty = new CLAkcja("anPobierzDokumenty", null, null, btPobierzFaktury, Teksty.ZwrocTekst(640), Teksty.ZwrocTekst(640), "ALL");
            // Unlike the line for anKorektyDlaFA, here both the caption and the tooltip get the "
            // (CTRL-F)" suffix. This action uses the "WZP" right code instead of "ALL".
            anFakturowanie = new CLAkcja("anFakturowanie", null, null, btFakturowanie, Teksty.ZwrocTekst(656) + " (CTRL-F)", Teksty.ZwrocTekst(656) + " (CTRL-F)", "WZP");
            anNowaKorekta = new CLAkcja("anNowaKorekta", null, null, btNowaKorekta, Teksty.ZwrocTekst(726), Teksty.ZwrocTekst(726), "ALL");
            // Uses the same text number, 726, as anNowaKorekta, so both actions show the same
            // caption and tooltip.
            anNowaKorektaDostawy = new CLAkcja("anNowaKorektaDostawy", null, null, btNowaKorektaDostawy, Teksty.ZwrocTekst(726), Teksty.ZwrocTekst(726), "ALL");
            anFakturaParagonowa = new CLAkcja("anFakturaParagonowa", null, cmiFakturaParagonowa, btFakturaParagonowa, Teksty.ZwrocTekst(757), Teksty.ZwrocTekst(757), "ALL");
            anZmienKontrahenta = new CLAkcja("anZmienKontrahenta", null, cmiZmienKontrahenta, (ToolStripButton)null, Teksty.ZwrocTekst(758), Teksty.ZwrocTekst(758), "ALL");
            anFiskalizujButton = new CLAkcja("anFiskalizujButton", null, cmiFiskalizuj, btFiskalizuj, Teksty.ZwrocTekst(785), Teksty.ZwrocTekst(785), "ALL");
            anZamknijInternet = new CLAkcja("anZamknijInternet", null, cmiZamknijInternet, btZamknijInternet, Teksty.ZwrocTekst(779), Teksty.ZwrocTekst(779), "ALL");
            anWartoscWz = new CLAkcja("anWartoscWz", null, null, btWzDoZaplaty, Teksty.ZwrocTekst(837), Teksty.ZwrocTekst(837), "ALL");
            anKoszyk = new CLAkcja("anKoszyk", null, null, btKoszyk, Teksty.ZwrocTekst(983), Teksty.ZwrocTekst(983), "SPK");
            anAnuluj = new CLAkcja("anAnuluj", null, cmiAnuluj, (ToolStripButton)null, Teksty.ZwrocTekst(991), Teksty.ZwrocTekst(991), "ALL");
            anDefiskalizuj = new CLAkcja("anDefiskalizuj", null, cmiDefiskalizuj, (ToolStripButton)null, Teksty.ZwrocTekst(992), Teksty.ZwrocTekst(992), "ALL");
            // The registered name string has the letter "ł", while the field name does not. Any
            // lookup by name has to use the string exactly as written here.
            anDrukujOryginal = new CLAkcja("anDrukujOryginał", null, cmiDrukujOryg, (ToolStripButton)null, Teksty.ZwrocTekst(993), Teksty.ZwrocTekst(993), "ALL");
            anDrukujOryginalPDF = new CLAkcja("anDrukujOryginałPDF", null, cmiDrukujOrygPDF, (ToolStripButton)null, Teksty.ZwrocTekst(1830), Teksty.ZwrocTekst(1830), "ALL");
            anBezFilii = new CLAkcja("anBezFilii", null, null, btBezFilii, Teksty.ZwrocTekst(1027), Teksty.ZwrocTekst(1027), "DWF");
            anWydrukMagazyn = new CLAkcja("anWydrukMagazyn", null, cmiWzNaMagazyn, (ToolStripButton)null, Teksty.ZwrocTekst(1048), Teksty.ZwrocTekst(1048), "ALL");
            anZwrotCalosci = new CLAkcja("anZwrotCalosci", null, cmiZwrotCalosci, (ToolStripButton)null, Teksty.ZwrocTekst(1173), Teksty.ZwrocTekst(1173), "ALL");
            // This call has one argument fewer than most, and the menu item is the second
            // argument. The (Button)null cast selects the overload that has no separate button
            // slot before the texts.
            anPokazObrazPDF = new CLAkcja("anPokazObrazPDF", cmiPokazObrazDokumentu, (Button)null, Teksty.ZwrocTekst(2185), Teksty.ZwrocTekst(2185), "ALL");
            anRezerwacje = new CLAkcja("anRezerwacje", null, null, btRezerwacje, Teksty.ZwrocTekst(1342), Teksty.ZwrocTekst(1342), "RZE");
            anZarzadzanieWZ = new CLAkcja("anZarzadzanieWZ", null, null, btWZ, Teksty.ZwrocTekst(1917), Teksty.ZwrocTekst(1917), "WZA");
            anZdDlaPz = new CLAkcja("anZdDlaPz", null, null, btZddoPz, Teksty.ZwrocTekst(1359), Teksty.ZwrocTekst(1359), "ZDP");
            anPrzeliczCenyWZ = new CLAkcja("anPrzeliczCenyWZ", cmiPrzeliczCenyNaWZ, (Button)null, Teksty.ZwrocTekst(1934), Teksty.ZwrocTekst(1934), "WPC");
            // The right code passed here is an empty string, unlike the "ALL" or specific codes of
            // the other actions.
            anZbiorczeRyn = new CLAkcja("anZbiorczeRyn", null, null, btZbiorczeRyn, Teksty.ZwrocTekst(1050), Teksty.ZwrocTekst(1050), "");
            anPdfFaMail = new CLAkcja("anPdfFaMail", null, null, btWyslijMailZPdf, Teksty.ZwrocTekst(2187), Teksty.ZwrocTekst(2187), "ALL");
            anRozliczenia = new CLAkcja("anRozliczenia", cmiRozlicz, null, btRozlicz, Teksty.ZwrocTekst(2188), Teksty.ZwrocTekst(2188), "ROM");
            // The caption and tooltip are literal text, not values taken from Teksty.
            anFABezDruk = new CLAkcja("anFABezDruk", cmiFABezDruk, null, btFABezDruk, "Wystaw dokument bez wydruku", "Wystaw dokument bez wydruku", "ALL");
        }

        #endregion

        /// <summary>
        /// Rebuilds the reservation-details list with 14 columns, indexes 0 to 13. The indexes used
        /// below for sorting and hiding depend on the order of the Add calls, so inserting a column
        /// shifts every later index.
        /// </summary>
        private void DodajKolumnySzczegolowRezerwacji()
        {
            // BeginUpdate holds back redrawing until EndUpdate at the end. Clearing the columns
            // first means repeated calls rebuild the list instead of adding duplicate columns.
            szczegolyRezerwacjiContainerListView.BeginUpdate();
            szczegolyRezerwacjiContainerListView.Columns.Clear();

            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(655), 50, ContentAlignment.MiddleLeft);
            szczegolyRezerwacjiContainerListView.Columns.Add(ProfiResource.Nazwa, 200, ContentAlignment.MiddleLeft);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(141), 120, ContentAlignment.MiddleLeft);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(243), 100, ContentAlignment.MiddleRight);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(356), 100, ContentAlignment.MiddleRight);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(189), 100, ContentAlignment.MiddleRight);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(239), 100, ContentAlignment.MiddleRight);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(241), 100, ContentAlignment.MiddleRight);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(242), 100, ContentAlignment.MiddleRight);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(162) + " %", 80, ContentAlignment.MiddleCenter);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(102), 150, ContentAlignment.MiddleCenter);
            szczegolyRezerwacjiContainerListView.Columns.Add(Teksty.ZwrocTekst(133), 150, ContentAlignment.MiddleCenter);

            // Sort types follow the content of each column: Number for the price and value columns
            // 5 to 11, Date for column 12, and Text or String for the rest.
            szczegolyRezerwacjiContainerListView.Columns[0].SortDataType = SortDataType.Text;
            szczegolyRezerwacjiContainerListView.Columns[1].SortDataType = SortDataType.String;
            szczegolyRezerwacjiContainerListView.Columns[2].SortDataType = SortDataType.String;
            szczegolyRezerwacjiContainerListView.Columns[3].SortDataType = SortDataType.String;
            szczegolyRezerwacjiContainerListView.Columns[4].SortDataType = SortDataType.Text;
            szczegolyRezerwacjiContainerListView.Columns[5].SortDataType = SortDataType.Number;
            szczegolyRezerwacjiContainerListView.Columns[6].SortDataType = SortDataType.Number;
            szczegolyRezerwacjiContainerListView.Columns[7].SortDataType = SortDataType.Number;
            szczegolyRezerwacjiContainerListView.Columns[8].SortDataType = SortDataType.Number;
            szczegolyRezerwacjiContainerListView.Columns[9].SortDataType = SortDataType.Number;
            szczegolyRezerwacjiContainerListView.Columns[10].SortDataType = SortDataType.Number;
            szczegolyRezerwacjiContainerListView.Columns[11].SortDataType = SortDataType.Number;
            szczegolyRezerwacjiContainerListView.Columns[12].SortDataType = SortDataType.Date;
            szczegolyRezerwacjiContainerListView.Columns[13].SortDataType = SortDataType.String;

            // Prices and values need the PRS right. Missing it hides columns 5 to 11.
            if (!CLAkcja.SprawdzPrawo("PRS"))
            {
                //kolumny z cenami i wartościami nie są dostępne
                szczegolyRezerwacjiContainerListView.Columns[5].Visible = false;
                szczegolyRezerwacjiContainerListView.Columns[6].Visible = false;
                szczegolyRezerwacjiContainerListView.Columns[7].Visible = false;
                szczegolyRezerwacjiContainerListView.Columns[8].Visible = false;
                szczegolyRezerwacjiContainerListView.Columns[9].Visible = false;
                szczegolyRezerwacjiContainerListView.Columns[10].Visible = false;
                szczegolyRezerwacjiContainerListView.Columns[11].Visible = false;
            }

            // Column 11 (text 162 with " %") is already hidden when PRS is missing. This check
            // only changes the result when PRS is granted but PRC is not.
            if (!CLAkcja.SprawdzPrawo("PRC"))
            {
                //kolumny "Poz. rab"  nie są dostępne
                szczegolyRezerwacjiContainerListView.Columns[11].Visible = false;
            }

            szczegolyRezerwacjiContainerListView.EndUpdate();
        }

        /// <summary>
        /// Shows btKomis first, then hides it unless three things all hold: the global Komis
        /// setting is on, the current branch has Komis equal to 'T', and that branch allows
        /// PobieranieWzKomis. Failing any one of them hides the button.
        /// </summary>
        private void UstawKomis()
        {
            btKomis.Visible = true;
            //pobieranie czy w aktualnej filii ustawiony jest tryb komisu lub nie ma sensu obslugiwac pobierania wz na komis
            CLFilia filia = CLListaFilii.ZwrocSlownikIdFilia(false)[CLOgolne.AktualnieWybranaFilia];
            // The branch record is looked up by CLOgolne.AktualnieWybranaFilia in the collection
            // that ZwrocSlownikIdFilia(false) returns.
            if (!CLOgolne.Komis || filia.Komis != 'T' || !filia.PobieranieWzKomis)
            {
                btKomis.Visible = false;
            }
        }

        /// <summary>
        /// Shows the totals panel in three cases. First, on any tab except reservations, when a
        /// contractor is set and anData or btFiltrUwagi is checked. Second, on the reservations
        /// tab, when a contractor is set and the waiting-reservations option is not selected.
        /// Third, on the WZ tab when cbTylkoDoFakt is checked, even with no contractor. In every
        /// other case the panel is hidden. The controls are laid out left to right: each label sits
        /// 30 px after the previous edit box, and each edit box sits 3 px after its label.
        /// </summary>
        private void UstawPanelPodsumowanie()
        {
            if ((kontrahent != null && (anData.Checked || btFiltrUwagi.Checked) && tcDokumenty.SelectedTab != pageRezerwacje)
                || (tcDokumenty.SelectedTab == pageRezerwacje && kontrahent != null && !rbRezOczekujace.Checked) || (IsWzTabSelected && cbTylkoDoFakt.Checked))
            {
                ///<--- Blok przypisujący widoczność oraz pozycję komponentów odpowiedzialnych za podsumowanie wartości dokumentów
                //Pokazanie kontrolek
                if (!panPodsumowanie.Visible)
                {
                    // The list is shortened only when the panel goes from hidden to visible. That
                    // way, repeated calls do not shrink it again. Its new bottom edge is 3 px
                    // above the panel's top.
                    panPodsumowanie.Visible = true;
                    //Zmiana wysokości kontrolki
                    pnlTabControl.Height = panPodsumowanie.Top - pnlTabControl.Top - 3;
                }

                //Stałe parametry pozycjonowania kontrolek
                int margines = 30;
                int margin_kontrolek = 3;

                // Positions are recomputed on every call from the current widths, so labels whose
                // text changes still push the following controls along. For example, if
                // lbLiczbaPozycjiOpis has Left 10 and Width 90, the edit box goes to Left 103.
                edLiczbaPozycji.Left = lbLiczbaPozycjiOpis.Left + lbLiczbaPozycjiOpis.Width + margin_kontrolek;

                //Jeżeli waluta kontrahenta jest inna niż domyślna
                if (kontrahent != null && kontrahent.Nr_waluty != CLOgolne.WalutaDomyslna)
                {
                    //Zmień napis oraz pokaż kontrolkę odpowiedzialne za sumę netto w walucie obcej
                    string nazwa = Waluty.ZwrocNazwyWalut()[kontrahent.Nr_waluty];
                    // The label reads text 189 trimmed, a space, the currency name, and a colon.
                    // The name is looked up in the ZwrocNazwyWalut collection by the contractor's
                    // Nr_waluty.
                    lbNettoWalOpis.Text = Teksty.ZwrocTekst(189).Trim() + " " + nazwa + ":";

                    lbNettoWalOpis.Visible = true;
                    edNettoWal.Visible = true;

                    //Umieszczenie kontrolek w panelu
                    lbNettoWalOpis.Left = edLiczbaPozycji.Left + edLiczbaPozycji.Width + margines;
                    edNettoWal.Left = lbNettoWalOpis.Left + lbNettoWalOpis.Width + margin_kontrolek;

                    // Continuing the example, if edNettoWal has Left 300 and Width 80,
                    // lbNettoPLNOpis lands at 300 + 80 + 30 = 410.
                    lbNettoPLNOpis.Left = edNettoWal.Left + edNettoWal.Width + margines;
                }
                else
                {
                    // With the example count box at Left 103 and Width 60, the PLN net label goes
                    // to 103 + 60 + 30 = 193.
                    lbNettoPLNOpis.Left = edLiczbaPozycji.Left + edLiczbaPozycji.Width + margines;

                    lbNettoWalOpis.Visible = false;
                    edNettoWal.Visible = false;
                }

                //Umieszczenie kontrolek w panelu
                edNettoPLN.Left = lbNettoPLNOpis.Left + lbNettoPLNOpis.Width + margin_kontrolek;

                // The VAT pair and the gross pair follow in the same 30/3 px pattern, each placed
                // from the edit box just before it.
                lbVatPLNOpis.Left = edNettoPLN.Left + edNettoPLN.Width + margines;
                edVatPLN.Left = lbVatPLNOpis.Left + lbVatPLNOpis.Width + margin_kontrolek;

                lbBruttoPLNOpis.Left = edVatPLN.Left + edVatPLN.Width + margines;
                edBruttoPLN.Left = lbBruttoPLNOpis.Left + lbBruttoPLNOpis.Width + margin_kontrolek;
                ///---> Koniec bloku
            }
            else
            {
                if (panPodsumowanie.Visible)
                {
                    panPodsumowanie.Visible = false;
                    // Restores the list height by the panel height plus the 3-pixel gap taken when
                    // it was shown, so the list ends at the panel's bottom. Only runs on the
                    // visible-to-hidden transition, so repeated calls do not grow the list.
                    pnlTabControl.Height = panPodsumowanie.Top + panPodsumowanie.Height - pnlTabControl.Top;
                }
            }
        }

        /// <summary>
        /// Replaces ExportDane with a new list that holds a single "Dokumenty" DataSet. That
        /// DataSet has three tables in this order: waiting reservations, positions, and a footer.
        /// Calling the method again drops the earlier table objects and creates new ones.
        /// </summary>
        private void KonfigurujEksportXLS()
        {
            ExportDane = new List<DataSet>();

            #region tabela rezerwacje oczekujące
            dtPozOczekujace = new DataTable("Rezerwacje_Oczekujace");
            // Each table's Prefix is set from a TypDanychExport member name.
            dtPozOczekujace.Prefix = TypDanychExport.Rezerwacje_Oczekujace.ToString();

            // The ten columns of the waiting-reservations table are typed text except price and
            // quantity, which are decimal. Rows added later must match these types.
            dtPozOczekujace.Columns.Add("Prefiks", typeof(string));     //tekst
            dtPozOczekujace.Columns.Add("Indeks", typeof(string));      //tekst
            dtPozOczekujace.Columns.Add("Nazwa", typeof(string));       //tekst
            dtPozOczekujace.Columns.Add("Cena", typeof(decimal));    //decimal
            dtPozOczekujace.Columns.Add("Ilość", typeof(decimal));    //decimal
            dtPozOczekujace.Columns.Add("Status", typeof(string));      //tekst
            dtPozOczekujace.Columns.Add("Kontrahent", typeof(string));  //tekst
            dtPozOczekujace.Columns.Add("Filia", typeof(string));       //tekst
            dtPozOczekujace.Columns.Add("Data utworzenia", typeof(string));  //tekst
            dtPozOczekujace.Columns.Add("Uwagi", typeof(string));       //tekst
            #endregion

            #region tabela Pozycje
            dtPozycje = new DataTable("Pozycje");
            // The positions table takes its Prefix from the same TypDanychExport member as the
            // waiting-reservations table.
            dtPozycje.Prefix = TypDanychExport.Rezerwacje_Oczekujace.ToString();
            dtPozycje.Columns.Add("Prefiks", typeof(string));   //text
            dtPozycje.Columns.Add("Indeks", typeof(string));    //text
            dtPozycje.Columns.Add("Nazwa", typeof(string));     //text
            dtPozycje.Columns.Add("Ilość", typeof(decimal));  //decimal
            // The tariff column exists only when Cyrolia is set. The footer gets a matching extra
            // blank column so its sum columns stay under the same positions.
            if (CLOgolne.Cyrolia)
                dtPozycje.Columns.Add("Taryfa celna", typeof(string));  //text

            #endregion

            #region tabela podsumowania
            // The footer starts with unnamed text columns: four, or five when Cyrolia is set. It
            // then has the "Suma netto" label column and the decimal "Suma wartosci" column, for 6
            // or 7 columns in total. An empty column name gets an automatic default name from
            // DataColumnCollection, so adding several empty names does not fail as duplicates.
            dtStopka = new DataTable("Stopka");
            dtStopka.Prefix = TypDanychExport.Stopka.ToString();
            dtStopka.Columns.Add("", typeof(string));
            dtStopka.Columns.Add("", typeof(string));
            dtStopka.Columns.Add("", typeof(string));
            dtStopka.Columns.Add("", typeof(string));
            if (CLOgolne.Cyrolia)
                dtStopka.Columns.Add("", typeof(string));
            dtStopka.Columns.Add("Suma netto", typeof(string));
            dtStopka.Columns.Add("Suma wartosci", typeof(decimal));
            #endregion

            // Tables are added in a fixed order, so their index in dtsDokumenty.Tables is 0, 1 and
            // 2.
            DataSet dtsDokumenty = new DataSet("Dokumenty");
            dtsDokumenty.Tables.Add(dtPozOczekujace);
            dtsDokumenty.Tables.Add(dtPozycje);
            dtsDokumenty.Tables.Add(dtStopka);
            ExportDane.Add(dtsDokumenty);
        }

        /// <summary>
        /// W obecnej wersji pobierania dokumentów, funkcja służyła ustawieniu logiki na tym, czy pobierać dokumenty dla BRAK FILII
        /// lub konkretnej wybranej filii. Zwlaczanie widocznosci kolumn w listach było tez powiązane z tym aby dokłądniej
        /// określic jakie dane chcemy pobrac.
        /// </summary>
        private void UstawKontekstFilii()
        {
            // When btBezFilii is checked, filia_id is set to 0. Otherwise it takes the currently
            // selected branch. Later steps, including the column hiding below and the warehouse
            // check, read this value.
            if (btBezFilii.Checked)
                filia_id = 0;
            else
                filia_id = CLOgolne.AktualnieWybranaFilia;

            #region zwalczanie widocznosci kolumn
            // Column 18 is touched only on the reservations tab with the created-reservations
            // option, and only when the list already has columns. It is hidden for a specific
            // branch and shown again for filia_id 0.
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezZalozone.Checked && tvDokumenty.Columns.Count > 0)
            {
                if (filia_id > 0)
                {
                    //Zakładke rezerwacje założone po wyborze filii nie pobieramy rezerwacji innych filii
                    tvDokumenty.Columns[18].Visible = false;
                }
                else
                {
                    tvDokumenty.Columns[18].Visible = true;
                }
            }
            
            // In the waiting-reservations list built by ZbudujListeOczek, column 9 has the header
            // of text 409. It is hidden for a specific branch and shown for filia_id 0.
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked && tvDokumenty.Columns.Count > 0)
            {
                if (filia_id > 0)
                    //Zakładke rezerwacje oczekujące po wyborze filii nie pobieramy rezerwacji innych filii
                    tvDokumenty.Columns[9].Visible = false;
                else
                    tvDokumenty.Columns[9].Visible = true;
            }
            #endregion

            #region obsluga magazynowa
            // The warehouse-handling flag is queried again for the new filia_id, so it is queried
            // with 0 when btBezFilii is checked.
            obslugaMagazynowa = new SelroTro.Zwrotnica.ZWInne().CzyObslugaMagazynowa(filia_id);
            #endregion
        }

        /// <summary>
        /// Odpowiednie ustawianie u_id na podstawie otwartej zakładki i zaznaczonego checkboxa
        /// Pola u_id lub uzytkownik_id pojawiają sie przy wykonywaniu łaczenia danych ze ZW
        /// </summary>
        private void UstawKontekstUzytkownika()
        {
            //Uzytkownika ustawiamy w zaleznosci od widoczności odpowiedniego checkboxa i otwartej zakładki.
            //np. jeżeli checkbox widzę ON oraz otwarta zakładka to otrzymamy uzytkownika_id
            bool widzeCheckbox = (tcDokumenty.SelectedTab == pageFaktury && chbTylkoMojeFaktury.Checked) ||
                                 (tcDokumenty.SelectedTab == pagePZ && chbTylkoMojePZ.Checked) ||
                                 (tcDokumenty.SelectedTab == pageWZ && chbTylkoMojeWZ.Checked) ||
                                 (tcDokumenty.SelectedTab == pageDostawy && chbTylkoMojeDostawy.Checked) ||
                                 (tcDokumenty.SelectedTab == pageParagony && chbTylkoMojeParagony.Checked) ||
                                 (tcDokumenty.SelectedTab == pageRezerwacje && chbTylkoMojeRezerwacje.Checked) ||
                                 (tcDokumenty.SelectedTab == pageWewn && chbTylkoMojeWewnetrzne.Checked) ||
                                 (tcDokumenty.SelectedTab == pageZwroty && chbTylkoMojeZwroty.Checked) ||
                                 (tcDokumenty.SelectedTab == pageZD && chbTylkoMojeZD.Checked) ||
                                 (tcDokumenty.SelectedTab == pageProforma && chbTylkoMojeProforma.Checked);

            // Only the "only mine" checkbox of the tab that is open counts. A ticked box on
            // another tab has no effect. Ten tabs are checked. On any tab not in that list, or
            // with its box unticked, uzytkownik_id becomes 0.
            if (widzeCheckbox == true)
            {
                uzytkownik_id = CLUzytkownik.Uzytkownik.Uzyt_id;
            }
            else
            {
                uzytkownik_id = 0;
            }
        }

        ///<summary>
        /// Metoda odpowiedzialna za pobieranie systemowych dokumentów na podstawie stanu checkboxa
        ///</summary>
        private void UstawWyswietlanieSystemowychDokumentow()
        {
            //Jeżeli jest otwarta zakładka rezerwacje i checkbox jest zaznaczony to nie pobieraj dokumentów systemowych
            if (tcDokumenty.SelectedTab == pageRezerwacje && chbUkryjSystemoweRezerwacje.Checked || (tcDokumenty.SelectedTab == pageWZ && chbUkryjSystemoweWZ.Checked) )
            {
                // Only the reservations and WZ tabs can set this flag. Switching to any other tab
                // resets it to false. Because && binds tighter than ||, the first pair groups
                // correctly even without parentheses.
                ukryjSystemowe = true;
            }
            else
            {
                ukryjSystemowe = false;
            }
        }

        /// <summary>
        /// Metoda tworzy listę rezerwacji i ustawia dodatkowe włąściowści: sortowanie dla kolumn, widoczność kolumn
        /// </summary>
        private void ZbudujListeOczek()
        {
            // Clears both the rows and the columns before adding 13 columns, indexes 0 to 12. Any
            // rows already loaded are removed.
            tvDokumenty.BeginUpdate();
            tvDokumenty.Items.Clear();
            tvDokumenty.Columns.Clear();
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleLeft); //numer
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(141), 120, ContentAlignment.MiddleLeft); //datadok
            tvDokumenty.Columns.Add(ProfiResource.Nazwa, 200, ContentAlignment.MiddleLeft); //nazwisko
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter); //Firma
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(243), 100, ContentAlignment.MiddleRight); //wartnetto
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(188), 150, ContentAlignment.MiddleLeft); //Bierzacy uzytkownik
            tvDokumenty.Columns.Add("Nazwa kontrahenta", 250, ContentAlignment.MiddleCenter);
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(102), 120, ContentAlignment.MiddleCenter);
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(192), 80, ContentAlignment.MiddleCenter);
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(409), 100, ContentAlignment.MiddleLeft);
            tvDokumenty.Columns.Add(ProfiResource.Uwagi, 250, ContentAlignment.MiddleLeft); //Uwagi
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(417), 130, ContentAlignment.MiddleLeft); //Data wystaw.
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(296), 130, ContentAlignment.MiddleCenter); //Uzytkownik

            // Column 7 sorts as a date and columns 3 and 4 as numbers. All the others sort as
            // strings.
            tvDokumenty.Columns[0].SortDataType = SortDataType.String;
            tvDokumenty.Columns[1].SortDataType = SortDataType.String;
            tvDokumenty.Columns[2].SortDataType = SortDataType.String; //Nazw.Skr.odb.
            tvDokumenty.Columns[3].SortDataType = SortDataType.Number;
            tvDokumenty.Columns[4].SortDataType = SortDataType.Number; /* Wartosc dokumentu */
            tvDokumenty.Columns[5].SortDataType = SortDataType.String;
            tvDokumenty.Columns[6].SortDataType = SortDataType.String;
            tvDokumenty.Columns[7].SortDataType = SortDataType.Date;
            tvDokumenty.Columns[8].SortDataType = SortDataType.String;
            tvDokumenty.Columns[9].SortDataType = SortDataType.String;
            tvDokumenty.Columns[10].SortDataType = SortDataType.String;
            tvDokumenty.Columns[11].SortDataType = SortDataType.String;
            tvDokumenty.Columns[12].SortDataType = SortDataType.String;

            //Ukrywanie kolumny z wartością dokumentu
            if (!CLAkcja.SprawdzPrawo("PRS"))
            {
                // Column 4 holds the net value, so it is hidden without the PRS right, matching
                // how prices are hidden in the details list.
                tvDokumenty.Columns[4].Visible = false;
            }

            // This line only hides column 9. It is never shown here, because UstawKontekstFilii
            // shows it again when filia_id is 0.
            if (filia_id > 0)
            {
                //Zakładke rezerwacji oczekujące po wyborze filii nie pobieramy rezerwacji innych filii
                tvDokumenty.Columns[9].Visible = false;
            }
            tvDokumenty.EndUpdate();
            //Dla każdej listy wywolywane jest ladowanie wczesniej zapisanych kolumn
            tvDokumenty.UstawKolumny("oczek");
            UstawNettoBrutto();
        }

        /// <summary>
        /// Rebuilds tvDokumenty with five columns and no sort types or right checks, then applies
        /// the column settings stored under the key "listazal".
        /// </summary>
        private void ZbudujListeLZ()
        {
            tvDokumenty.BeginUpdate();
            tvDokumenty.Items.Clear();
            tvDokumenty.Columns.Clear();
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(606), 150, ContentAlignment.MiddleLeft); //nazwa ListaZ
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(107), 150, ContentAlignment.MiddleLeft); //data
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(64), 60, ContentAlignment.MiddleCenter); //czy_lzansw
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(102), 130, ContentAlignment.MiddleCenter); //filia
            tvDokumenty.Columns.Add(Teksty.ZwrocTekst(579), 130, ContentAlignment.MiddleCenter); //u_login

            tvDokumenty.EndUpdate();


            tvDokumenty.UstawKolumny("listazal");
        }
    }
}
