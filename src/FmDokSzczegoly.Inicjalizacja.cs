/*
 * Sets up a document-details form from the document type string rodzaj, the contractor, and the
 * flags nowy_dok and edycja. Konstruktor creates the texts and the action list, then calls
 * UkryjZakladki to rebuild the tabs and size the window before filling the data and the
 * annotations. It then creates the actions and enables or shows controls by type, the branch right
 * and global settings. It ends with UstawPrzyciski, which needs anUsunAdn, anZmienKontrahenta and
 * anDodajAdn to exist already. UstawPrzyciski can be called again later to refresh those states
 * from the current selection.
 */
using System;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Dokumenty
{
    public partial class FmDokSzczegoly : Form
    {
        #region ZDARZENIE: Konstruktor()

        public void Konstruktor()
        {
            // The receipt NIP checkbox shows only when rodzaj contains 'G' and a contractor is
            // set. Otherwise it is hidden and also unchecked, so a hidden box cannot stay ticked.
            if ((rodzaj.IndexOf('G') != -1) && (kontrahent != null))
            {
                cbParagonNIP.Visible = true;
            }
            else
            {
                cbParagonNIP.Visible = false;
                cbParagonNIP.Checked = false;
            }

            // kontr_widoczny ends false when rodzaj contains 'G' or 'T', and true for every other
            // type.
            kontr_widoczny = true;
            if (rodzaj.IndexOfAny(new char[] { 'G', 'T' }) != -1)
            {
                kontr_widoczny = false;
            }

            // Teksty must exist before PrzypiszTekstyDoKontrolek, the window title and
            // UkryjZakladki, which reads text 391 for type "G".
            Teksty = new CLKomunikaty();
            ActionList = new CLActionList();
            anEdycjaUwag = new CLAkcja("WZE");
            PrzypiszTekstyDoKontrolek();
            this.Text = Teksty.ZwrocTekst(369);
            //adnotacje
            tvAdnotacje.Columns.Add(ProfiResource.Nazwa, 220);
            tvAdnotacje.Columns.Add(Teksty.ZwrocTekst(375), 2000);
            tvAdnotacje.Columns[0].SortDataType = SortDataType.Text;
            tvAdnotacje.Columns[1].SortDataType = SortDataType.Text;
            // Tabs are rebuilt and the window resized before WypelnijDane and WypelnijAdnotacje
            // fill the controls.
            UkryjZakladki();
            WypelnijDane();
            WypelnijAdnotacje();
            // The save and annotation actions are registered through ActionList.Dodaj. The
            // contractor and transport-cost actions are built directly as CLAkcja, so they are not
            // in that list.
            anZapisz = ActionList.Dodaj("anZapisz", null, btZapisz, ProfiResource.Zapisz, ProfiResource.Zapisz, "");
            anDodajAdn = ActionList.Dodaj("anDodajAdn", null, btDopiszAdn, Teksty.ZwrocTekst(374), Teksty.ZwrocTekst(374), "DEA");
            anUsunAdn = ActionList.Dodaj("anUsunAdn", null, btUsunAdn, ProfiResource.Usun, ProfiResource.Usun, "DEA");
            anZmienKontrahenta = new CLAkcja("anZmienKontrahenta", null, btKontrahent, Teksty.ZwrocTekst(758), Teksty.ZwrocTekst(758), "ALL");
            anKosztTransportu = new CLAkcja("anKosztTransportu", null, btKosztTrans, Teksty.ZwrocTekst(1130), Teksty.ZwrocTekst(1130), "ALL");
            if (nowy_dok == true)
            {
                anZmienKontrahenta.Enabled = false;
            }
            if (kontrahent == null)
            {
                gbDocelowoWZ.Enabled = false;
            }

            CLAkcja aFaf = new CLAkcja("FAF");
            CLAkcja aPAf = new CLAkcja("PAF");
            // Fiscalize starts disabled and is enabled only for a new document with branch right
            // "F". Type exactly "G" also needs the PAF action enabled. Type exactly "F" also needs
            // the FAF action enabled and automatic pre-sale recalculation. A compound type such as
            // "FK" never qualifies.
            btFiskalizuj.Enabled = false;
            if (nowy_dok && (rodzaj == "G") && aPAf.Enabled && (CLListaFilii.ZwrocPrawoDoAktualnejFiliiUzytkownika() == "F"))
            {
                btFiskalizuj.Enabled = true;
            }
            if (nowy_dok && (rodzaj == "F") && aFaf.Enabled && (CLOgolne.PrzeliczanieDokumentow == PrzeliczanieDok.AutomatyczneDostosujacePrzedSprzedaza) && (CLListaFilii.ZwrocPrawoDoAktualnejFiliiUzytkownika() == "F"))
            {
                btFiskalizuj.Enabled = true;
            }

            // Saving is allowed only when the current-branch right check returns "F".
            anZapisz.Enabled = false;
            if (CLListaFilii.ZwrocPrawoDoAktualnejFiliiUzytkownika() == "F")
            {
                anZapisz.Enabled = true;
            }
            // The transport-cost action and both order radio buttons are always hidden here. The
            // carrier-number pair shows only for types containing 'F' or 'G'.
            anKosztTransportu.Visible = false;
            rbZamBiezace.Visible = false;
            rbZamSpecjalne.Visible = false;
            lbNumerPrzewozowy.Visible = false;
            edNumerPrzewozowy.Visible = false;
            if (rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1)
            {
                lbNumerPrzewozowy.Visible = true;
                edNumerPrzewozowy.Visible = true;
            }
            // cbOdbiorOsobisty is only ever made visible here and never hidden. BringToFront lifts
            // it above any overlapping control.
            if (CLOgolne.ListyPrzewozowe)
            {
                cbOdbiorOsobisty.Visible = true;
                cbOdbiorOsobisty.BringToFront();
            }
            if (rodzaj.IndexOfAny(new char[] { 'F', 'K' }) != -1)
            {
                lbUwagiOpisFA.Text = "Uwagi (również w KSeF)";
                lbUwagiOpisK.Text = "Uwagi (również w KSeF)";
            }

            UstawPrzyciski();
        }

        #endregion

        /// <summary>
        /// Hides the fiscalize button whatever its Enabled state, so it also overrides the enabling
        /// done in Konstruktor.
        /// </summary>
        public void UkryjFiskalizuj()
        {
            btFiskalizuj.Visible = false;
        }

        #region ZDARZENIE: UstawPrzyciski()

        private void UstawPrzyciski()
        {
            CLAkcja aUsunAdn = anUsunAdn;
            ContainerListViewItem lviAdn = null;
            // Deleting an annotation is possible only while a row is selected in tvAdnotacje.
            if (tvAdnotacje.SelectedItems.Count > 0)
            {
                lviAdn = tvAdnotacje.SelectedItems[0];
            }
            aUsunAdn.Enabled = false;
            if (lviAdn != null)
            {
                aUsunAdn.Enabled = true;
            }
            bool bezKorekt = true;
            //gdy dokument MA korekty to zablokowac Zmien kontrahenta
            anZmienKontrahenta.Enabled = false;
            // Contractor change has two ways to be enabled. A CLDokumentSp of type exactly "F"
            // with Status "Z" is enabled without any branch-right check. An existing document
            // whose type contains G, W, 3, X or P is enabled only with right "F" and no
            // corrections. For example, an existing "W" CLDokumentSp with MaKorekty true stays
            // disabled.
            if ((obj is CLDokumentSp) && (rodzaj == "F") && (((CLDokumentSp)obj).Status == "Z"))
            {
                //czysty paragon
                anZmienKontrahenta.Enabled = true;
            }
            else if ((rodzaj.IndexOfAny(new char[] { 'G', 'W', '3', 'X', 'P' }) != -1) && (nowy_dok == false))
            {
                // A document that is not a CLDokumentSp keeps bezKorekt true, so only the
                // branch right decides.
                if (obj is CLDokumentSp)
                {
                    bezKorekt = (false == ((CLDokumentSp)obj).MaKorekty);
                }
                if (CLListaFilii.ZwrocPrawoDoAktualnejFiliiUzytkownika() == "F")
                {
                    anZmienKontrahenta.Enabled = bezKorekt;
                }
            }
            // Adding annotations follows the edit flag alone, not the branch right.
            anDodajAdn.Enabled = false;
            if (edycja == true)
            {
                anDodajAdn.Enabled = true;
            }
        }
        #endregion


        #region ZDARZENIE: UkryjZakladki

        private void UkryjZakladki()
        {
            // All tabs are removed first, so repeated calls do not duplicate pages. Pages are then
            // re-added in this fixed order, and a type matching several groups gets several tabs.
            while (tcSzczegoly.TabPages.Count > 0)
            {
                tcSzczegoly.TabPages.RemoveAt(0);
            }
            if (rodzaj.ContainsAny("F|G"))
            {
                tcSzczegoly.TabPages.Add(pageFaktura);
                if (rodzaj.Contains("G"))
                {
                    pageFaktura.Text = Teksty.ZwrocTekst(391);
                }
            }
            if (rodzaj.ContainsAny("K|T|@"))
            {
                tcSzczegoly.TabPages.Add(pageKorekta);
            }
            if (rodzaj.ContainsAny("W|3"))
            {
                tcSzczegoly.TabPages.Add(pageWZ);
            }
            if (rodzaj.ContainsAny("P|B|A|4"))
            {
                tcSzczegoly.TabPages.Add(pagePZ);
            }
            if (rodzaj.ContainsAny("M"))
            {
                tcSzczegoly.TabPages.Add(pageMM);
            }
            if (rodzaj.ContainsAny("D"))
            {
                tcSzczegoly.TabPages.Add(pageDostawa);
            }
            if (rodzaj.ContainsAny("R|5"))
            {
                tcSzczegoly.TabPages.Add(pageRW);
            }
            if (rodzaj.ContainsAny("Z"))
            {
                tcSzczegoly.TabPages.Add(pageZD);
            }
            if (rodzaj.ContainsAny("V|C"))
            {
                tcSzczegoly.TabPages.Add(pageZwroty);
            }
            if (rodzaj.ContainsAny("N|Y"))
            {
                tcSzczegoly.TabPages.Add(pageRemanent);
            }
            if (rodzaj.ContainsAny("{"))
            {
                //dk
                tcSzczegoly.TabPages.Add(pageDK);
            }
            // dolna_krawedz is the lowest bottom edge (Top + Height) of any control whose name
            // contains "gbDolny" on the visible tabs. It is 0 when no such control exists. Window
            // and tab heights are derived from it.
            int dolna_krawedz = 0;
            // Only controls placed directly on each visible page are checked, not controls nested
            // inside them.
            foreach (TabPage page in tcSzczegoly.TabPages)
            {
                foreach (Control c in page.Controls)
                {
                    if (c.Name.IndexOf("gbDolny") != -1)
                    {
                        int dolna_krawedz_akt = c.Top + c.Height;
                        if (dolna_krawedz < dolna_krawedz_akt)
                        {
                            dolna_krawedz = dolna_krawedz_akt;
                        }
                    }
                } //control
            } //page

            // Only types "F" and "W" keep the annotations list. Others hide it and use a window
            // 160 pixels shorter, e.g. dolna_krawedz 300 gives a height of 480 instead of 640.
            if ((rodzaj != "F") && (rodzaj != "W"))
            {
                btDopiszAdn.Visible = false;
                btUsunAdn.Visible = false;
                tvAdnotacje.Visible = false;
                lbAdnotacjeOpisFA.Visible = false;
                this.Height = dolna_krawedz + 180;

            }
            else
            {
                this.Height = dolna_krawedz + 340;
            }

            // The tab control ends 40 pixels below dolna_krawedz. The creator labels sit 10 pixels
            // under the tab control, so they follow its new height.
            tcSzczegoly.Height = dolna_krawedz + 40;
            lbUtworzylOpis.Top = tcSzczegoly.Top + tcSzczegoly.Height + 10;
            lbUtworzyl.Top = lbUtworzylOpis.Top;

        }
        #endregion

    }
}
