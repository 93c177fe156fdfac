/*
 * Tests scanning, status changes and shortage removal on DokumentWz objects built by WzTestowa.
 * Each test starts on a new database, and most compare the in-memory lines with the scanned
 * quantities read back from storage. The last test checks the barcode lookup of ZWArtykul.
 */
using System;
using System.Linq;
using SelroTro.Dokumenty.Exceptions;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
    public class DokumentWzTests
    {
        public DokumentWzTests()
        {
            WzTestowa.NowaBaza();
        }

        [Fact]
        public void SkanWypelniaBrakiOdNajwyzszegoDokumentuSprzedazyIZapisujeKazdaPozycje()
        {
            // Three lines of article 1 are linked to sales documents 5, 9 and 7, with 0, 0 and 1
            // already scanned.
            var wz = WzTestowa.Utworz(null, (1, 2, 0, 5), (1, 2, 0, 9), (1, 2, 1, 7), (2, 1, 0, 0));

            // The 3 scanned units go 2 to the line of document 9 and 1 to the line of document 7
            // (1 → 2), leaving document 5 at 0.
            wz.SkanujArtykul(1, 3);

            Assert.Equal(new[] { 0m, 2m, 2m, 0m }, wz.Pozycje.Select(p => p.IloscZeskanowana));
            // The stored values match the in-memory ones, so each changed line was saved.
            Assert.Equal(new[] { 0m, 2m, 2m, 0m }, WzTestowa.Zeskanowane(wz));
        }

        [Fact]
        public void NadmiarSkanuZapisujeCoSieMiesciIZglaszaReszte()
        {
            // Article 1 can take 2 + 1 = 3 more units, so scanning 5 leaves 2 over.
            var wz = WzTestowa.Utworz(null, (1, 2, 0, 0), (1, 1, 0, 0));

            var blad = Assert.Throws<AttemptToScanMoreArticlesThanOnWzException>(() => wz.SkanujArtykul(1, 5));

            // Both lines are saved as full even though the call throws.
            Assert.Equal(2m, blad.RedundantQuantity);
            Assert.Equal(new[] { 2m, 1m }, WzTestowa.Zeskanowane(wz));
        }

        [Fact]
        public void ArtykulSpozaWzNieZmieniaNiczego()
        {
            var wz = WzTestowa.Utworz(null, (1, 2, 0, 0));

            // An article not on the WZ throws, and the stored scanned quantity stays 0.
            Assert.Throws<ArticleNotFoundOnWzException>(() => wz.SkanujArtykul(2, 1));
            Assert.Equal(new[] { 0m }, WzTestowa.Zeskanowane(wz));
        }

        [Fact]
        public void NadmiarPoEdycjiPrzechodziNaInnaPozycjeArtykulu()
        {
            // The first line has 5 scanned against 2 ordered. The extra 3 fit exactly into the
            // second line of the same article.
            var wz = WzTestowa.Utworz(null, (1, 2, 5, 0), (1, 3, 0, 0));

            Assert.True(wz.SplitEditedPositionScans(wz.Pozycje[0].Id));
            Assert.Equal(new[] { 2m, 3m }, WzTestowa.Zeskanowane(wz));
        }

        /// <summary>
        /// Parameters: current status (null is stored by WzTestowa as -1), requested status,
        /// whether the line has a shortage, expected exception type (null when the change is
        /// allowed) and the raw status_magazynowy value expected afterwards.
        /// </summary>
        [Theory]
        [InlineData(null, StatusWydania.Analiza, true, null, 2)]
        [InlineData(StatusWydania.Wydanie, StatusWydania.Analiza, true, typeof(AttemptScanApprovedWzDocumentException), 4)]
        [InlineData(StatusWydania.Analiza, StatusWydania.Wydany, false, null, 1)]
        [InlineData(StatusWydania.Analiza, StatusWydania.Wydany, true, typeof(AttemptToApproveIncompletelyScannedWzException), 2)]
        [InlineData(StatusWydania.Analiza, StatusWydania.Roznica, true, null, 3)]
        [InlineData(StatusWydania.Analiza, StatusWydania.Roznica, false, typeof(AttemptToSetStatusBrakiOnApprovedWzException), 2)]
        [InlineData(StatusWydania.Analiza, StatusWydania.RoznicaNieskorygow, true, null, 6)]
        [InlineData(StatusWydania.Analiza, StatusWydania.RoznicaNieskorygow, false, typeof(InvalidOperationException), 2)]
        [InlineData(StatusWydania.Analiza, StatusWydania.WydanieWstrzym, false, typeof(UnsupportedWzStatusException), 2)]
        public void ZmianaStatusuJestZapisanaAlboOdrzucona(StatusWydania? obecny, StatusWydania nowy, bool braki, Type odmowa, int zapisany)
        {
            // With a shortage the line has 1 of 2 scanned, otherwise 2 of 2. The line is linked to
            // sales document 5.
            var wz = WzTestowa.Utworz(obecny, (1, 2, braki ? 1 : 2, 5));

            // Record.Exception returns null when nothing is thrown, so an allowed change compares
            // null with null.
            Exception blad = Record.Exception(() => wz.UstawStatusMagazynowy(nowy));

            Assert.Equal(odmowa, blad?.GetType());
            Assert.Equal(zapisany, WzTestowa.Status(wz.DokId));
        }

        [Fact]
        public void UsuniecieBrakowTniePozycjeDoZeskanowanychIUsuwaPuste()
        {
            // Article 1 is cut from 3 to its 1 scanned and article 2, with nothing scanned, is
            // removed. Article 3 is linked to sales document 5 and keeps 2 although nothing was
            // scanned.
            var wz = WzTestowa.Utworz(null, (1, 3, 1, 0), (2, 2, 0, 0), (3, 2, 0, 5));

            wz.UsunBraki();

            Assert.Equal(new[] { (1, 1m), (3, 2m) }, wz.Pozycje.Select(p => (p.ArtykulId, p.Ilosc)));
        }

        [Fact]
        public void ArtykulZnajdujeSiePoKodzieKreskowym()
        {
            BazaDanych.Wykonaj("INSERT INTO artykuly (art_id, prefiks, indeks) VALUES (1, 'BOS', '0986'); INSERT INTO kody_kreskowe (kod, art_id) VALUES ('5901234123457', 1)");

            // The result is prefix and index joined by "|". An unknown barcode gives both parts
            // empty.
            Assert.Equal("BOS|0986", new ZWArtykul().ZwrocPrefiksIndeksKodKreskowy("5901234123457"));
            Assert.Equal("|", new ZWArtykul().ZwrocPrefiksIndeksKodKreskowy("4006381333931"));
        }
    }
}
