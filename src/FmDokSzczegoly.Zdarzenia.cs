/*
 * Event handlers and helpers for the document details form that keep its payment, notes, warehouse
 * and document-download controls in step. Several methods share the selected contractor
 * (`kontrahent`), the invoice notes text box and the payment-method lists. The payment methods
 * feed one another: the invoice value and the additional payment feed the split between two
 * payment forms, which `ZwrocDodatkowaFormePlatnosci` then returns as a record. The NIP checkbox
 * and the notes stay linked through one "NIP: " line. On disposal, the binding sources behind the
 * payment-method lists are released.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using SelroTro.MotoDB.WSAPI.Repositories;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty
{
    public partial class FmDokSzczegoly : Form
    {
        /// <summary>
        /// The radio buttons follow Checked only while the checkbox is enabled; a disabled checkbox
        /// turns both off whatever its Checked state.
        /// </summary>
        private void chbAktualizacjaZamowien_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbAktualizacjaZamowien.Enabled)
            {
                rbZamBiezace.Enabled = false;
                rbZamSpecjalne.Enabled = false;
                return;
            }

            rbZamBiezace.Enabled = chbAktualizacjaZamowien.Checked;
            rbZamSpecjalne.Enabled = chbAktualizacjaZamowien.Checked;
        }

        /// <summary>
        /// Enabling the checkbox enables both radio buttons even when it is unchecked; only
        /// CheckedChanged ties them to Checked.
        /// </summary>
        private void chbAktualizacjaZamowien_EnabledChanged(object sender, EventArgs e)
        {
            rbZamBiezace.Enabled = chbAktualizacjaZamowien.Enabled;
            rbZamSpecjalne.Enabled = chbAktualizacjaZamowien.Enabled;
        }

        /// <summary>
        /// Does nothing without a contractor; otherwise it swaps the list's source for the
        /// collection from SposobPlatnosci.ZwrocOdblokowanyGotowka, shown by Value and keyed by
        /// Key, selects GotowkaID and recomputes the due date from the current time.
        /// </summary>
        public void UstawSposobPlatnosciFAPobranie()
        {
            if (kontrahent == null) return;
            cbSposobPlatnosciFA.DataSource = new BindingSource(SposobPlatnosci.ZwrocOdblokowanyGotowka(), null);
            cbSposobPlatnosciFA.DisplayMember = "Value";
            cbSposobPlatnosciFA.ValueMember = "Key";
            cbSposobPlatnosciFA.SelectedValue = SposobPlatnosci.GotowkaID;
            edTPDataFA.Value = CLOgolne.WyznaczDatePlatnosci(DateTime.Now, 'L', 0, 0, 1);
        }

        /// <summary>
        /// The loop has no break, so when several items contain the marker text the last one stays
        /// selected; with no match the selection is unchanged.
        /// </summary>
        public void UstawSposobPlatnosciBaselinker()
        {
            if (kontrahent == null) return;
            foreach (object o in cbSposobPlatnosciFA.Items)
            {
                if (o.ToString().Contains("Baselinker"))
                {
                    cbSposobPlatnosciFA.SelectedItem = o;
                }
            }
        }

        public void UstawUwagi(string uwagi)
        {
            edUwagiFA.Text = uwagi;
        }

        /// <summary>
        /// Setting Checked to its current value raises no event, so the handler is called directly
        /// afterwards to make the notes match the checkbox in every case. It is also called when
        /// the checkbox is hidden.
        /// </summary>
        private void FmDokSzczegoly_Load(object sender, EventArgs e)
        {
            if (cbParagonNIP.Visible)
            {
                // A new document takes its default from the "ParagonNIP" setting being "T"; an
                // existing one is checked when its notes already hold the contractor's NIP line.
                if (nowy_dok)
                {
                    cbParagonNIP.Checked = CLConfig.OdczytajWartosc("ParagonNIP") == "T";
                }
                else
                {
                    if (edUwagiFA.Text.Contains("NIP: " + kontrahent.Nip))
                    {
                        cbParagonNIP.Checked = true;
                    }
                    else
                    {
                        cbParagonNIP.Checked = false;
                    }
                }
            }

            cbParagonNIP_CheckedChanged(null, null);
        }

        private void cbOdbiorOsobisty_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Availability of the additional payment is refreshed first, and its data is cleared only
        /// when the other-payment box is off.
        /// </summary>
        private void cbKarta_CheckedChanged(object sender, EventArgs e)
        {
            UstawDostepnoscPlatonosciDodatkowej();
            if (!cbInnaPlatnosc.Checked)
                ZresetujDanePlatnosciDodatkowej();
        }

        /// <summary>
        /// Old error marks are cleared before the stored value is replaced and the
        /// additional-payment data is recomputed.
        /// </summary>
        public void UstawWartoscDokumentuSp(decimal wartosc)
        {
            CzyscBledyPlatnosci();

            wart_faktury = wartosc;
            UstawDanePlatnosciDodatkowej();
            // The flag is forced to false only for the duration of UstawSposobPlatnosciFA, and its
            // earlier value is then restored.
            var poprzedniSelchange = termin_plat_selchange;
            termin_plat_selchange = false;
            UstawSposobPlatnosciFA();
            termin_plat_selchange = poprzedniSelchange;
        }

        /// <summary>
        /// Only for kinds F and G with the other payment on, the amount left after this field goes
        /// to the other payment. For example, Maximum 500 and Value 320 give 180.
        /// </summary>
        private void edSposobPlatnosciKwota_Leave(object sender, EventArgs e)
        {
            if (rodzaj != "F" && rodzaj != "G")
                return;

            if (!cbInnaPlatnosc.Checked)
                return;

            var maxValue = edSposobPlatnosciKwota.Maximum;
            var value = edSposobPlatnosciKwota.Value;

            // This holds only when Value is negative; the field is then set to Maximum, leaving 0
            // for the other amount.
            if (maxValue - value > maxValue)
            {
                value = maxValue;
                edSposobPlatnosciKwota.Value = maxValue;
            }

            edInnaPlatnoscKwota.Value = maxValue - value;
        }

        /// <summary>
        /// Returns null when the other payment is off; otherwise builds a record from the document
        /// id, the selected method number and the other amount.
        /// </summary>
        public ClDokumentDodSpPlatnosci ZwrocDodatkowaFormePlatnosci()
        {
            if (!cbInnaPlatnosc.Checked)
                return null;

            return new ClDokumentDodSpPlatnosci
            {
                DokspId = dok_id,
                NrSposobuPlatnosci = cbSposobPlatnosciInny.SelectedValue.ToInt(),
                Wartosc = cbInnaPlatnosc.Checked ? edInnaPlatnoscKwota.Value : 0
            };
        }

        /// <summary>
        /// An empty error string removes the ErrorProvider icon from both controls.
        /// </summary>
        private void CzyscBledyPlatnosci()
        {
            _errorProvider.SetError(edInnaPlatnoscKwota, string.Empty);
            _errorProvider.SetError(cbSposobPlatnosciInny, string.Empty);
        }

        public void ResetDatyTransakcji()
        {
            edDataTransFA.Value = DateTime.Now;
        }

        /// <summary>
        /// The group is hidden first, so it stays hidden unless the contractor exists and has
        /// PobieranieFaktur "T". Cancelling is enabled only for admins and shown only while the
        /// status is not Downloaded. A MinValue date shows as empty. With no info, the fields keep
        /// their earlier text.
        /// </summary>
        private void WypelnijInfoPobranieDokumentuFA()
        {
            gbPobranieDokumentuFA.Visible = false;

            if (kontrahent?.PobieranieFaktur == "T")
            {
                gbPobranieDokumentuFA.Visible = true;
                btAnulujPobranieDokumentuFA.Enabled = CLUzytkownik.Uzytkownik.Admin;
                var info = new ZWDokument().GetDownloadStatusInfo(obj.DokId, "F");

                if (info != null)
                {
                    edDokumentFAPobranyData.Text = info.Date == DateTime.MinValue ? string.Empty : info
                        .Date.ToString();
                    edDokumentFAPobranyStatus.Text = info.GetStatusDescription();
                    btAnulujPobranieDokumentuFA.Visible =  info.Status != DownloadStatus.Downloaded;
                }
            }
        }

        /// <summary>
        /// Removes the stored download info for the "F" document, then rebuilds the panel to show
        /// the new state.
        /// </summary>
        private void btAnulujPobranieDokumentu_Click(object sender, EventArgs e)
        {
            new ZWDokument().RemoveDownloadInfo(obj.DokId, "F");
            WypelnijInfoPobranieDokumentuFA();
        }

        /// <summary>
        /// Same flow as the FA panel, for the "W" document and its own controls.
        /// </summary>
        private void WypelnijInfoPobranieDokumentuWZ()
        {
            gbPobranieDokumentuWZ.Visible = false;

            if (kontrahent?.PobieranieFaktur == "T")
            {
                gbPobranieDokumentuWZ.Visible = true;
                btAnulujPobranieDokumentuWZ.Enabled = CLUzytkownik.Uzytkownik.Admin;
                var info = new ZWDokument().GetDownloadStatusInfo(obj.DokId, "W");

                if (info != null)
                {
                    edDokumentWZPobranyData.Text = info.Date == DateTime.MinValue
                        ? string.Empty
                        : info.Date.ToString();
                    edDokumentWZPobranyStatus.Text = info.GetStatusDescription();
                    btAnulujPobranieDokumentuWZ.Visible = info.Status != DownloadStatus.Downloaded;
                }
            }
        }

        private void btAnulujPobranieDokumentuWZ_Click(object sender, EventArgs e)
        {
            new ZWDokument().RemoveDownloadInfo(obj.DokId, "W");
            WypelnijInfoPobranieDokumentuWZ();
        }

        /// <summary>
        /// Selects the given warehouse and locks the list, so the user cannot change it.
        /// </summary>
        public void UstawNaSztywnoMagazyn(int nrMagazynu)
        {
            cbMagazynPZ.SelectedValue = nrMagazynu;
            cbMagazynPZ.Enabled = false;
        }

        private void cbParagonNIP_CheckedChanged(object sender, EventArgs e)
        {
            // With no contractor there is no marker, so nothing is added or removed in the notes.
            if (kontrahent == null)
                return;
            // For NIP 123 and notes "abc", checking gives "NIP: 123\r\nabc".
            var liniaNip = "NIP: " + kontrahent.Nip;

            if (cbParagonNIP.Checked)
            {
                if (edUwagiFA.Text.Contains(liniaNip) == false)
                {
                    edUwagiFA.Text = liniaNip + "\r\n" + edUwagiFA.Text;
                }
            }
            else
            {
                // Removes every occurrence of the line with CRLF, and then with an extra CR; a NIP
                // line with no line break after it is left in place.
                if (edUwagiFA.Text.Contains(liniaNip + "\r\n"))
                {
                    edUwagiFA.Text = edUwagiFA.Text.Replace(liniaNip + "\r\n", "");
                }

                if (edUwagiFA.Text.Contains(liniaNip + "\r\r\n"))
                {
                    edUwagiFA.Text = edUwagiFA.Text.Replace(liniaNip + "\r\r\n", "");
                }
            }
        }

        private void btOtworzKSeF_Click(object sender, EventArgs e)
        {
            // Null or empty URLs are ignored; otherwise shell execution opens the URL with the
            // system's default handler.
            var url = new ZWDokument().ZwrocUrlFaKsef(obj.DokId);

            if (!string.IsNullOrEmpty(url))
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>
        /// Returns the text box contents as typed, without checking them.
        /// </summary>
        public string ZwrocNumerKsefPZ()
        {
            return edKsefPz.Text;
        }

        public string ZwrocNumerKsefZD()
        {
            return edKsefZD.Text;
        }

        #region Dispose

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The binding sources assigned to the payment method lists are disposed here as well,
            // before the base cleanup disposes the lists.
            if (disposing && cbSposobPlatnosciFA.DataSource is BindingSource bsFa)
            {
                bsFa.Dispose();
            }

            if (disposing && cbSposobPlatnosciFK.DataSource is BindingSource bsFk)
            {
                bsFk.Dispose();
            }

            if (disposing && cbSposobPlatnosciPZ.DataSource is BindingSource bsPz)
            {
                bsPz.Dispose();
            }

            if (disposing && cbSposobPlatnosciZD.DataSource is BindingSource bsZd)
            {
                bsZd.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
