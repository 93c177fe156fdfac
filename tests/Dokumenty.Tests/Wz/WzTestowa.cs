/*
 * Test helpers for WZ documents. NowaBaza points BazaDanych at a new temporary file and loads the
 * ADMIN user, and it has to run before Utworz. Utworz inserts a WZ header and its lines and
 * records each line's scanned quantity through ZWDokument. It then loads the lines back and pairs
 * them with their scanned amounts in a DokumentWz. Zeskanowane and Status read the saved state
 * that the tests assert on.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SelroTro.Dokumenty.WZ;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty.Tests
{
    /// <summary>
    /// A WZ put in a new database and loaded as FmPozycje loads it for scanning.
    /// </summary>
    internal static class WzTestowa
    {
        public static void NowaBaza()
        {
            // A new GUID file name per call keeps tests from sharing data.
            BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // The tests depend on ADMIN's rights; one removes the WUP right to test refusal.
            CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
        }

        /// <summary>
        /// One line per (article, quantity, scanned, sales document id) at 10 net, VAT 23%.
        /// </summary>
        public static DokumentWz Utworz(StatusWydania? status, params (int ArtId, decimal Ilosc, decimal Zeskanowana, int DokSpId)[] linie)
        {
            // Every unit costs 10, so lines of 3, 2 and 1 units give netto 60 and VAT 13.8.
            decimal netto = linie.Sum(l => l.Ilosc * 10);
            // A null status is stored as -1.
            int dokId = (int)BazaDanych.Wstaw(
                "INSERT INTO dokumenty_mag (rodzaj, numer, data_wystawienia, status_magazynowy, netto, vat) VALUES ('W', 'WZ/1/2024', '2024-01-01 00:00:00', @status, @netto, @vat)",
                new { status = (int?)status ?? -1, netto, vat = netto * 0.23m });
            var zwDokument = new ZWDokument(new CurrentUserProvider());
            foreach (var l in linie)
            {
                // INSERT OR IGNORE lets several lines share one article id.
                BazaDanych.Wykonaj("INSERT OR IGNORE INTO artykuly (art_id, prefiks, indeks) VALUES (@ArtId, 'P', @indeks)", new { l.ArtId, indeks = "I" + l.ArtId });
                int pozId = (int)BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, doksp_id, art_id, ilosc, cena) VALUES (@dokId, @DokSpId, @ArtId, @Ilosc, 10)",
                    new { dokId, l.DokSpId, l.ArtId, l.Ilosc });
                // The scanned quantity is recorded against the new line id before the document is
                // loaded.
                zwDokument.DoliczArtykulNaLiscieZeskanowanychPozycjiWz(pozId, l.Zeskanowana);
            }

            var pozycje = zwDokument.ZaladujPozycjeDokumentu(dokId, "W", "N").Rows.Cast<DataRow>().Select(w => new CLPozycja(w)).ToArray();
            var zeskanowane = zwDokument.ZwrocIloscZeskanowanychDlaPozycjiWz(pozycje.Select(p => p.PozId).ToArray()).ToDictionary(d => d.PozId, d => d.ScannedQuantity);
            // Each loaded line is matched with its scanned amount by PozId.
            return new DokumentWz(CLDokumentMag.ZwrocDokumentMag(dokId), pozycje.Select(p => new Pozycja(p, zeskanowane[p.PozId])).ToArray(), zwDokument);
        }

        public static decimal[] Zeskanowane(DokumentWz wz)
        {
            // Reads the stored values rather than the quantities held in wz.Pozycje.
            var zapisane = new ZWDokument().ZwrocIloscZeskanowanychDlaPozycjiWz(wz.Pozycje.Select(p => p.Id).ToArray());
            // Single throws if a line has no stored record or more than one.
            return wz.Pozycje.Select(p => zapisane.Single(d => d.PozId == p.Id).ScannedQuantity).ToArray();
        }

        public static int Status(int dokId)
        {
            return Convert.ToInt32(BazaDanych.Wartosc("SELECT status_magazynowy FROM dokumenty_mag WHERE dokmag_id = @dokId", new { dokId }));
        }
    }
}
