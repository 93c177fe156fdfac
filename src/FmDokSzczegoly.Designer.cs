using System;
using System.Windows.Forms;
using SelroTro.Dokumenty;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.Obliczenia;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Slowniki;

namespace SelroTro.Dokumenty
{
    public partial class FmDokSzczegoly : System.Windows.Forms.Form
    {
        private void UstawUprawnienia()
        {
            if (rodzaj == "F" && obj != null && obj.Status == "W")
            {
                //edycja faktury
                if (!CLAkcja.SprawdzPrawo("FEN"))
                {
                    edTPDataFA.Enabled = false;
                    cbFaktorFA.Enabled = false;
                    edSkontoFA.Enabled = false;
                    btPobierzSkontoFA.Enabled = false;
                    anKosztTransportu.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("FEU"))
                {
                    edUwagiFA.Enabled = false;
                    cbDrukowanieUwagFA.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("FEA"))
                {
                    cbPomijany.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("FGK"))
                {
                    anZmienKontrahenta.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("DFP"))
                {
                    cbSposobPlatnosciFA.Enabled = false;
                }
            }
            if (rodzaj == "F")
            {
                //dodawanie faktury
                if (obj == null || (obj != null && obj.Status == "Z"))
                {
                    if (!CLAkcja.SprawdzPrawo("FRN"))
                    {
                        edTPDataFA.Enabled = false;
                        cbFaktorFA.Enabled = false;
                        edSkontoFA.Enabled = false;
                        btPobierzSkontoFA.Enabled = false;
                        anKosztTransportu.Enabled = false;
                    }
                    if (!CLAkcja.SprawdzPrawo("FEU"))
                    {
                        edUwagiFA.Enabled = false;
                        cbDrukowanieUwagFA.Enabled = false;
                    }
                    if (!CLAkcja.SprawdzPrawo("FEA"))
                    {
                        cbPomijany.Enabled = false;
                    }
                    if (!CLAkcja.SprawdzPrawo("DFK"))
                    {
                        anZmienKontrahenta.Enabled = false;
                    }
                    if (!CLAkcja.SprawdzPrawo("DFS"))
                    {
                        cbSposobPlatnosciFA.Enabled = false;
                    }
                }
            }
            if (rodzaj == "G")
            {
                //paragon
                if (!CLAkcja.SprawdzPrawo("PEN"))
                {
                    edTPDataFA.Enabled = false;
                    cbFaktorFA.Enabled = false;
                    edSkontoFA.Enabled = false;
                    btPobierzSkontoFA.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("PEU"))
                {
                    edUwagiFA.Enabled = false;
                    cbDrukowanieUwagFA.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("PEA"))
                {
                    cbPomijany.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("DGK"))
                {
                    anZmienKontrahenta.Enabled = false;
                }
                if (obj != null && obj.Status == "W")
                {
                    if (!CLAkcja.SprawdzPrawo("DGP"))
                    {
                        cbSposobPlatnosciFA.Enabled = false;
                    }
                    if (!CLAkcja.SprawdzPrawo("FGK"))
                    {
                        anZmienKontrahenta.Enabled = false;
                    }
                }
                else
                {
                    if (!CLAkcja.SprawdzPrawo("DGS"))
                    {
                        cbSposobPlatnosciFA.Enabled = false;
                    }
                }
            }
            if (rodzaj == "K")
            {
                //dodawanie korekty
                if (!CLAkcja.SprawdzPrawo("KFN"))
                {
                    anZmienKontrahenta.Enabled = false;
                    cbRodzajKorekty.Enabled = false;
                    edTPDataFK.Enabled = false;
                    cbFaktorFK.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("KFU"))
                {
                    edUwagiK.Enabled = false;
                    cbDrukowanieUwagK.Enabled = false;
                }
            }
            if (rodzaj == "T")
            {
                //dodawanie korekty paragonowej
                if (!CLAkcja.SprawdzPrawo("KPN"))
                {
                    anZmienKontrahenta.Enabled = false;
                    cbRodzajKorekty.Enabled = false;
                    edTPDataFK.Enabled = false;
                    cbFaktorFK.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("KPU"))
                {
                    edUwagiK.Enabled = false;
                    cbDrukowanieUwagK.Enabled = false;
                }
            }
            if (rodzaj == "W")
            {
                //wydanie zewnętrzne
                if (!CLAkcja.SprawdzPrawo("WEN"))
                {
                    edNrZleceniaWZ.Enabled = false;
                    gbDocelowoWZ.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("WZK"))
                {
                    anZmienKontrahenta.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("WZU"))
                {
                    edUwagiWZ.ReadOnly = true;
                    cbDrukowanieUwagWZ.Enabled = false;
                }
            }
            if (rodzaj == "P")
            {
                if (!CLAkcja.SprawdzPrawo("PZN"))
                {
                    cbMagazynPZ.Enabled = false;
                    chbAktualizacjaCenBazowych.Enabled = false;
                    chbAktualizacjaZamowien.Enabled = false;
                    edNumerFakDostPZ.Enabled = false;
                    edDataWystDostPZ.Enabled = false;
                    edTPDataPZ.Enabled = false;
                    cbImportowa.Enabled = false;
                    cbReklamowa.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("PZU"))
                {
                    edUwagiPZ.Enabled = false;
                    cbDrukowanieUwagPZ.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("DPK"))
                {
                    anZmienKontrahenta.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("DPS"))
                {
                    cbSposobPlatnosciPZ.Enabled = false;
                }
            }
            if (rodzaj == "M")
            {
                if (!CLAkcja.SprawdzPrawo("MMN"))
                {
                    anZmienKontrahenta.Enabled = false;
                    edUwagiM.Enabled = false;
                    cbDrukowanieUwagM.Enabled = false;
                }
            }
            if (rodzaj == "D")
            {
                if (!CLAkcja.SprawdzPrawo("DEU"))
                {
                    anZmienKontrahenta.Enabled = false;
                    edUwagiDost.Enabled = false;
                    cbDrukowanieUwagDost.Enabled = false;
                }
            }
            if (rodzaj == "R")
            {
                if (!CLAkcja.SprawdzPrawo("RWN"))
                {
                    edUwagiRW.Enabled = false;
                    cbDrukowanieUwagRW.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("DRK"))
                {
                    anZmienKontrahenta.Enabled = false;
                }
            }
            if (rodzaj == "Z")
            {
                if (!CLAkcja.SprawdzPrawo("ZDN"))
                {
                    anZmienKontrahenta.Enabled = false;
                    edTPDataZD.Enabled = false;
                    cbSposobPlatnosciZD.Enabled = false;
                    edNumerKorekty.Enabled = false;
                    edDataZDKor.Enabled = false;
                }
                if (!CLAkcja.SprawdzPrawo("ZDU"))
                {
                    edUwagiZD.Enabled = false;
                    cbDrukowanieUwagZD.Enabled = false;
                }
            }
            if (rodzaj == "V" || rodzaj == "C")
            {
                if (!CLAkcja.SprawdzPrawo("ZWN"))
                {
                    anZmienKontrahenta.Enabled = false;
                    edUwagiZwrot.Enabled = false;
                    cbDrukowanieUwagZwrot.Enabled = false;
                }
            }
        }
        private void btDopiszAdn_Click(object sender, EventArgs e)
        {
            FmAdnotacje f = new FmAdnotacje(true, 0);
            f.ShowDialog();
            CLAdnotacja adnotacja = f.WybranaAdnotacja;
            if (adnotacja == null) return;
            //sprawdzenie czy adnotacja nie została już dodana
            foreach (ContainerListViewItem item in tvAdnotacje.Items)
            {
                if (item.Id == adnotacja.Adn_id)
                {
                    return;
                }
            }
            ContainerListViewItem lvi = tvAdnotacje.Items.Add("");
            lvi.SubItems[0].Text = adnotacja.Nazwa;
            lvi.SubItems[1].Text = adnotacja.Tekst.Replace("\n", "").Replace("\r", " ");
            lvi.Id = adnotacja.Adn_id;
            zmienione_adnotacje = true;
        }
        private void cbSposobPlatnosciFA_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawTerminPlatnosciFA();
            if (cbSposobPlatnosciFA.SelectedItem == null) return;

