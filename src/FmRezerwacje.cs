/*
 * Shows the RZ documents of one contractor in the chosen warehouse and lets the user move
 * documents or their positions onto another document by drag and drop. The left and right lists
 * are filled from the same query, and the middle list shows the positions of the document selected
 * on the left. Dragging from the left list or the positions list and dropping on the right list
 * locks the target document, calls ZWSprzedaz to transfer the checked rows, then reloads both RZ
 * lists. KontrId, kurs, nr_waluty and the selected warehouse are shared by every load and
 * transfer. The konstruktor flag keeps the warehouse combo from reloading before the constructor
 * has finished.
 */
using SelroTro.Artykuly;
using SelroTro.Komponenty.TreeList;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Dokumenty {
    public partial class FmRezerwacje : Form {
        
        /// <summary>
        /// Set once from kontr_id in the constructor. Every RZ list load, position load, transfer
        /// and article lookup passes this value.
        /// </summary>
        private int KontrId;
        /// <summary>
        /// Starts at 1 and is replaced at the end of the constructor by the rate at index
        /// nr_waluty. It is passed only to the two transfer calls, so the lists never depend on it.
        /// </summary>
        private decimal kurs = 1;
        private CLKomunikaty Teksty;
        private int nr_waluty;
        /// <summary>
        /// True until the last line of the constructor. Binding the combo's DataSource and setting
        /// SelectedIndex = 0 can raise SelectedIndexChanged before ZbudujListy has added columns,
        /// and this flag makes that handler return without loading.
        /// </summary>
        private bool konstruktor=true;

        /// <summary>
        /// Order matters: the warehouse must be selected before ZbudujListy and WypelnijListyRZ,
        /// because loading reads cbMagazyn.SelectedValue. The currency is set last, so the initial
        /// load does not use kurs. The warehouse source needs at least one entry, or setting
        /// SelectedIndex = 0 throws.
        /// </summary>
        public FmRezerwacje(int kontr_id, int _nr_waluty, string skrot) {
            InitializeComponent();            
            KontrId = kontr_id;
            Teksty = new CLKomunikaty();
            CLUstawieniaOkna.PrzywrocOkno(this);
            Text = Teksty.ZwrocTekst(1342) + " (" + skrot + ")";
            btZamknij.Text = Teksty.ZwrocTekst(109);
            lbMagazyn.Text = Teksty.ZwrocTekst(296) + ":";
            btPozZaznacz.Text = Teksty.ZwrocTekst(1101);
            btPozOdznacz.Text = Teksty.ZwrocTekst(1102);
            btRZLZaznacz.Text = Teksty.ZwrocTekst(1101);
            btRZLOdznacz.Text = Teksty.ZwrocTekst(1102);
            // Items are shown by "Value" and identified by "Key". Every reader casts SelectedValue
            // to int, so each key must be an int.
            cbMagazyn.DataSource = new BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(),null);
            cbMagazyn.DisplayMember = "Value";
            cbMagazyn.ValueMember = "Key";
            cbMagazyn.SelectedIndex = 0;
            ZbudujListy();
            WypelnijListyRZ();
            nr_waluty = _nr_waluty;
            // Indexing by nr_waluty means the rates collection must contain that key or index.
            // Otherwise the constructor throws.
            kurs = KursExportowy.ZwrocKursyExportowe()[nr_waluty];
            konstruktor = false;
        }

        /// <summary>
        /// Clears the article preview first, because the positions it belonged to may disappear.
        /// One DataTable feeds both lists, so the drag source and the drop target always show the
        /// same documents after a reload.
        /// </summary>
        void WypelnijListyRZ() {
            ucOpcjePodgladuArtykulu1.UstawArtykulObslugiwany(null, null);
            ZWSprzedaz z = new ZWSprzedaz();
            DataTable dt=z.ZaladujListeRZ(KontrId, false, (int)cbMagazyn.SelectedValue);
            WypelnijListeRZ(tvRZLewo, dt);
            WypelnijListeRZ(tvRZPrawo, dt);
        }

        
        /// <summary>
        /// Each value is the column and sub-item index, so the order must match the Columns.Add
        /// calls in ZbudujListy. For example, WARTOSC = 1 is the second column added.
        /// </summary>
        enum RZColumnOrder {
            NUMER, WARTOSC, DATA_WYST, UWAGI,
        }

        enum PozColumnOrder {
            PREFIKS, INDEKS, NAZWA, ILOSC, CENA,
        }

        

        private void btZamknij_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Rebuilds one RZ list while keeping the selection. It remembers the Id of the first
        /// selected item, clears and refills the list, then reselects the item with that Id.
        /// Example: if document 57 was selected and is still in the table, it stays selected; if a
        /// transfer removed it, the first visible item is selected instead.
        /// </summary>
        void WypelnijListeRZ(ContainerListView tvRZ, DataTable dt) {
            int dokumentId = 0;
            ContainerListViewItem itemDoZaznaczenia = null;
            
            if (tvRZ.SelectedItems.Count > 0) {
                dokumentId = tvRZ.SelectedItems[0].Id;
            }

            tvRZ.BeginUpdate();
            tvRZ.Items.Clear();

            foreach (DataRow dr in dt.Rows) {
                ContainerListViewItem item = tvRZ.Items.Add("");
                item.SubItems[(int)RZColumnOrder.NUMER].Text = dr["numer"].ToString();
                item.SubItems[(int)RZColumnOrder.DATA_WYST].Text = dr["data_wystawienia"].ToString();
                item.SubItems[(int)RZColumnOrder.UWAGI].Text = dr["uwagi"].ToString().Replace("\n"," ");
                // The document object stored in Tag is what AktualizujWidokCenRZ later reads to
                // print the value. Each numeric column is parsed from its text, so a null or
                // non-numeric database value throws here and stops the fill.
                CLDokumentMag dok = new CLDokumentMag(CLOgolne.AktualnieWybranaFilia);
                dok.Rodzaj = "X";
                dok.DokId = int.Parse(dr["dokmag_id"].ToString());
                dok.Numer = dr["numer"].ToString();
                dok.Netto = decimal.Parse(dr["netto"].ToString());
                dok.Vat = decimal.Parse(dr["vat"].ToString());
                dok.Znacznik = int.Parse(dr["znacznik_mag"].ToString());
                // Only the number cell changes colour; the rest of the row keeps the default
                // colours.
                if (dok.SprawdzZnacznik(4)) {
                    item.SubItems[(int)RZColumnOrder.NUMER].ForeColor = Color.Red;
                }
                item.Id = dok.DokId;
                item.Tag = dok;
                if (item.Id == dokumentId) {
                    itemDoZaznaczenia = item;
                }
            }

            tvRZ.EndUpdate();
            // The value column is filled after EndUpdate, through the same method that Ctrl+B
            // uses. The first fill and the net/gross toggle therefore format values the same way.
            AktualizujWidokCenRZ(tvRZ);
            // A sort the user has already set is reapplied to the new rows. Only a list with no
            // sort columns falls back to sorting by number.
            if (tvRZ.SortColumns.Length != 0) {
                tvRZ.Sort(false);
            } else {
                tvRZ.Sort((int)RZColumnOrder.NUMER, true, true);
            }
            if (itemDoZaznaczenia != null) {
                tvRZ.SetItemSelected(itemDoZaznaczenia, true, true, true);
            } else {
                tvRZ.SetItemSelected(tvRZ.FirstVisibleItem, true, true, true);
            }
        }

        /// <summary>
        /// Every item's Tag must be a CLDokumentMag, so the cast fails for items added any other
        /// way. Only the text of the WARTOSC column is rewritten.
        /// </summary>
        void AktualizujWidokCenRZ(ContainerListView tvRZ) {
            foreach (ContainerListViewItem item in tvRZ.Items) {
                CLDokumentMag dok = (CLDokumentMag)item.Tag;
                item.SubItems[(int)RZColumnOrder.WARTOSC].Text = dok.ZwrocWartoscTekst();
            }
        }

        /// <summary>
        /// Same as AktualizujWidokCenRZ, but for the positions list: each Tag must be a CLPozycja,
        /// and only the CENA text is refreshed.
        /// </summary>
        void AktualizujWidokCenPoz() {
            foreach (ContainerListViewItem item in tvPoz.Items) {
                CLPozycja poz = (CLPozycja)item.Tag;
                item.SubItems[(int)PozColumnOrder.CENA].Text = poz.ZwrocCeneTekst();
            }
        }

        /// <summary>
        /// Adds the columns in the order the enums expect and sets each column's sort type, so
        /// value, date and quantity columns sort by value rather than by text. Without the "PRS"
        /// right, the price and value columns are hidden in all three lists. The headers of those
        /// columns are then set again by UstawNettoBrutto.
        /// </summary>
        void ZbudujListy() {
            tvRZLewo.Columns.Add(Teksty.ZwrocTekst(606), 150);
            tvRZLewo.Columns.Add(Teksty.ZwrocTekst(189), 100, ContentAlignment.MiddleRight);
            tvRZLewo.Columns.Add(Teksty.ZwrocTekst(187), 120, ContentAlignment.MiddleCenter);
            tvRZLewo.Columns.Add(ProfiResource.Uwagi, 250, ContentAlignment.MiddleLeft);
            tvRZLewo.Columns[(int)RZColumnOrder.NUMER].SortDataType = SortDataType.String;
            tvRZLewo.Columns[(int)RZColumnOrder.WARTOSC].SortDataType = SortDataType.Decimal;
            tvRZLewo.Columns[(int)RZColumnOrder.DATA_WYST].SortDataType = SortDataType.DateTime;
            tvRZLewo.Columns[(int)RZColumnOrder.UWAGI].SortDataType = SortDataType.String;

            tvRZPrawo.Columns.Add(Teksty.ZwrocTekst(606), 150);
            tvRZPrawo.Columns.Add(Teksty.ZwrocTekst(189), 100, ContentAlignment.MiddleRight);
            tvRZPrawo.Columns.Add(Teksty.ZwrocTekst(187), 120, ContentAlignment.MiddleCenter);
            tvRZPrawo.Columns.Add(ProfiResource.Uwagi, 250, ContentAlignment.MiddleLeft);
            tvRZPrawo.Columns[(int)RZColumnOrder.NUMER].SortDataType = SortDataType.String;
            tvRZPrawo.Columns[(int)RZColumnOrder.WARTOSC].SortDataType = SortDataType.Decimal;
            tvRZPrawo.Columns[(int)RZColumnOrder.DATA_WYST].SortDataType = SortDataType.DateTime;
            tvRZPrawo.Columns[(int)RZColumnOrder.UWAGI].SortDataType = SortDataType.String;

            tvPoz.Columns.Add(Teksty.ZwrocTekst(140), 80);
            tvPoz.Columns.Add(Teksty.ZwrocTekst(141), 100);
            tvPoz.Columns.Add(ProfiResource.Nazwa, 200);
            tvPoz.Columns.Add(Teksty.ZwrocTekst(234), 70, ContentAlignment.MiddleCenter);
            tvPoz.Columns.Add(Teksty.ZwrocTekst(243), 100, ContentAlignment.MiddleRight);
            tvPoz.Columns[(int)PozColumnOrder.PREFIKS].SortDataType = SortDataType.String;
            tvPoz.Columns[(int)PozColumnOrder.INDEKS].SortDataType = SortDataType.String;
            tvPoz.Columns[(int)PozColumnOrder.NAZWA].SortDataType = SortDataType.String;
            tvPoz.Columns[(int)PozColumnOrder.ILOSC].SortDataType = SortDataType.Decimal;
            tvPoz.Columns[(int)PozColumnOrder.CENA].SortDataType = SortDataType.Decimal;

            if (!CLAkcja.SprawdzPrawo("PRS")) {
                tvPoz.Columns[(int)PozColumnOrder.CENA].Visible = false;
                tvRZLewo.Columns[(int)RZColumnOrder.WARTOSC].Visible = false;
                tvRZPrawo.Columns[(int)RZColumnOrder.WARTOSC].Visible = false;
            }
            tvRZLewo.UstawKolumny();
            tvRZPrawo.UstawKolumny();
            tvPoz.UstawKolumny();
            UstawNettoBrutto();
        }

        /// <summary>
        /// Reads the shared CLOgolne.NettoBrutto flag. True gives the same headers that ZbudujListy
        /// adds (189 and 243); false switches them to 190 and 356. Only header text changes, and
        /// cell values are refreshed by the caller.
        /// </summary>
        void UstawNettoBrutto() {
            if (CLOgolne.NettoBrutto) {
                tvRZLewo.Columns[(int)RZColumnOrder.WARTOSC].Text = Teksty.ZwrocTekst(189);
                tvRZPrawo.Columns[(int)RZColumnOrder.WARTOSC].Text = Teksty.ZwrocTekst(189);
                tvPoz.Columns[(int)PozColumnOrder.CENA].Text = Teksty.ZwrocTekst(243);
            } else {
                tvRZLewo.Columns[(int)RZColumnOrder.WARTOSC].Text = Teksty.ZwrocTekst(190);
                tvRZPrawo.Columns[(int)RZColumnOrder.WARTOSC].Text = Teksty.ZwrocTekst(190);
                tvPoz.Columns[(int)PozColumnOrder.CENA].Text = Teksty.ZwrocTekst(356);
            }

        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even when a list has focus.
        /// Ctrl+B flips the shared net/gross flag, then updates the headers and the values of all
        /// three lists, in that order.
        /// </summary>
        private void FmRezerwacje_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                btZamknij_Click(null, null);
            }
            if (e.KeyCode == Keys.B && e.Control) {                
                CLOgolne.NettoBrutto = !CLOgolne.NettoBrutto;                
                UstawNettoBrutto();
                AktualizujWidokCenRZ(tvRZLewo);
                AktualizujWidokCenRZ(tvRZPrawo);
                AktualizujWidokCenPoz();
            }
        }

        /// <summary>
        /// Loads the positions of the first selected document on the left. An empty selection just
        /// clears the list. Unlike the RZ lists, the previous position selection is not kept: the
        /// first visible item is selected after each load.
        /// </summary>
        void WypelnijPozycje() {
            if (tvRZLewo.SelectedItems.Count == 0) {
                tvPoz.BeginUpdate();
                tvPoz.Items.Clear();
                tvPoz.EndUpdate();
                return;                
            }

            int rez_id = tvRZLewo.SelectedItems[0].Id;

            ZWSprzedaz z = new ZWSprzedaz();

            DataTable dt = z.ZaladujPozycjeRZ(KontrId, false, rez_id);

            tvPoz.BeginUpdate();
            tvPoz.Items.Clear();

            ContainerListViewItem item = null;

            foreach (DataRow dr in dt.Rows) {
                item = tvPoz.Items.Add("");
                item.SubItems[(int)PozColumnOrder.PREFIKS].Text = dr["prefiks"].ToString();
                item.SubItems[(int)PozColumnOrder.INDEKS].Text = dr["indeks"].ToString();
                // A changed name wins over the article name. A null zmieniona_nazwa gives an empty
                // string, so it falls back to nazwa.
                if (dr["zmieniona_nazwa"].ToString() != "") {
                    item.SubItems[(int)PozColumnOrder.NAZWA].Text = dr["zmieniona_nazwa"].ToString();
                } else {
                    item.SubItems[(int)PozColumnOrder.NAZWA].Text = dr["nazwa"].ToString();
                }
                // The displayed quantity is only formatted text with two decimals. The decimal
                // value used for any further work is stored separately in poz.Ilosc below.
                item.SubItems[(int)PozColumnOrder.ILOSC].Text = decimal.Parse(dr["ilosc"].ToString()).ToString("# ### ##0.00");

                CLPozycja poz = new CLPozycja();
                poz.DokmagId = int.Parse(dr["dokmag_id"].ToString());
                poz.PozId = int.Parse(dr["poz_id"].ToString());
                poz.NrStawkVat = int.Parse(dr["nr_stawki_vat"].ToString());
                poz.Cena = decimal.Parse(dr["cena"].ToString());
                poz.Ilosc = decimal.Parse(dr["ilosc"].ToString());
                poz.ArtId = int.Parse(dr["art_id"].ToString());
                // Nullable columns become 0. PrzeniesPoz treats a RegId of 0 as "no linked
                // position".
                poz.NrMagazynuPoz = dr.IsNull("nr_magazynu_poz") ? 0 : int.Parse(dr["nr_magazynu_poz"].ToString());
                poz.ZmienionaNazwa = dr["zmieniona_nazwa"].ToString();
                poz.Rodzaj_art = dr["rodzaj_art"].ToString();
                poz.RegId = dr.IsNull("reg_id") ? 0 : int.Parse(dr["reg_id"].ToString());
                poz.Prefiks = dr["prefiks"].ToString();
                poz.Indeks = dr["indeks"].ToString();
                item.Tag = poz;
                // The item Id is the position id, and PrzeniesPoz sends this Id rather than
                // reading it from Tag.
                item.Id = poz.PozId;                
            }
            tvPoz.EndUpdate();
            AktualizujWidokCenPoz();

            
            if (tvPoz.SortColumns.Length != 0) {
                tvPoz.Sort(false);
            } else {
                tvPoz.Sort((int)PozColumnOrder.PREFIKS, true, true);
            }
            tvPoz.SetItemSelected(tvPoz.FirstVisibleItem, true, true, true);            
        }

        /// <summary>
        /// The positions list follows the left list only. Selecting on the right list never loads
        /// positions.
        /// </summary>
        private void tvRZLewo_SelectedItemsChanged(object sender, EventArgs e) {
            WypelnijPozycje();
        }

        /// <summary>
        /// Checks only items reached from FirstVisibleItem through NextVisibleItem. The Odznacz
        /// handler, by contrast, walks every entry in Items.
        /// </summary>
        private void btRZLZaznacz_Click(object sender, EventArgs e) {
            ContainerListViewItem item = tvRZLewo.FirstVisibleItem;
            while (item != null) {
                item.CheckBoxState = CheckState.Checked;
                item = item.NextVisibleItem;
            }
        }

        private void btRZLOdznacz_Click(object sender, EventArgs e) {
            foreach (ContainerListViewItem item in tvRZLewo.Items) {
                item.CheckBoxState = CheckState.Unchecked;
            }
        }

        private void btPozZaznacz_Click(object sender, EventArgs e) {
            ContainerListViewItem item = tvPoz.FirstVisibleItem;
            while (item != null) {
                item.CheckBoxState = CheckState.Checked;
                item = item.NextVisibleItem;
            }
        }

        private void btPozOdznacz_Click(object sender, EventArgs e) {
            foreach (ContainerListViewItem item in tvPoz.Items) {
                item.CheckBoxState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// The drag data is only a string naming the source list. The drop handler reads the
        /// checked or selected rows from the list itself at drop time.
        /// </summary>
        private void tvRZLewo_ItemDrag(object sender, ItemDragEventArgs e) {
            DoDragDrop("tvRZ", DragDropEffects.Copy);
        }

        private void tvPoz_ItemDrag(object sender, ItemDragEventArgs e) {
            DoDragDrop("tvPoz", DragDropEffects.Copy);
        }

        /// <summary>
        /// Turns the screen point into a row offset for GetItemAt. Example: client Y 120, header
        /// height 20 and scroll value 200 give offset 300. The row under the cursor is highlighted,
        /// and Copy is allowed in both branches, so a drop on empty space below the rows is also
        /// accepted.
        /// </summary>
        private void tvRZPrawo_DragOver(object sender, DragEventArgs e) {
            ContainerListViewItem item = tvRZPrawo.GetItemAt(tvRZPrawo.PointToClient(new Point(e.X, e.Y)).Y - tvRZPrawo.HeaderHeight + tvRZPrawo.VScrollBarValue);
            if (item != null) {
                e.Effect = DragDropEffects.Copy;                
                tvRZPrawo.SetItemSelected(item, true, false, true);                
            } else {
                e.Effect = DragDropEffects.Copy;
            }
        }
        
        /// <summary>
        /// A drop on a row makes that document the target. It must be of kind "X" and must lock
        /// successfully, or the handler returns without transferring. A drop on empty space leaves
        /// rez_id_docel at 0 and transfers without any lock. Every path reloads both RZ lists in
        /// finally.
        /// </summary>
        private void tvRZPrawo_DragDrop(object sender, DragEventArgs e) {
            ContainerListViewItem item = tvRZPrawo.GetItemAt(tvRZPrawo.PointToClient(new Point(e.X, e.Y)).Y - tvRZPrawo.HeaderHeight + tvRZPrawo.VScrollBarValue);
            int rez_id_docel = 0;
            CLDokumentMag docel = null;
            bool zablokowany = false;
            try {
                if (item != null) {                   
                    rez_id_docel = item.Id;
                    docel = CLDokumentMag.ZwrocDokumentMag(rez_id_docel);
                    // Returning inside try still runs finally. zablokowany is still false here, so
                    // nothing is unlocked, but the lists are reloaded.
                    if (docel.Rodzaj != "X") {
                        return;
                    }
                    if (!docel.ZablokujDokument(false,true)) {
                        return;
                    }
                    zablokowany = true;
                }
                // Data that is not one of the two known strings matches neither branch, so nothing
                // is transferred.
                if (e.Data.GetData(typeof(string)) as string == "tvRZ") {
                    PrzeniesRZ(rez_id_docel);
                }
                if (e.Data.GetData(typeof(string)) as string == "tvPoz") {
                    PrzeniesPoz(rez_id_docel);
                }
            } finally {
                // Only a target that was locked is unlocked, also when the transfer fails.
                if (zablokowany) {
                    docel.OdblokujDokument();
                }
                WypelnijListyRZ();
            }
        }

        /// <summary>
        /// Collects the checked positions, skipping any with Rodzaj_art "K". A linked RegId is
        /// added right after its position. Example: checked 10 (RegId 0), 11 (RegId 15) and 12
        /// ("K") give [10, 11, 15].
        /// </summary>
        void PrzeniesPoz(int rez_id_docel) {
            if (tvPoz.Items.Count == 0) {
                return;
            }
            List<int> lista_pozycji = new List<int>();
            foreach (ContainerListViewItem item in tvPoz.Items) {
                if (item.CheckBoxState == CheckState.Checked) {
                    CLPozycja poz = item.Tag as CLPozycja;
                    if (poz.Rodzaj_art == "K") {
                        continue;
                    }
                    lista_pozycji.Add(item.Id);
                    if (poz.RegId > 0) {
                        lista_pozycji.Add(poz.RegId);
                    }
                }
            }
            // Also reached when every checked position was "K". Then the first selected position
            // is used, so there must be a selection or this line throws.
            if(lista_pozycji.Count==0){
                CLPozycja poz = tvPoz.SelectedItems[0].Tag as CLPozycja;
                if (poz.Rodzaj_art == "K") {
                    return;
                }
                lista_pozycji.Add(tvPoz.SelectedItems[0].Id);
                if (poz.RegId > 0) {
                    lista_pozycji.Add(poz.RegId);
                }
            }

            ZWSprzedaz z = new ZWSprzedaz();
            // On failure, message 702 is shown. Either way the caller's finally reloads the lists.
            if(!z.PrzeniesPozNaRZ(lista_pozycji.ToArray(), CLUzytkownik.Uzytkownik.Uzyt_id, KontrId, kurs, nr_waluty, (int)cbMagazyn.SelectedValue, rez_id_docel)){
                Teksty.Blad(702);
                return;
            }
        }

        /// <summary>
        /// Like PrzeniesPoz but without the "K" filter or linked ids. The Ids of all checked
        /// documents in the left list are sent; if none are checked, the first selected document is
        /// sent.
        /// </summary>
        void PrzeniesRZ(int rez_id_docel) {
            if (tvRZLewo.Items.Count == 0) {
                return;
            }
            List<int> lista_rez = new List<int>();
            foreach (ContainerListViewItem item in tvRZLewo.Items) {
                if (item.CheckBoxState == CheckState.Checked) {
                    lista_rez.Add(item.Id);
                }
            }
            if(lista_rez.Count==0){
                lista_rez.Add(tvRZLewo.SelectedItems[0].Id);
            }

            ZWSprzedaz z = new ZWSprzedaz();
            if (!z.PrzeniesRZNaRZ(lista_rez.ToArray(), CLUzytkownik.Uzytkownik.Uzyt_id, KontrId, kurs, nr_waluty, (int)cbMagazyn.SelectedValue,rez_id_docel)) {
                Teksty.Blad(702);
                return;
            }
        }

        /// <summary>
        /// Skipped during construction. Otherwise the positions are cleared, because they belong to
        /// a document from the previous warehouse, and both RZ lists are loaded for the new one.
        /// </summary>
        private void cbMagazyn_SelectedIndexChanged(object sender, EventArgs e) {
            if (konstruktor)
                return;
            tvPoz.Items.Clear();
            WypelnijListyRZ();
        }

        /// <summary>
        /// Saves the window layout and the column setup of all three lists each time the form
        /// closes.
        /// </summary>
        private void FmRezerwacje_FormClosing(object sender, FormClosingEventArgs e) {
            CLUstawieniaOkna.ZapiszOkno(this);
            tvPoz.ZapiszKonfigKolumn();
            tvRZLewo.ZapiszKonfigKolumn();
            tvRZPrawo.ZapiszKonfigKolumn();
        }

        /// <summary>
        /// Previews the article of the first selected position, looked up by ArtId for this
        /// contractor in the default currency. An empty selection clears the preview.
        /// </summary>
        private void tvPoz_SelectedItemsChanged(object sender, EventArgs e) {
            if (tvPoz.SelectedItems == null || tvPoz.SelectedItems.Count == 0) {
                ucOpcjePodgladuArtykulu1.UstawArtykulObslugiwany(null, null);
                return;
            }
            CLArtykul art = CLArtykul.ZwrocArtykul(((CLPozycja)tvPoz.SelectedItems[0].Tag).ArtId, KontrId, CLOgolne.WalutaDomyslna, false, 1);
            ucOpcjePodgladuArtykulu1.UstawArtykulObslugiwany(art, null);
        }

        /// <summary>
        /// Opens the articles form modally, set to the current branch and the position's own
        /// warehouse. Prefiks and Indeks are joined to name the article to start on. Without a
        /// selected position nothing happens.
        /// </summary>
        private void tsbArtykul_Click(object sender, EventArgs e) {
            if (tvPoz.SelectedItems == null || tvPoz.SelectedItems.Count == 0) {
                return;
            }
            CLPozycja poz = (CLPozycja)tvPoz.SelectedItems[0].Tag;
            FmArtykuly fm = new FmArtykuly(null) { Tag = CLModuly.ListaModulow["Artykuly"] };
            fm.UstawMagazynFilie(CLOgolne.AktualnieWybranaFilia, poz.NrMagazynuPoz);
            fm.ArtNaPoczatek = poz.Prefiks + poz.Indeks;
            fm.ShowDialog();
        }

    }
}
