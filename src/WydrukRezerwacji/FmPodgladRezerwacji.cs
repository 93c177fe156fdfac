/*
 * Builds a print preview of a warehouse document, here a reservation, in a ReportViewer. The
 * constructor stores the document and seeds one settings object from the six checkboxes. Load
 * turns each document row into a PozycjaRezerwacji, builds a single header, and binds header,
 * items and settings as three named report data sources. Each checkbox handler changes that same
 * settings object and refreshes the report, so column visibility follows the checkboxes without
 * rebinding.
 */
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.DanePodmiotuGosp;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelroTro.Dokumenty.WydrukRezerwacji
{
    public partial class FmPodgladRezerwacji : Form
    {
        /// <summary>
        /// Read from the passed document before InitializeComponent runs, so a null document fails
        /// at once.
        /// </summary>
        private readonly int _idDokumentu;
        private CLDokumentMag objDok;
        private UstawieniaRaportuWydrukuRezerwacji _ustawienia;

        public FmPodgladRezerwacji(CLDokumentMag rezerwacja)
        {
            _idDokumentu = rezerwacja.DokId;
            InitializeComponent();
            reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            reportViewer1.AutoSize = true;
            objDok = rezerwacja;

            // Margins are in hundredths of an inch, so 40 gives 0.4 inch on the left and right.
            PageSettings ustawieniaStrony = reportViewer1.GetPageSettings();
            ustawieniaStrony.Margins.Left = 40;
            ustawieniaStrony.Margins.Right = 40;
            reportViewer1.SetPageSettings(ustawieniaStrony);

            // Must be created in the constructor, because the checkbox handlers write to it and
            // Load puts this same instance into the report data.
            _ustawienia = new UstawieniaRaportuWydrukuRezerwacji();
            _ustawienia.WidocznoscDostawa = cbDostawa.Checked;
            _ustawienia.WidocznoscLokalizacja = cbLokalizacja.Checked;
            _ustawienia.WidocznoscCena = cbCena.Checked;
            _ustawienia.WidocznoscZOczekuj = cbZOczekujacej.Checked;
            _ustawienia.WidocznoscUwagi = cbUwagi.Checked;
            _ustawienia.WidocznoscCenaDetaliczna = cbDetal.Checked;
        }

        /// <summary>
        /// Runs once when the form loads and replaces the designer's single "DataSet1" source with
        /// three sources whose names must match the datasets in the embedded report.
        /// </summary>
        private void FmPodgladRezerwacji_Load(object sender, EventArgs e)
        {
            ZWDokument zwDokument = new ZWDokument();
            int domyslnaWaluta = CLOgolne.WalutaDomyslna;
            // Stays empty if the document has no rows. Otherwise it holds the last row's
            // nazwisko_imie.
            string username = string.Empty;

            // Each row needs art_id, znacznik, poz_id, cena, procent_vat, podstawowa_cena_zbytu,
            // ilosc and nazwisko_imie. The values are parsed from their string form, so a null or
            // non-numeric value throws.
            DataTable dtPozycje = zwDokument.ZaladujPozycjeDokumentu(_idDokumentu, "X", "");
            List<PozycjaRezerwacji> pozycjeRezerwacji = new List<PozycjaRezerwacji>();
            foreach (DataRow wiersz in dtPozycje.Rows)
            {
                PozycjaRezerwacji pozycjaRezerwacji = new PozycjaRezerwacji();

                int kontrId = 0;
                CLArtykul artykul = CLArtykul.ZwrocArtykul(int.Parse(wiersz["art_id"].ToString()), kontrId, domyslnaWaluta, true, objDok.NrMagazynu);

                // Marked "TAK" only when bit 0x0040 is set. For example, znacznik 65 (0x41) gives
                // "TAK" and 63 (0x3F) gives "NIE".
                pozycjaRezerwacji.CzyZOczekujacej = (int.Parse(wiersz["znacznik"].ToString()) & 0x0040) == 0x0040 ? "TAK" : "NIE";
                pozycjaRezerwacji.Lokalizacja = artykul.Magazyny[artykul.NrMagazynu].Lokalizacja;
                int pozId = int.Parse(wiersz["poz_id"].ToString());
                pozycjaRezerwacji.Dostawa = new ZWPozycje().ZwrocNumerDokumentuZrodlaSprzedazyPozycji(pozId);
                pozycjaRezerwacji.Nazwa = artykul.Nazwa;
                pozycjaRezerwacji.Prefiks = artykul.Prefiks;
                pozycjaRezerwacji.Indeks = artykul.Indeks;

                pozycjaRezerwacji.Cena = decimal.Parse(wiersz["cena"].ToString());
                decimal procentVat = decimal.Parse(wiersz["procent_vat"].ToString());
                // Net price times (1 + VAT/100), rounded to two places with halves away from zero.
                // For example, 10.05 at 23 gives 12.3615, which becomes 12.36.
                pozycjaRezerwacji.CenaBrutto = Math.Round(pozycjaRezerwacji.Cena * (1 + (procentVat / 100)), 2, MidpointRounding.AwayFromZero);
                pozycjaRezerwacji.CenaDetaliczna = decimal.Parse(wiersz["podstawowa_cena_zbytu"].ToString());

                pozycjaRezerwacji.Ilosc = decimal.Parse(wiersz["ilosc"].ToString());
                pozycjeRezerwacji.Add(pozycjaRezerwacji);
                username = wiersz["nazwisko_imie"].ToString();
            }

            DanePodmiotuGospodarczego daneFirmowe = new DanePodmiotuGospodarczego();
            IDanePodmiotu<DanePodmiotuGospodarczego> danePodmiotu = daneFirmowe.ZwrocDaneOPodmiocieGosp();
            RezerwacjaNaglowek naglowek = new RezerwacjaNaglowek();
            naglowek.NumerRezerwacji = objDok.Numer;
            naglowek.NazwaMagazynu = MagazynyDostepne.ZwrocMagazynyWszystkieNazwa()[objDok.NrMagazynu];
            naglowek.DataUtworzenia = objDok.DataWystawienia;
            // A null or empty route prints as "Brak". The same rule applies to the contractor
            // short name below.
            naglowek.Trasa = string.IsNullOrEmpty(objDok.Trasa) ? "Brak" : objDok.Trasa;
            naglowek.Skrot = string.IsNullOrEmpty(objDok.KontrSkrot) ? "Brak" : objDok.KontrSkrot;
            naglowek.NaglowekFirmy = danePodmiotu.DanePodstawowe.Nazwa + " \r\n" + danePodmiotu.Adres.Kod + " " + danePodmiotu.Adres.Miasto + " \r\n" +"ul. " +danePodmiotu.Adres.Ulica ;
            // The report binds to a collection, so the single header is wrapped in a one-element
            // list. Uwagi and Wystawiajacy are set after this, which still reaches the report
            // because the list holds the same object.
            List<RezerwacjaNaglowek> listaNaglowkow = new List<RezerwacjaNaglowek> { naglowek };

            // When the remarks equal string.Empty, nothing is printed. Otherwise they get the
            // "Uwagi: " prefix.
            naglowek.Uwagi = objDok.Uwagi != string.Empty ? "Uwagi: " + objDok.Uwagi : string.Empty;
            naglowek.Wystawiajacy = username;

            // Holds the same object the checkbox handlers change, so a refresh picks up new
            // visibility flags.
            List<UstawieniaRaportuWydrukuRezerwacji> listaUstawien = new List<UstawieniaRaportuWydrukuRezerwacji> { _ustawienia };
            reportViewer1.LocalReport.DataSources.Clear();
            Microsoft.Reporting.WinForms.ReportDataSource dataRezerwacjaNaglowek = new Microsoft.Reporting.WinForms.ReportDataSource("RezerwacjaNaglowek", listaNaglowkow);
            reportViewer1.LocalReport.DataSources.Add(dataRezerwacjaNaglowek);
            Microsoft.Reporting.WinForms.ReportDataSource dataRezerwacja = new Microsoft.Reporting.WinForms.ReportDataSource("PozycjaRezerwacji", pozycjeRezerwacji);
            reportViewer1.LocalReport.DataSources.Add(dataRezerwacja);
            Microsoft.Reporting.WinForms.ReportDataSource dataUstawienia = new Microsoft.Reporting.WinForms.ReportDataSource("UstawieniaRaportu", listaUstawien);
            reportViewer1.LocalReport.DataSources.Add(dataUstawienia);

            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Each of these handlers copies one checkbox state into the shared settings and re-renders
        /// the report from the already bound data.
        /// </summary>
        private void cbDostawa_CheckedChanged(object sender, EventArgs e)
        {
            _ustawienia.WidocznoscDostawa = cbDostawa.Checked;
            reportViewer1.RefreshReport();
        }

        private void cbLokalizacja_CheckedChanged(object sender, EventArgs e)
        {
            _ustawienia.WidocznoscLokalizacja = cbLokalizacja.Checked;
            reportViewer1.RefreshReport();
        }

        private void cbCena_CheckedChanged(object sender, EventArgs e)
        {
            _ustawienia.WidocznoscCena = cbCena.Checked;
            reportViewer1.RefreshReport();
        }

        private void cbZOczekujacej_CheckedChanged(object sender, EventArgs e)
        {
            _ustawienia.WidocznoscZOczekuj = cbZOczekujacej.Checked;
            reportViewer1.RefreshReport();
        }

        private void cbUwagi_CheckedChanged(object sender, EventArgs e)
        {
            _ustawienia.WidocznoscUwagi = cbUwagi.Checked;
            reportViewer1.RefreshReport();
        }

        private void cbDetal_CheckedChanged(object sender, EventArgs e)
        {
            _ustawienia.WidocznoscCenaDetaliczna = cbDetal.Checked;
            reportViewer1.RefreshReport();
        }

        private void OdswiezRaport()
        {
        }
    }
}
