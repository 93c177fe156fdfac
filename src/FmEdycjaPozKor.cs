/*
 * Modal dialog for adding or editing one line of a correcting invoice that is being prepared. The
 * constructor loads the entry being corrected, its article and, when editing, the existing
 * correction line. It then shows the price and quantity before correction and chooses the mode.
 * TytulKorektyId 1 makes this a quantity correction, and any other value makes it a price
 * correction. Saving first deletes the correction line being edited, then asks the corrected entry
 * to create a new quantity or price correction. The ids of the new lines are stored in PozIdKor
 * and PozIdReg before the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne.Dto.Sprzedaz;
using SelroTro.Ogolne.GlobalSettings.Context;
using SelroTro.Ogolne.Extensions;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Artykuly;
using SelroTro.Kontrahenci;
using SelroTro.FormatkiOgolne;
using SelroTro.ModulBazowy;
using SelroTro.Ogolne.Pozycje;
using SelroTro.Zwrotnica;


namespace SelroTro.Dokumenty
{
    public class FmEdycjaPozKor : Form
    {

        /// <summary>
        /// Entry of the corrected document, loaded from poz_id; both correction calls in save are
        /// made on it.
        /// </summary>
        private CLPozycja _pozycjaKorygowana;
        /// <summary>
        /// Existing correction line when poz_id_edyt is positive, otherwise null; when set, save
        /// deletes it before creating the new correction.
        /// </summary>
        private CLPozycja _edytowanaPozycjaKorekty;
        private CLKomunikaty Teksty;
        private CLArtykul artykul;
        private CLDokumentSp _fakturaKorygujacaWPrzygotowaniu;



        
        /// <summary>
        /// Price and quantity before this correction; save compares them with the entered values to
        /// reject a correction that changes nothing.
        /// </summary>
        private decimal cena_przed;
        private decimal ilosc_przed;
        private decimal kursPrzejscia = 1;

        /// <summary>
        /// Id of the created correction line; reset to 0 at the start of each save attempt, so it
        /// stays 0 unless a correction was created.
        /// </summary>
        public int PozIdKor;
        /// <summary>
        /// Regeneration line id returned with the correction, or 0 when the correction carries
        /// none.
        /// </summary>
        public int PozIdReg;


        private decimal cena_po_przeliczeniu_kursu;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbPrefiksIndeksOpis;
        private System.Windows.Forms.Label lbIloscPrzed;
        private System.Windows.Forms.Label lbCenaPrzed;
        private System.Windows.Forms.Label lbIloscPrzedOpis;
        private System.Windows.Forms.Label lbCenaPrzedOpis;
        private System.Windows.Forms.Label lbNazwa;
        private System.Windows.Forms.Label lbPrefiksIndeks;
        private System.Windows.Forms.Label lbNazwaOpis;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown edIlosc;
        private System.Windows.Forms.TextBox edCena;
        private System.Windows.Forms.Label lbIloscPoOpis;
        private System.Windows.Forms.Label lbCenaPoOpis;
        private System.Windows.Forms.Button btCena;
        private System.Windows.Forms.Button btKontrahent;


        /// <summary>
        /// poz_id is the corrected entry, and poz_id_edyt is the correction line to edit, or 0 or
        /// less to add a new one.
        /// </summary>
        public FmEdycjaPozKor(int poz_id, CLDokumentSp fakturaKorygujacaWPrzygotowaniu, int poz_id_edyt)
        {
            InitializeComponent();

            Teksty = new CLKomunikaty();
            _fakturaKorygujacaWPrzygotowaniu = fakturaKorygujacaWPrzygotowaniu;
            _pozycjaKorygowana = CLPozycja.ZaladujPozycje(poz_id);
            artykul = CLArtykul.ZwrocArtykul(_pozycjaKorygowana.ArtId, _fakturaKorygujacaWPrzygotowaniu.KontrId, _fakturaKorygujacaWPrzygotowaniu.NrWaluty, true, _pozycjaKorygowana.NrMagazynuPoz);

            if (poz_id_edyt > 0)
            {
                _edytowanaPozycjaKorekty = CLPozycja.ZaladujPozycje(poz_id_edyt);
            }

            this.Text = ProfiResource.Dodaj;

            lbPrefiksIndeksOpis.Text = Teksty.ZwrocTekst(722) + ":";
            lbNazwaOpis.Text = ProfiResource.Nazwa + ":";
            lbCenaPrzedOpis.Text = Teksty.ZwrocTekst(723) + ":";
            lbIloscPrzedOpis.Text = Teksty.ZwrocTekst(388) + ":";
            lbCenaPoOpis.Text = Teksty.ZwrocTekst(724) + ":";
            lbIloscPoOpis.Text = Teksty.ZwrocTekst(725) + ":";
            lbPrefiksIndeks.Text = artykul.Prefiks + " " + artykul.Indeks;
            lbNazwa.Text = _pozycjaKorygowana.ZmienionaNazwa;
            btCena.Text = Teksty.ZwrocTekst(252);
            btAnuluj.Text = ProfiResource.Anuluj;
            btZapisz.Text = ProfiResource.Zapisz;
            cena_przed = 0;
            ilosc_przed = 0;

            bool czyKorekta = _pozycjaKorygowana.CzyJestKorekta();

            // When editing, the editors start from the stored correction line, while the "before"
            // labels come from ZwrocCeneIloscPoKorektach called with false.
            if (_edytowanaPozycjaKorekty != null)
            {
                _pozycjaKorygowana.ZwrocCeneIloscPoKorektach(out cena_przed, out ilosc_przed, false);
                lbCenaPrzed.Text = cena_przed.ToDefaultUiFormat() + " " + Waluty.ZwrocNazwyWalut()[_fakturaKorygujacaWPrzygotowaniu.NrWaluty];
                lbIloscPrzed.Text = ilosc_przed.ToString();
                edCena.Text = _edytowanaPozycjaKorekty.Cena.ToDefaultUiFormat();
                edIlosc.Value = _edytowanaPozycjaKorekty.Ilosc;
            }
            else
            {
                _pozycjaKorygowana.ZwrocCeneIloscPoKorektach(out cena_przed, out ilosc_przed, true);                      

                // An entry that already has corrections shows its post-correction price as is.
                // Otherwise the skonto of the linked document is applied and the result converted
                // for that document, and cena_przed is overwritten with it. Save's no-change check
                // therefore compares against the converted price.
                if (czyKorekta)
                {
                    // cena przed = cena po korekcie
                    lbCenaPrzed.Text = cena_przed.ToDefaultUiFormat() + " " + Waluty.ZwrocNazwyWalut()[_fakturaKorygujacaWPrzygotowaniu.NrWaluty];
                    edCena.Text = cena_przed.ToDefaultUiFormat();
                }
                else
                {
                    //cena przed korektami obliczona z pozycji przypisanej do dokumentu korygowanego np oryginalu
                    var skonto = new ZWDokument().OdczytajSkontoZDokumentu(_fakturaKorygujacaWPrzygotowaniu.IdPowiazanego);
                    cena_przed = KursNBP.PrzeliczWartoscDlaNieaktywnejWaluty(cena_przed.ApplySkonto(skonto), _fakturaKorygujacaWPrzygotowaniu.IdPowiazanego);
                    lbCenaPrzed.Text = cena_przed.ToDefaultUiFormat() + " " + Waluty.ZwrocNazwyWalut()[_fakturaKorygujacaWPrzygotowaniu.NrWaluty];
                    edCena.Text = cena_przed.ToDefaultUiFormat();
                }

                lbIloscPrzed.Text = ilosc_przed.ToString();  
                edIlosc.Value  = ilosc_przed;
            }

            

            // Quantity mode locks the price and limits quantity to the range 0 to ilosc_przed, so
            // it can only go down. For example, ilosc_przed 10 allows values from 0 to 10.
            if (_fakturaKorygujacaWPrzygotowaniu.TytulKorektyId == 1)
            {
                ActiveControl = edIlosc;
                edCena.Enabled = false;
                edIlosc.Maximum = ilosc_przed;
                edIlosc.Minimum = 0;
                edIlosc.Select(0, 100);
                btCena.Enabled = false;
            }
            else
            {
                // Price mode locks the quantity, which keeps the value already loaded.
                ActiveControl = edCena;
                edCena.Select(0, 100);
                edIlosc.Enabled = false;
            }
            
            // Without the "PRS" right the price is hidden, but save still parses the hidden
            // field's text.
            if (!CLAkcja.SprawdzPrawo("PRS"))
            {
                lbCenaPrzed.Visible = false;
                edCena.Visible = false;
            }


            // The button is always hidden here, so btKontrahent_Click is not reached through it.
            btKontrahent.Visible = false;
            if (_fakturaKorygujacaWPrzygotowaniu.Rodzaj == "{")
            {
                btCena.Visible = false;
            }

            // In title 2 a zero quantity disables saving, which also blocks Enter in the price
            // field.
            if (_fakturaKorygujacaWPrzygotowaniu.TytulKorektyId == 2 && edIlosc.Value == 0)
            {
                btZapisz.Enabled = false;
            }

        }

        /// <summary>
        /// Order matters: parse, reject an unchanged value, delete the old line, create the
        /// correction, and only then publish the ids and close.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            decimal cena = 0;
            try
            {
                // The price is parsed in both modes, so a quantity correction also fails if the
                // locked price text is unparsable.
                cena = edCena.Text.ToDecimal();
            }
            catch
            {
                Teksty.Blad(553);
                ActiveControl = edCena;
                return;
            }

            // Example: ilosc_przed 5 and entered 5 gives a difference of 0, so warning 754 is
            // shown and nothing is saved.
            if (IsQuantityCorrection)
            {
                if(ilosc_przed - edIlosc.Value == 0)
                {
                    Teksty.Uwaga(754);
                    return;
                }
            }
            else
            {                                
                if(cena_przed - cena == 0)
                {
                    Teksty.Uwaga(755);
                    return;
                }                               
            }

            PozIdKor = 0;
            PozIdReg = 0;

            // The edited line is removed before the new one is created, so it is replaced rather
            // than duplicated. If deletion fails, nothing is created.
            if (_edytowanaPozycjaKorekty != null)
            {
                if (!_edytowanaPozycjaKorekty.UsunPozycjeKorekty())
                {
                    Teksty.Blad(701);
                    return;
                }
            }

            // Both correction calls receive false for this flag.
            var autoSkonto = false;
            var correction = IsQuantityCorrection
                ? _pozycjaKorygowana.CorrectEntryQuantity(
                    _fakturaKorygujacaWPrzygotowaniu.DokId,
                    edIlosc.Value,
                    autoSkonto)
                : _pozycjaKorygowana.CorrectEntryPrice(
                    _fakturaKorygujacaWPrzygotowaniu.DokId,
                    cena,
                    autoSkonto);

            // A null result means the correction was not created; the error is shown and the
            // dialog stays open.
            if (correction == null)
            {
                Teksty.Blad(Properties.Resources.Message_Error_FailedToCorrectEntry);
                return;
            }

            PozIdKor = correction.EntryId;
            PozIdReg = correction.RegenerationEntryId.GetValueOrDefault();

            DialogResult = DialogResult.OK;
            Close();

        }

        /// <summary>
        /// Same test as the constructor uses to pick the mode; it is read on each use.
        /// </summary>
        private bool IsQuantityCorrection => _fakturaKorygujacaWPrzygotowaniu.TytulKorektyId == 1;

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Enter in the quantity field saves without checking whether btZapisz is enabled.
        /// </summary>
        private void edIlosc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btZapisz_Click(null, null);
            }
        }

        /// <summary>
        /// Enter saves only when the save button is enabled, so the title-2 zero-quantity lock
        /// cannot be bypassed from here.
        /// </summary>
        private void edCena_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && btZapisz.Enabled)
            {
                btZapisz_Click(null, null);
            }
        }

        /// <summary>
        /// Fires for keys pressed in any child control because InitializeComponent sets KeyPreview.
        /// </summary>
        private void FmEdycjaPozKor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btAnuluj_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the general line editor in mode "K" for the corrected entry, priced for the
        /// invoice's customer. The local artykul is loaded with the customer's currency and hides
        /// the field. Only a Retry result copies the editor's net price into edCena.
        /// </summary>
        private void btCena_Click(object sender, EventArgs e)
        {
            CLKontrahent kontrahent = CLKontrahent.ZaladujKontrahenta(_fakturaKorygujacaWPrzygotowaniu.KontrId);
            CLArtykul artykul = CLArtykul.ZwrocArtykul(_pozycjaKorygowana.ArtId, kontrahent.Kontr_id, kontrahent.Nr_waluty, true, _pozycjaKorygowana.NrMagazynuPoz);

            var artykulWKoszyk = new CLArtykulWKoszyku(artykul,
                _pozycjaKorygowana.Ilosc,
                _pozycjaKorygowana.Docelowo[0],
                _pozycjaKorygowana.ZmienionaNazwa,
                kontrahent.Nr_waluty,
                kontrahent.Wyliczanie_ujemnego_rabatu,
                _pozycjaKorygowana.PozId,
                _pozycjaKorygowana.NrStawkVat,
                kontrahent.Rodzaj_kraj,
                _pozycjaKorygowana.DataModyfikacji,
                _pozycjaKorygowana.Uzytkownik,
                _pozycjaKorygowana.UzytId,
                0,
                _fakturaKorygujacaWPrzygotowaniu.KontrId,
                _pozycjaKorygowana.StanCalkowity,
                _pozycjaKorygowana.StanRezerwacji,
                _pozycjaKorygowana.StanWz);

            // The entry stores the fixed-price flag as "T"; any other value means false.
            artykulWKoszyk.SztywnaCena = _pozycjaKorygowana.SztywnaCena == "T" ? true : false;
            // The editor starts from the article's DetalRabat price for this customer.
            artykulWKoszyk.Cena = artykul.DetalRabat;

            var fmEdycjaPozycji = new FmEdycjaPozycji(_pozycjaKorygowana,
                kontrahent,
                true,
                false,
                artykulWKoszyk,
                0,
                false,
                "K");

            fmEdycjaPozycji.ShowDialog();

            if (fmEdycjaPozycji.DialogResult == DialogResult.Retry)
            {
                edCena.Text = fmEdycjaPozycji.ZwrocCeneNettoText();
            }
            fmEdycjaPozycji.Dispose();

        }

        /// <summary>
        /// Lets the user pick a customer and then browse articles in that customer's context.
        /// Nothing from either dialog is written back to this form.
        /// </summary>
        private void btKontrahent_Click(object sender, EventArgs e)
        {
            var fmWyborKontr = new FmWyborKontr(0);
            
            if (fmWyborKontr.ShowDialog() != DialogResult.OK) return;
            var fmArtykuly = new FmArtykuly(new object()) { Tag = CLModuly.ListaModulow["Artykuly"] };
            // The article list is set with both arguments 1 before the customer context is
            // applied.
            fmArtykuly.UstawMagazynFilie(1, 1);

            fmArtykuly.UstawKontekstKontrahenta(fmWyborKontr.ZwrocWybranegoKontrahenta().Kontr_id, fmWyborKontr.ZwrocWybranegoKontrahenta().Skrot);

            fmArtykuly.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btAnuluj carries DialogResult.Cancel. edIlosc allows two decimals and starts with the
        /// largest decimal maximum, which the constructor narrows in quantity mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbIloscPrzed = new System.Windows.Forms.Label();
            this.lbCenaPrzed = new System.Windows.Forms.Label();
            this.lbIloscPrzedOpis = new System.Windows.Forms.Label();
            this.lbCenaPrzedOpis = new System.Windows.Forms.Label();
            this.lbNazwa = new System.Windows.Forms.Label();
            this.lbPrefiksIndeks = new System.Windows.Forms.Label();
            this.lbNazwaOpis = new System.Windows.Forms.Label();
            this.lbPrefiksIndeksOpis = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btCena = new System.Windows.Forms.Button();
            this.edIlosc = new System.Windows.Forms.NumericUpDown();
            this.edCena = new System.Windows.Forms.TextBox();
            this.lbIloscPoOpis = new System.Windows.Forms.Label();
            this.lbCenaPoOpis = new System.Windows.Forms.Label();
            this.btKontrahent = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIlosc)).BeginInit();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(352, 262);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 0;
            this.btAnuluj.Text = "anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(271, 262);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 1;
            this.btZapisz.Text = "zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbIloscPrzed);
            this.groupBox1.Controls.Add(this.lbCenaPrzed);
            this.groupBox1.Controls.Add(this.lbIloscPrzedOpis);
            this.groupBox1.Controls.Add(this.lbCenaPrzedOpis);
            this.groupBox1.Controls.Add(this.lbNazwa);
            this.groupBox1.Controls.Add(this.lbPrefiksIndeks);
            this.groupBox1.Controls.Add(this.lbNazwaOpis);
            this.groupBox1.Controls.Add(this.lbPrefiksIndeksOpis);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(415, 143);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // lbIloscPrzed
            // 
            this.lbIloscPrzed.AutoSize = true;
            this.lbIloscPrzed.ForeColor = System.Drawing.Color.Blue;
            this.lbIloscPrzed.Location = new System.Drawing.Point(109, 106);
            this.lbIloscPrzed.Name = "lbIloscPrzed";
            this.lbIloscPrzed.Size = new System.Drawing.Size(57, 13);
            this.lbIloscPrzed.TabIndex = 7;
            this.lbIloscPrzed.Text = "ilosc przed";
            // 
            // lbCenaPrzed
            // 
            this.lbCenaPrzed.AutoSize = true;
            this.lbCenaPrzed.ForeColor = System.Drawing.Color.Blue;
            this.lbCenaPrzed.Location = new System.Drawing.Point(109, 79);
            this.lbCenaPrzed.Name = "lbCenaPrzed";
            this.lbCenaPrzed.Size = new System.Drawing.Size(60, 13);
            this.lbCenaPrzed.TabIndex = 6;
            this.lbCenaPrzed.Text = "cena przed";
            // 
            // lbIloscPrzedOpis
            // 
            this.lbIloscPrzedOpis.AutoSize = true;
            this.lbIloscPrzedOpis.Location = new System.Drawing.Point(20, 106);
            this.lbIloscPrzedOpis.Name = "lbIloscPrzedOpis";
            this.lbIloscPrzedOpis.Size = new System.Drawing.Size(57, 13);
            this.lbIloscPrzedOpis.TabIndex = 5;
            this.lbIloscPrzedOpis.Text = "ilosc przed";
            // 
            // lbCenaPrzedOpis
            // 
            this.lbCenaPrzedOpis.AutoSize = true;
            this.lbCenaPrzedOpis.Location = new System.Drawing.Point(18, 79);
            this.lbCenaPrzedOpis.Name = "lbCenaPrzedOpis";
            this.lbCenaPrzedOpis.Size = new System.Drawing.Size(60, 13);
            this.lbCenaPrzedOpis.TabIndex = 4;
            this.lbCenaPrzedOpis.Text = "cena przed";
            // 
            // lbNazwa
            // 
            this.lbNazwa.ForeColor = System.Drawing.Color.Blue;
            this.lbNazwa.Location = new System.Drawing.Point(109, 52);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new System.Drawing.Size(300, 13);
            this.lbNazwa.TabIndex = 3;
            this.lbNazwa.Text = "nazwa";
            // 
            // lbPrefiksIndeks
            // 
            this.lbPrefiksIndeks.AutoSize = true;
            this.lbPrefiksIndeks.ForeColor = System.Drawing.Color.Blue;
            this.lbPrefiksIndeks.Location = new System.Drawing.Point(109, 25);
            this.lbPrefiksIndeks.Name = "lbPrefiksIndeks";
            this.lbPrefiksIndeks.Size = new System.Drawing.Size(72, 13);
            this.lbPrefiksIndeks.TabIndex = 2;
            this.lbPrefiksIndeks.Text = "prefiks indeks";
            // 
            // lbNazwaOpis
            // 
            this.lbNazwaOpis.AutoSize = true;
            this.lbNazwaOpis.Location = new System.Drawing.Point(18, 52);
            this.lbNazwaOpis.Name = "lbNazwaOpis";
            this.lbNazwaOpis.Size = new System.Drawing.Size(38, 13);
            this.lbNazwaOpis.TabIndex = 1;
            this.lbNazwaOpis.Text = "nazwa";
            // 
            // lbPrefiksIndeksOpis
            // 
            this.lbPrefiksIndeksOpis.AutoSize = true;
            this.lbPrefiksIndeksOpis.Location = new System.Drawing.Point(18, 25);
            this.lbPrefiksIndeksOpis.Name = "lbPrefiksIndeksOpis";
            this.lbPrefiksIndeksOpis.Size = new System.Drawing.Size(72, 13);
            this.lbPrefiksIndeksOpis.TabIndex = 0;
            this.lbPrefiksIndeksOpis.Text = "prefiks indeks";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btCena);
            this.groupBox2.Controls.Add(this.edIlosc);
            this.groupBox2.Controls.Add(this.edCena);
            this.groupBox2.Controls.Add(this.lbIloscPoOpis);
            this.groupBox2.Controls.Add(this.lbCenaPoOpis);
            this.groupBox2.Location = new System.Drawing.Point(12, 157);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(415, 94);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // btCena
            // 
            this.btCena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCena.Location = new System.Drawing.Point(259, 23);
            this.btCena.Name = "btCena";
            this.btCena.Size = new System.Drawing.Size(75, 23);
            this.btCena.TabIndex = 4;
            this.btCena.Text = "edytuj";
            this.btCena.UseVisualStyleBackColor = true;
            this.btCena.Click += new System.EventHandler(this.btCena_Click);
            // 
            // edIlosc
            // 
            this.edIlosc.DecimalPlaces = 2;
            this.edIlosc.Location = new System.Drawing.Point(112, 53);
            this.edIlosc.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.edIlosc.Name = "edIlosc";
            this.edIlosc.Size = new System.Drawing.Size(119, 20);
            this.edIlosc.TabIndex = 8;
            this.edIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edIlosc.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.edIlosc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edIlosc_KeyDown);
            // 
            // edCena
            // 
            this.edCena.Location = new System.Drawing.Point(112, 25);
            this.edCena.Name = "edCena";
            this.edCena.Size = new System.Drawing.Size(119, 20);
            this.edCena.TabIndex = 7;
            this.edCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edCena.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edCena_KeyDown);
            // 
            // lbIloscPoOpis
            // 
            this.lbIloscPoOpis.AutoSize = true;
            this.lbIloscPoOpis.Location = new System.Drawing.Point(20, 57);
            this.lbIloscPoOpis.Name = "lbIloscPoOpis";
            this.lbIloscPoOpis.Size = new System.Drawing.Size(43, 13);
            this.lbIloscPoOpis.TabIndex = 6;
            this.lbIloscPoOpis.Text = "ilosc po";
            // 
            // lbCenaPoOpis
            // 
            this.lbCenaPoOpis.AutoSize = true;
            this.lbCenaPoOpis.Location = new System.Drawing.Point(20, 28);
            this.lbCenaPoOpis.Name = "lbCenaPoOpis";
            this.lbCenaPoOpis.Size = new System.Drawing.Size(46, 13);
            this.lbCenaPoOpis.TabIndex = 5;
            this.lbCenaPoOpis.Text = "cena po";
            // 
            // btKontrahent
            // 
            this.btKontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btKontrahent.Location = new System.Drawing.Point(12, 262);
            this.btKontrahent.Name = "btKontrahent";
            this.btKontrahent.Size = new System.Drawing.Size(75, 23);
            this.btKontrahent.TabIndex = 9;
            this.btKontrahent.Text = "Inny cennik";
            this.btKontrahent.UseVisualStyleBackColor = true;
            this.btKontrahent.Click += new System.EventHandler(this.btKontrahent_Click);
            // 
            // FmEdycjaPozKor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 297);
            this.Controls.Add(this.btKontrahent);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEdycjaPozKor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FmEdycjaPozKor";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmEdycjaPozKor_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIlosc)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
