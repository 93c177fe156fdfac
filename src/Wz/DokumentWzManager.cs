/*
 * Approves a document as Wydany from the user interface and, when approval fails on unscanned
 * quantities, picks a fallback status or removes the shortages. If a line with a sales document is
 * short, the result is RoznicaNieskorygow. If a user holding WUP confirms the dialog, a backend
 * command removes the shortages and the status becomes Wydany. Every other case ends in Roznica.
 * Removal needs the global kontr_id_tech setting, and each outcome is reported through
 * _communication.
 */
using SelroTro.Dokumenty.WZ;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Abstractions.Uprawnienia;
using SelroTro.Ogolne.Dto.Magazyn;
using SelroTro.MotoDB.Documents.Commands;
using SelroTro.ObiektyDanych;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace SelroTro.Dokumenty.Wz
{
    public class DokumentWzManager
    {
        private readonly DokumentWz _dokWz;
        private readonly CLKomunikaty _communication;

        private readonly IPermissionsChecker _permissionsChecker;

        public DokumentWzManager(DokumentWz dokWz, CLKomunikaty communication)
        {
            _dokWz = dokWz;
            _communication = communication;
            _permissionsChecker = new PermissionChecker();
        }

        /// <summary>
        /// Returns true only when shortages were removed through the dialog path, and a direct
        /// approval returns false.
        /// </summary>
        public bool Zatwierdz()
        {
            try
            {
                _dokWz.UstawStatusMagazynowy(StatusWydania.Wydany);

                _communication.Informacja("Ustawiono status [WYDANY].");
                return false;
            }
            catch (SelroTro.Dokumenty.Exceptions.AttemptToApproveIncompletelyScannedWzException)
            {
                return ObsluzBrakiMagazynowe();
            }
        }

        private bool ObsluzBrakiMagazynowe()
        {
            bool czyZatwierdzonoDok = false;
            // Permission and configuration are read once, before any branch runs.
            bool canEditWzDocument = _permissionsChecker.HasPermission(new[] { "WUP" });
            bool isExistTechContractorAccount = CLConfig.OdczytajWartoscGlobal("kontr_id_tech").IsNotEmpty();

            // This is tested first, so lines with a sales document never reach the removal dialog.
            if (_dokWz.Pozycje.Any(x => x.HasLacks && x.HasAssociatedSalesDocument))
            {
                UstawStatusBrakiNieskorygowane();
            }
            else if (canEditWzDocument && _communication.Pytanie("Czy chcesz usunąć braki z dokumentu Wz oraz ustawić status [WYDANY]?") == DialogResult.Yes)
            {
                czyZatwierdzonoDok = UsuniecieBrakowMagazynowychZDokumentuWz(isExistTechContractorAccount);
            }
            else
            {
                // Reached when the user lacks the permission or declines the dialog.
                BrakUprawnienLubStatusBraki(canEditWzDocument);
            }

            return czyZatwierdzonoDok;
        }

        private bool UsuniecieBrakowMagazynowychZDokumentuWz(bool isExistTechContractorAccount)
        {
            bool czyZatwierdzonoDok = false;

            // Without the technical contractor setting, nothing is removed and the status falls
            // back to Roznica.
            if (isExistTechContractorAccount)
            {
                try
                {
                    // If removal throws the handled exception, the result stays false and Roznica
                    // is set instead.
                    czyZatwierdzonoDok = UsunBrakiMagazynoweZWz();
                    _dokWz.UstawStatusMagazynowy(StatusWydania.Wydany);

                    _communication.Informacja("Usunięto brakujące pozycje i zablokowano ich stan na magazynie. Ustawiono status [WYDANY].");
                }
                catch (SelroTro.MotoDB.Documents.Exceptions.FailedToHandleWarehouseLacksOnWzDocumentException ex)
                {
                    BladUsuwaniaBrakowZWz(ex);
                }
            }
            else
            {
                BrakKontrahentaTechnicznego();
            }

            return czyZatwierdzonoDok;
        }

        /// <summary>
        /// Both outcomes set Roznica, and only the message depends on the permission.
        /// </summary>
        private void BrakUprawnienLubStatusBraki(bool canEditWzDocument)
        {
            _dokWz.UstawStatusMagazynowy(StatusWydania.Roznica);
            if (canEditWzDocument)
                _communication.Informacja("Ustawiono status [BRAKI].");
            else
                _communication.Blad("Nie posiadasz uprawnień do edycji dokumentu Wz. Ustwiono status [BRAKI].");

        }

        private void BrakKontrahentaTechnicznego()
        {
            _dokWz.UstawStatusMagazynowy(StatusWydania.Roznica);

            _communication.Blad("Nie ustawiono konta kontrahenta technicznego. " +
                                "Nie mozna usunąć brakujących pozycji z dokumentu. Ustawiono status [BRAKI].");
        }

        private void BladUsuwaniaBrakowZWz(SelroTro.MotoDB.Documents.Exceptions.FailedToHandleWarehouseLacksOnWzDocumentException ex)
        {
            _dokWz.UstawStatusMagazynowy(StatusWydania.Roznica);

            // The exception's message is appended to the text shown to the user.
            _communication.Informacja(
                "Wystpił błąd podczas usuwania brakujących pozycji dokumentu. Wycofano zmiany. " +
                         "Ustawiono status [BRAKI]. Treść wiadomości wyjątku: " + ex.Message);
        }

        private void UstawStatusBrakiNieskorygowane()
        {
            _dokWz.UstawStatusMagazynowy(StatusWydania.RoznicaNieskorygow);

            _communication.Informacja("Nie można zaakceptować dokumentu. Występują braki na pozycjach z przypisanym dokumentem sprzedaży. Ustawiono status [BRAKI NIESKORYGOWANE].");
        }

        private bool UsunBrakiMagazynoweZWz()
        {
            int userId = new CurrentUserProvider().CurrentUserId;
            // The same global setting checked in ObsluzBrakiMagazynowe supplies the contractor id
            // for the command.
            int techKontrId = CLConfig.OdczytajWartoscGlobal("kontr_id_tech").ToInt();

            // Built before UsunBraki runs, while each line still holds its full ordered quantity.
            var usuwanePozycjeMagazynoweZeSprzedaziId = ZwrocPozycjeDoUsuniecia();

            var command = new UsunBrakiMagazynoweCommand
            {
                UserId = userId,
                KontrahentId = techKontrId,
                DokMagId = _dokWz.DokId,
                PozycjeWzDoUsuniecia = usuwanePozycjeMagazynoweZeSprzedaziId,
            };

            // The backend command runs first, so if it throws, the in-memory lines are left as
            // they were.
            new SelroTro.Zwrotnica.ZWDokument().UsunBrakiMagazynowe(command);
            _dokWz.UsunBraki();

            return true;
        }

        private PozycjaUsuwanaDokumentWz[] ZwrocPozycjeDoUsuniecia()
        {
            var zwArt = new SelroTro.Zwrotnica.ZWArtykul();

            var pozycje = new List<PozycjaUsuwanaDokumentWz>();
            // Uses the same filter as DokumentWz.UsunBraki, so the command lists exactly the lines
            // that are then trimmed locally.
            foreach (Pozycja p in _dokWz.Pozycje
                                        .Where(x => x.HasLacks && (!x.HasAssociatedSalesDocument)))
            {
                var prefixIndex = zwArt.ZwrocPrefiksIndeks(p.ArtykulId);

                // Ilosc is the shortfall and IloscCalkowita is the full quantity. With Ilosc 10, 4
                // scanned and LimitToMax leaving 4 unchanged, this sends 6 and 10. Docelowo and
                // SztywnaCena supply only their first element.
                pozycje.Add(new PozycjaUsuwanaDokumentWz
                {
                    IdPozycji = p.Id,
                    CenaNetto = p.Cena,
                    Ilosc = p.Ilosc - p.IloscZeskanowana.LimitToMax(p.Ilosc),
                    Nazwa = p.Nazwa,
                    Rabat = p.Rabat,
                    Prefiks = prefixIndex.Prefiks,
                    Indeks = prefixIndex.Indeks,
                    IloscCalkowita = p.Ilosc,
                    Docelowo = p.Docelowo[0],
                    SztywnaCena = p.SztywnaCena[0],
                    VatProcent = p.VatProcent
                });
            }

            return pozycje.ToArray();
        }
    }
}
