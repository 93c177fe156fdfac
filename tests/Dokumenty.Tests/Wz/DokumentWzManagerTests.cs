/*
 * Tests approval of a WZ through DokumentWzManager.Zatwierdz, checking the return value, the
 * status saved in the database and the lines left on the document. The message boxes shown during
 * approval are closed by OknaKomunikatow, which records their texts and gives the listed answers
 * to the questions in order. A fully scanned WZ gets status Wydany. When there are shortages, the
 * answer Yes and a set technical contractor move the unscanned quantities onto a new WZ for that
 * contractor. The theory lists the cases where the lines stay untouched and the WZ keeps a
 * shortage status.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dokumenty.Wz;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
    public class DokumentWzManagerTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts on its own new database
        /// file.
        /// </summary>
        public DokumentWzManagerTests()
        {
            WzTestowa.NowaBaza();
        }

        [Fact]
        public void PelnaWzDostajeStatusWydany()
        {
            // The tuple is article 1, quantity 2, scanned 2, no sales document, so the WZ has no
            // shortages.
            var wz = WzTestowa.Utworz(StatusWydania.Analiza, (1, 2, 2, 0));

            using (var okna = new OknaKomunikatow())
            {
                // Even this successful approval is expected to return false, and only one message
                // box is expected.
                Assert.False(new DokumentWzManager(wz, new CLKomunikaty()).Zatwierdz());
                Assert.Equal(new[] { "Ustawiono status [WYDANY]." }, okna.Teksty);
            }
            Assert.Equal((int)StatusWydania.Wydany, WzTestowa.Status(wz.DokId));
        }

        [Fact]
        public void BrakiPrzechodzaNaWzKontrahentaTechnicznego()
        {
            // The setting kontr_id_tech = 7 names the contractor that the query below looks up.
            BazaDanych.Wykonaj("INSERT INTO ustawienia (klucz, wartosc) VALUES ('kontr_id_tech', '7')");
            // Article 1 is missing 2 of 3 and article 2 is missing all 2, while article 3 is
            // complete.
            var wz = WzTestowa.Utworz(StatusWydania.Analiza, (1, 3, 1, 0), (2, 2, 0, 0), (3, 1, 1, 0));

            // The Yes answer accepts removing the missing quantities.
            using (var okna = new OknaKomunikatow(DialogResult.Yes))
            {
                Assert.True(new DokumentWzManager(wz, new CLKomunikaty()).Zatwierdz());
                Assert.Equal("Usunięto brakujące pozycje i zablokowano ich stan na magazynie. Ustawiono status [WYDANY].", okna.Teksty.Last());
            }

            Assert.Equal((int)StatusWydania.Wydany, WzTestowa.Status(wz.DokId));
            // The new WZ is found by kind W, status Z, contractor 7 and a link to the original
            // document.
            int wzTechniczna = Convert.ToInt32(BazaDanych.Wartosc(
                "SELECT dokmag_id FROM dokumenty_mag WHERE rodzaj = 'W' AND status = 'Z' AND kontr_id = 7 AND id_powiazanego = @DokId", new { wz.DokId }));
            // The original keeps only what was scanned, and article 2 drops out because none of it
            // was scanned.
            Assert.Equal("1:1 3:1", Linie(wz.DokId));
            Assert.Equal("1:2 2:2", Linie(wzTechniczna));
            // Net value is recalculated from the remaining lines: (1 + 1) units × 10 = 20, down
            // from the 60 set up.
            Assert.Equal(20m, Convert.ToDecimal(BazaDanych.Wartosc("SELECT netto FROM dokumenty_mag WHERE dokmag_id = @DokId", new { wz.DokId })));
        }

        /// <summary>
        /// In every row the single line of 3 with 1 scanned stays as it was. The rows differ by: a
        /// sales document on the line, no WUP right, the answer No, an empty technical contractor,
        /// or a failing insert.
        /// </summary>
        [Theory]
        [InlineData(5, true, DialogResult.Yes, "7", false, "Nie można zaakceptować dokumentu. Występują braki na pozycjach z przypisanym dokumentem sprzedaży. Ustawiono status [BRAKI NIESKORYGOWANE].", StatusWydania.RoznicaNieskorygow)]
        [InlineData(0, false, DialogResult.Yes, "7", false, "Nie posiadasz uprawnień do edycji dokumentu Wz. Ustwiono status [BRAKI].", StatusWydania.Roznica)]
        [InlineData(0, true, DialogResult.No, "7", false, "Ustawiono status [BRAKI].", StatusWydania.Roznica)]
        [InlineData(0, true, DialogResult.Yes, "", false, "Nie ustawiono konta kontrahenta technicznego. ", StatusWydania.Roznica)]
        [InlineData(0, true, DialogResult.Yes, "7", true, "Wystpił błąd podczas usuwania brakujących pozycji dokumentu. Wycofano zmiany. ", StatusWydania.Roznica)]
        public void BrakiBezUsunieciaDajaStatusBraki(int dokSpId, bool prawo, DialogResult odpowiedz, string kontrahentTechniczny, bool awaria, string komunikat, StatusWydania status)
        {
            BazaDanych.Wykonaj("INSERT INTO ustawienia (klucz, wartosc) VALUES ('kontr_id_tech', @kontrahentTechniczny)", new { kontrahentTechniczny });
            if (!prawo)
                BazaDanych.Wykonaj("DELETE FROM prawa WHERE kod = 'WUP'");
            var wz = WzTestowa.Utworz(StatusWydania.Analiza, (1, 3, 1, dokSpId));
            if (awaria)
                BazaDanych.Wykonaj("CREATE TRIGGER awaria BEFORE INSERT ON dokumenty_mag BEGIN SELECT RAISE(ABORT, 'awaria'); END");

            using (var okna = new OknaKomunikatow(odpowiedz))
            {
                Assert.False(new DokumentWzManager(wz, new CLKomunikaty()).Zatwierdz());
                // Only the start of the last message is compared.
                Assert.StartsWith(komunikat, okna.Teksty.Last());
            }
            Assert.Equal((int)status, WzTestowa.Status(wz.DokId));
            Assert.Equal("1:3", Linie(wz.DokId));
        }

        /// <summary>
        /// Lines are ordered by article and written as "art:qty". The "0.##" format turns 2.00 into
        /// "2".
        /// </summary>
        private static string Linie(int dokId)
        {
            return string.Join(" ", BazaDanych.Tabela("SELECT art_id, ilosc FROM pozycje WHERE dokmag_id = @dokId ORDER BY art_id", new { dokId })
                .Rows.Cast<DataRow>().Select(w => w["art_id"] + ":" + Convert.ToDecimal(w["ilosc"]).ToString("0.##")));
        }
    }
}
