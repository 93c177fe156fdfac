/*
 * Keeps a warehouse issue document's lines and warehouse status in memory, and writes each change
 * through to the backend via _zwDokument. A scan is spread over the lines of the scanned article.
 * Every line it touches is saved at once, together with any line it points to through RegId.
 * SplitEditedPositionScans sends an overscanned line's surplus back through that same scan path.
 * UstawStatusMagazynowy checks the requested status against the lines before saving it, and
 * UsunBraki trims the lines in memory only.
 */
using System;
using System.Linq;
using SelroTro.Dokumenty.Exceptions;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty.WZ
{
    public class DokumentWz
    {
        /// <summary>
        /// Backend gateway for every write, set once in the constructor.
        /// </summary>
        private readonly ZWDokument _zwDokument;

        public int DokId { get; }
        public Pozycja[] Pozycje { get; private set; }
        public StatusWydania? StatusMagazynowy { get; set; }

        public DokumentWz(int dokId, Pozycja[] pozycje, StatusWydania? statusMag, ZWDokument zwDokument)
        {
            DokId = dokId;
            Pozycje = pozycje;
            StatusMagazynowy = statusMag;
            _zwDokument = zwDokument;
        }

        public DokumentWz(CLDokumentMag objdok, Pozycja[] pozycje, ZWDokument zwDokument)
        {
            DokId = objdok.DokId;
            Pozycje = pozycje;
            StatusMagazynowy = objdok.StatusMagazynowy;
            _zwDokument = zwDokument;
        }

        /// <summary>
        /// Returns false when no line with this id is scanned beyond its quantity. Example: Ilosc 4
        /// with 7 scanned gives a surplus of 3. The line is capped to 4 and saved, then the 3 are
        /// rescanned for the same article, so that step's exceptions can follow a cap that is
        /// already saved.
        /// </summary>
        public bool SplitEditedPositionScans(int pozId)
        {
            var edytowanaPozycja = Pozycje.SingleOrDefault(x => x.Ilosc < x.IloscZeskanowana
                && x.Id == pozId);
            if (edytowanaPozycja == null) return false;

            decimal iloscZeskanowanaDoRozdzielenia = edytowanaPozycja.IloscZeskanowana - edytowanaPozycja.Ilosc;
            edytowanaPozycja.IloscZeskanowana = edytowanaPozycja.Ilosc;

            UpdateScannedQuantityOnDb(edytowanaPozycja);

            SkanujArtykul(edytowanaPozycja.ArtykulId, iloscZeskanowanaDoRozdzielenia);

            return true;
        }

        public void SkanujArtykul(int idArtykulu, decimal zeskanowanaIlosc)
        {
            decimal toProccess = zeskanowanaIlosc;

            // An article that appears on no line is rejected before anything changes.
            if (Pozycje.All(x => x.ArtykulId != idArtykulu))
                throw new ArticleNotFoundOnWzException(idArtykulu);

            // OrderByDescending buffers the filtered lines before the loop writes to them, so
            // filling a line doesn't drop it from this pass. Example: with lines missing 3 and
            // then 5, scanning 6 fills the first line and adds 3 to the second.
            foreach (var poz in Pozycje.Where(x => x.ArtykulId == idArtykulu && x.HasLacks).OrderByDescending(x => x.DokSpId))
            {
                // The line's remaining missing quantity.
                decimal brakujacaIlosc = poz.Ilosc - poz.IloscZeskanowana;
                if (brakujacaIlosc >= toProccess)
                {
                    poz.IloscZeskanowana += toProccess;

                    UpdateScannedQuantityOnDb(poz);

                    toProccess = 0m;
                    continue;
                }

                toProccess -= brakujacaIlosc;
                poz.IloscZeskanowana = poz.Ilosc;

                UpdateScannedQuantityOnDb(poz);
            }

            // Lines already filled stay saved when the leftover is reported.
            if (toProccess > 0)
                throw new AttemptToScanMoreArticlesThanOnWzException(idArtykulu, toProccess);
        }

        /// <summary>
        /// Single throws unless exactly one line has the RegId, and that line's scanned quantity is
        /// overwritten with this line's rather than added to.
        /// </summary>
        private void UpdateScannedQuantityOnDb(Pozycja poz)
        {
            _zwDokument.DoliczArtykulNaLiscieZeskanowanychPozycjiWz(poz.Id, poz.IloscZeskanowana);

            //Warunek aktualizuje stan zeskanowanych brakow dla komponentu, który pod spodem zawiera wklad regenerowany 
            if (poz.RegId != 0)
            {
                var komponent = Pozycje.Single(x => x.Id == poz.RegId);
                komponent.IloscZeskanowana = poz.IloscZeskanowana;
                _zwDokument.DoliczArtykulNaLiscieZeskanowanychPozycjiWz(poz.RegId, komponent.IloscZeskanowana);
            }
        }

        public void UstawStatusMagazynowy(StatusWydania status)
        {
            switch (status)
            {
                case StatusWydania.Analiza:
                    // Setting Analiza again does nothing, and from Wydany, Wydanie or
                    // WydanieWstrzym it throws.
                    if (StatusMagazynowy != StatusWydania.Analiza)
                    {
                        if (StatusMagazynowy == StatusWydania.Wydany
                            || StatusMagazynowy == StatusWydania.Wydanie
                            || StatusMagazynowy == StatusWydania.WydanieWstrzym)
                        {
                            throw new AttemptScanApprovedWzDocumentException();
                        }
                        // The backend is written before the local field, so a failing write leaves
                        // StatusMagazynowy unchanged.
                        _zwDokument.UstawStatusMagazynowyWz(DokId, (int)StatusWydania.Analiza);
                        StatusMagazynowy = StatusWydania.Analiza;
                    }
                    break;

                case StatusWydania.Wydany:
                    // The exception carries the shortfall summed over all lines, with LimitToMax
                    // applied to each scanned quantity.
                    if (Pozycje.Any(x => x.HasLacks))
                        throw new AttemptToApproveIncompletelyScannedWzException(Pozycje.Sum(x =>
                            x.Ilosc - x.IloscZeskanowana.LimitToMax(x.Ilosc)));

                    _zwDokument.UstawStatusMagazynowyWz(DokId, (int)StatusWydania.Wydany);
                    StatusMagazynowy = StatusWydania.Wydany;
                    break;

                case StatusWydania.Roznica:

                    // Roznica is accepted only while some line still HasLacks.
                    if (Pozycje.Any(x => x.HasLacks))
                    {
                        _zwDokument.UstawStatusMagazynowyWz(DokId, (int)StatusWydania.Roznica);
                        StatusMagazynowy = StatusWydania.Roznica;
                        break;
                    }

                    throw new AttemptToSetStatusBrakiOnApprovedWzException();

                case StatusWydania.RoznicaNieskorygow:

                    // Only lines with an associated sales document count here.
                    if (Pozycje.Where(x => x.HasAssociatedSalesDocument).Any(x => x.HasLacks))
                    {
                        _zwDokument.UstawStatusMagazynowyWz(DokId, (int)StatusWydania.RoznicaNieskorygow);

                        StatusMagazynowy = StatusWydania.RoznicaNieskorygow;
                        break;
                    }

                    throw new InvalidOperationException("Próba ustawienia braków nieskorygowanych, podczas gdy nie występują braki na pozycjach Wz z przypisanym dokumentem.");

                default:
                    throw new UnsupportedWzStatusException();
            }
        }

        public void UsunBraki()
        {
            // Lines tied to a sales document keep their quantity. Example: Ilosc 5 with 0 scanned
            // becomes 0, and the line is then removed.
            foreach (Pozycja poz in Pozycje.Where(x => x.HasLacks && !x.HasAssociatedSalesDocument))
            {
                poz.Ilosc = poz.IloscZeskanowana;
            }

            //usuwanie pozycji o iłosci = 0
            Pozycje = Pozycje.Where(p => p.Ilosc != 0M).ToArray();
        }
    }
}
