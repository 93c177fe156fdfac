/*
 * Fills the document details form from a loaded document `obj`, or from values prepared for a new
 * one when `obj` is null. Each tab that `tcSzczegoly` actually contains gets its own region: sales
 * invoice, correction, WZ, PZ, delivery, MM, internal issue, supplier order, its correction,
 * stocktaking and cash settlement. Each region binds its combo boxes, copies document fields into
 * labels and editors, and locks controls when `edycja` is false. Several regions reset
 * `termin_plat_selchange` and call a payment-method change handler directly so the payment-term
 * controls follow the loaded values. After the tabs, contractor details and the payment-method
 * source are loaded, and the whole run is bracketed by `wypelnianie_formatki`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using SelroTro.Zwrotnica;
using SelroTro.Ogolne;
using SelroTro.MotoCls;
using SelroTro.ObiektyDanych;
using SelroTro.Dokumenty;
using SelroTro.ModulBazowy.Filtry;
using SelroTro.ModulBazowy.Komunikaty;
using SelroTro.ModulBazowy.Prawa;
using SelroTro.Obliczenia;
using SelroTro.MotoCls.DodatkoweProceduryVAT;
using SelroTro.ObiektyDanych.Zaliczka;

namespace SelroTro.Dokumenty
{
    public partial class FmDokSzczegoly : Form
    {
        /// <summary>
        /// Only the regions whose tab page is present run, and more than one may run. Because each
        /// region reassigns `tbKontrahent`, the last present tab decides which contractor box it
        /// points to.
        /// </summary>
        private void WypelnijDane()
        {
            // Stays true for this whole method, including any change events raised by the
            // assignments below. It is lowered only on the last line, so an exception part way
            // through leaves it set.
            wypelnianie_formatki = true;
            // Maps user id to display name. The `Dictionary` indexer used below throws
            // `KeyNotFoundException` for an id it lacks. Only the supplier-order tab checks with
            // `ContainsKey` first.
            Dictionary<int, string> slowUzytkownicy = Uzytkownicy.ZwrocUzytkownikow();

            #region Faktura
            if (tcSzczegoly.TabPages.Contains(pageFaktura))
            {
                tbKontrahent = this.edKontrahentFA;
                // Disabled by default and re-enabled below only under the conditions for an
                // existing or new invoice.
                edDataTransFA.Enabled = false;

                UstawSposobPlatnosciFA();

                UstawWidocznoscKodowGTU();

                // Key/Value binding: the list shows the factor name and `SelectedValue` carries
                // its number. This is why `NrFaktora` can be assigned to `SelectedValue` directly.
                cbFaktorFA.DataSource = new BindingSource(Faktor.ZwrocFaktorow(), null);
                cbFaktorFA.DisplayMember = "Value";
                cbFaktorFA.ValueMember = "Key";

                lbElektroniczny.Visible = false;
                lbElektronicznyD.Visible = false;

                // Defaults to now for a new invoice and is replaced by the stored issue date when
                // `obj` exists. It is later shown in `lbDataWystFA` and used for the NBP rate
                // lookup.
                DateTime dataWystFa = System.DateTime.Now;

                // Items are added rather than bound, so `ZaznaczKodyGTU` can tick entries.
                // `ValueSeparator` joins the ticked codes, for example "GTU_01, GTU_05".
                cbKodGTUSp.Items.AddRange(new ZWSlowniki().GetSalesDocumentGTU());
                cbKodGTUSp.DisplayMember = "Kod";
                cbKodGTUSp.ValueSeparator = ", ";

                if (obj != null)
                {
                    lbNumerFA.Text = obj.Numer;
                    // On an existing document, the transaction date can be edited only when the
                    // form kind is "F" and the document status is "Z".
                    edDataTransFA.Enabled = (rodzaj == "F" && obj.Status == "Z");

                    ZWWierzytelnosc zw = new ZWWierzytelnosc();
                    // Loads the transport number and writes the related claim id into `wierz_id`.
                    // The loaded text is kept in `numer_old`.
                    edNumerPrzewozowy.Text = zw.ZaladujNumerPrzewozowy(obj.DokId, out wierz_id);
                    numer_old = edNumerPrzewozowy.Text;

                    // The cast to `CLDokumentSp` is reached only when `Rodzaj` is "F", because
                    // `&&` short-circuits. A receipt-based invoice then shows the linked receipt's
                    // number after its own, as in "A / B".
                    if (obj.Rodzaj == "F" && ((CLDokumentSp)obj).FakturaParagonowa)
                    {
                        CLDokumentSp doc_parag = CLDokumentSp.ZwrocDokumentSp(((CLDokumentSp)obj).IdPowiazanego);
                        lbNumerFA.Text += " / " + doc_parag.Numer;
                    }

                    dataWystFa = obj.DataWystawienia;

                    edDataTransFA.Text = ((CLDokumentSp)obj).DataTransakcji.ToShortDateString();
                    // Stored remarks use bare "\n". A multi-line TextBox needs "\r\n" to break
                    // lines, so the text is converted before display.
                    edUwagiFA.Text = obj.Uwagi.Replace("\n", "\r\n");
                    cbDrukowanieUwagFA.Checked = (obj.DrukowanieUwag == "T" ? true : false);

                    lbWalutaFA.Text = obj.WalutaTekst;
                    cbFaktorFA.SelectedValue = ((CLDokumentSp)obj).NrFaktora;

                    cbPomijany.Checked = ((CLDokumentSp)obj).PomijanyRotacja == "T" ? true : false;

                    edSkontoFA.Text = obj.SkontoTekst;
                    lbKursFA.Text = obj.KursTekst;
                    lbTabelaNBPFA.Text = obj.TabelaKursu;
                    // Throws if the creating user's id is missing from the dictionary.
                    lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];

                    edTPDataFA.Value = ((CLDokumentSp)obj).TerminPlatnosci;
                    lbRozliczenieF.Text = SprawdzRozlicznieDokumentu();
                    // The flag is raised after the stored due date has been put into `edTPDataFA`,
                    // so the payment-term setup below starts from that date.
                    zmiana_terminu_platnosci = true;

                    WypelnijInfoPobranieDokumentuFA();

                    ZaznaczKodyGTU(cbKodGTUSp);

                    // A non-empty advance-payment summary is shown in a modal message box while
                    // the form is still being filled. Filling pauses until the user clicks OK.
                    string info = new ZaliczkaService().GetInfo(obj.DokId, obj.Rodzaj);
                    if (!string.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(info, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // The button that opens the e-invoice appears only when the document carries a
                    // KSeF number.
                    if (!string.IsNullOrEmpty(((CLDokumentSp)obj).NumerKsef))
                    {
                        btOtworzKSeFFA.Visible = true;
                    }
                    else
                    {
                        btOtworzKSeFFA.Visible = false;
                    }

                }
                else
                {
                    btOtworzKSeFFA.Visible = false;

                    lbNumerFA.Text = "";
                    edDataTransFA.Text = dataWystFa.ToShortDateString();
                    edDataTransFA.Enabled = rodzaj == "F";
                    // Preset remarks for a new invoice. When none were given, the contractor's
                    // invoice remarks are appended below if the contractor has `Uwagi_na_fakturze`
                    // set to "T".
                    edUwagiFA.Text = this.nowy_uwagi;

                    // The NBP rate table is taken for the issue date, which is now for a new
                    // invoice. It supplies both the rate shown for the contractor's currency and
                    // the table number.
                    KursNBP knbp = new KursNBP(dataWystFa);

                    if (this.kontrahent != null)
                    {
                        if ((nowy_uwagi == "") && (kontrahent.Uwagi_na_fakturze == "T"))
                            edUwagiFA.Text += "\r\n" + kontrahent.Uwagi_do_faktur;
                        lbWalutaFA.Text = Waluty.ZwrocNazwyWalut()[kontrahent.Nr_waluty];
                        edTPDniFA.Value = kontrahent.Termin_platnosci;
                        if (kontrahent.Nr_faktora > 0)
                        {
                            cbFaktorFA.SelectedValue = kontrahent.Nr_faktora;
                        }
                        // The rate is looked up by the contractor's currency number and shown with
                        // four decimals. It is blanked again below when the currency is the
                        // default one.
                        lbKursFA.Text = knbp.SlownikKursyNBP[kontrahent.Nr_waluty].ToString("# ##0.0000");
                    }
                    else
                    {
                        lbWalutaFA.Text = Waluty.ZwrocNazwyWalut()[CLOgolne.WalutaDomyslna];
                        lbKursFA.Text = "";
                    }

                    // For a new invoice, remarks are marked for printing exactly when any remark
                    // text ended up in the box.
                    cbDrukowanieUwagFA.Checked = (edUwagiFA.Text != "" ? true : false);
                    edSkontoFA.Text = nowy_skonto.ToString();
                    lbTabelaNBPFA.Text = knbp.TabelaNumer;
                    lbUtworzyl.Text = slowUzytkownicy[CLOgolne.UzytkownikSprzedazyId];
                }

                // Set just before `UstawTerminPlatnosciFA` so that call sees it raised. The same
                // pattern precedes each direct payment-handler call below.
                termin_plat_selchange = true;
                UstawTerminPlatnosciFA();

                lbDataWystFA.Text = dataWystFa.ToShortDateString();
                // Substring match on the default currency's name. When the currency label contains
                // it, no exchange rate is shown. This applies to both new and existing invoices.
                if (lbWalutaFA.Text.IndexOf(Waluty.ZwrocNazwyWalut()[CLOgolne.WalutaDomyslna]) != -1)
                {
                    lbKursFA.Text = "";
                }

                if (!edycja)
                {
                    edSkontoFA.Enabled = false;
                    btPobierzSkontoFA.Enabled = false;
                }

                // Right-aligns the creator label with the tab control's right edge and puts its
                // caption 10 px to the left. Example: Left 8, Width 600 and label width 120 give
                // 488; a caption 70 wide then sits at 408. The same two lines recur in every
                // region.
                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
            }
            #endregion

            #region Korekta
            if (tcSzczegoly.TabPages.Contains(pageKorekta))
            {
                // Maps the stored correction-origin code to its caption. The empty key gives an
                // origin-less correction a blank entry to select.
                Dictionary<string, string> slownikPochodzenia = new Dictionary<string, string>();
                slownikPochodzenia[""] = "";
                slownikPochodzenia["Z"] = "Zwrot towaru";
                slownikPochodzenia["C"] = "Zmiana ceny";
                slownikPochodzenia["K"] = def_Pochodzenie_Regeneracja_Opis;
                slownikPochodzenia["R"] = def_Pochodzenie_Reklamacja_Opis;
                slownikPochodzenia["P"] = def_Pochodzenie_PotwDostaw_Opis;
                slownikPochodzenia["B"] = def_Pochodzenie_Braki_Opis;
                slownikPochodzenia["S"] = "Skonto";
                slownikPochodzenia["U"] = def_Pochodzenie_UslugaNiewykonana_Opis;

                lbKorAutomat.Visible = false;

                cbPochodzenieKor.DataSource = new BindingSource(slownikPochodzenia, null);
                cbPochodzenieKor.DisplayMember = "Value";
                cbPochodzenieKor.ValueMember = "Key";

                tbKontrahent = this.edKontrahentFK;

                DateTime dataWystKorekta = System.DateTime.Now;

                UstawSposobPlatnosciKorekta();

                cbFaktorFK.DataSource = new BindingSource(Faktor.ZwrocFaktorow(), null);
                cbFaktorFK.DisplayMember = "Value";
                cbFaktorFK.ValueMember = "Key";

                // Without the "PRS" right the correction type is locked from the start. For an
                // existing correction it is locked further below anyway.
                if (!CLAkcja.SprawdzPrawo("PRS"))
                {
                    cbRodzajKorekty.Enabled = false;
                }

                if (obj != null)
                {
                    dataWystKorekta = obj.DataWystawienia;

                    lbNumerK.Text = obj.Numer;
                    lbDataWystK.Text = dataWystKorekta.ToShortDateString();

                    cbFaktorFK.SelectedValue = ((CLDokumentSp)obj).NrFaktora;
                    edUwagiK.Text = obj.Uwagi.Replace("\n", "\r\n");
                    cbDrukowanieUwagK.Checked = (obj.DrukowanieUwag == "T" ? true : false);
                    edTPDataFK.Value = ((CLDokumentSp)obj).TerminPlatnosci;

                    // The MPP label shows when any split-payment code is among the GTU values
                    // stored for this document under kind "K".
                    lbMPPKorekta.Visible = new ZWSlowniki().GetDocumentGTUValues(obj.DokId, "K").Any(x => x.kod == "MPP");

                    // Kind "@" skips the corrected-document number, the type and origin selection,
                    // the automatic marker and the e-document labels.
                    if (obj.Rodzaj != "@")
                    {
                        lbNrKorygowanej.Text = ((CLDokumentSp)obj).NrKorygowanej;

                        // Type id 1 shows "Zwrot towaru" and falls back to origin "Z". Type id 2
                        // shows "Zmiana ceny" and falls back to "C". The fallback applies when the
                        // selection reads null or an empty key after the stored origin is
                        // assigned.
                        if (((CLDokumentSp)obj).TytulKorektyId == 1)
                        {
                            cbRodzajKorekty.Text = "Zwrot towaru";
                            cbPochodzenieKor.SelectedValue = ((CLDokumentSp)obj).PochodzenieKorekty;
                            if ((cbPochodzenieKor.SelectedValue == null) || ((string)cbPochodzenieKor.SelectedValue == ""))
                            {
                                cbPochodzenieKor.SelectedValue = "Z";
                            }
                        }
                        if (((CLDokumentSp)obj).TytulKorektyId == 2)
                        {
                            cbRodzajKorekty.Text = "Zmiana ceny";
                            cbPochodzenieKor.SelectedValue = ((CLDokumentSp)obj).PochodzenieKorekty;
                            if ((cbPochodzenieKor.SelectedValue == null) || ((string)cbPochodzenieKor.SelectedValue == ""))
                            {
                                cbPochodzenieKor.SelectedValue = "C";
                            }
                        }

                        // Origin cannot be changed once the status is "W".
                        if (obj.Status == "W")
                        {
                            cbPochodzenieKor.Enabled = false;
                        }

                        // Shows the automatic-correction label when `SprawdzZnacznik(16)` reports
                        // true.
                        if (((CLDokumentSp)obj).SprawdzZnacznik(16) == true)
                        {
                            lbKorAutomat.Visible = true;
                        }

                        lbElektroniczyKor.Visible = false;
                        lbElektronicznyDKor.Visible = false;
                    }

                    // Cleared first so they stay blank when no linked receipt document is found
                    // below.
                    lbDataPzK.Text = "";
                    lbNumerPzK.Text = "";
                    lbMagazynK.Text = "";

                    // The receiving document for this correction is looked up only when a linked
                    // document number exists and the kind is not "@".
                    if (((CLDokumentSp)obj).NrDokPowiazanego != "" && obj.Rodzaj != "@")
                    {
                        CLDokumentMag dokPz = CLDokumentMag.ZaladujPzKDlaKorekty(obj.DokId);
                        if (dokPz != null)
                        {
                            lbNumerPzK.Text = dokPz.Numer;
                            lbMagazynK.Text = Magazyny.ZwrocMagazynyNazwa()[dokPz.NrMagazynu];
                            lbDataPzK.Text = dokPz.DataWystawienia.ToShortDateString();
                        }
                    }

                    // An existing correction never lets its type change, whatever rights the user
                    // has.
                    cbRodzajKorekty.Enabled = false;

                    edTytulKorekty.Text = ((CLDokumentSp)obj).TytulKorekty;
                    // A correction that belongs to a collective document (`ZbiorczaId` > 0) keeps
                    // its title read-only.
                    if (((CLDokumentSp)obj).ZbiorczaId > 0)
                    {
                        edTytulKorekty.Enabled = false;
                    }

                    lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                    lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                    lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;

                    // For form kind "@" the payment fields are locked, and the origin, type, title
                    // and corrected-number controls are hidden.
                    if (this.rodzaj == "@")
                    {
                        edTPDataFK.Enabled = false;
                        cbSposobPlatnosciFK.Enabled = false;
                        cbFaktorFK.Enabled = false;
                        kLiniaPochodzenie.Visible = false;
                        cbPochodzenieKor.Visible = false;
                        lbPochodzenieOpis.Visible = false;
                        cbRodzajKorekty.Visible = false;
                        lbRodzajKorektyOpis.Visible = false;
                        lbTytulKorektyOpis.Visible = false;
                        edTytulKorekty.Visible = false;
                        lbNrKorygowanej.Visible = false;
                    }

                    if (!string.IsNullOrEmpty(((CLDokumentSp)obj).NumerKsef))
                    {
                        btOtworzKSeFKor.Visible = true;
                    }
                    else
                    {
                        btOtworzKSeFKor.Visible = false;
                    }

                }
                else
                {
                    btOtworzKSeFKor.Visible = false;

                    lbNumerK.Text = "";
                    lbDataWystK.Text = dataWystKorekta.ToShortDateString();
                    // A new correction takes the corrected document's number supplied to the form,
                    // starts with the first type in the list and origin "Z".
                    lbNrKorygowanej.Text = nr_korygowanego;
                    edUwagiK.Text = "";
                    cbRodzajKorekty.SelectedIndex = 0;
                    lbNumerPzK.Text = "";
                    lbMagazynK.Text = "";
                    lbDataPzK.Text = "";
                    lbUtworzyl.Text = CLUzytkownik.Uzytkownik.NazwiskoImie;
                    lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                    lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;

                    edTPDataFA.Value = System.DateTime.Now;

                    cbPochodzenieKor.SelectedValue = "Z";

                    if (this.kontrahent != null)
                    {
                        if (kontrahent.Nr_faktora > 0)
                        {
                            cbFaktorFK.SelectedValue = kontrahent.Nr_faktora;
                        }

                        // The due date is derived from the correction's issue date and the
                        // contractor's terms. The first character of `Rodzaj_terminu_platnosci`
                        // selects the rule.
                        edTPDataFK.Value = WyznaczDatePlatnosci(dataWystKorekta, kontrahent.Rodzaj_terminu_platnosci[0],
                            kontrahent.Miesiac_platnosci, kontrahent.Dzien_platnosci, kontrahent.Termin_platnosci);
                    }
                }

                termin_plat_selchange = true;
                // Called directly with null sender and args to apply the loaded payment method.
                // The handler therefore must not rely on its arguments.
                cbSposobPlatnosciFK_SelectedIndexChanged(null, null);

                if (!edycja)
                {
                    cbRodzajKorekty.Enabled = false;
                    cbFaktorFK.Enabled = false;
                }

                // Whatever origin was selected above, these three origin controls end up hidden.
                // The selected value itself stays in the combo.
                kLiniaPochodzenie.Visible = false;
                cbPochodzenieKor.Visible = false;
                lbPochodzenieOpis.Visible = false;
            }
            #endregion

            #region WZ
            if (tcSzczegoly.TabPages.Contains(pageWZ))
            {
                tbKontrahent = this.edKontrahentWZ;

                // This region reads `obj` without a null branch, so it runs only for stored WZ
                // documents.
                DateTime dataWystWz = obj.DataWystawienia;

                lbNumerWZ.Text = obj.Numer;
                lbDataWystWZ.Text = dataWystWz.ToShortDateString();

                cbPriorytety.DataSource = new BindingSource(CLPriorytetyWz.ZwrocSlownikPriorytetyWz(), null);
                cbPriorytety.DisplayMember = "Value";
                cbPriorytety.ValueMember = "Key";

                // A priority of -1 leaves the combo on its default first entry.
                if (((CLDokumentMag)obj).PriorytetId != -1)
                {
                    cbPriorytety.SelectedValue = ((CLDokumentMag)obj).PriorytetId;
                }
                // Destination codes map to radio buttons: "F", "G", "N", "M" and "5". Any other
                // code leaves every button unchecked.
                switch (((CLDokumentMag)obj).Docelowo)
                {
                    case "F":
                        rbNaFaktureWZ.Checked = true;
                        break;
                    case "G":
                        rbNaPrzymiarkeWZ.Checked = true;
                        break;
                    case "N":
                        rbNieokresloneWZ.Checked = true;
                        break;
                    case "M":
                        rbBezZmianWZ.Checked = true;
                        break;
                    case "5":
                        rbReklama.Checked = true;
                        break;
                }

                // An advertising WZ has the whole destination group locked. Otherwise only the
                // advertising option is disabled, so the user can pick among the rest but never
                // switch to advertising.
                if (rbReklama.Checked)
                {
                    gbDocelowoWZ.Enabled = false;
                }
                else
                {
                    rbReklama.Enabled = false;
                }

                if (this.kontrahent != null)
                {
                    lbTrasaWZ.Text = ((CLDokumentMag)obj).TrasaOdbior;
                }

                edNrZleceniaWZ.Text = ((CLDokumentMag)obj).NrZlecenia;
                edUwagiWZ.Text = obj.Uwagi.Replace("\n", "\r\n");
                cbDrukowanieUwagWZ.Checked = (obj.DrukowanieUwag == "T" ? true : false);
                lbMagazynWZ.Text = Magazyny.ZwrocMagazynyNazwa()[((CLDokumentMag)obj).NrMagazynu];

                if (!edycja)
                {
                    cbDrukowanieUwagWZ.Enabled = false;
                    // Without edit mode, remarks stay editable only for users holding the
                    // `anEdycjaUwag` right.
                    edUwagiWZ.ReadOnly = !anEdycjaUwag.Prawo;
                    edNrZleceniaWZ.Enabled = false;
                }

                cbPriorytety.Enabled = edycja;

                // When the sales-document kind contains 'T' or 'R', destination is forced to "no
                // change" and locked. This runs after the switch above, so it overrides whatever
                // that selected.
                if (((CLDokumentMag)obj).DokSprzedazy.IndexOfAny(new char[] { 'T', 'R' }) != -1)
                {
                    rbBezZmianWZ.Checked = true;
                    gbDocelowoWZ.Enabled = false;
                }

                lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;

                // The personal-pickup checkbox is loaded only when waybills are enabled globally.
                if (CLOgolne.ListyPrzewozowe)
                {
                    cbOdbiorOsobisty.Checked = ((CLDokumentMag)obj).CzyOdbiorOsobisty;
                }

                WypelnijInfoPobranieDokumentuWZ();
            }
            #endregion

            #region PZ
            if (tcSzczegoly.TabPages.Contains(pagePZ))
            {
                tbKontrahent = this.edKontrahentPZ;

                lbNettoPZ.Text = "";

                UstawWidocznoscKodowGTU();

                // Only warehouses the user has the `SprTak` permission for are listed. The `true`
                // argument's meaning is not shown here.
                cbMagazynPZ.DataSource = new BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(true, MagazynyDostepne.UprawnienieMagazyn.SprTak), null);
                cbMagazynPZ.DisplayMember = "Value";
                cbMagazynPZ.ValueMember = "Key";

                cbSposobPlatnosciPZ.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
                cbSposobPlatnosciPZ.DisplayMember = "Value";
                cbSposobPlatnosciPZ.ValueMember = "Key";

                cbKodGTUZakup.Items.AddRange(new ZWSlowniki().GetPurchaseDocumentGTU());
                cbKodGTUZakup.DisplayMember = "Kod";
                cbKodGTUZakup.ValueSeparator = ", ";

                if (obj != null)
                {
                    edUwagiPZ.Text = obj.Uwagi.Replace("\n", "\r\n");
                    cbDrukowanieUwagPZ.Checked = (obj.DrukowanieUwag == "T") ? true : false;
                    cbImportowa.Checked = obj.SprawdzZnacznik(1);
                    // Any form kind containing '4' marks the receipt as a complaint document.
                    if (rodzaj.IndexOf('4') != -1)
                    {
                        cbReklamowa.Checked = true;
                    }

                    lbNumerPZ.Text = obj.Numer;
                    lbDataWystPZ.Text = obj.DataWystawienia.ToShortDateString();
                    cbMagazynPZ.SelectedValue = ((CLDokumentMag)obj).NrMagazynu;

                    // `AktualizacjaPZ` is a status string read by position: index 1 is base-price
                    // update ('T' = on) and index 2 is order update. An empty value falls back to
                    // "NNN". Example: "NTS" ticks base prices and selects special orders.
                    string aktStatusy = "NNN";
                    if (((CLDokumentMag)obj).AktualizacjaPZ.Length > 0)
                        aktStatusy = ((CLDokumentMag)obj).AktualizacjaPZ;

                    chbAktualizacjaCenBazowych.Checked = (aktStatusy[1] == 'T');

                    switch (aktStatusy[2])
                    {
                        case 'T':
                            chbAktualizacjaZamowien.Checked = true;
                            rbZamBiezace.Checked = true;
                            break;
                        case 'N':
                            chbAktualizacjaZamowien.Checked = false;
                            break;
                        case 'S':
                            chbAktualizacjaZamowien.Checked = true;
                            rbZamSpecjalne.Checked = true;
                            break;
                        // Any code other than 'T', 'N' or 'S' is treated like 'T': order update
                        // on, current orders.
                        default:
                            chbAktualizacjaZamowien.Checked = true;
                            rbZamBiezace.Checked = true;
                            break;
                    }

                    // When a linked purchase document exists, currency, rate, creator, dates,
                    // payment and supplier numbers come from it rather than from the receipt
                    // itself.
                    objspdlapz = CLDokumentSp.ZwrocDokumentSpPowiazany(obj.DokId);
                    if (objspdlapz != null)
                    {
                        lbWalutaPZ.Text = objspdlapz.WalutaTekst;
                        lbTabelaNBPPZ.Text = objspdlapz.TabelaKursu;
                        lbKursPZ.Text = objspdlapz.KursTekst;
                        // A document in the default currency always shows a rate of 1.
                        if (objspdlapz.NrWaluty == CLOgolne.WalutaDomyslna)
                            lbKursPZ.Text = "1";

                        lbUtworzyl.Text = slowUzytkownicy[objspdlapz.UzytId];
                        lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                        lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;

                        edDataWystDostPZ.Value = objspdlapz.DataTransakcji;

                        // Payment method and due date are copied only when the linked kind
                        // contains none of 'N', 'Y' or 'M'.
                        if (objspdlapz.Rodzaj.IndexOfAny(new char[] { 'N', 'Y', 'M' }) == -1)
                        {
                            cbSposobPlatnosciPZ.SelectedValue = objspdlapz.NrSposobuPlatnosci;
                            // `DateTimePicker.Value` throws `ArgumentOutOfRangeException` below
                            // `MinDate`. An unset or too-early due date is therefore skipped and
                            // the picker keeps its current value.
                            if (objspdlapz.TerminPlatnosci >= edTPDataPZ.MinDate)
                            {
                                edTPDataPZ.Value = objspdlapz.TerminPlatnosci;
                            }
                        }

                        // For kinds containing 'K' or 'M' the linked document's own number is
                        // shown. Otherwise the supplier's invoice number is shown.
                        if (objspdlapz.Rodzaj.IndexOfAny(new char[] { 'K', 'M' }) != -1)
                        {
                            edNumerFakDostPZ.Text = objspdlapz.Numer;
                        }
                        else
                        {
                            edNumerFakDostPZ.Text = objspdlapz.NrFaktDostawcy;
                        }
                        lbWartoscFakDostPZ.Text = objspdlapz.WartoscFakturyDostTekst;
                        edKsefPz.Text = objspdlapz.NumerKsef;
                    }
                    else
                    {
                        lbWalutaPZ.Text = obj.WalutaTekst;

                        lbTabelaNBPPZ.Text = "";
                        lbKursPZ.Text = obj.KursTekst;
                        if (obj.NrWaluty == CLOgolne.WalutaDomyslna)
                            lbKursPZ.Text = "1";

                        lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                        lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                        lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;

                        edDataWystDostPZ.Value = obj.DataWystawienia;
                    }

                    // With `NettoBrutto` set, the net text is shown. Otherwise net plus VAT is
                    // shown, formatted with two decimals.
                    if (CLOgolne.NettoBrutto)
                    {
                        lbNettoPZ.Text = obj.NettoTekst;
                    }
                    else
                    {
                        lbNettoPZ.Text = (obj.Netto + obj.Vat).ToString("### ### ##0.00");
                    }

                    ZaznaczKodyGTU(cbKodGTUZakup);

                    // Additional VAT procedure flags are read for `dok_id`. Each box is ticked
                    // only when its stored value is "T", and both are left alone when nothing is
                    // returned.
                    SelroTro.MotoCls.DodatkoweProceduryVAT.DodatkoweProceduryVATDokumentZak dpVAT = new ZWSlowniki().PobierzDodatkoweProceduryDokumentZak(dok_id);
                    if (dpVAT != null)
                    {
                        chbI_42.Checked = dpVAT.I_42 == "T";
                        chbI_63.Checked = dpVAT.I_63 == "T";
                    }

                }
                else
                {
                    // <NowyZakup>
                    if (rodzaj == "4")
                    {
                        // A new receipt of form kind "4" is forced to complaint and cannot be
                        // unticked.
                        cbReklamowa.Checked = true;
                        cbReklamowa.Enabled = false;
                    }
                    // <\NowyZakup>
                    lbDataWystPZ.Text = System.DateTime.Now.ToShortDateString();
                    // A new receipt is filled from the supplier invoice values prepared on the
                    // form's fields before this call.
                    edNumerFakDostPZ.Text = this.nr_faktury;
                    lbWartoscFakDostPZ.Text = this.wart_faktury.ToString("### ### ##0.00");
                    lbWalutaPZ.Text = this.waluta;
                    lbTabelaNBPPZ.Text = this.tabelaNBP;
                    lbKursPZ.Text = this.kurs.ToString("# ##0.0000");
                    edDataWystDostPZ.Value = this.data_wyst_Dost;
                    // Here the default-currency test is a literal "PLN" substring check on the
                    // currency label.
                    if (lbWalutaPZ.Text.IndexOf("PLN") != -1)
                    {
                        lbKursPZ.Text = "1";
                    }
                    lbUtworzyl.Text = CLUzytkownik.Uzytkownik.NazwiskoImie;
                    lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                    lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;

                    lbNumerPZ.Text = "";
                    cbSposobPlatnosciPZ.SelectedValue = this.nr_platnosci;
                    edTPDataPZ.Value = this.termin_plat;

                    // With the `Cyrolia` setting on, new receipts start with base-price update
                    // off.
                    if (CLOgolne.Cyrolia)
                    {
                        chbAktualizacjaCenBazowych.Checked = false;
                    }
                }

                zmiana_terminu_platnosci = true;
                termin_plat_selchange = true;
                // Both flags are raised before the handler runs, so the picker values just set are
                // treated as the starting point.
                cbSposobPlatnosciPZ_SelectedIndexChanged(null, null);

                if (!edycja)
                {
                    chbAktualizacjaCenBazowych.Enabled = false;
                    chbAktualizacjaZamowien.Enabled = false;
                    cbMagazynPZ.Enabled = false;
                    cbImportowa.Enabled = false;
                    cbReklamowa.Enabled = false;

                    // Without edit mode, the payment method remains editable only for users
                    // holding "DPS". Even then, the check below locks it again for kinds without
                    // 'P'.
                    if (!CLAkcja.SprawdzPrawo("DPS"))
                    {
                        cbSposobPlatnosciPZ.Enabled = false;
                    }

                    // A receipt whose kind lacks 'P' has both payment method and due date locked
                    // when not editing.
                    if (obj.Rodzaj.IndexOf('P') == -1)
                    {
                        cbSposobPlatnosciPZ.Enabled = false;
                        edTPDataPZ.Enabled = false;
                    }
                }
                // For a new receipt there is no document id, so the MPP label stays hidden.
                bool czyMpp = obj != null ? CLDokumentBase.CheckDocumentWithMpp(obj.DokId) : false;
                lblMppCheck.Visible = czyMpp ? true : false;
            }
            #endregion

            #region Dostawa
            if (tcSzczegoly.TabPages.Contains(pageDostawa))
            {
                tbKontrahent = this.edKontrahentDost;

                edUwagiDost.Text = obj.Uwagi.Replace("\n", "\r\n");
                cbDrukowanieUwagDost.Checked = (obj.DrukowanieUwag == "T") ? true : false;

                lbWalutaDokDost.Text = obj.WalutaTekst;
                lbTabelaNBPDost.Text = obj.TabelaKursu;
                lbKursDost.Text = obj.KursTekst;

                // The delivery tab shows the transaction date, not the issue date, as the document
                // date.
                lbDataWystDokDost.Text = ((CLDokumentSp)obj).DataTransakcji.ToShortDateString();
                lbNumerDokDost.Text = obj.Numer;

                lbNumerFakDost.Text = ((CLDokumentSp)obj).NrFaktDostawcy;
                lbWartDokDost.Text = ((CLDokumentSp)obj).WartoscFakturyDostTekst;
                edKsefDostawa.Text = ((CLDokumentSp)obj).NumerKsef;

                // Fills the receiving warehouse document linked to this delivery, or blanks its
                // number and date when none exists.
                CLDokumentMag dokMag = CLDokumentMag.ZwrocDokumentMagPowiazany(obj.DokId);
                if (dokMag != null)
                {
                    lbNumerPZDost.Text = dokMag.Numer;
                    lbDataPzDost.Text = dokMag.DataWystawienia.ToShortDateString();

                }
                else
                {
                    lbNumerPZDost.Text = "";
                    lbDataPzDost.Text = "";
                }

                // The shortages caption and number appear only when a shortages document exists
                // for this delivery.
                CLDokumentMag dokBrak = CLDokumentMag.ZwrocDokumentBrakow(obj.DokId);
                if (dokBrak != null)
                {
                    lbBrakiOpis.Visible = true;
                    lbNumerBrakow.Text = dokBrak.Numer;
                }
                else
                {
                    lbBrakiOpis.Visible = false;
                    lbNumerBrakow.Text = "";
                }

                lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
            }
            #endregion

            #region MM
            if (tcSzczegoly.TabPages.Contains(pageMM))
            {
                tbKontrahent = this.edKontrahentMM;

                CLDokumentMag dokPZ, dokWZ;
                // Both halves of the transfer come back through out parameters. The target
                // warehouse is read from the receiving half and the source warehouse from the
                // issuing half.
                CLDokumentMag.ZwrocDokumentyPzMWz_DlaMM(obj.DokId, out dokPZ, out dokWZ);

                lbNumerM.Text = obj.Numer;
                lbDataWystM.Text = obj.DataWystawienia.ToShortDateString();
                edUwagiM.Text = obj.Uwagi.Replace("\n", "\r\n");
                cbDrukowanieUwagM.Checked = (obj.DrukowanieUwag == "T" ? true : false);

                if (dokPZ != null)
                {
                    lbNumerPzM.Text = dokPZ.Numer;
                    lbDataPzM.Text = dokPZ.DataWystawienia.ToShortDateString();
                    edMagazynDocelowyMM.Text = Magazyny.ZwrocMagazynyNazwa()[dokPZ.NrMagazynu];
                }
                else
                {
                    lbNumerPzM.Text = "";
                    lbDataPzM.Text = "";
                }

                if (dokWZ != null)
                {
                    lbNumerWzM.Text = dokWZ.Numer;
                    lbDataWzM.Text = dokWZ.DataWystawienia.ToShortDateString();
                    edMagazynZrodlowyMM.Text = Magazyny.ZwrocMagazynyNazwa()[dokWZ.NrMagazynu];
                }
                else
                {
                    lbNumerWzM.Text = "";
                    lbDataWzM.Text = "";
                }

                lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
            }
            #endregion

            #region Rozchód wewnętrzny
            if (tcSzczegoly.TabPages.Contains(pageRW))
            {
                tbKontrahent = this.edKontrahentRW;

                // A new internal issue starts with today's date, no remarks, printing off and the
                // current user as creator.
                if (obj != null)
                {
                    lbNumerRW.Text = obj.Numer;
                    lbDataRW.Text = obj.DataWystawienia.ToShortDateString();
                    edUwagiRW.Text = obj.Uwagi.Replace("\n", "\r\n");
                    cbDrukowanieUwagRW.Checked = (obj.DrukowanieUwag == "T") ? true : false;
                    lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                }
                else
                {
                    lbNumerRW.Text = "";
                    lbDataRW.Text = System.DateTime.Now.ToShortDateString();
                    edUwagiRW.Text = "";
                    cbDrukowanieUwagRW.Checked = false;
                    lbUtworzyl.Text = CLUzytkownik.Uzytkownik.NazwiskoImie;
                }

                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
            }
            #endregion

            #region Zamówienie Dostawcy
            if (tcSzczegoly.TabPages.Contains(pageZD))
            {
                tbKontrahent = this.edKontrahentZD;

                cbSposobPlatnosciZD.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
                cbSposobPlatnosciZD.DisplayMember = "Value";
                cbSposobPlatnosciZD.ValueMember = "Key";

                if (obj != null)
                {
                    lbNumerZD.Text = obj.Numer;
                    lbDataZD.Text = obj.DataWystawienia.ToShortDateString();
                    // Unlike most tabs, this lookup is guarded: an unknown creator id leaves the
                    // label text unchanged.
                    if (slowUzytkownicy.ContainsKey(obj.UzytId))
                    {
                        lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                    }
                    cbDrukowanieUwagZD.Checked = (obj.DrukowanieUwag == "T" ? true : false);
                    edUwagiZD.Text = obj.Uwagi;

                    lbWalutaFA.Text = obj.WalutaTekst;

                    cbSposobPlatnosciZD.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
                    edNumerKorekty.Text = ((CLDokumentSp)obj).NrFaktDostawcy;
                    // `DateTime.MinValue` is treated as "no due date", and the picker keeps its
                    // current value.
                    if (((CLDokumentSp)obj).TerminPlatnosci != DateTime.MinValue)
                    {
                        edTPDataZD.Value = ((CLDokumentSp)obj).TerminPlatnosci;
                    }
                    edDataZDKor.Text = ((CLDokumentSp)obj).DataTransakcji.ToShortDateString();
                    edKsefZD.Text = ((CLDokumentSp)obj).NumerKsef;

                }
                else
                {
                    lbNumerZD.Text = "";
                    lbDataZD.Text = System.DateTime.Now.ToShortDateString();
                    lbUtworzyl.Text = CLUzytkownik.Uzytkownik.NazwiskoImie;
                    // A new supplier order takes the contractor's default payment method. This
                    // branch reads `kontrahent` without a null check.
                    cbSposobPlatnosciZD.SelectedValue = kontrahent.Nr_sposobu_platnosci;
                }

                termin_plat_selchange = true;
                cbSposobPlatnosciZD_SelectedIndexChanged(null, null);

                // The payment method stays editable in edit mode or for an administrator. It is
                // locked only when both are false.
                if (!(edycja || CLUzytkownik.Uzytkownik.Admin))
                {
                    cbSposobPlatnosciZD.Enabled = false;
                }

                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
            }
            #endregion

            #region Korekta zamówienia Dostawcy
            if (tcSzczegoly.TabPages.Contains(pageZwroty))
            {
                tbKontrahent = this.edKontrahentZwroty;

                // Like WZ, this region reads `obj` without a null branch.
                DateTime dataWystZWroty = obj.DataWystawienia;

                lbNumerZwrot.Text = obj.Numer;
                lbDataWystZwrot.Text = dataWystZWroty.ToShortDateString();

                // Shows the number of the linked target document.
                lbDokDocelZwrot.Text = ((CLDokumentMag)obj).NrDokPowiazanego;

                edUwagiZwrot.Text = obj.Uwagi.Replace("\n", "\r\n");
                cbDrukowanieUwagZwrot.Checked = (obj.DrukowanieUwag == "T" ? true : false);
                lbMagazynZwrot.Text = Magazyny.ZwrocMagazynyNazwa()[((CLDokumentMag)obj).NrMagazynu];

                lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
            }
            #endregion

            #region Remanent
            // Stocktaking fills only remarks and creator, and does not reassign `tbKontrahent`.
            if (tcSzczegoly.TabPages.Contains(pageRemanent))
            {
                edUwagiRem.Text = obj.Uwagi;
                lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];


                lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
            }
            #endregion

            #region Rozliczenie kasowe
            if (tcSzczegoly.TabPages.Contains(pageDK))
            {
                tbKontrahent = this.edKontrahentDK;

                cbSposobPlatnosciDK.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
                cbSposobPlatnosciDK.DisplayMember = "Value";
                cbSposobPlatnosciDK.ValueMember = "Key";

                if (obj != null)
                {
                    edUwagiDK.Text = obj.Uwagi.Replace("\n", "\r\n");
                    cbDrukowanieUwagDK.Checked = (obj.DrukowanieUwag == "T" ? true : false);
                    lbWalutaDK.Text = obj.WalutaTekst;
                    lbTabelaDK.Text = obj.TabelaKursu;
                    lbKursDK.Text = obj.KursTekst;

                    lbDataWystDK.Text = ((CLDokumentSp)obj).DataWystawienia.ToShortDateString();
                    edDataWystDostDK.Text = ((CLDokumentSp)obj).DataTransakcji.ToShortDateString();
                    lbNumerDK.Text = obj.Numer;
                    edDokDostawcyDK.Text = ((CLDokumentSp)obj).NrFaktDostawcy;

                    // Shows the linked warehouse document's number, date and warehouse number, or
                    // blanks all three when there is none.
                    CLDokumentMag dokMag = CLDokumentMag.ZwrocDokumentMagPowiazany(obj.DokId);
                    if (dokMag != null)
                    {
                        lbNumerPzDK.Text = dokMag.Numer;
                        lbDataPzDK.Text = dokMag.DataWystawienia.ToShortDateString();
                        lbNrMagazynuDK.Text = dokMag.NrMagazynu.ToString();
                    }
                    else
                    {
                        lbNumerPzDK.Text = "";
                        lbDataPzDK.Text = "";
                        lbNrMagazynuDK.Text = "";
                    }

                    cbSposobPlatnosciDK.SelectedValue = ((CLDokumentSp)obj).NrSposobuPlatnosci;
                    edTPDataDK.Value = ((CLDokumentSp)obj).TerminPlatnosci;

                    lbUtworzyl.Text = slowUzytkownicy[obj.UzytId];
                    lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                    lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
                }
                else
                {
                    lbWalutaDK.Text = this.waluta;
                    lbTabelaDK.Text = this.tabelaNBP;
                    // Uses the default numeric format, unlike the four-decimal rate shown on the
                    // invoice and receipt tabs.
                    lbKursDK.Text = this.kurs.ToString();
                    lbDataWystDK.Text = System.DateTime.Now.ToShortDateString();

                    lbNumerDK.Text = "";
                    lbNumerPzDK.Text = "";
                    lbDataPzDK.Text = "";
                    lbNrMagazynuDK.Text = "";

                    // A payment number of -1 or less means none was supplied, so the combo keeps
                    // its default selection.
                    if (nr_platnosci > -1)
                    {
                        cbSposobPlatnosciDK.SelectedValue = this.nr_platnosci;
                    }
                    lbUtworzyl.Text = CLUzytkownik.Uzytkownik.NazwiskoImie;
                    lbUtworzyl.Left = tcSzczegoly.Left + tcSzczegoly.Width - lbUtworzyl.Width;
                    lbUtworzylOpis.Left = lbUtworzyl.Left - lbUtworzylOpis.Width - 10;
                }



            }
            #endregion

            // Contractor details load only when the contractor panel is visible and a contractor
            // is set. A new document uses now as the reference date and a stored one uses its
            // issue date.
            if ((kontr_widoczny) && (this.kontrahent != null))
            {
                WypelnijDaneKontrahenta(kontrahent.Kontr_id, obj == null ? DateTime.Now : obj.DataWystawienia);
            }

            termin_plat_selchange = true;
            // The payment-method source depends only on the form kind, and is chosen after every
            // tab is filled.
            sposob_platnosci_source = ZwrocSposobPlatnosci(this.rodzaj);

            // Initial payment data is prepared only for form kinds "G" and "F", after the payment
            // source above has been set.
            if ((new List<string>() { "G", "F" }).Contains(this.rodzaj))
            {
                UstawDanePlatnosciPoczatkowe();
            }

            // Cleared only here, once every region and the follow-up calls have finished.
            wypelnianie_formatki = false;
        }
    }
}
