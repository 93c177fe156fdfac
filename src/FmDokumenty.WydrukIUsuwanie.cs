/*
 * Prints, issues and deletes documents from the form's document list, and fills the
 * pending-reservations view. Wydruk finds the branch from the selected tab and radio buttons. A
 * document that is unprinted ("N") and in status "Z" is issued by a specialised method instead of
 * being printed, and a successful print writes the new print status into sub-item 16. The pending
 * view rebuilds rows from dtOczekujace and keeps a CLPozycja in each row's Tag, while document
 * rows keep a CLDokumentBase there. Printing, loading and deleting set odswiezac to false and
 * restore it in a finally block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.Dostawcy.Sages;
using SelroTro.ObiektyDanych.Dostawcy.Xlnx;
using SelroTro.ObiektyDanych.Dostawcy.Sages.Elements;
using SelroTro.Komponenty.TreeList;
using SelroTro.Komponenty.Exceptions;
using SelroTro.Zwrotnica;
using SelroTro.FormatkiOgolne;
using SelroTro.MotoCls;
using SelroTro.KolumnyDokumentowExtensions;
using System.Collections.Generic;
using SelroTro.ObiektyDanych.Dokumenty.NaglowekDokumentu;
using SelroTro.ObiektyDanych.Dokumenty.PozycjaDokumentu;
using SelroTro.DictionariesExtensions;
using SelroTro.Cache;
using System.Linq;
using SelroTro.Dokumenty.Tree;
using SelroTro.AplikacjaWeb;
using SelroTro.Dokumenty.Repozytorium;
using SelroTro.Biznes.Metody.Kontrahenci;
using SelroTro.GALBEVIA.Integrations.ExternalServices.Plugin;
using SelroTro.BanksIntegration.Fibank;
using static SelroTro.Biznes.Metody.Kontrahenci.KontrahenciDostepneDane;
using SelroTro.Biznes.Waluty;
using SelroTro.ObiektyDanych.Dokumenty;
using SelroTro.Ogolne.Extensions;
using SelroTro.DokumentyCntxt.Models;
using SelroTro.ObiektyDanych.Dokumenty.FakturaParagonowa;
using SelroTro.TemplateMethod;
using SelroTro.ObiektyDanych.Dokumenty.Dokumenty_ZF_Zewnetrzne;
using SelroTro.BaseLinkerIntegration.Common;
using SelroTro.Biznes.Metody.Kontrahenci.Klienci;
using SelroTro.Integracja_Baselinker;


using SelroTro.MotoCls.Transakcje;

using SelroTro.RejestracjaZewnetrzna;
using SelroTro.Ogolne.Serwis.SawosWww.SharedRepository;
using Prnx = SelroTro.ObiektyDanych.Dostawcy.Sages.Elements;
using Skl = SelroTro.ObiektyDanych.Dostawcy.Sages.Elements;
using SelroTro.BaseLinkerIntegration.Repository;
using SelroTro.BaseLinkerIntegration.Models;
using SelroTro.Biznes.Nbp;
using SelroTro.Biznes.Nbp.Services;
using SelroTro.Biznes.Nbp.Models;
using SelroTro.DokumentyCntxt.Dokumenty.Models.ZF;
using SelroTro.Dokumenty.Dane;
using SelroTro.Ogolne.Extensions.TreeListExtensions;
using SelroTro.Biznes.DostepneDaneKalkulacja;
using SelroTro.DokumentyCntxt.Dokumenty.Models.ZC;
using SelroTro.DokumentyCntxt.Dokumenty.Models.MM;
using SelroTro.ObiektyDanych.DostawyZwroty;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// Formatka dokumentow
    /// </summary>
	public partial class FmDokumenty : SelroTro.ModulBazowy.FmModulBazowy

    {
        #region WydrukZakladki

        /// <summary>
        /// Unprinted receipts in status "Z" are issued through WystawDokumentSp and then the list
        /// is reloaded at obj.Numer, with no separate print step. Any other receipt is printed, and
        /// on success sub-item 16 gets the status text built from the first character of
        /// StanWydrukowania.
        /// </summary>
        private void WydrukZakladkaParagony(ContainerListViewItem lvi, CLDokumentBase obj, string drukPdf)
        {
            if (obj.StanWydrukowania == "N" && obj.Status == "Z")
            {
                CLDokumentSp sp = (CLDokumentSp)obj;
                // A zero result ends the method without reloading the list, so the row keeps its
                // current contents.
                if (sp.WystawDokumentSp(true, "Z", true, DateTime.MinValue, CLOgolne.AktualnieWybranaFilia, false) == 0)
                {
                    return;
                }

                WypelnijListe(ZapytanieStrona.KLAWISZ, obj.Numer);
                return;
            }

            if (obj.WydrukujDokument(true, false, drukPdf))
            {
                lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(obj.StanWydrukowania[0], Teksty);
            }
        }

        /// <summary>
        /// Works like the receipt branch, but issuing applies only while rbRW is checked, and an MM
        /// document in status "Z" opens in the editor instead of being printed.
        /// </summary>
        private void WydrukZakladkaWewn(ContainerListViewItem lvi, CLDokumentBase obj, string drukPdf)
        {
            if (obj.StanWydrukowania == "N" && obj.Status == "Z" && rbRW.Checked)
            {
                CLDokumentSp sp = (CLDokumentSp)obj;
                if (sp.WystawDokumentSp(true, "Z", true, DateTime.MinValue, CLOgolne.AktualnieWybranaFilia, false) == 0)
                {
                    return;
                }

                WypelnijListe(ZapytanieStrona.KLAWISZ, obj.Numer);
                return;
            }

            // This test comes after the RW test, so an unprinted RW document in status "Z" is
            // issued, never edited.
            if (rbMM.Checked && obj.Status == "Z")
            {
                EdytujDokument();
                return;
            }

            if (obj.WydrukujDokument(true, false, drukPdf))
            {
                lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(obj.StanWydrukowania[0], Teksty);
            }
        }

        /// <summary>
        /// An unprinted correction in status "Z" is issued only when SprawdzCzyWystawicKorekte
        /// agrees. If it does not agree, nothing is printed either, because the print call sits in
        /// the else branch. bezWydruku is passed through to WystawKorekte.
        /// </summary>
        private void WydrukZakladkaKorekty(ContainerListViewItem lvi, CLDokumentBase obj, string drukPdf, bool bezWydruku)
        {
            LokalizacjaZwroty[] wybranaTablica;
            CLDokumentSp doksp;

            if ((obj.StanWydrukowania == "N" && obj.Status == "Z"))
            {
                doksp = (CLDokumentSp)obj;
                if (doksp.SprawdzCzyWystawicKorekte())
                {

                    // The lock must be taken before issuing. On failure the method returns at
                    // once, since there is no lock to release.
                    if (!obj.ZablokujDokument(true))
                    {
                        return;
                    }

                    if (doksp.WystawKorekte(out wybranaTablica, bezWydruku))
                    {
                        // Sub-item 0 is rewritten with obj.Numer as it stands after WystawKorekte,
                        // so the row shows the number the issued correction now holds.
                        lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(obj.StanWydrukowania[0], Teksty);

                        lvi.SubItems[0].Text = obj.Numer;
                    }

                    // The lock is released whether WystawKorekte succeeded or not.
                    obj.OdblokujDokument();
                }
            }
            else
            {
                if (obj.WydrukujDokument(true, false, drukPdf))
                {
                    lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(obj.StanWydrukowania[0], Teksty);
                }
            }
        }

        /// <summary>
        /// Delivery corrections follow the same lock, issue, update and unlock sequence as the
        /// correction branch, using WystawKorekteDostawy, which takes no print flag.
        /// </summary>
        private void WydrukZakladkaDostawy(ContainerListViewItem lvi, CLDokumentBase obj, string drukPdf)
        {
            if ((obj.StanWydrukowania == "N" && obj.Status == "Z"))
            {
                if (!obj.ZablokujDokument(true))
                {
                    return;
                }

                if (((CLDokumentSp)obj).WystawKorekteDostawy())
                {
                    lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(obj.StanWydrukowania[0], Teksty);

                    //aby wszystkie wydruki byly traktowane jak robione z listy a nie z edycji
                    lvi.SubItems[0].Text = obj.Numer;
                }
                obj.OdblokujDokument();
            }
            else
            {
                if (obj.WydrukujDokument(true, false, drukPdf))
                {
                    lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(obj.StanWydrukowania[0], Teksty);
                }
            }
        }

        #endregion
        /// <summary>
        /// Acts only on the first selected row, whose Tag must hold a CLDokumentBase. The tab
        /// checks are separate if statements, not else-if, so a combination matching several
        /// conditions runs each matching branch in turn. For example, anKorektyDlaDostawy checked
        /// on the WZ tab runs both the generic print and the delivery-correction branch.
        /// </summary>
        private void Wydruk(string drukPdf, bool bezWydruku)
		{
			// With no selection nothing happens, and odswiezac is left as it was.
			if (tvDokumenty.SelectedItems.Count == 0) return;

			TabPage tp = tcDokumenty.SelectedTab;
			ContainerListViewItem lvi = tvDokumenty.SelectedItems[0];
		
			CLDokumentBase dokument = (CLDokumentBase)lvi.Tag;
		
			// wystawienie korekty / dostawy powoduje wyzerowanie kolumny NrDokPowiazanego
			// Pobieramy numer dokumentu z wcześniej ustawionego Taga przed wydrukiem.
			string nrDokPowiazanyWydruk = dokument.NrDokPowiazanego; 
			
			// Cleared for the whole operation. The finally block sets it back to true even after
			// an early return.
			odswiezac = false;
			
			try
			{
				// The reservations tab has its own handler and skips the Odswiez call below.
				if (tp == pageRezerwacje)
				{
					WydrukZakladkaRZ(lvi, dokument, drukPdf);
				}
				else
				{
					// anKorektyDlaFA takes invoices and receipts away from their normal print
					// branches. The correction test below picks it up on any tab.
					if (tp == pageFaktury && rbFaktury.Checked && !anKorektyDlaFA.Checked)
					{
						WydrukZakladkaFaktury(lvi, dokument, drukPdf, bezWydruku);
					}

					if (tp == pageParagony && rbParagony.Checked && !anKorektyDlaFA.Checked)
					{
						WydrukZakladkaParagony(lvi, dokument, drukPdf);
					}

					if (tp == pageWewn)
					{
						WydrukZakladkaWewn(lvi, dokument, drukPdf);
					}

					// && binds tighter than ||, so the anKorektyDlaDostawy and rbDK exclusions
					// limit only pageDostawy. WZ, PZ, returns and ZD always enter this block.
					if (tp == pageWZ || tp == pagePZ || tp == pageZwroty || tp == pageZD || tp == pageDostawy && !anKorektyDlaDostawy.Checked && !rbDK.Checked)
					{
						// A "Z" document in status "Z" is issued via WystawDokumentZD instead of
						// printed. A failed issue returns before Odswiez and the HTML step, but
						// the finally block still runs.
						if (dokument.Rodzaj == "Z" && dokument.Status == "Z")
						{
							CLDokumentSp dokumentZD = (CLDokumentSp)dokument;
							if (!dokumentZD.WystawDokumentZD(true))
							{
								return;
							}
						}
						else
						{
							if (dokument.WydrukujDokument(true, false, drukPdf))
							{
								lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(dokument.StanWydrukowania[0], Teksty);
							}
						}
					}

					// Precedence makes this (Faktury and rbKorekty) or (Paragony and rbKorektyPar)
					// or anKorektyDlaFA, so that checkbox alone sends any tab into the correction
					// path.
					if (tp == pageFaktury && rbKorekty.Checked || (tp == pageParagony && rbKorektyPar.Checked || anKorektyDlaFA.Checked))
					{
						WydrukZakladkaKorekty(lvi, dokument, drukPdf, bezWydruku);
					}

					if (tp == pageFaktury && rbZbiorcze.Checked)
					{
						// Collective invoices use the four-argument WydrukujDokument overload,
						// which carries one more false flag than the other calls.
						if (dokument.WydrukujDokument(true, false, false, drukPdf))
						{
							lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(dokument.StanWydrukowania[0], this.Teksty);
						}
					}

	                // Reads as (Dostawy and rbDK) or anKorektyDlaDostawy, so the checkbox triggers
	                // delivery-correction handling whatever tab is selected.
	                if (tp == pageDostawy && rbDK.Checked || anKorektyDlaDostawy.Checked)
					{
						WydrukZakladkaDostawy(lvi, dokument, drukPdf);
					}

	                // The proforma print runs inside the condition itself, so sub-item 16 changes
	                // only when printing succeeds.
	                if (tp == pageProforma && dokument.WydrukujDokument(true, false, drukPdf))
	                {
	                    lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(dokument.StanWydrukowania[0], Teksty);
	                }

					Odswiez();
				}

	            // Asynchroniczne tworzenie i zapis wydruków w formacie HTML
	            try
	            {
	                // HTML generation is started for every tab except proforma, including
	                // reservations. Any exception thrown in this inner block is caught and
	                // ignored, so it cannot stop UstawPrzyciski from running.
	                if(tp != pageProforma)
	                    dokument.UruchomWatekDoTworzeniaHtml(dokument.DokId, dokument.Rodzaj);

	                // Aktualizacja dokumentu zewnętrznego po utworzeniu dokumentu korekty/dostawy
	                if (!string.IsNullOrEmpty(nrDokPowiazanyWydruk))
	                {
	                    // Uses the related number captured before printing. An empty value skips
	                    // the external update, as does a document that is not a CLDokumentSp.
	                    if (dokument != null && dokument is CLDokumentSp doksp)
	                    {
	                        UpdateDocumentXExternal(doksp, nrDokPowiazanyWydruk);
	                    }
	                }

	            }
	            catch (Exception) { }
			}
			finally
			{
				// Buttons are recalculated after every print attempt, successful or not.
				UstawPrzyciski();
				odswiezac = true;
            }
		}
		
		/// <summary>
		/// Printing is attempted only when the minimum-logistics check allows it. Wydruk gets an
		/// empty drukPdf and bezWydruku set to false.
		/// </summary>
		private void btWydruk_Click(object sender, System.EventArgs e)
		{
            if(!ShowMessageForMinLogistic())
                return;

            Wydruk("", false);
		}
        /// <summary>
        /// Applies only on the reservations tab. Every selected row is checked, though Wydruk later
        /// prints just the first one. A row whose text maps to false in MinLogicDictionary either
        /// asks for confirmation (right "SPM") or is refused outright. Rows missing from the
        /// dictionary pass. The loop does not stop early, so several messages can appear, and a
        /// single No or refusal makes the result false.
        /// </summary>
        private bool ShowMessageForMinLogistic()
        {
	        bool result = true;
            if (tcDokumenty.SelectedTab == pageRezerwacje && tvDokumenty.SelectedItems != null && tvDokumenty.SelectedItems.Count > 0)
            {
                foreach (ContainerListViewItem item in tvDokumenty.SelectedItems)
                {
                    if (MinLogicDictionary.ContainsKey(item.Text) && MinLogicDictionary[item.Text] == false)
                    {
                        if (CLAkcja.SprawdzPrawo("SPM"))
                        {
                            if (MessageBox.Show("Minimum logistyczne niespełnione, czy chcesz kontynuować ?", "Informacja", MessageBoxButtons.YesNo) == DialogResult.No)
                                result = false;
                        }

                        else
                        {
                            MessageBox.Show("Minimum logistyczne niespełnione.", "Informacja", MessageBoxButtons.OK);
                            result = false;
                        }
                    }
                }
            }
	        return result;
        }

        #region Zrotnice z rezerwacjami

        /// <summary>
        /// Loads pending positions for the current KontrId and filia_id. odswiezac is restored in
        /// finally even if loading throws.
        /// </summary>
        private System.Data.DataTable ZaladujOczekujace()
        {

            odswiezac = false;

            try
            {
                ZWPozycje pozOczek = new ZWPozycje();

                return pozOczek.ZaladujPozycjeOczekujace(this.KontrId, this.filia_id);
            }
            finally
            {
                odswiezac = true;
            }
        }

        /// <summary>
        /// Wypelnia w oknie rezerwacji oczekujace i zrotnice
        /// </summary>
        private void WypelnijListeOczek()
        {
            // Without a loaded table the list is left untouched.
            if (dtOczekujace == null)
                return;

            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
            {
                ContainerListViewItem lviZaznaczona = null;
                // The selected row's Id (a position id) is remembered so the selection can be
                // restored after the list is rebuilt.
                int poz_id_zaznaczonej = 0;

                if (tvDokumenty.SelectedItems.Count > 0)
                {
                    poz_id_zaznaczonej = tvDokumenty.SelectedItems[0].Id;
                }

                // Clearing and refilling happen between BeginUpdate and EndUpdate, so the control
                // is redrawn once.
                tvDokumenty.BeginUpdate();

                tvDokumenty.Items.Clear();

                foreach (System.Data.DataRow dr in dtOczekujace.Rows)
                {
                    System.Text.StringBuilder opis_dok = new System.Text.StringBuilder();

                    DateTime DataDokumentu = (DateTime)dr["data_modyfikacji"];

                    // The date filter applies only when both bounds are set, and rows exactly on a
                    // bound are kept. If either bound is DateTime.MinValue, every row is shown.
                    if (DataOd > DateTime.MinValue && DataDo > DateTime.MinValue)
                    {
                        if (DataDokumentu < DataOd || DataDokumentu > DataDo)
                            continue;
                    }

                    // The price goes through ToString and Decimal.Parse, so it is parsed with the
                    // current culture's number format.
                    Decimal cena = Decimal.Parse(dr["cena"].ToString());

                    // When NettoBrutto is false, the VAT rate chosen by nr_stawki_vat is added and
                    // the result is rounded to 2 places away from zero. For example, 0.50 at a
                    // rate of 5 gives 0.525, which becomes 0.53.
                    if (!CLOgolne.NettoBrutto)
                    {
                        Decimal[] vat = SelroTro.ObiektyDanych.StawkiVat.ZwrocWartoscVat();
                        cena = Math.Round(cena * (1 + (vat[int.Parse(dr["nr_stawki_vat"].ToString())] / 100)), 2, MidpointRounding.AwayFromZero);
                    }

                    ContainerListViewItem it = tvDokumenty.Items.Add("");

                    it.SubItems[0].Text = dr["prefiks"].ToString();
                    it.SubItems[1].Text = dr["indeks"].ToString();
                    it.SubItems[2].Text = dr["zmieniona_nazwa"].ToString();
                    it.SubItems[3].Text = dr["ilosc"].ToString();

                    it.SubItems[4].Text = cena.ToDefaultUiFormat();

                    it.SubItems[5].Text = dr["skrot"].ToString();
                    it.SubItems[6].Text = dr["kontrahent_nazwa"].ToString();
                    it.SubItems[7].Text = dr["data_modyfikacji"].ToString();
                    it.SubItems[10].Text = dr["uwagi"].ToString().Replace("\n", " ").Replace("\r", " ");
                    // This is an indexer lookup, so every filia_id in the data must be a key of
                    // the returned dictionary.
                    it.SubItems[9].Text = CLListaFilii.ZwrocSlownikIdSkrot()[int.Parse(dr["filia_id"].ToString())];

                    // znacznik is read as bit flags, each tested on its own. For example, 1030 =
                    // 1024 + 4 + 2 sets "Z" in column 8, sets Znacznik to 1, turns the row red
                    // (the later assignment wins over green) and appends both texts 2097 and 2099.
                    int znacznik = int.Parse(dr["znacznik"].ToString());

                    if ((znacznik & 2) == 2)
                    {
                        // wystawione zamowienie klienta
                        it.SubItems[8].Text = "Z";
                    }

                    if ((znacznik & 4) == 4)
                    {
                        // wystawiona skladnica
                        it.ForeColor = Color.Green;
                        // Znacznik 1 is what btUsun_Click reads to require the "RUI" right instead
                        // of "RZU".
                        it.Znacznik = 1;
                        opis_dok.Append(Teksty.ZwrocTekst(2097));
                    }

                    if ((znacznik & 1024) == 1024)
                    {
                        // wystawiona zwrotka
                        it.ForeColor = Color.Red;
                        opis_dok.Append(Teksty.ZwrocTekst(2099));
                    }

                    string magaz = string.Empty;

                    // When the warehouse number has no entry, TryGetValue sets magaz to null,
                    // replacing the empty-string initial value.
                    slownikMagazynow.TryGetValue(dr["nr_magazynu_poz"].ToInt(), out magaz);

                    it.SubItems[12].Text = magaz;

                    CLPozycja poz = new CLPozycja();

                    poz.PozId = int.Parse(dr["poz_id"].ToString());
                    // A null kontr_id becomes 0. uzyt_id and poz_id are parsed with no null check.
                    poz.KontrId = dr.IsNull("kontr_id") ? 0 : int.Parse(dr["kontr_id"].ToString());
                    poz.UzytId = int.Parse(dr["uzyt_id"].ToString());

                    string operator_ = "";
                    slownikUzytkownicy.TryGetValue(poz.UzytId, out operator_);
                    it.SubItems[11].Text = operator_;

                    // In this view the Tag holds a CLPozycja, and the row Id is the position id
                    // used for deletion and for restoring the selection.
                    it.Tag = poz;
                    it.Id = poz.PozId;
                    // Set after all flag checks, so it holds every appended text in the order the
                    // bits were tested.
                    poz.OpisDokumentu = opis_dok.ToString();

                    if (it.Id == poz_id_zaznaczonej)
                        lviZaznaczona = it;
                }

                tvDokumenty.EndUpdate();

                // An existing user sort is reapplied. Otherwise the list is sorted by column 7,
                // which holds data_modyfikacji.
                if (tvDokumenty.SortColumns.Length > 0)
                    tvDokumenty.Sort(multimplesort: false);
                else
                    tvDokumenty.Sort(7, true, MultiSort:true);

                // The earlier selection is restored only if a row with the same position id
                // survived the date filter.
                if (lviZaznaczona != null)
                {
                    tvDokumenty.SetItemSelected(lviZaznaczona, true);
                }
            }
        }

        #endregion

        #region Koncowka

        /// <summary>
        /// Ustawia widocznosc kolumn w zaleznosci od wymagan
        /// </summary>
        private void UstawWidocznoscKolumn()
        {
            // The pending-reservations view returns at once, but the finally block still applies
            // UstawKolumny. Most columns are hidden first and then shown when their condition
            // matches. Columns 28 and 29 are only ever hidden here and column 33 only ever shown,
            // so outside those conditions they keep their previous state.
            try
            {
                if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
                    return;

                if (tcDokumenty.SelectedTab != pageRezerwacje)
                    tvDokumenty.Columns[28].Visible = false;

                if (tcDokumenty.SelectedTab != pageFaktury && tcDokumenty.SelectedTab != pageParagony)
                    tvDokumenty.Columns[29].Visible = false;

                if (tcDokumenty.SelectedTab == pageFaktury)
                    tvDokumenty.Columns[33].Visible = true;

                tvDokumenty.Columns[1].Visible = false;
                if (tcDokumenty.SelectedTab == pageDostawy || tcDokumenty.SelectedTab == pagePZ || tcDokumenty.SelectedTab == pageZwroty || (tcDokumenty.SelectedTab == pageFaktury && rbKorekty.Checked) || (tcDokumenty.SelectedTab == pageParagony && rbKorektyPar.Checked) || (tcDokumenty.SelectedTab == pageWewn && (rbMM.Checked || rbAnulowane.Checked)) || anKorektyDlaFA.Checked)
                    tvDokumenty.Columns[1].Visible = true;

                tvDokumenty.Columns[3].Visible = false; // Nr korekty
                if ((tcDokumenty.SelectedTab == pageFaktury && rbKorekty.Checked) || (tcDokumenty.SelectedTab == pageParagony && rbKorektyPar.Checked) || (tcDokumenty.SelectedTab == pageDostawy && rbDK.Checked) || (tcDokumenty.SelectedTab == pageWewn && rbMM.Checked))
                    tvDokumenty.Columns[3].Visible = true;

                tvDokumenty.Columns[4].Visible = false; // Numer dok. braków
                if (tcDokumenty.SelectedTab == pagePZ || (tcDokumenty.SelectedTab == pageZwroty && rbBraki.Checked) || tcDokumenty.SelectedTab == pageDostawy || tcDokumenty.SelectedTab == pageZD)
                    tvDokumenty.Columns[4].Visible = true;

                tvDokumenty.Columns[20].Visible = false; // Numer FS-ki
                if (IsWzTabSelected || tcDokumenty.SelectedTab == pageRezerwacje)
                    tvDokumenty.Columns[20].Visible = true;

                tvDokumenty.Columns[14].Visible = false; // termin platnosci wszystkie zakladki z wyjatkiem oprocz faktur, paragonow
                if (IsWzTabSelected || tcDokumenty.SelectedTab == pageRezerwacje)
                    tvDokumenty.Columns[14].Visible = true;

                // Column 15 is hidden on every tab here and never shown again in this method.
                tvDokumenty.Columns[15].Visible = false; // typ platnosci wszystkie zakladki z wyjatkiem oprocz faktur, pargonow
                tvDokumenty.Columns[13].Visible = false;  // wplacono
                if (tcDokumenty.SelectedTab == pageFaktury || (tcDokumenty.SelectedTab == pageParagony && rbKorektyPar.Checked) || tcDokumenty.SelectedTab == pageDostawy || tcDokumenty.SelectedTab == pageZD)
                    tvDokumenty.Columns[13].Visible = true;

                tvDokumenty.Columns[5].Visible = false;
                tvDokumenty.Columns[6].Visible = false;
                tvDokumenty.Columns[7].Visible = false;
                // Columns 5 to 7 appear only when the list is not narrowed to one contractor
                // (KontrId 0). On the receipts tab paragon_widoczny must also be set.
                if (tcDokumenty.SelectedTab == pageParagony)
                {
                    if (KontrId == 0 && paragon_widoczny)
                    {
                        tvDokumenty.Columns[5].Visible = true;
                        tvDokumenty.Columns[6].Visible = true;
                        tvDokumenty.Columns[7].Visible = true;
                    }
                }
                else
                {
                    if (KontrId == 0)
                    {
                        tvDokumenty.Columns[5].Visible = true;
                        tvDokumenty.Columns[6].Visible = true;
                        tvDokumenty.Columns[7].Visible = true;
                    }
                }

                tvDokumenty.Columns[17].Visible = false; //stan wydrukowania
                if ((tcDokumenty.SelectedTab == pageFaktury && rbFaktury.Checked) || tcDokumenty.SelectedTab == pageParagony && rbParagony.Checked)
                    tvDokumenty.Columns[17].Visible = true;

                tvDokumenty.Columns[9].Visible = true; // laczna do zaplaty
                tvDokumenty.Columns[22].Visible = true; // laczna do zaplaty netto faktury
                // Both total columns are hidden on the ZT view and for any user without the "PRS"
                // right.
                if ((tcDokumenty.SelectedTab == pageWewn && rbZT.Checked) || CLAkcja.SprawdzPrawo("PRS") == false)
                {
                    // mm lub zalogowany z Bazy danych - nie operator
                    tvDokumenty.Columns[9].Visible = false;
                    tvDokumenty.Columns[22].Visible = false;
                }

                tvDokumenty.Columns[16].Visible = true; //status
                if ((tcDokumenty.SelectedTab == pageWewn && rbAnulowane.Checked) || tcDokumenty.SelectedTab == pageRezerwacje)
                    tvDokumenty.Columns[16].Visible = false;

                tvDokumenty.Columns[18].Visible = true; // filia
                // A positive filia_id hides the branch column, which leaves it visible only when
                // filia_id is 0 or below.
                if (this.filia_id > 0)
                    tvDokumenty.Columns[18].Visible = false;

                tvDokumenty.Columns[10].Visible = false;
                if ((tcDokumenty.SelectedTab == pageFaktury && rbFaktury.Checked) || (tcDokumenty.SelectedTab == pageParagony && rbParagony.Checked) || IsWzTabSelected)
                {
                    // Columns 10 and 11 depend on the same tabs and rights, and
                    // CLOgolne.MarzaNarzut chooses which one is shown. Neither appears without
                    // both the "WWM" and "PRC" rights.
                    if (MarzaNarzut.Marza == CLOgolne.MarzaNarzut && CLAkcja.SprawdzPrawo("WWM") && CLAkcja.SprawdzPrawo("PRC"))
                        tvDokumenty.Columns[10].Visible = true;
                }

                tvDokumenty.Columns[11].Visible = false;
                if ((tcDokumenty.SelectedTab == pageFaktury && rbFaktury.Checked) || (tcDokumenty.SelectedTab == pageParagony && rbParagony.Checked) || IsWzTabSelected)
                {
                    if (MarzaNarzut.Narzut == CLOgolne.MarzaNarzut && CLAkcja.SprawdzPrawo("WWM") && CLAkcja.SprawdzPrawo("PRC"))
                        tvDokumenty.Columns[11].Visible = true;
                }

                tvDokumenty.Columns[23].Visible = false;// Sposob zaplaty
                if ((tcDokumenty.SelectedTab == pageFaktury && rbFaktury.Checked) || (tcDokumenty.SelectedTab == pageParagony && rbParagony.Checked) || tcDokumenty.SelectedTab == pageDostawy)
                    tvDokumenty.Columns[23].Visible = true;

                tvDokumenty.Columns[24].Visible = true; // uzytkownik wystawiajacy
                tvDokumenty.Columns[2].Visible = false; // kolumna braków
                if (tcDokumenty.SelectedTab == pageZwroty && rbBraki.Checked)
                    tvDokumenty.Columns[2].Visible = true;

                tvDokumenty.Columns[25].Visible = false; // uzytkownik sprzedajacy
                if (tcDokumenty.SelectedTab == pageZwroty && rbBraki.Checked)
                    tvDokumenty.Columns[25].Visible = true;


                tvDokumenty.Columns[26].Visible = false; // karta
                if (IsWzTabSelected || tcDokumenty.SelectedTab == pageRezerwacje || (tcDokumenty.SelectedTab == pageDostawy && rbPwM.Checked))
                    tvDokumenty.Columns[26].Visible = true;

                tvDokumenty.Columns[27].Visible = false; // uwagi
                if (IsWzTabSelected)
                    tvDokumenty.Columns[27].Visible = true;
                // The minimum-logistics column is handled only when a start date is configured.
                if (CLOgolne.MinLogicStartDate != DateTime.MinValue)
                {
                    SetMinLogisticColumn();
                }

            }
            finally
            {
                // The saved column layout is keyed by the tab's Name joined with lista_kolumn, so
                // each tab keeps its own layout.
                tvDokumenty.UstawKolumny(tcDokumenty.SelectedTab.Name + lista_kolumn);
            }
        }

        /// <summary>
        /// Shows column 32 on the reservations tab only. Elsewhere the column keeps whatever
        /// visibility it had.
        /// </summary>
        private void SetMinLogisticColumn()
        {
            if (tcDokumenty.SelectedTab == pageRezerwacje)
            {
                tvDokumenty.Columns[32].Visible = true;
                return;
            }


        }
        
        private void btFakturaProforma_Click(object sender, EventArgs e)
        {
            return;
        }

        #endregion
        private void btPobierzFaktury_Click(object sender, System.EventArgs e)
        {
            FmOnlineInvoices fmFaktury = new FmOnlineInvoices();
            DialogResult wynik = fmFaktury.ShowDialog();
            
            // Invoices are downloaded only when the dialog is confirmed and IsSelroTro holds. New
            // articles found in the download are listed afterwards for the user.
            if (wynik == DialogResult.OK && fmFaktury.IsSelroTro())
            {
                // PobierzFaktury fills NoweArtykuly. The extra dialog appears only when that list
                // is not empty, while message 784 and the refresh follow every confirmed download.
                CLDokumentyDostawcy dostawca = new CLDokumentyDostawcy(true);
                dostawca.PobierzFaktury();

                if (dostawca.NoweArtykuly.Count > 0)
                {
                    FmNoweArtykuly fm = new FmNoweArtykuly(dostawca.NoweArtykuly);
                    fm.ShowDialog();
                }
                Teksty.Informacja(784);
                Odswiez(true);
                tvDokumenty.Focus();
                odswiezac = true;
            }
        }

      

        /// <summary>
        /// Deletes either a pending position or the selected document, always working on the first
        /// selected row. odblokuj records whether the document lock was taken. The finally block
        /// releases it through ZwolnijDokumentDoEdycji only in that case and always restores
        /// odswiezac.
        /// </summary>
        private void btUsun_Click(object sender, System.EventArgs e)
		{
			ContainerListViewItem lvi = null;
	
			TabPage tp = tcDokumenty.SelectedTab;
			odswiezac = false;
			bool odblokuj = false;
			CLDokumentBase dokument = null;
			
			
			ZWPozycje zwPozycje = new ZWPozycje();
			ZWSprzedaz zwSprzedaz = new ZWSprzedaz();
			ZWDokument zwDokument = new ZWDokument();
			ZWDostawa zwDostawa = new ZWDostawa();
			
			
			try
			{
				// Rows marked with Znacznik 1 in WypelnijListeOczek need "RUI" to delete, and
				// unmarked rows need "RZU".
				if (tp == pageRezerwacje && rbRezOczekujace.Checked)
				{
					lvi = tvDokumenty.SelectedItems[0];

				    if (lvi.Znacznik == 1 && !CLAkcja.SprawdzPrawo("RUI"))
				    {
				        Teksty.BrakUprawnien();
				        return;
				    }
				    
				    if (lvi.Znacznik == 0 && !CLAkcja.SprawdzPrawo("RZU"))
				    {
				        Teksty.BrakUprawnien();
				        return;
				    }
				    
                    // The question joins text 649 with the row's prefix and index columns.
                    if (Teksty.Pytanie(Teksty.ZwrocTekst(649) + lvi.SubItems[0].Text + " " + lvi.SubItems[1].Text + "?") != DialogResult.Yes)
						return;
					
					if (!zwPozycje.UsunPozycjeOczekujaca(lvi.Id, CLUzytkownik.Uzytkownik.Uzyt_id, CLOgolne.AktualnieWybranaFilia))
					{
						Teksty.Blad(648);
						return;
					}
					
					// The neighbour is taken before Remove while lvi is still in the list. The
					// next visible row is preferred and the previous one is the fallback.
					SelroTro.Komponenty.TreeList.ContainerListViewItem sasiedni = lvi.NextVisibleItem;
					
					if (sasiedni == null)
						sasiedni = lvi.PreviousVisibleItem;

					tvDokumenty.Items.Remove(lvi);
					
					if (sasiedni != null)
					{
						tvDokumenty.SetItemSelected(sasiedni, true);
					}
				}
				else
				{
					lvi = tvDokumenty.SelectedItems[0];
					dokument = (CLDokumentBase)lvi.Tag;
					
				    // ZD documents first pass SprawdzCzyMoznaUsunacZD, which fills the message
				    // shown on refusal.
				    if (tp == pageZD && dokument != null)
				    {
				        string infoKomunikat = "";
				        if (!SprawdzCzyMoznaUsunacZD(dokument.DokId, zwPozycje, ref infoKomunikat))
				        {
				            Teksty.Blad(infoKomunikat);
				            return;
				        }
				    }
				    
				    
				    // Documents in status "I" need the "RUI" right regardless of kind.
				    if (dokument.Status == "I" && !CLAkcja.SprawdzPrawo("RUI"))
				    {
				        Teksty.BrakUprawnien();
				        return;
				    }

				    #region anulowanie faktury paragonu

				    // Issued ("W") invoices and receipts that are not FakturaParagonowa are
				    // cancelled through cmiAnuluj_Click instead of deleted. This returns before
				    // the deletion question and before any lock is taken.
				    if (dokument.Rodzaj.IndexOfAny(new[] { 'F', 'G' }) != -1 && dokument.Status == "W" && !((CLDokumentSp)dokument).FakturaParagonowa)
				    {
				        cmiAnuluj_Click(null, null);
				        tvDokumenty.Focus();
				        UstawPrzyciski();
				        return;
				    }

				    #endregion

				    // Czy chcesz usunąć dokument 
				    string numer = lvi.SubItems[0].Text;
				    // A row with an empty number shows text 622 in the question instead.
				    if (numer == string.Empty)
				        numer = Teksty.ZwrocTekst(622);

				    if (Teksty.PytanieCDomNie(Teksty.ZwrocTekst(621) + numer + "?") != DialogResult.Yes)
						return;

                    // The lock is taken after confirmation and before any kind-specific right
                    // checks. A right refused below therefore returns while odblokuj is true, and
                    // finally releases the lock.
                    odblokuj = dokument.ZablokujDokument(true);
					if (odblokuj == false)
						return;

					// Each kind is tested by its own if. A kind matching none, or a branch that
					// does not delete, leaves usuniety false, and the row is then rebuilt from
					// reloaded data instead of removed.
					bool usuniety = false;
					
					if (dokument.Rodzaj == "X")
					{
						if (!CLAkcja.SprawdzPrawo("RZU"))
						{
							Teksty.BrakUprawnien();
							return;
						}
						
						if (!zwSprzedaz.SkasujRezerwacje(dokument.DokId, CLUzytkownik.Uzytkownik.Uzyt_id, CLOgolne.AktualnieWybranaFilia, true))
						{
							Teksty.Blad(623);
							return;
						}
						usuniety = true;
					}

				    if (dokument.Rodzaj == "W" || dokument.Rodzaj == "3")
				    {
				        if (!CLAkcja.SprawdzPrawo("WZI"))
				        {
				            Teksty.BrakUprawnien();
				            return;
				        }

                        LokalizacjaZwroty[] wybranaTablica;
				        // The summary mode is passed as its int value. The return locations
				        // produced by the deletion are handed to FmListaLokalizacji for display.
				        if (!zwSprzedaz.SkasujWZ(dokument.DokId, (int)CLOgolne.SposobPodsumowania, CLUzytkownik.Uzytkownik.Uzyt_id, out wybranaTablica))
				        {
				            Teksty.Blad(623);
				            return;
				        }
				        FmListaLokalizacji.WypelnijLokalizacjeZwroty(wybranaTablica);
				        usuniety = true;
				    }

					if (dokument.Rodzaj.IndexOfAny(new[] { '6' }) != -1)
					{
						if (!CLAkcja.SprawdzPrawo("FPU"))
						{
							Teksty.BrakUprawnien();
							return;
						}
						
						if (!zwDokument.SkasujProformePlus(dokument.DokId, CLUzytkownik.Uzytkownik.Uzyt_id))
						{
							Teksty.Blad(623);
							return;
						}
						usuniety = true;
					}

                    // These kinds are deleted only in status "Z". In other statuses nothing is
                    // deleted and the row is reloaded. Only kind "M" passes true as the third
                    // argument.
                    if (dokument.Rodzaj == "F" || dokument.Rodzaj == "G" || dokument.Rodzaj == "M" || dokument.Rodzaj == "R" || dokument.Rodzaj == "5")
				    {
				        if (dokument.Status == "Z")
				        {
				            if (dokument.Rodzaj == "G" && !CLAkcja.SprawdzPrawo("PAU"))
				            {
				                Teksty.Uwaga(862);
				                return;
				            }

				            if (dokument.Rodzaj == "F" && !CLAkcja.SprawdzPrawo("FAU"))
				            {
				                Teksty.Uwaga(862);
				                return;
				            }

				            if (!CLDokumentSp.SkasujDokumentSpPrzygotowanie(dokument.DokId, false, dokument.Rodzaj == "M" ? true : false))
				            {
				                Teksty.Blad(623);
				                return;
				            }
				            usuniety = true;
				        }
				    }
				    
				    if (dokument.Rodzaj == "Z" && dokument.Status == "Z")
				    {
				        string infoKomunikat;
				        // This call receives the row Id (lvi.Id), not dokument.DokId.
				        if (!(new RemoveDocumentZDDecorator()).RemoveDocumentZD(lvi.Id, out infoKomunikat))
				        {
				            Teksty.Blad(623);
				            return;
				        }
				        usuniety = true;
				    }

                    if (dokument.Rodzaj.ContainsAny("K|T|{") && dokument.Status == "Z")
                    {
                        // The document is fetched again by DokId before its prepared correction is
                        // removed. A failure returns with no error message from this method.
                        if (!CLDokumentSp.ZwrocDokumentSp(dokument.DokId).UsunKorektePrzygot())
                        {
                            return;
                        }
                        usuniety = true;
                    }
                    
                    if (dokument.Rodzaj.IndexOfAny(new[] { 'V', 'C' }) != -1)
				    {
				        if (!CLAkcja.SprawdzPrawo("ZWU"))
				        {
				            Teksty.Uwaga(862);
				            return;
				        }

				        LokalizacjaZwroty[] lokalizacje;
				        // A result of 0 is an error, 1 means deleted, and any other value keeps
				        // the row and reloads it. Kind "C" passes true. Locations are displayed
				        // for every non-zero result.
				        int ret = zwDostawa.SkasujDokumentBraki_WZD(dokument.DokId, CLUzytkownik.Uzytkownik.Uzyt_id, (dokument.Rodzaj == "C"), "", out lokalizacje);

				        if (ret == 0)
				        {
				            Teksty.Blad(623);
				            return;
				        }
				        if (ret == 1)
				            usuniety = true;
				        else
				            usuniety = false;
				        FmListaLokalizacji.WypelnijLokalizacjeZwroty(lokalizacje);
				    }
				    
					// A deleted row is removed and its neighbour selected. Otherwise the row is
					// rebuilt in place from PrzeladujDokument in ADD mode.
					if (usuniety)
					{
						SelroTro.Komponenty.TreeList.ContainerListViewItem sasiedni = lvi.NextVisibleItem;
						if (sasiedni == null)
							sasiedni = lvi.PreviousVisibleItem;
						
						tvDokumenty.Items.Remove(lvi);
						
						if (sasiedni != null)
						{
							tvDokumenty.SetItemSelected(sasiedni, true);
						}
					}
					else
					{
						string linia = PrzeladujDokument(dokument.DokId, dokument);
						ZbudujWiersz(linia, NewItemCreateType.ADD, lvi);
					}
				}
				
				tvDokumenty.Focus();
				UstawPrzyciski();
			} // tu odblokowanie
			finally
			{
				// Runs only when ZablokujDokument succeeded, so a refused lock or an early return
				// before locking releases nothing.
				if (odblokuj)
					zwDokument.ZwolnijDokumentDoEdycji(dokument.DokId, dokument.Rodzaj, false, 0);
				
				odswiezac = true;
			}
		}
		
	}
}
