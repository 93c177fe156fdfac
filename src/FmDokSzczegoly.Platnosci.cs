/*
 * Sets up the payment part of the document details form: it fills the main and additional
 * payment-method combo boxes from dictionaries chosen by the letters in rodzaj, selects a method
 * from the existing document obj or the contractor kontrahent, and locks controls by document
 * status, user rights and contractor flags. It also splits the document's gross total between the
 * main and the additional payment amounts. UstawSposobPlatnosciFA drives this flow: it enables the
 * controls, lets UstawDostepnoscZmianySposobuPlatnosci disable them, binds the lists, and only
 * then calls UstawDanePlatnosciDodatkowej, which loads the amounts. Separate helpers check and
 * read GTU codes, assign translated captions and turn two checkboxes into purchase VAT procedure
 * flags.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using SelroTro.Ogolne;
using SelroTro.MotoCls;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using PBR.Common.Controls;
using PBR.Integrations.BaseLinker.Services.Service;
using PBR.Integrations.BaseLinker.Common.Config;
using ProfiRes = SelroTro.Ogolne.ProfiResource;
namespace SelroTro.Dokumenty
{
	public partial class FmDokSzczegoly : Form
	{
         /// <summary>
         /// Loads the GTU codes saved for the document (keyed by obj.DokId and obj.Rodzaj) and
         /// checks the matching items in the given combo, so obj must be set. Items are matched by
         /// kod rather than by instance, and a saved code with no matching item is skipped
         /// silently.
         /// </summary>
         private void ZaznaczKodyGTU(VantoCheckedComboBox checkedComboBox)
         {
                GTUKod[] wybraneKodyGTU =  new ZWSlowniki().GetDocumentGTUValues(obj.DokId, obj.Rodzaj);
                for (int i=0; i< wybraneKodyGTU.Length; i++)
                {
                    GTUKod GTU = wybraneKodyGTU[i];
                    // The item list is rebuilt on every pass; if two items share a kod, only the
                    // first one gets checked.
                    var toSelect = (checkedComboBox.Items.Cast<GTUKod>().ToList())
                                        .FirstOrDefault(c => c.kod == GTU.kod);
                    if(toSelect != null)
                    {
                        var index = checkedComboBox.Items.IndexOf(toSelect);
                        checkedComboBox.SetItemChecked(index, true);
                    }

                }
		  }

         /// <summary>
         /// Splits the gross total between edSposobPlatnosciKwota (main method) and
         /// edInnaPlatnoscKwota (additional method). Example: Netto 100, Vat 23 and an additional
         /// payment of 50 give both maximums 123, a main amount of 73 and an additional amount of
         /// 50.
         /// </summary>
         private void UstawDanePlatnosciPoczatkowe()
         {
			  decimal wartoscDoRozliczenie = 0;
			  decimal? wartoscOrginalna = 0;
			  decimal? wartoscPlatDodatkowej = 0;
			  var fakturaSp = obj as CLDokumentSp;
			  if(fakturaSp != null)
			  {
					var docForCalculating = fakturaSp;
					// For an invoice issued from a receipt, the totals and the additional payment
					// come from the linked document IdPowiazanego rather than from the invoice
					// itself.
					if(fakturaSp.Rodzaj == "F" && fakturaSp.FakturaParagonowa == true)
					{
			  			docForCalculating = CLDokumentSp.ZwrocDokumentSp(fakturaSp.IdPowiazanego);
					}
					// The gross total is Netto plus Vat, and the whole of it starts on the main
					// method.
					wartoscOrginalna = docForCalculating.Netto + docForCalculating.Vat;
					wartoscDoRozliczenie = wartoscOrginalna.Value;
					if(docForCalculating.DodatkowySposobPlatnosc != null )
					{
						cbInnaPlatnosc.Checked = true;
						cbSposobPlatnosciInny.SelectedValue = docForCalculating.DodatkowySposobPlatnosc.NrSposobuPlatnosci;
						wartoscPlatDodatkowej = docForCalculating.DodatkowySposobPlatnosc.Wartosc;
			  			wartoscDoRozliczenie -= docForCalculating.DodatkowySposobPlatnosc.Wartosc;
					}
					// Maximum is set before Value so that the remaining amount is assigned within
					// the range.
					edSposobPlatnosciKwota.Maximum = (decimal)wartoscOrginalna;
					edSposobPlatnosciKwota.Value = wartoscDoRozliczenie;
			  }
			  else
			  {
                    // When obj is not a CLDokumentSp, for example on a new document, the whole
                    // wart_faktury goes to the main method and the additional payment is cleared.
                    wartoscOrginalna = wart_faktury;
                    wartoscDoRozliczenie = wartoscOrginalna.Value;
                    cbInnaPlatnosc.Checked = false;
                    wartoscPlatDodatkowej = 0;
               }
			  // Both maximums equal the full total, so either amount on its own can cover the
			  // whole document.
			  edSposobPlatnosciKwota.Maximum = (decimal)wartoscOrginalna;
			  edInnaPlatnoscKwota.Maximum = (decimal)wartoscOrginalna;
			  edSposobPlatnosciKwota.Value = wartoscDoRozliczenie;
			  edInnaPlatnoscKwota.Value = (decimal)wartoscPlatDodatkowej;

         }
         /// <summary>
         /// Picks the combo from rodzaj: "F" gives the sales combo and "P" the purchase combo. When
         /// both letters are present the purchase combo wins, because it is assigned second. With
         /// neither letter, comboBox stays null and an empty array is returned.
         /// </summary>
         public GTUKod[] ZwrocWybraneKodyGTU()
         {
              VantoCheckedComboBox comboBox = null;

              if (rodzaj.Contains("F"))
              {
                   comboBox = cbKodGTUSp;
              }

              if (rodzaj.Contains("P"))
              {
                   comboBox = cbKodGTUZakup;
              }

              List<GTUKod> result = new List<GTUKod>();
              // All is null when there is no combo, and then the count test below is false.
              var All = comboBox?.Items?.Cast<GTUKod>()?.ToList();

              if(All?.Count > 0)
              {
                   var CheckedItems = comboBox?.CheckedItems?.Cast<GTUKod>()?.ToList();
                   foreach(GTUKod GTU in All)
                   {
                        // The result holds new GTUKod objects carrying kod and opis, in the
                        // combo's item order, so callers never receive the combo's own items.
                        GTUKod NewGTU = new GTUKod()
                        {
                             kod = GTU.kod,
                             opis = GTU.opis
                        };
                        // CheckedItems comes from the same Items collection, so this test matches
                        // on the item itself.
                        if (CheckedItems.Contains(GTU))
                        {
                             result.Add(NewGTU);
                        }
                   }
              }
              return result.ToArray();

         }

         /// <summary>
         /// Resets the main amount to the document's own Netto plus Vat and clears the additional
         /// amount. Unlike UstawDanePlatnosciPoczatkowe, it never switches to a linked document.
         /// The value is written through Text using the custom format pattern with two decimal
         /// places.
         /// </summary>
         private void ZresetujDanePlatnosciDodatkowej()
         {
              var fakturaSp = obj as CLDokumentSp;

              if (fakturaSp != null)
              {
                   decimal wartoscDoRozliczenia = fakturaSp.Netto + fakturaSp.Vat;
                   edSposobPlatnosciKwota.Text = wartoscDoRozliczenia.ToString("### ### ##0.00");
              }
              else
              {
                   edSposobPlatnosciKwota.Text = wart_faktury.ToString("### ### ##0.00");
              }
              edInnaPlatnoscKwota.Value = 0;
         }
         /// <summary>
         /// Only hides controls and never shows them: the sales GTU combo and its label go unless
         /// rodzaj contains "F", and the purchase GTU and VAT procedure groups go unless it
         /// contains "P".
         /// </summary>
         private void UstawWidocznoscKodowGTU()
         {
              if (!rodzaj.Contains("F"))
              {
                   cbKodGTUSp.Visible = kodGtuLabel.Visible = false;
              }
              if (!rodzaj.Contains("P"))
              {
                   kodGTUGB.Visible = proceduryVatGB.Visible = false;
              }
         }

         /// <summary>
         /// The controls are enabled first so that the access check and the "R" rule below can
         /// disable them again. The enabled state then decides between the locked branch and the
         /// editable branch.
         /// </summary>
         private void UstawSposobPlatnosciFA()
         {
			  cbSposobPlatnosciFA.Enabled = true;
			  cbInnaPlatnosc.Enabled = true;
			  UstawDostepnoscZmianySposobuPlatnosci();

            var debtService = new DebtService();

            var SposobyPlatnosci = debtService.ZwrocListeSposobowPlatnosci();
            // The method named "ZamBaselinker" is found by name; FirstOrDefault yields null when
            // no method has that name.
            var sposobZamBaselinker = SposobyPlatnosci.Where(a => a.Nazwa == "ZamBaselinker").FirstOrDefault();

            if (rodzaj.Contains("R"))
			  {
					cbSposobPlatnosciFA.Enabled = false;
			  }

			  if (kontrahent != null)
			  {
					// A contractor whose Fiks starts with "I", or whose id equals
					// ConfigCommon.ContractorId, gets the ZamBaselinker method as its default on
					// the in-memory kontrahent object. The selection below then uses that default.
					if (kontrahent.Fiks.StartsWith("I") || kontrahent.Kontr_id == ConfigCommon.ContractorId)
					{
						 kontrahent.Nr_sposobu_platnosci = sposobZamBaselinker.NrSposobuPlatnosci;
					}
			  }

			// When the combo is locked, it gets the full list of method names so that any stored
			// value can be displayed. The method returns early and leaves the additional payment
			// fields untouched.
			if(cbSposobPlatnosciFA.Enabled == false)
			{
				cbSposobPlatnosciFA.DataSource = (new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null));
				cbSposobPlatnosciFA.DisplayMember = "Value";
				cbSposobPlatnosciFA.ValueMember = "Key";
				if(obj == null)
				{
					// For a new document, a contractor unlocked for cash starts with cash instead
					// of their own default method; with no contractor the list keeps its own selection.
					if (kontrahent != null)
						cbSposobPlatnosciFA.SelectedValue = kontrahent.OdblokowanyGotowka ? SposobPlatnosci.GotowkaID : kontrahent.Nr_sposobu_platnosci;
				}
				else
				{
					cbSposobPlatnosciFA.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
				}
				return;
			}

			  if (rodzaj.Contains("F"))
			  {
				    var slownik = SposobPlatnosci.ZwrocSlownikFaktura();
					var slownikKartyGotowka = SposobPlatnosci.ZwrocSlownikKartyGotowka();
					// A contractor limited to immediate payment methods ("T") gets the immediate
					// dictionary in place of the invoice dictionary.
					if (kontrahent != null && kontrahent.TylkoNatychmiastoweSpPlat == "T")
					{
						slownik = SposobPlatnosci.ZwrocSlownikNatychmiastowe();
					}
					 // When the card/cash block is on and the invoice value is strictly above
					 // BlokadaSplatyKwota, the additional payment is disabled, the entries with
					 // keys 2 and 3 are removed, and the additional list is not bound. Example: a
					 // limit of 15000 and a value of 20000 trigger this; a value of exactly 15000
					 // does not.
					 if (CLOgolne.BlokadaSplatyKartaGotowka && CLOgolne.BlokadaSplatyKwota < wart_faktury)
					 {
						  cbInnaPlatnosc.Enabled = false;
						  slownik.Remove(2);
						  slownik.Remove(3);
						  slownikKartyGotowka = null;
					 }
				    cbSposobPlatnosciFA.DataSource = new BindingSource(slownik, null);
				    cbSposobPlatnosciFA.DisplayMember = "Value";
				    cbSposobPlatnosciFA.ValueMember = "Key";
					if(slownikKartyGotowka != null)
					{
						cbSposobPlatnosciInny.DataSource = new BindingSource(slownikKartyGotowka, null);
						cbSposobPlatnosciInny.DisplayMember = "Value";
						cbSposobPlatnosciInny.ValueMember = "Key";
					}
			  }

			  // Receipts follow the same rules as invoices but start from the receipt dictionary.
			  if (rodzaj.Contains("G"))
			  {
				  var slownik = SposobPlatnosci.ZwrocSlownikParagon();
				  var slownikKartyGotowka = SposobPlatnosci.ZwrocSlownikKartyGotowka();
				  if(kontrahent != null && kontrahent.TylkoNatychmiastoweSpPlat == "T")
				  {
					  slownik = SposobPlatnosci.ZwrocSlownikNatychmiastowe();
				  }
				  if(CLOgolne.BlokadaSplatyKartaGotowka && CLOgolne.BlokadaSplatyKwota < wart_faktury)
				  {
					  cbInnaPlatnosc.Enabled = false;
					  slownik.Remove(2);
					  slownik.Remove(3);
					  slownikKartyGotowka = null;
				  }
					  cbSposobPlatnosciFA.DataSource = new BindingSource(new BindingSource(slownik, null), null);
					  cbSposobPlatnosciFA.DisplayMember = "Value";
					  cbSposobPlatnosciFA.ValueMember = "Key";
					  cbSposobPlatnosciInny.DataSource = new BindingSource(slownikKartyGotowka, null);
					  cbSposobPlatnosciInny.DisplayMember = "Value";
					  cbSposobPlatnosciInny.ValueMember = "Key";
			  }


			  // For a new document, the preselection applies when the block is off or the value is
			  // below the limit (this test uses <=). At a value exactly equal to the limit, the
			  // lists stay complete but this step is skipped and the first-entry fallback decides.
			  if (obj == null)
			  {

					if(!CLOgolne.BlokadaSplatyKartaGotowka || !(CLOgolne.BlokadaSplatyKwota <= wart_faktury))
					{
						if (rodzaj.Contains("F") && kontrahent != null)
						{
							// A contractor unlocked for cash starts with cash; any other
							// contractor starts with its own default method.
							cbSposobPlatnosciFA.SelectedValue = kontrahent.OdblokowanyGotowka ? SposobPlatnosci.GotowkaID : kontrahent.Nr_sposobu_platnosci;
						}

						// A receipt is switched to cash unless ZamBaselinker is already selected.
						if (rodzaj.Contains("G") && cbSposobPlatnosciFA.SelectedValue.ToInt() != sposobZamBaselinker.NrSposobuPlatnosci)
						{
							 cbSposobPlatnosciFA.SelectedValue = SposobPlatnosci.GotowkaID;
						}
					}

					// A value missing from the bound list leaves SelectedValue null, so the first
					// entry is selected instead.
					if (cbSposobPlatnosciFA.SelectedValue == null)
					{
						 cbSposobPlatnosciFA.SelectedIndex = 0;
					}
			  }
			  else
			  {
					// An existing document shows its stored method. If that method is not in the
					// filtered list, the full list is bound and the combo is locked, so the value
					// is visible but cannot be changed.
					cbSposobPlatnosciFA.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
					if (cbSposobPlatnosciFA.SelectedValue == null)
					{
						 cbSposobPlatnosciFA.DataSource =
							 (new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null));
						 cbSposobPlatnosciFA.DisplayMember = "Value";
						 cbSposobPlatnosciFA.ValueMember = "Key";
						 cbSposobPlatnosciFA.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
						 cbSposobPlatnosciFA.Enabled = false;
					}
			  }
              // Reached only on the editable path; it sets the additional payment state after the
              // lists are bound.
              UstawDanePlatnosciDodatkowej();
         }

	  /// <summary>
	  /// Invoices ("F") are locked when issued from a receipt, when the status is "W" and the user
	  /// lacks the "DFP" right, or when the contractor has BlokadaSposobuPlatnosci "T". Receipts
	  /// ("G") use the "DGP" right and have no contractor rule.
	  /// </summary>
	  private void UstawDostepnoscZmianySposobuPlatnosci()
	  {
			var fakturaSp = obj as CLDokumentSp;

			if (rodzaj.Contains("F"))
			{
				if ((obj != null && fakturaSp.FakturaParagonowa) ||
					(obj != null && obj.Status == "W" && !CLAkcja.SprawdzPrawo("DFP")) ||
					(kontrahent != null && kontrahent.BlokadaSposobuPlatnosci == "T"))
				{
					// Within the locked case, the main combo stays usable only for a contractor
					// unlocked for cash. The additional payment controls and the main amount are
					// always disabled.
					cbSposobPlatnosciFA.Enabled = kontrahent.OdblokowanyGotowka;
					cbInnaPlatnosc.Enabled = false;
					cbSposobPlatnosciInny.Enabled = false;
					edSposobPlatnosciKwota.Enabled = false;
				}
			}
			if (rodzaj.Contains("G"))
			{
				if ((obj != null && fakturaSp.FakturaParagonowa) ||
					(obj != null && obj.Status == "W" && !CLAkcja.SprawdzPrawo("DGP")))
				{
					cbSposobPlatnosciFA.Enabled = false;
					cbInnaPlatnosc.Enabled = false;
					cbSposobPlatnosciInny.Enabled = false;
					edSposobPlatnosciKwota.Enabled = false;
				}
			}
	  }

	  /// <summary>
	  /// The enabled state is taken from cbInnaPlatnosc as it stands before the amounts are loaded,
	  /// and loading the amounts may then change that checkbox.
	  /// </summary>
	  private void UstawDanePlatnosciDodatkowej()
	  {

// wyznaczamy dostępność pól
UstawDostepnoscPlatonosciDodatkowej();

//ustawiamy dane dodatkowej płatności
UstawDanePlatnosciPoczatkowe();


	  }

	  private void UstawDostepnoscPlatonosciDodatkowej()
	  {
	   // The other-method combo and edSposobPlatnosciKwota follow the checkbox together.
	   var stan = cbInnaPlatnosc.Checked;
		cbSposobPlatnosciInny.Enabled = stan;
		edSposobPlatnosciKwota.Enabled = stan;
	  }

	  /// <summary>
	  /// Corrections follow the same pattern as invoices, using cbSposobPlatnosciFK. "K" is locked
	  /// by status "W" without "DFP" or by the contractor block, and "T" by status "W" without
	  /// "DGP".
	  /// </summary>
	  private void UstawSposobPlatnosciKorekta()
	  {
			cbSposobPlatnosciFK.Enabled = true;
			if (rodzaj.Contains("K"))
			{
				if ((obj != null && obj.Status == "W" && !CLAkcja.SprawdzPrawo("DFP")) ||
					(kontrahent != null && kontrahent.BlokadaSposobuPlatnosci == "T"))
				{
					cbSposobPlatnosciFK.Enabled = false;
				}
			}
			if (rodzaj.Contains("T"))
			{
				if ((obj != null && obj.Status == "W" && !CLAkcja.SprawdzPrawo("DGP")))
				{
					cbSposobPlatnosciFK.Enabled = false;
				}
			}

			// When the combo is locked, the full name list is bound and the method returns early.
			// A new document here takes the contractor's default, so kontrahent is read on that
			// path.
			if(cbSposobPlatnosciFK.Enabled == false)
			{
				cbSposobPlatnosciFK.DataSource = (new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null));
				cbSposobPlatnosciFK.DisplayMember = "Value";
				cbSposobPlatnosciFK.ValueMember = "Key";
				if(obj == null)
				{
					cbSposobPlatnosciFK.SelectedValue = kontrahent.Nr_sposobu_platnosci;
				}
				else
				{
					cbSposobPlatnosciFK.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
				}
				return;
			}

			if (rodzaj.Contains("K"))
			{
				// Invoice corrections and receipt corrections each bind their own correction
				// dictionary.
				cbSposobPlatnosciFK.DataSource = new BindingSource(SposobPlatnosci.ZwrocSlownikKorektaFA(), null);
				cbSposobPlatnosciFK.DisplayMember = "Value";
				cbSposobPlatnosciFK.ValueMember = "Key";
			}

			if (rodzaj.Contains("T"))
			{
				cbSposobPlatnosciFK.DataSource = new BindingSource(SposobPlatnosci.ZwrocSlownikKorektaPG(), null);
				cbSposobPlatnosciFK.DisplayMember = "Value";
				cbSposobPlatnosciFK.ValueMember = "Key";
			}
			if (obj == null)
			{
				// nr_platnosci is applied only when above -1; lower values leave the selection as
				// it was.
				if (nr_platnosci > -1) {
					cbSposobPlatnosciFK.SelectedValue = nr_platnosci;
				}
				// With KorektaGotowka on, a new correction whose rodzaj is exactly "T" is forced
				// to cash, overriding nr_platnosci.
				if (CLOgolne.KorektaGotowka && rodzaj == "T")
				{
					cbSposobPlatnosciFK.SelectedValue = SposobPlatnosci.GotowkaID;
				}
				if (cbSposobPlatnosciFK.SelectedValue == null)
				{
					cbSposobPlatnosciFK.SelectedIndex = 0;
				}
			}
			else
			{
				// This uses the same fallback as invoices: a stored method outside the correction
				// list is shown from the full list and the combo is locked.
				cbSposobPlatnosciFK.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
				if (cbSposobPlatnosciFK.SelectedValue == null)
				{
					cbSposobPlatnosciFK.DataSource =
						(new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null));
					cbSposobPlatnosciFK.DisplayMember = "Value";
					cbSposobPlatnosciFK.ValueMember = "Key";
					cbSposobPlatnosciFK.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
					cbSposobPlatnosciFK.Enabled = false;
				}

			}
	  }

	  /// <summary>
	  /// Metoda przypisuje tłumaczenia do kontrolek
	  /// </summary>
	  private void PrzypiszTekstyDoKontrolek()
	  {
		  // Each caption comes from Teksty by numeric id, and the same id is reused for matching
		  // labels on different tabs. Field captions get ":" appended.
		  lbAdnotacjeOpisFA.Text = Teksty.ZwrocTekst(367);
		  pageFaktura.Text = Teksty.ZwrocTekst(315);
		  pageWZ.Text = Teksty.ZwrocTekst(195);
		  pageKorekta.Text = Teksty.ZwrocTekst(377);
		  pagePZ.Text = Teksty.ZwrocTekst(436);
		  pageMM.Text = Teksty.ZwrocTekst(443);
		  pageDostawa.Text = Teksty.ZwrocTekst(444);
		  pageRW.Text = Teksty.ZwrocTekst(321);
		  pageZD.Text = Teksty.ZwrocTekst(323);
		  pageZwroty.Text = Teksty.ZwrocTekst(362);
		  pageRemanent.Text = Teksty.ZwrocTekst(920);
		  pageDK.Text = Teksty.ZwrocTekst(1769);
		  btZapisz.Text = ProfiRes.Zapisz;
		  btAnuluj.Text = ProfiRes.Anuluj;
		  btDopiszAdn.Text = Teksty.ZwrocTekst(374);
		  btUsunAdn.Text = ProfiRes.Usun;
		  lbDostawaOpis.Text = Teksty.ZwrocTekst(821) + ":";
		  lbBrakiOpis.Text = Teksty.ZwrocTekst(822) + ":";
		  lbNumerOpisFA.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisWZ.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisK.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisPZ.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisM.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisRW.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisZD.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisZwrot.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerOpisDK.Text = Teksty.ZwrocTekst(186) + ":";
		  lbNumerPzKOpis.Text = Teksty.ZwrocTekst(435) + ":";
		  lbNrKorygowanejOpis.Text = Teksty.ZwrocTekst(311) + ":";
		  lbNrFakturyOpisDost.Text = Teksty.ZwrocTekst(419) + ":";
		  lbNrZleceniaOpisWZ.Text = Teksty.ZwrocTekst(376);
		  lbNumerWzOpisM.Text = Teksty.ZwrocTekst(442) + ":";
		  lbNumerPZOpisM.Text = Teksty.ZwrocTekst(435) + ":";
		  lbNumerPZOpisDost.Text = Teksty.ZwrocTekst(435) + ":";
		  lbWartoscFaPZOpis.Text = Teksty.ZwrocTekst(136) + ":";
		  lbNumerKorektyZDOpis.Text = Teksty.ZwrocTekst(798) + ":";
		  lbDokDocelOpisZwrot.Text = Teksty.ZwrocTekst(360) + ":";
		  lbNrPZDOpisDost.Text = Teksty.ZwrocTekst(606) + ":";
		  lbNumerPzOpisDK.Text = Teksty.ZwrocTekst(606) + ":";
		  lbDataWystOpisFA.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataWystOpisWZ.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataWystOpisK.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataWystOpisPZ.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataWystOpisM.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataWystOpisDK.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataWystDostOpisDK.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataPzOpisK.Text = Teksty.ZwrocTekst(1132) + ":";
		  lbDataPzOpisM.Text = Teksty.ZwrocTekst(438) + ":";
		  lbDataPzOpisDost.Text = Teksty.ZwrocTekst(438) + ":";
		  lbDataPzOpisDK.Text = Teksty.ZwrocTekst(438) + ":";
		  lbDataTransOpisFA.Text = Teksty.ZwrocTekst(370) + ":";
		  lbDataFaktOpisDost.Text = Teksty.ZwrocTekst(437) + ":";
		  lbDataWystFakPZOpis.Text = Teksty.ZwrocTekst(437) + ":";
		  lbDataWystFakZDOpis.Text = Teksty.ZwrocTekst(437) + ":";
		  lbDataWzOpisM.Text = Teksty.ZwrocTekst(441) + ":";
		  lbDataOpisRW.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataOpisZD.Text = Teksty.ZwrocTekst(187) + ":";
		  lbDataWystZwrot.Text = Teksty.ZwrocTekst(370) + ":";
		  lbWalutaOpisFA.Text = ProfiRes.Waluta + ":";
		  lbWalutaOpisPZ.Text = ProfiRes.Waluta + ":";
		  lbWalutaOpisDost.Text = ProfiRes.Waluta + ":";
		  lbWalutaZDOpis.Text = ProfiRes.Waluta + ":";
		  lbWalutaOpisDK.Text = ProfiRes.Waluta + ":";
		  lbWalutaZD.Text = Teksty.ZwrocTekst(415);
		  lbKursOpisFA.Text = Teksty.ZwrocTekst(237) + ":";
		  lbKursOpisPZ.Text = Teksty.ZwrocTekst(237) + ":";
		  lbKursOpisDost.Text = Teksty.ZwrocTekst(237) + ":";
		  lbKursOpisDK.Text = Teksty.ZwrocTekst(237) + ":";
		  lbTabelaNBPOpisFA.Text = Teksty.ZwrocTekst(372) + ":";
		  lbTabelaNBPOpisPZ.Text = Teksty.ZwrocTekst(372) + ":";
		  lbTabelaNBPOpisDost.Text = Teksty.ZwrocTekst(372) + ":";
		  lbTabelaOpisDK.Text = Teksty.ZwrocTekst(372) + ":";
		  // The NettoBrutto setting chooses which of two texts labels the PZ value field.
		  if(CLOgolne.NettoBrutto)
		  		lbNettoPZOpis.Text = Teksty.ZwrocTekst(189) + ":";
		  else
		    	lbNettoPZOpis.Text = Teksty.ZwrocTekst(190) + ":";
		  lbTerminPlatnosciOpisFA.Text = Teksty.ZwrocTekst(191) + ":";
		  lbTerminPlatnosciOpisFK.Text = Teksty.ZwrocTekst(191) + ":";
		  lbTerminPlatnosciOpisPZ.Text = Teksty.ZwrocTekst(191) + ":";
		  lbTerminPlatnosciOpisZD.Text = Teksty.ZwrocTekst(191) + ":";
		  lbTerminPlatOpisDK.Text = Teksty.ZwrocTekst(191) + ":";
		  lbSposobPlatnosciOpisFA.Text = ProfiRes.SposobPlatnosci + ":";
		  lbSposobPlatnosciOpisFK.Text = ProfiRes.SposobPlatnosci + ":";
		  lbSposobPlatnosciOpisPZ.Text = ProfiRes.SposobPlatnosci + ":";
		  lbSposobPlatnosciOpisZD.Text = ProfiRes.SposobPlatnosci + ":";
		  lbSposobPlatOpisDK.Text = ProfiRes.SposobPlatnosci + ":";
		  lbFaktorOpisFA.Text = ProfiRes.Faktor + ":";
		  lbFaktorOpisFK.Text = ProfiRes.Faktor + ":";
		  lbSkontoOpisFA.Text = Teksty.ZwrocTekst(364) + ":";
		  lbTrasaOpisWZ.Text = ProfiRes.Trasa;
		  lbUwagiOpisFA.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisWZ.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisK.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisPZ.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisM.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisDost.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisRW.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisZD.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisZwrot.Text = Teksty.ZwrocTekst(167);
		  lbUwagiRem.Text = Teksty.ZwrocTekst(167);
		  lbUwagiOpisDK.Text = Teksty.ZwrocTekst(167);
          cbDrukowanieUwagFA.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagWZ.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagK.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagPZ.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagM.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagDost.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagRW.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagZD.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagZwrot.Text = Teksty.ZwrocTekst(373);
          cbDrukowanieUwagDK.Text = Teksty.ZwrocTekst(373);

          lbTytulKorektyOpis.Text = Teksty.ZwrocTekst(378) + ":";
		  lbRodzajKorektyOpis.Text = Teksty.ZwrocTekst(1122) + ":";
		  lbUtworzylOpis.Text = Teksty.ZwrocTekst(417) + ":";
		  cbPomijany.Text = Teksty.ZwrocTekst(418);
		  lbMagazynOpisWZ.Text = Teksty.ZwrocTekst(410) + ":";
		  lbMagazynOpisPZ.Text = Teksty.ZwrocTekst(410) + ":";
		  lbMagazynOpisK.Text = Teksty.ZwrocTekst(410) + ":";
		  lbMagazynOpisZwrot.Text = Teksty.ZwrocTekst(410) + ":";
		  lbNrMagazynuOpisDK.Text = Teksty.ZwrocTekst(410) + ":";
		  lbMagazynZrodlowyOpis.Text = Teksty.ZwrocTekst(439) + ":";
		  lbMagazynDocelowyOpis.Text = Teksty.ZwrocTekst(440) + ":";
		  lbWartoscFakturyOpisDost.Text = Teksty.ZwrocTekst(420) + ":";
		  lbRozliczenieOpisF.Text = Teksty.ZwrocTekst(465) + ":";
		  gbDocelowoWZ.Text = Teksty.ZwrocTekst(650);
		  rbNaFaktureWZ.Text = Teksty.ZwrocTekst(431);
		  rbNaPrzymiarkeWZ.Text = Teksty.ZwrocTekst(432);
		  rbNieokresloneWZ.Text = Teksty.ZwrocTekst(434);
		  rbBezZmianWZ.Text = Teksty.ZwrocTekst(651);
		  cmiKopiuj.Text = Teksty.ZwrocTekst(652);
		  cbImportowa.Text = Teksty.ZwrocTekst(835);
		  cbReklamowa.Text = Teksty.ZwrocTekst(875);
		  rbReklama.Text = Teksty.ZwrocTekst(878);
		  btKontrahent.Text = Teksty.ZwrocTekst(758);
		  btFiskalizuj.Text = Teksty.ZwrocTekst(978);
		  lbTPDniFAOpis.Text = Teksty.ZwrocTekst(1121) + ":";
		  lbNumerPrzewozowy.Text = Teksty.ZwrocTekst(1449) + ":";
		  lbElektroniczny.Text = Teksty.ZwrocTekst(1827);
		  lbElektroniczyKor.Text = Teksty.ZwrocTekst(1827);
	  }

	  /// <summary>
	  /// Builds a new object on each call, mapping the chbI_42 and chbI_63 checkboxes to "T" when
	  /// checked and "N" otherwise.
	  /// </summary>
	  public MotoCls.DodatkoweProceduryVAT.DodatkoweProceduryVATDokumentZak ZwrocDodatkoweProceduryVATPz()
	  {
		  var dodatkoweProceduryVATPz = new MotoCls.DodatkoweProceduryVAT.DodatkoweProceduryVATDokumentZak()
		  {
			  I_42 = chbI_42.Checked ? "T" : "N",
			  I_63 = chbI_63.Checked ? "T" : "N"
		  };

		  return dodatkoweProceduryVATPz;
	  }
	}
}