            cbInnaPlatnosc.Enabled = true;
            UstawDostepnoscZmianySposobuPlatnosci();

            int nrSposobuPlatnosci = ((System.Collections.Generic.KeyValuePair<int, string>)cbSposobPlatnosciFA.SelectedItem).Key;
            CLSposobPlatnosci sposob = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci];
            if (sposob.KartaPlatnicza == 'T' || sposob.Gotowka == 'T')
            {
                return;
            }
            cbInnaPlatnosc.Checked = false;
            cbInnaPlatnosc.Enabled = false;
        }

        private void UstawTerminPlatnosciFA()
        {
            if (!termin_plat_selchange) return;
            if (cbSposobPlatnosciFA.SelectedValue is null) return;
            int nrSposobuPlatnosci = (int)cbSposobPlatnosciFA.SelectedValue;
            CLSposobPlatnosci sposob = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci];

            //ustawienie terminu płatności
            if (sposob.Gotowka == 'T' || sposob.KartaPlatnicza == 'T')
            {
                //w przypadku dodawania nowej faktury
                if (obj == null || (obj != null && obj.Status == "Z"))
                {
                    edTPDataFA.Value = DateTime.Now;
                    edTPDataFA.Enabled = false;
                }
                //w przypadku modyfikacji faktury
                else if (obj != null && obj.Status == "W")
                {
                    edTPDataFA.Value = ((CLDokumentSp)obj).TerminPlatnosci;
                }
            }
            //sposób płatności inny niż gotówka ale ze sposobem płatności kontrahenta
            else if (!zmiana_terminu_platnosci)
            {
                if (kontrahent != null)
                    edTPDataFA.Value = WyznaczDatePlatnosci(DateTime.Now, kontrahent.Rodzaj_terminu_platnosci[0], kontrahent.Miesiac_platnosci, kontrahent.Dzien_platnosci, (int)edTPDniFA.Value);
            }

            //w przypadku edycji pobranie zapisanego terminu płatności z dokumentu
            else if (obj != null && obj.Status == "W")
                edTPDataFA.Value = ((CLDokumentSp)obj).TerminPlatnosci;

            edTPDataFA.Enabled = true;
            //sposoby płatności typu gotówka lub karta mają termin płatności równy dacie wystawienia
            if (sposob.Gotowka == 'T' || sposob.KartaPlatnicza == 'T') edTPDataFA.Enabled = false;
        }

        //drukowanie uwag - zmienna metoda
        public void UstawDrukowanieUwagFA(bool drukuj)
        {
            cbDrukowanieUwagFA.Checked = drukuj;
        }

        private void edTPDataFA_Leave(object sender, EventArgs e)
        {
            zmiana_terminu_platnosci = true;
        }
        //potwierdzenie dostaw
        private void cbReklamowa_CheckedChanged(object sender, EventArgs e)
        {
            if (cbReklamowa.Checked)
            {
                cbImportowa.Enabled = false;
                edTPDataPZ.Enabled = false;
                cbSposobPlatnosciPZ.Enabled = false;
            }
            else
            {
                cbImportowa.Enabled = true;
                edTPDataPZ.Enabled = true;
                cbSposobPlatnosciPZ.Enabled = true;
            }
        }
        private void btKontrahent_Click(object sender, EventArgs e)
        {
            FmWyborKontr wybor = new FmWyborKontr(0);
            wybor.ShowDialog();
            if (wybor.DialogResult != DialogResult.OK && wybor.DialogResult != DialogResult.Ignore) return;

            int kontr_id = 0;
            string kontr_skrot = "";
            string kontr_fiks = "";
            bool wymus_sposob_platnosci = false;

            CLKontrahent kontr = null;
            if (wybor.DialogResult == DialogResult.OK)
            {
                kontr = wybor.ZwrocWybranegoKontrahentaCalosc();
                kontr_id = wybor.ZwrocWybranegoKontrahenta().Kontr_id;
                kontr_skrot = wybor.ZwrocWybranegoKontrahenta().Skrot;
                kontr_fiks = wybor.ZwrocWybranegoKontrahenta().Fiks;

            }
            if (kontr != null && kontr.Zablokowany) { Teksty.Uwaga("Użytkownik zablokowany."); return; }
            if (obj.KontrId == kontr_id) return;

            CLKontrahent kontr_aktualny = CLKontrahent.ZaladujKontrahenta(obj.KontrId);
            bool auto_korekta_walutowa = false;

            if (obj.Rodzaj.ContainsAny("F|G") && ((CLDokumentSp)obj).Zafiskalizowany == "N")
            {
                if (kontr == null || kontr_aktualny == null) auto_korekta_walutowa = true;

            }
            //kontrahent z zablokowanym sposobem płatności narzuca dokumentowi swój sposób płatności
            if (obj.Rodzaj.ContainsAny("F|G"))
            {
                CLDokumentSp dokSp = (CLDokumentSp)obj;
                if (!dokSp.FakturaParagonowa && kontr != null && kontr.BlokadaSposobuPlatnosci == "T" && dokSp.NrSposobuPlatnosci != kontr.Nr_sposobu_platnosci)
                    wymus_sposob_platnosci = true;
            }
            //sprawdzenie czy wybrany kontrahent ma tą samą walutę co stary
            if (kontr != null && kontr_aktualny != null && kontr.Nr_waluty != kontr_aktualny.Nr_waluty && kontr.Nr_waluty > 0 && kontr_aktualny.Nr_waluty > 0)
            {
                //jeżeli nie są równe trzeba zrobić korektę walutową
                auto_korekta_walutowa = true;
            }
            else
            {
                //pytanie o zmianę stawek VAT na fakturze
                if (obj.Rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1 && !((CLDokumentSp)obj).FakturaParagonowa && kontr_id != 0 && ((CLDokumentSp)obj).Zafiskalizowany == "N")
                {
                    if (dokument_rozliczony == false || obj.Status == "Z")
                    {
                        if (Teksty.Pytanie(975) == DialogResult.Yes) auto_korekta_walutowa = true;
                    }
                }
                //pytanie o zmianę stawek i priorytetu na wydaniu zewnętrznym
                if (obj.Rodzaj.IndexOf('W') != -1 && ((CLDokumentMag)obj).DokSprzedazy == "N" && kontr_id != 0)
                {
                    ((CLDokumentMag)obj).PriorytetId = kontr.PriorytetIdWz;
                    cbPriorytety.SelectedValue = kontr.PriorytetIdWz;
                    if (Teksty.Pytanie(975) == DialogResult.Yes) auto_korekta_walutowa = true;
                }
            }
            string message;
            if (obj.ZmienKontrahentaDokumentu(kontr_id, kontr_skrot, kontr_fiks, auto_korekta_walutowa, false, out message))
            {
                kontrahent = kontr;
                WypelnijDaneKontrahenta(kontr_id, obj.DataWystawienia);
            }
            else
            {
                if (!string.IsNullOrEmpty(message))
                {
                    Teksty.Uwaga(message);
                }
                return;
            }

            if (wymus_sposob_platnosci)
            {
                ((CLDokumentSp)obj).NrSposobuPlatnosci = kontr.Nr_sposobu_platnosci;
                Teksty.Uwaga(2182);
                ((CLDokumentSp)obj).TerminPlatnosci = WyznaczDatePlatnosci(DateTime.Now, kontrahent.Rodzaj_terminu_platnosci[0], kontrahent.Miesiac_platnosci, kontrahent.Dzien_platnosci, kontrahent.Termin_platnosci);
                WypelnijDane();
            }

            UstawPrzyciski();
        }
        private void btFiskalizuj_Click(object sender, EventArgs e)
        {
            fiskalizuj = true;
            btZapisz_Click(null, null);
        }
        private void WypelnijDaneKontrahenta(int kontr_id, DateTime data_wyst)
        {
            if (!kontr_widoczny)
            {
                tbKontrahent.Text = "";
                return;
            }
            if (kontr_id == 0)
            {
                tbKontrahent.Text = "";
                return;
            }
            tbKontrahent.Text = "";
            System.Data.DataTable dt_kontrahent =new SelroTro.Zwrotnica.ZWKontrahent().ZaladujDaneHistKontr(kontr_id, data_wyst); ;
            if (dt_kontrahent.Rows.Count == 0)
            {
                tbKontrahent.Text += kontrahent.F_nazwa + "\r\n" +
                kontrahent.F_ulica_nr + "\r\n" +
                kontrahent.F_kod + " " + kontrahent.F_miejscowosc + " " + kontrahent.F_panstwo + "\r\n" +
                "NIP: " + kontrahent.Nip;
            }
            else
            {
                System.Data.DataRow row = dt_kontrahent.Rows[0];
                tbKontrahent.Text += row["F_Nazwa"].ToString() + "\r\n" +
                row["F_Ulica_nr"].ToString() + "\r\n" +
                row["f_Kod"] + " " + row["f_Miejscowosc"] + " " + row["f_Panstwo"] + "\r\n" +
                "NIP: " + row["Nip"];
            }
        }

        private void tvAdnotacje_SelectedItemsChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        private void btUsunAdn_Click(object sender, EventArgs e)
        {
            ContainerListViewItem item = tvAdnotacje.SelectedItems[0];
            tvAdnotacje.Items.Remove(item);
            UstawPrzyciski();
            zmienione_adnotacje = true;
        }
        public System.Collections.Generic.List<int> ZwrocAdnotacje()
        {
            System.Collections.Generic.List<int> adnotacje = new System.Collections.Generic.List<int>();
            foreach (ContainerListViewItem item in tvAdnotacje.Items)
            {
                adnotacje.Add(item.Id);
            }
            return adnotacje;
        }

        private void cbSposobPlatnosciFK_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!termin_plat_selchange) return;

            if (cbSposobPlatnosciFK.SelectedValue is null) return;
            int nrSposobuPlatnosci = (int)cbSposobPlatnosciFK.SelectedValue;
            CLSposobPlatnosci sposob = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci];

            //ustawienie terminu płatności
            if (sposob.Gotowka == 'T')
            {
                if (obj == null)
                    edTPDataFK.Value = DateTime.Now;
                else
                {
                    if (!zmiana_terminu_platnosci)
                    {
                        if (kontrahent != null)
                            edTPDataFK.Value = WyznaczDatePlatnosci(DateTime.Now, kontrahent.Rodzaj_terminu_platnosci[0], kontrahent.Miesiac_platnosci, kontrahent.Dzien_platnosci, kontrahent.Termin_platnosci);
                        else
                            edTPDataFK.Value = DateTime.Now;
                    }

                    //w przypadku edycji pobranie zapisanego terminu płatności z dokumentu
                    if (obj != null)
                        edTPDataFK.Value = ((CLDokumentSp)obj).TerminPlatnosci;

                }
            }
            edTPDataFK.Enabled = !(sposob.Gotowka == 'T');
        }
        private void cbSposobPlatnosciPZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!termin_plat_selchange) return;

            if (cbSposobPlatnosciPZ.SelectedValue is null) return;
            int nrSposobuPlatnosci = (int)cbSposobPlatnosciPZ.SelectedValue;
            CLSposobPlatnosci sposob = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci];

            //ustawienie terminu płatności
            if (sposob.Gotowka == 'T')
            {
                edTPDataPZ.Value = DateTime.Now;
            }
            else if (!zmiana_terminu_platnosci)
                edTPDataPZ.Value = WyznaczDatePlatnosci(DateTime.Now, kontrahent.Rodzaj_terminu_platnosci[0], kontrahent.Miesiac_platnosci, kontrahent.Dzien_platnosci, kontrahent.Termin_platnosci);
            else
            {
                if (obj != null)
                {
                    CLDokumentSp dokSp = CLDokumentSp.ZwrocDokumentSpPowiazany(obj.DokId);
                    if (dokSp != null)
                    {
                        if (dokSp.Rodzaj.IndexOfAny(new char[] { 'N', 'Y', 'M' }) == -1)
                        {
                            if (dokSp.TerminPlatnosci >= edTPDataPZ.MinDate)
                            {
                                edTPDataPZ.Value = dokSp.TerminPlatnosci;
                            }
                        }
                    }
                }
            }
            edTPDataPZ.Enabled = (sposob.Gotowka != 'T') || (CLUzytkownik.Uzytkownik.Admin);
        }
        private void cbSposobPlatnosciZD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!termin_plat_selchange) return;
            if (cbSposobPlatnosciZD.SelectedValue is null) return;
            int nrSposobuPlatnosci = (int)cbSposobPlatnosciZD.SelectedValue;
            CLSposobPlatnosci sposob = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci];

            //ustawienie terminu płatności
            if (sposob.Gotowka == 'T')
            {
                edTPDataZD.Value = DateTime.Now;
            }
            else
            {
                if (!zmiana_terminu_platnosci && kontrahent != null)
                    edTPDataZD.Value = WyznaczDatePlatnosci(DateTime.Now, kontrahent.Rodzaj_terminu_platnosci[0], kontrahent.Miesiac_platnosci, kontrahent.Dzien_platnosci, kontrahent.Termin_platnosci);
                else
                {
                    if (obj != null)
                        edTPDataZD.Value = ((CLDokumentSp)obj).TerminPlatnosci;
                }
                //w przypadku edycji pobranie zapisanego terminu płatności z dokumentu
                if (obj != null)
                    edTPDataZD.Value = ((CLDokumentSp)obj).TerminPlatnosci;
            }
            edTPDataZD.Enabled = !(sposob.Gotowka == 'T');
        }
        private void edTPDataFA_EnabledChanged(object sender, EventArgs e)
        {
            edTPDniFA.Enabled = edTPDataFA.Enabled;
        }
        private void edTPDataFA_ValueChanged(object sender, EventArgs e)
        {
            if (obj == null || (obj != null && obj.Status == "Z"))
            {
                DateTime dt_now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                TimeSpan dt = new DateTime(edTPDataFA.Value.Year, edTPDataFA.Value.Month, edTPDataFA.Value.Day, 0, 0, 0) - dt_now;
                edTPDniFA.Value = dt.Days;
                if (edTPDniFA.Value < 0)
                {
                    edTPDniFA.Value = 0;
                    edTPDataFA.Value = DateTime.Now;
                }
            }
            else
            {
                DateTime obj_date = new DateTime(obj.DataWystawienia.Year, obj.DataWystawienia.Month, obj.DataWystawienia.Day, 0, 0, 0);
                TimeSpan dt = new DateTime(edTPDataFA.Value.Year, edTPDataFA.Value.Month, edTPDataFA.Value.Day, 0, 0, 0) - obj_date;
                edTPDniFA.Value = dt.Days;
            }
        }

        private void edTPDniFA_Leave(object sender, EventArgs e)
        {
            DateTime data = DateTime.Now; ;
            if (obj != null)
                data = obj.DataWystawienia;

            edTPDataFA.Value = data.AddDays((int)edTPDniFA.Value);
        }

        private void cbTytulKorekty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (obj == null) edTytulKorekty.Text = cbRodzajKorekty.Text;

            if (cbRodzajKorekty.Text == "Zmiana ceny")
            {
                UtworzSlownik_RodzajZmianaCeny();
                cbPochodzenieKor.Enabled = false;
            }
            else
            {
                cbPochodzenieKor.SelectedValue = "";
                cbPochodzenieKor.Enabled = true;
                UtworzSlownik_RodzajZwrotTowaru();
            }
        }

        private void UtworzSlownik_RodzajZwrotTowaru()
        {
            System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();
            values[""] = "";
            values["Z"] = "Zwrot towaru";
            values["K"] = def_Pochodzenie_Regeneracja_Opis;
            values["R"] = def_Pochodzenie_Reklamacja_Opis;
            values["P"] = def_Pochodzenie_PotwDostaw_Opis;
            values["B"] = def_Pochodzenie_Braki_Opis;
            values["U"] = def_Pochodzenie_UslugaNiewykonana_Opis;
            cbPochodzenieKor.DataSource = new BindingSource(values, null);
            cbPochodzenieKor.DisplayMember = "Value";
            cbPochodzenieKor.ValueMember = "Key";
        }
        private void UtworzSlownik_RodzajZmianaCeny()
        {
            System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();
            values["C"] = "Zmiana ceny";
            values["S"] = "Skonto";
            cbPochodzenieKor.DataSource = new BindingSource(values, null);
            cbPochodzenieKor.DisplayMember = "Value";
            cbPochodzenieKor.ValueMember = "Key";
            cbPochodzenieKor.SelectedValue = "C";
        }
        public string ZwrocTytulKorekty()
        {
            if (rodzaj == "K" || rodzaj == "T")
            {
                return edTytulKorekty.Text;
            }
            else if (rodzaj == "{")
            {
                return "Zmiana ceny";
            }
            return "";
        }

        private void edUwagiFA_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagFA.Checked = true;
        }

        private void edUwagiK_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagK.Checked = true;
        }

        private void edUwagiWZ_TextChanged(object sender, EventArgs e)
        {
            if (edycja)
                cbDrukowanieUwagWZ.Checked = true;
        }

        private void edUwagiPZ_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagPZ.Checked = true;
        }

        private void edUwagiM_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagM.Checked = true;
        }

        private void edUwagiDost_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagDost.Checked = true;
        }

        private void edUwagiRW_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagRW.Checked = true;
        }

        private void edUwagiZD_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagZD.Checked = true;
        }

        private void edUwagiZwrot_TextChanged(object sender, EventArgs e)
        {
            cbDrukowanieUwagZwrot.Checked = true;
        }

        private void btKosztSprzed_Click(object sender, EventArgs e)
        {
            decimal wartosc = FmWyborLiczby.FormShow(0, 2, "Koszt transportu:", false, 0);
            if (FmWyborLiczby.DlgResult == DialogResult.Cancel) return;

            CLKontrahent kontrahentDokumentu = CLKontrahent.ZaladujKontrahenta(obj.KontrId);
            int nrstawkivat = StawkiVat.ZwrocNrStawkiVatDomyslnej();
            if (kontrahentDokumentu.Rodzaj_kraj != "K") nrstawkivat = StawkiVat.ZwrocNrStawkiVatZW();

            if (!new Zwrotnica.ZWSprzedaz().DopiszKosztTransportu(obj.DokId, obj.KontrId, CLUzytkownik.Uzytkownik.Uzyt_id, wartosc, KursExportowy.ZwrocKursyExportowe()[this.kontrahent.Nr_waluty], this.kontrahent.Nr_waluty, nrstawkivat))
            {
                Teksty.Blad("Wystąpił błąd podczas zapisu kosztów transportu.");
                return;
            }
            this.Close();
        }

        public string ZwrocPochodzenieKorekty()
        {
            if (rodzaj.IndexOfAny(new char[] { 'K', 'T' }) != -1)
            {
                if (cbPochodzenieKor.SelectedValue is null) return "";
                return cbPochodzenieKor.SelectedValue.ToString();
            }
            return "";
        }

        public void UstawTytulKorekty_KorektaSkonto()
        {
            UstawTytulKorekty_Zachowanie(2, "S", false, false, "Skonto");
        }
        public void UstawTytulKorekty_Zachowanie(int iRodzajKorekty, string iPochodzenieKorekty, bool iRodzajDostepne, bool iPochodzenieDostepne, string iTytulKorekty)
        {
            if (iRodzajKorekty == 1)
            {
                UtworzSlownik_RodzajZwrotTowaru();
                cbRodzajKorekty.Text = "Zwrot towaru";
                cbPochodzenieKor.SelectedValue = iPochodzenieKorekty;
            }
            else
            {
                UtworzSlownik_RodzajZmianaCeny();
                cbRodzajKorekty.Text = "Zmiana ceny";
                cbPochodzenieKor.SelectedValue = iPochodzenieKorekty;
            }
            if (!string.IsNullOrEmpty(iTytulKorekty))
            {
                edTytulKorekty.Text = iTytulKorekty;
            }
            cbRodzajKorekty.Enabled = iRodzajDostepne;
            cbPochodzenieKor.Enabled = iPochodzenieDostepne;
        }
    }
}
