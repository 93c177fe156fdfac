using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.ModulBazowy;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// The handlers that the designer wires and the list, button and window helpers that the other parts call.
    /// </summary>
    public partial class FmDokumenty : FmModulBazowy
    {
        #region Okno

        private void FmDokumenty_Shown(object sender, EventArgs e)
        {
            tcDokumenty_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The keys that the window's hint line names: Ctrl+B net/gross, Ctrl+R refresh, Ctrl+Z settlements,
        /// Ctrl+left/right the neighbouring tab; and Ctrl+K the corrections of an invoice, as its tooltip says.
        /// </summary>
        private void FmDokumenty_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control)
                return;
            if (e.KeyCode == Keys.B)
            {
                CLOgolne.NettoBrutto = !CLOgolne.NettoBrutto;
                UstawNettoBrutto();
                Odswiez();
            }
            if (e.KeyCode == Keys.R)
                Odswiez();
            if (e.KeyCode == Keys.Z && anRozliczenia.Enabled)
                btRozlicz_Click(null, null);
            if (e.KeyCode == Keys.K && anKorektyDlaFA.Enabled)
                btKorektyDlaFA_Click(null, null);
            if (e.KeyCode == Keys.Left && tcDokumenty.SelectedIndex > 0)
                tcDokumenty.SelectedIndex--;
            if (e.KeyCode == Keys.Right && tcDokumenty.SelectedIndex < tcDokumenty.TabCount - 1)
                tcDokumenty.SelectedIndex++;
        }

        private void UstawCaption()
        {
            Text = Nazwa;
            if (KontrId > 0 && kontrahent != null)
                Text = Nazwa + " - " + kontrahent.Skrot;
        }

        #endregion

        #region Zakładki i lista

        private void tcDokumenty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcDokumenty.SelectedTab == null)
                return;
            // The list and the filters of the tab stand on the page selected (the designer keeps them elsewhere).
            Panel filtry = anKorektyDlaFA.Checked || anKorektyDlaDostawy.Checked ? panKorekty : PanelFiltrow(tcDokumenty.SelectedTab);
            tcDokumenty.SelectedTab.Controls.Add(panLista);
            if (filtry != null)
            {
                filtry.Dock = DockStyle.Top;
                tcDokumenty.SelectedTab.Controls.Add(filtry);
            }
            panLista.BringToFront();
            zmiana_zakladki = true;
            try
            {
                tvDokumenty.ZapiszKonfigKolumn();
                // The list keeps its column layout under the name of the option checked on the tab.
                RadioButton opcja = ZaznaczonaOpcja(tcDokumenty.SelectedTab);
                lista_kolumn = opcja != null ? opcja.Name : "";
                if (KontrId > 0)
                    lista_kolumn += "kontr";
                UstawKontekstUzytkownika();
                UstawWyswietlanieSystemowychDokumentow();
                if (IsWzTabSelected)
                    ZmianaListyWZ();
                else
                    ZmianaListy();
            }
            finally
            {
                zmiana_zakladki = false;
            }
        }

        private Panel PanelFiltrow(TabPage zakladka)
        {
            if (zakladka == pageFaktury) return panFaktury;
            if (zakladka == pageParagony) return panParagony;
            if (zakladka == pageWZ) return panWZ;
            if (zakladka == pagePZ) return panPZ;
            if (zakladka == pageDostawy) return panDostawy;
            if (zakladka == pageRezerwacje) return panRezerwacje;
            if (zakladka == pageZD) return panZD;
            if (zakladka == pageZwroty) return panZwroty;
            if (zakladka == pageWewn) return panWewnetrzne;
            if (zakladka == pageProforma) return panProforma;
            return null;
        }

        private static RadioButton ZaznaczonaOpcja(Control rodzic)
        {
            foreach (Control kontrolka in rodzic.Controls)
            {
                if (kontrolka is RadioButton && ((RadioButton)kontrolka).Checked)
                    return (RadioButton)kontrolka;
                RadioButton opcja = ZaznaczonaOpcja(kontrolka);
                if (opcja != null)
                    return opcja;
            }
            return null;
        }

        /// <summary>
        /// Builds the columns of the document list in the order of DokumentyColumnOrder; the pending
        /// reservations have a list of their own.
        /// </summary>
        private void ZbudujListe()
        {
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
            {
                ZbudujListeOczek();
                return;
            }
            tvDokumenty.BeginUpdate();
            tvDokumenty.Items.Clear();
            tvDokumenty.Columns.Clear();
            foreach (DokumentyColumnOrder kolumna in Enum.GetValues(typeof(DokumentyColumnOrder)))
            {
                string nazwa = kolumna.ToString().Replace('_', ' ');
                tvDokumenty.Columns.Add(nazwa.Substring(0, 1) + nazwa.Substring(1).ToLower(), 100, ContentAlignment.MiddleLeft);
                tvDokumenty.Columns[(int)kolumna].SortDataType = SortDataType.String;
            }
            tvDokumenty.Columns[(int)DokumentyColumnOrder.DATA].SortDataType = SortDataType.DateTime;
            tvDokumenty.Columns[(int)DokumentyColumnOrder.TERMIN].SortDataType = SortDataType.Date;
            tvDokumenty.Columns[(int)DokumentyColumnOrder.WARTOSC_PLN].SortDataType = SortDataType.Decimal;
            tvDokumenty.Columns[(int)DokumentyColumnOrder.WARTOSC_WAL].SortDataType = SortDataType.Decimal;
            tvDokumenty.Columns[(int)DokumentyColumnOrder.KWOTA_POZOSTALA].SortDataType = SortDataType.Decimal;
            tvDokumenty.Columns[(int)DokumentyColumnOrder.WARTOSC_PLN].ContentAlign = ContentAlignment.MiddleRight;
            tvDokumenty.Columns[(int)DokumentyColumnOrder.WARTOSC_WAL].ContentAlign = ContentAlignment.MiddleRight;
            tvDokumenty.EndUpdate();
            UstawWidocznoscKolumn();
            UstawNettoBrutto();
        }

        /// <summary>
        /// The value columns say whether they show net or gross, after CLOgolne.NettoBrutto.
        /// </summary>
        private void UstawNettoBrutto()
        {
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
            {
                tvDokumenty.Columns[4].Text = Teksty.ZwrocTekst(CLOgolne.NettoBrutto ? 243 : 356);
                return;
            }
            string wartosc = Teksty.ZwrocTekst(CLOgolne.NettoBrutto ? 189 : 190);
            tvDokumenty.Columns[(int)DokumentyColumnOrder.WARTOSC_PLN].Text = wartosc + " PLN";
            tvDokumenty.Columns[(int)DokumentyColumnOrder.WARTOSC_WAL].Text = wartosc;
        }

        /// <summary>
        /// Shows the receipts' contractors after paragon_widoczny and reloads the list.
        /// </summary>
        private void PokazUkryjParagony()
        {
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
        }

        private string ZwrocStatus(char status)
        {
            return status.ToString();
        }

        /// <summary>
        /// The list line of one document, as the list loader gives it, to rebuild its row.
        /// </summary>
        private string PrzeladujDokument(int dok_id, CLDokumentBase dokument)
        {
            string[] linie = new ZWDokument().ZaladujDokumentSpMag_Id(dok_id, base.KontrId, "'" + dokument.Rodzaj + "'", "", 1, "", "", DateTime.MinValue, DateTime.MinValue, 0, 0, "", 0, false);
            return linie.First(linia => !linia.StartsWith("ZLICZ") && linia.Split('|')[10] == dok_id.ToString());
        }

        private void tvDokumenty_ZmianaStrony(object sender, ZmianaStronyEventArgs e)
        {
            if (e.Kierunek == KierunekStrony.DOL && czy_ladowac_w_dol)
                WypelnijListe(ZapytanieStrona.STRONA_DOWN, "");
            if (e.Kierunek == KierunekStrony.GORA && czy_ladowac_w_gore)
                WypelnijListe(ZapytanieStrona.STRONA_UP, "");
        }

        /// <summary>
        /// A key typed on the list starts a search by number in the number field.
        /// </summary>
        private void tvDokumenty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!edNumer.Enabled || char.IsControl(e.KeyChar))
                return;
            edNumer.Focus();
            edNumer.Text = e.KeyChar.ToString();
            edNumer.SelectionStart = edNumer.Text.Length;
            e.Handled = true;
        }

        private void edNumer_TextChanged(object sender, EventArgs e)
        {
            edNumer.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Enter finds the document whose number starts with the typed text; arrows go back to the list.
        /// </summary>
        private void edNumer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && edNumer.Text != "")
            {
                WypelnijListe(ZapytanieStrona.KLAWISZ, tvDokumenty.SelectedItems.Count > 0 ? UzupelnijFiltr(edNumer.Text) : edNumer.Text);
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                tvDokumenty.Focus();
        }

        /// <summary>
        /// The number search works on lists paged by number; the lists loaded whole are filtered by the filter box.
        /// </summary>
        private void UstawPoleNumer()
        {
            edNumer.Text = "";
            edNumer.Enabled = !sort_kontr
                && !(tcDokumenty.SelectedTab == pageRezerwacje)
                && !(IsWzTabSelected && cbTylkoDoFakt.Checked)
                && !anKorektyDlaFA.Checked && !anKorektyDlaDostawy.Checked && !anZdDlaPz.Checked;
        }

        #endregion

        #region Przyciski

        /// <summary>
        /// The actions on a document are enabled while one is selected.
        /// </summary>
        private void UstawPrzyciski()
        {
            bool wybrany = tvDokumenty.SelectedItems.Count > 0 && tvDokumenty.SelectedItems[0] != null;
            bool dokument = wybrany && tvDokumenty.SelectedItems[0].Tag is CLDokumentBase;
            // The details dialog has no page for reservations and proformas: their lines window serves them.
            anSzczegoly.Enabled = dokument && tcDokumenty.SelectedTab != pageRezerwacje && tcDokumenty.SelectedTab != pageProforma;
            anPozycje.Enabled = wybrany;
            anNowaKorekta.Enabled = dokument;
            anFiskalizujButton.Enabled = dokument;
            anZamknijInternet.Enabled = dokument;
            anKontekst.Enabled = dokument || KontrId > 0;
            anWydruk.Enabled = dokument;
            anWydrukPdf.Enabled = dokument;
            anUsun.Enabled = wybrany;
            btWybierz.Visible = tryb_formatki == TrybDokumentow.WYBOR && !ukryj_wybierz;
        }

        /// <summary>
        /// The buttons of each tab stand only on the tab that they serve.
        /// </summary>
        private void UstawUprawnienia()
        {
            TabPage zakladka = tcDokumenty.SelectedTab;
            anKorektyDlaFA.Visible = anFK.Enabled && (zakladka == pageFaktury || zakladka == pageParagony);
            anNowaKorekta.Visible = zakladka == pageFaktury || zakladka == pageParagony;
            anFakturaParagonowa.Visible = zakladka == pageParagony;
            anFiskalizujButton.Visible = zakladka == pageParagony || zakladka == pageFaktury;
            anKorektyDlaDostawy.Visible = zakladka == pageDostawy;
            anNowaKorektaDostawy.Visible = zakladka == pageDostawy;
            anFakturowanie.Visible = zakladka == pageWZ;
            anWartoscWz.Visible = zakladka == pageWZ && kontrahent != null;
            anZarzadzanieWZ.Visible = zakladka == pageWZ;
            anZamknijInternet.Visible = zakladka == pageRezerwacje;
            anRezerwacje.Visible = zakladka == pageRezerwacje;
            anZdDlaPz.Visible = zakladka == pagePZ;
            anPobierzDokumenty.Visible = zakladka == pagePZ || zakladka == pageDostawy;
            anAnuluj.Visible = anZwrotCalosci.Visible = cmiNowaKorekta.Visible = anNowaKorekta.Visible;
            anPrzeliczCenyWZ.Visible = zakladka == pageWZ;
        }

        private void btData_Click(object sender, EventArgs e)
        {
            if (anData.Checked)
            {
                anData.Checked = false;
                DataOd = DateTime.MinValue;
                DataDo = DateTime.MinValue;
            }
            else
            {
                FmZakresDat zakres = new FmZakresDat();
                if (zakres.ShowDialog(this) != DialogResult.OK)
                    return;
                DataOd = zakres.ZwrocDateOd().Date;
                DataDo = zakres.ZwrocDateDo().Date.AddDays(1).AddSeconds(-1);
                anData.Checked = true;
            }
            WypelnijListe(ZapytanieStrona.DATA, "");
            tvDokumenty.Focus();
        }

        /// <summary>
        /// Narrows the module to the contractor of the selected document, or back to all contractors.
        /// </summary>
        private void btKontekst_Click(object sender, EventArgs e)
        {
            if (KontrId > 0)
            {
                UstawKontekstKontrahenta(0, "");
                kontrahent = null;
            }
            else
            {
                if (tvDokumenty.SelectedItems.Count == 0 || !(tvDokumenty.SelectedItems[0].Tag is CLDokumentBase))
                    return;
                CLDokumentBase dokument = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;
                kontrahent = CLKontrahent.ZaladujKontrahenta(dokument.KontrId);
                UstawKontekstKontrahenta(kontrahent.Kontr_id, kontrahent.Skrot);
            }
            anKontekst.Checked = KontrId > 0;
            UstawCaption();
            tcDokumenty_SelectedIndexChanged(null, null);
        }

        private void cmiKontekst_Click(object sender, EventArgs e)
        {
            btKontekst_Click(sender, e);
        }

        private void btSzczegoly_Click(object sender, EventArgs e)
        {
            if (tvDokumenty.SelectedItems.Count == 0 || !(tvDokumenty.SelectedItems[0].Tag is CLDokumentBase))
                return;
            CLDokumentBase dokument = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;
            // Details open editable only for unprinted documents, and never in pick mode.
            TrybDokumentow tryb = dokument.StanWydrukowania == "N" && tryb_formatki != TrybDokumentow.WYBOR ? TrybDokumentow.EDYCJA : TrybDokumentow.PRZEGLAD;
            if (PokazSzczegolyDokumentu(dokument.DokId, dokument.Rodzaj, tryb, false) == DialogResult.OK)
                Odswiez();
        }

        private void btPozycje_Click(object sender, EventArgs e)
        {
            EdytujDokument();
        }

        /// <summary>
        /// Opens the lines of the selected document in a window of their own.
        /// </summary>
        private void OtworzPozycje()
        {
            CLDokumentBase dokument = (CLDokumentBase)tvDokumenty.SelectedItems[0].Tag;
            TrybDokumentow tryb = dokument.Status == "Z" ? TrybDokumentow.EDYCJA : TrybDokumentow.PRZEGLAD;
            if (tryb_formatki == TrybDokumentow.WYBOR)
                tryb = TrybDokumentow.WYBOR;
            using (FmPozycje pozycje = new FmPozycje(dokument, tryb, false, false))
                pozycje.ShowDialog(this);
            Odswiez();
        }

        /// <summary>
        /// Shows the details of a stored document; the caller learns whether they were saved.
        /// </summary>
        public static DialogResult PokazSzczegolyDokumentu(int dok_id, string rodzaj, TrybDokumentow tryb, bool nowy)
        {
            CLDokumentBase dokument = CLOgolne.SprawdzMagSp(rodzaj) ? (CLDokumentBase)CLDokumentMag.ZwrocDokumentMag(dok_id) : CLDokumentSp.ZwrocDokumentSp(dok_id);
            using (FmDokSzczegoly szczegoly = new FmDokSzczegoly(dokument, tryb, nowy))
                return szczegoly.ShowDialog();
        }

        #endregion
    }
}
