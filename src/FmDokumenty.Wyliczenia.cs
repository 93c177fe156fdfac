/*
 * Declares two static selection fields and the enumerations that name grid column positions, tab
 * markers, a new-item placement choice and modes for this part of the partial document form. No
 * enum here sets the FlagsAttribute, though the tab markers use bit values.
 */
namespace SelroTro.Dokumenty
{
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Artykuly;
    using Dostawcy;
    using FormatkiOgolne;
    using global::Dokumenty.Common;
    using global::Dokumenty.Reports;
    using global::Dokumenty.Services;
    using global::Dokumenty.UI;
    using Infoxin.XML_Drukarka_Fiskalna;
    using Kontrahenci;
    using SelroTro.Dokumenty.Models;
    using SelroTro.Dokumenty.Services;
    using SelroTro.MagazynK.Dokumenty;
    using SelroTro.ModulBazowy;
    using SelroTro.Statystyki;
    using ObiektyDanych;
    using UslugiZewnetrzne.Model;
    using Zwrotnica;

    /// <summary>
    /// Form for managing documents (invoices, receipts, deliveries, etc.)
    /// </summary>
    public partial class FmDokumenty : FmModulBazowy
    {
        #region Constants and Fields

        /// <summary>
        /// Static, so one value is shared by every FmDokumenty instance and by any code reaching it
        /// through the class; it starts at 0 until something assigns it.
        /// </summary>
        public static int wybrane_pozid = 0;

        /// <summary>
        /// Also static and shared across instances; it starts as an empty string, not null.
        /// </summary>
        public static string wybrany_prefiksindeks = "";

        #endregion

        #region Enums        

        /// <summary>
        /// Members have no explicit values, so they number from 0 in declaration order: NUMER_DOK
        /// is 0 and NUMER_KSEF is 33. Inserting or reordering a member shifts every later value.
        /// </summary>
        private enum DokumentyColumnOrder
        {
            NUMER_DOK,
            NUMER_POWIAZANEGO,
            NUMER_DOK_DOSTAWY,
            NUMER_KORYGOWANEJ,
            NUMER_FV_DOSTAWCY,
            KONTRAHENT,
            KONTRAHENT_PELNA_NAZWA,
            FIKS,
            DATA,
            WARTOSC_PLN,
            MARZA,
            NARZUT,
            WALUTA,
            TERMIN,
            DOCELOWO,
            STATUS,
            WYDRUKOWANY,
            ZAFISKALIZOWANY,
            FILIA,
            PRIORYTET,
            TRASA,
            UWAGI,
            WARTOSC_WAL,
            SPOSOB_PLAT,
            UTWORZYL,
            KWOTA_POZOSTALA,
            NUMER_MAGAZYNU,
            STATUS_MAGAZYNOWY,
            REZERWACJA_KOMPLETNA,
            SPLACONA,
            TYP_PLATNOSCI,
            ODBIOR_OSOBISTY,
            MINIMUM_LOGISTYCZNE,
            NUMER_KSEF,
        }

        /// <summary>
        /// Public, unlike most of these enums, and numbered implicitly from LP = 0 to Uzytkownik =
        /// 13.
        /// </summary>
        public enum KolumnySzczegolyRezerwacji
        {
            LP,
            Nazwa,
            Prefiks,
            Indeks,
            Ilosc,
            CenaNetto,
            CenaBrutto,
            Netto,
            NettoPLN,
            VatPLN,
            BruttoPLN,
            Marza,
            DataUtworzenia,
            Uzytkownik
        }

        /// <summary>
        /// Implicit numbering runs from PREFIKS = 0 to MAGAZYN = 12.
        /// </summary>
        private enum OczekColumnOrder
        {
            PREFIKS,
            INDEKS,
            NAZWA,
            ILOSC,
            CENA,
            KONTRAHENT,
            KONTRAHENT_PELNA_NAZWA,
            DATA_WPROW,
            STATUS,
            FILIA,
            UWAGI,
            UTWORZYL,
            MAGAZYN
        }

        /// <summary>
        /// Every member except REZERWACJE is a distinct power of two, so markers can be OR-ed
        /// together, e.g. FAKTURY | WZ = 5. REZERWACJE is 0, so a bitwise AND test for it always
        /// yields zero.
        /// </summary>
        private enum ZnacznikZakladki
        {
            REZERWACJE = 0,
            FAKTURY = 1,
            PARAGONY = 2,
            WZ = 4,
            DOSTAWY = 8,
            PZ = 16,
            ZWROTY = 32,
            ZD = 64,
            WEWNETRZNE = 128,
            PROFORMA = 256
        }

        private enum NewItemCreateType
        {
            /// <summary>
            /// na koniec listy
            /// </summary>
            ADD,
            /// <summary>
            /// na wskazana pozycje w liscie
            /// </summary>
            INSERT
        }

        /// <summary>
        /// Public, with implicit values EDYCJA = 0, WYBOR = 1 and PRZEGLAD = 2.
        /// </summary>
        public enum TrybDokumentow
        {
            EDYCJA,
            WYBOR,
            PRZEGLAD
        }
        #endregion
    }
}
