/*
 * Shows the positions of one sales or warehouse document in a checkable tree list, with computed
 * totals and actions on the rows. The constructor works out which document to display and stores
 * it in objdok, then sets the mode and permission flags. It then calls ZaladujKaucje,
 * ZbudujListePozycji and WypelnijListe in that order, because the column setup reads the deposit
 * map and the fill writes into those columns. WypelnijListe keeps the loaded rows in dt, so
 * handlers that change data set dt to null before refilling, while display toggles refill from the
 * cached table. Deletion, destination changes, edits, CSV export and barcode scanning against a WZ
 * held in _dokWz all read the CLPozycja stored in each row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SelroTro.Artykuly;
using SelroTro.Dokumenty.WZ;
using SelroTro.FormatkiOgolne;
using SelroTro.MotoCls;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Extensions;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

using SelroTro.Komponenty.TreeList;
using SelroTro.ModulBazowy;
using SelroTro.Dokumenty.Wz;
using SelroTro.Dokumenty.Exceptions;
using SelroTro.Obliczenia;
using SelroTro.ObiektyDanych.Zaliczka;
using SelroTro.Ogolne.Models;

namespace SelroTro.Dokumenty 
{
	public partial class FmPozycje : Form 
	{
		/// <summary>
		/// Returns anSkonto.Checked directly. WypelnijListe uses it to choose between the
		/// with-discount and without-discount margin and markup fields of each row, so switching
		/// skonto also changes which margin figures are shown.
		/// </summary>
		public bool ShouldDisplayWorthWithDiscount => anSkonto.Checked;

        /// <summary>
        /// Branch-level switch read from the current branch on every access. It gates the
        /// scanned-quantity column, the scanning panel, the rebuild of _dokWz at the end of
        /// WypelnijListe and the scan rebalancing after an edit.
        /// </summary>
        private bool SkanowaniePozycjiWlaczone => CLListaFilii.AkutalnaFilia.SkanowanieWzWlaczone;
        /// <summary>
        /// Each member's value is both a column index in tvPozycje and a subitem index in every
        /// row. ZbudujListePozycji adds columns in exactly this order, so a member can only be
        /// added or moved together with its matching Columns.Add call. For example, PREFIKS is 2
        /// and INDEKS is 3, which is why btWybierz_Click can read SubItems[2] and SubItems[3] as
        /// prefix and index.
        /// </summary>
        public enum PozycjeColumnOrder {
            LP = 0,
            NAZWA, PREFIKS, INDEKS,
            NUMER_POWIAZANY,
            ILOSC_PRZED_KOR,
            ILOSC,
            JM,
            ILOSC_ZESKANOWANA,
            ILOSC_NA_STANIE,
            CENA_NETTO_PRZED_KOR,
            CENA_NETTO, CENA_BRUTTO, ILOSC_KAUCJI,
            NETTO, NETTO_PLN, VAT_PLN, BRUTTO_PLN,
            KURS, RABAT, MARZA, NARZUT,
            DATA_UTWORZENIA, UZYTKOWNIK,
            NR_PRZEKIER, MAGAZYN, DOSTAWA
        };
		/// <summary>
		/// Set by btWybierz_Click in WYBOR mode just before the dialog closes with OK. The caller
		/// reads it afterwards.
		/// </summary>
		public int wybrane_pozid;
		/// <summary>
		/// The chosen row's prefix and index joined with '|'. For example, prefix AB and index 123
		/// give "AB|123".
		/// </summary>
		public string wybrane_prefiksindeks = "";

		private CLKomunikaty Teksty;
		/// <summary>
		/// The document whose positions are shown. It can be a different object from the one passed
		/// in: a linked document, a collective correction loaded by id, or a freshly reloaded
		/// warehouse document. DodajArtykul replaces it after creating an empty stocktaking
		/// document on the server.
		/// </summary>
		private SelroTro.ObiektyDanych.CLDokumentBase objdok;
		private SelroTro.ObiektyDanych.CLKontrahent kontrahent;
		private CLActionList ActionList;

		/// <summary>
		/// Id used for every reload and server call. It is copied from objdok rather than from the
		/// passed document, and DodajArtykul updates it when it creates a new document.
		/// </summary>
		private int dok_id;
		private string numer;
		private decimal skonto;
		private string waluta;
		private string rodzaj;
		/// <summary>
		/// Overwritten only for warehouse documents. It is passed to ZaladujPozycjeDokumentu, and
		/// it must contain N or A before UstawPrzyciski enables the destination menu.
		/// </summary>
		private string dok_sprzedazy = "N"; //dotyczy tylko dokumentów magazynowych
		/// <summary>
		/// The mode actually in force. The constructor may have lowered EDYCJA to PRZEGLAD before
		/// storing it here.
		/// </summary>
		private FmDokumenty.TrybDokumentow tryb_formatki;

		/// <summary>
		/// Cached position rows. Null means the next WypelnijListe call queries the server again;
		/// any other value reuses the rows as they are.
		/// </summary>
		private DataTable dt;
		/// <summary>
		/// Set by ZmienDocelowo once a destination is changed in memory. btWybierz_Click then sends
		/// the changes to the server, and FmPozycje_FormClosing asks for confirmation before
		/// closing without them.
		/// </summary>
		private bool edycja;
		private string status_dok;
		private string stan_wydruku_dok;
		/// <summary>
		/// Toggled by Ctrl+M in tvPozycje_KeyDown on F and G documents. That handler passes it to
		/// WypelnijListe to switch the margin column between a percentage and a value.
		/// </summary>
		private bool marzaWartosc;

		/// <summary>
		/// Caller's block. When set, btEdycjaPozycji_Click passes false as the blokada argument of
		/// FmEdycjaPozycji, and UkryjSkanowaniePozycji hides WZ scanning.
		/// </summary>
		private bool czy_blokada;
		/// <summary>
		/// True when the passed document's kind contains Y or N. It switches permission codes to
		/// REE, shows the warehouse column, enables adding articles when the status is Z, and
		/// routes editing to FmEdycjaPozRem.
		/// </summary>
		private bool remanent;
		/// <summary>
		/// When true, positions that have corrections are shown with their post-correction price
		/// and quantity and with skonto 0.
		/// </summary>
		private bool czy_wybor_do_korekty;

		/// <summary>
		/// True only while the constructor runs. Because of it, loading the saved hide-deleted
		/// setting neither writes the setting back nor refills the list before ZbudujListePozycji
		/// has built the columns.
		/// </summary>
		private bool konstruktor;

		/// <summary>
		/// CLAkcja wrappers, each created with a toolbar button or menu item and some with a code.
		/// The form switches them through Enabled, Visible and Checked, and anSkonto.Checked holds
		/// the skonto display state.
		/// </summary>
		private CLAkcja anSkonto;
		private CLAkcja anUsun;
		private CLAkcja anEdytuj;
		private CLAkcja anArtykul;
		private CLAkcja anZwrotKaucji;
		private CLAkcja anDokumentyArt;
		private CLAkcja anOdepnijWZ;
		private CLAkcja anHistoriaPoz;
		private CLAkcja anUsunZeskanowane;
        /// <summary>
        /// Created with only the code SWD. Its Enabled value decides whether the delivery column
        /// may be shown and filled.
        /// </summary>
        private CLAkcja anWyborDostawy;

		//kaucja
		private Dictionary<int, List<int>> slownik_poz_kaucja;

		/// <summary>
		/// Created only for stocktaking documents and reused by every btArtykul_Click.
		/// btRozchody_Click uses its own local instance instead.
		/// </summary>
		private FmArtykuly fmart;

		//skanowanie kodów paska
        private SelroTro.Dokumenty.WZ.DokumentWz _dokWz;

        /// <summary>
        /// Id of the row picked in the regeneration split menu. It is set just before DialogResult
        /// becomes Yes, so the caller can read it after the dialog ends.
        /// </summary>
        public int ZwrocPozycjeRegeneracjiDoPrzeniesienia;

        /// <summary>
        /// Konstruktor dla powiązanych z dokumentem magazynowych
        /// </summary>
        /// <param name="_dokument">Obiekt dokument</param>
        /// <param name="tryb">Tryb formatki modal lub nie</param>
        /// <param name="_czy_blokada">Blokada dodawania pozycji</param>
        /// <param name="_czy_wybor_do_korekty">blokada skontującej korekty zakupowej, zetowej</param>
        /// <param name="skanowanieKodow">wskazuje czy ma się pojawić skanowanie kodu paskowego</param>
        /// <param name="hideBottonButtons">pozwala usunąć dolne przyciski</param>
		public FmPozycje(SelroTro.ObiektyDanych.CLDokumentBase _dokument, FmDokumenty.TrybDokumentow tryb, bool _czy_blokada, bool _czy_wybor_do_korekty, bool skanowanieKodow = false, bool hideBottonButtons = false) 
		{
			// Controls must exist before the actions are bound to them, and before the saved
			// window placement is restored onto the form.
			InitializeComponent();
			Teksty = new CLKomunikaty();
			ActionList = new CLActionList();
            CLUstawieniaOkna.PrzywrocOkno(this); 
            // Stays true until the very end of setup, so cbUkryjSkasowane_CheckedChanged ignores
            // the Checked assignment made below.
            konstruktor = true;

            // The barcode-add button appears only when the caller asks for it. Its handler keeps
            // opening scanning dialogs until one is cancelled.
            kodKreskowyButton.Visible = skanowanieKodow;
            
            // Each Dodaj call registers an action tied to a toolbar button. The same text id is
            // used for both caption arguments, and only some results are kept in fields for later
            // enabling.
            anSkonto = ActionList.Dodaj("anSkonto", null, null, btSkonto, Teksty.ZwrocTekst(364), Teksty.ZwrocTekst(364), "");
			ActionList.Dodaj("anZaznacz", null, null, btZaznaczWidoczne, Teksty.ZwrocTekst(645), Teksty.ZwrocTekst(645), "");
			ActionList.Dodaj("anOdznacz", null, null, btOdznaczWidoczne, Teksty.ZwrocTekst(646), Teksty.ZwrocTekst(646), "");
			anUsun = ActionList.Dodaj("anUsun", null, null, btUsun, Teksty.ZwrocTekst(659), Teksty.ZwrocTekst(659), "");
			anEdytuj = ActionList.Dodaj("anEdytuj", null, null, btEdycjaPozycji, Teksty.ZwrocTekst(710), Teksty.ZwrocTekst(710), "");
			anArtykul = ActionList.Dodaj("anArtykul", null, null, btArtykul, Teksty.ZwrocTekst(537), Teksty.ZwrocTekst(537), "");
			anZwrotKaucji = ActionList.Dodaj("anZwrotKaucji", null, null, btZwrotKaucji, Teksty.ZwrocTekst(1081), Teksty.ZwrocTekst(1081), "");
			anDokumentyArt = ActionList.Dodaj("anDokumentArt", null, null, btRozchody, Teksty.ZwrocTekst(1453), Teksty.ZwrocTekst(1453), "MKA");
			// Created directly rather than through ActionList. The last argument is the same kind
			// of code that UstawUprawnienia later assigns through UstawKod.
			anOdepnijWZ = new CLAkcja("anOdepnijWZ", null, cmiOdepnijWZ, null, Teksty.ZwrocTekst(1356), Teksty.ZwrocTekst(1356), "FAU");
			anHistoriaPoz = new CLAkcja("anHistoriaPoz", null, null, btHistoriaPozycji, Teksty.ZwrocTekst(1443), Teksty.ZwrocTekst(1443), "HPO");
			anUsunZeskanowane = new CLAkcja("anUsunZeskanowane", null, null, null, Teksty.ZwrocTekst(1938), Teksty.ZwrocTekst(1938), "PUS");
            anWyborDostawy = new CLAkcja("SWD");
			czy_wybor_do_korekty = _czy_wybor_do_korekty;
			// Edit mode is kept only when the user's right on the current branch is F. Any other
			// value lowers the form to read-only PRZEGLAD before tryb_formatki is stored, so all
			// later mode checks see the lowered mode.
			if (tryb == FmDokumenty.TrybDokumentow.EDYCJA)
            {
				if (SelroTro.ObiektyDanych.CLListaFilii.ZwrocPrawoDoAktualnejFiliiUzytkownika() != "F") 
				{
					tryb = FmDokumenty.TrybDokumentow.PRZEGLAD;
				}
			}

            // Set only when a flagged non-F sales document is opened. It is later read only to
            // build the title of a G receipt invoice.
            CLDokumentSp dokPowiazany = null;
			// Resolution order: a collective correction (kind '@') is loaded by id; a virtual
			// document with id 0 is used as is; a sales document with flag bit 2 may be swapped
			// for its linked document; otherwise the document is reloaded by id.
			if (_dokument.RodzajChar == '@')
            {
				//korekta zbiorcza zakupowa, zetowa
				objdok = CLDokumentSp.ZwrocDokumentKorektaZbiorcza(_dokument.DokId);
			}
			else if (_dokument.DokId == 0) //jeżeli Id=0 to mamy do czynienia z dokumentem wirtualnym
            {
				// The same object is kept so that DodajArtykul can create the document on the
				// server later and replace objdok then.
				objdok = _dokument;
			}
			else
			{
				// Only sales documents are cast to CLDokumentSp here. For an F document with bit 2
				// set, the linked document replaces it entirely; for other kinds the linked one is
				// only remembered in dokPowiazany.
				if (!_dokument.MagSp && ((CLDokumentSp) _dokument).SprawdzZnacznik(2)) 
				{
					if (_dokument.Rodzaj == "F") 
					{
						objdok = CLDokumentSp.ZwrocDokumentSp(((CLDokumentSp) (_dokument)).IdPowiazanego);
					}
					else 
					{
						dokPowiazany = CLDokumentSp.ZwrocDokumentSp(((CLDokumentSp) (_dokument)).IdPowiazanego);
					}
				}
				// Reached whenever no linked F document was substituted, including the flagged
				// non-F case, which still loads the passed document itself.
				if (objdok == null) 
				{
					if (_dokument.MagSp) 
					{
						// Goes through ZwrocDokumentMag so the warehouse status of the passed
						// object survives the reload.
						objdok = ZwrocDokumentMag(_dokument);
					}
					else 
					{
						objdok =CLDokumentSp.ZwrocDokumentSp(_dokument.DokId);	
					}
				}
			}
			tryb_formatki = tryb;

			// Must follow the assignment of objdok and tryb_formatki: it reads objdok.Rodzaj and
			// shows the refund action only in EDYCJA. It must also precede ZbudujListePozycji,
			// which shows the deposit column when the map is not empty.
			ZaladujKaucje();

		    // Without a contractor, the invoice destination cannot be chosen and kontrahent stays
		    // null. Later lookups use kontrahent?.Kontr_id ?? 0 or an explicit null check.
		    if (objdok.KontrId != 0)
		    {
		        kontrahent = CLKontrahent.ZaladujKontrahenta(objdok.KontrId);
		    }
		    else
		    {
		        cmiNaFakture.Enabled = false;
		    }

		    // Currency name indexed by the document's currency number. It is compared with the
		    // default currency name to hide the foreign-net field, and UstawLabele repeats the
		    // same comparison for layout.
		    waluta = SelroTro.ObiektyDanych.Waluty.ZwrocNazwyWalut()[objdok.NrWaluty];

			// jeśli nazwa waluty dokumentu jest taka sama jak nazwa waluty domyslnej
			// to komórka z nettoWaluta nie bedzie widoczna

			Text = Teksty.ZwrocTekst(359);
			lbNettoWalOpis.Text = Teksty.ZwrocTekst(189).Trim() + " " + waluta + ":";

			// Stocktaking is detected from the passed document's kind, before UstawUprawnienia
			// reads remanent to override the permission codes.
			if (_dokument.Rodzaj.IndexOfAny(new char[] {
				'Y', 'N'}) != -1) 
			{
				remanent = true;
			}

			UstawUprawnienia();

			if (remanent) 
			{
				fmart = new FmArtykuly(new object());
			}

			czy_blokada = _czy_blokada;

			// Receipt invoices get the related number appended to the title. F takes it from
			// objdok, which may already be the linked document, and G takes it from dokPowiazany.
			numer = _dokument.Numer;
			if (_dokument.Rodzaj == "F" && ((CLDokumentSp) (_dokument)).FakturaParagonowa) 
			{
				numer += " do " + objdok.Numer;
			}
			if (_dokument.Rodzaj == "G" && ((CLDokumentSp) (_dokument)).FakturaParagonowa) 
			{
				numer += " do " + dokPowiazany.Numer;
			}

			// From here on the form works with objdok's id, skonto, kind and status, not with the
			// passed document's values.
			dok_id = objdok.DokId;
			skonto = objdok.Skonto;
			rodzaj = objdok.Rodzaj;
			if (objdok.MagSp) 
			{
				dok_sprzedazy = ((CLDokumentMag) objdok).DokSprzedazy;
			}
			status_dok = objdok.Status;
			stan_wydruku_dok = objdok.StanWydrukowania;

			// Skonto toggle rules: for collective corrections it is off and disabled; for
			// warehouse documents or zero skonto it is disabled; otherwise it starts checked, so
			// values open with skonto applied.
			if (objdok.RodzajChar == '@') 
			{
				anSkonto.Enabled = false;
				anSkonto.Checked = false;
			}
			else if (objdok.Skonto == 0 || objdok.MagSp) 
			{
				anSkonto.Enabled = false;
			}
			else 
			{
				anSkonto.Checked = true;
			}
			
			// UstawPrzyciski runs later in the constructor and recomputes anEdytuj.Enabled from
			// the selection, so this setting does not last.
			if (!objdok.MagSp) 
			{
				anEdytuj.Enabled = false;
			}
			// When the document uses the default currency, the separate foreign-currency net field
			// would repeat the PLN figure, so it is hidden.
			if (waluta == SelroTro.ObiektyDanych.Waluty.ZwrocNazwyWalut()[CLOgolne.WalutaDomyslna]) 
			{
				edNettoWal.Visible = false;
				lbNettoWalOpis.Visible = false;
			}

			PrzypiszTekstyDoKontrolek();

            // Restores the saved hide-deleted choice ("1" means hide). konstruktor is still true,
            // so the change handler returns at once.
            cbUkryjSkasowane.Checked = CLConfig.OdczytajWartosc("UKRYJ_SKAS_POZ") == "1" ? true : false;

            // Columns are built first, then the rows, then the title; button states come last
            // because UstawPrzyciski reads the row that WypelnijListe selected.
            ZbudujListePozycji();
			WypelnijListe(false, false);
			UstawOpis();
			UstawPrzyciski();
            UkryjSkanowaniePozycji();

			// Selection and read-only modes show no checkboxes, so the mass check and uncheck
			// buttons are disabled. Kinds containing K, T or J also lose checkboxes below.
			if (tryb == FmDokumenty.TrybDokumentow.WYBOR || tryb == FmDokumenty.TrybDokumentow.PRZEGLAD) 
			{
				tvPozycje.CheckedListView = false;
				btZaznaczWidoczne.Enabled = false;
				btOdznaczWidoczne.Enabled = false;
			}

			// The add-article button is shown only for stocktaking documents whose passed status
			// is Z.
			anArtykul.Visible = false;
			if (remanent && _dokument.Status == "Z") 
			{
				anArtykul.Visible = true;
			}
			if (!CLAkcja.SprawdzPrawo("HIS")) 
			{
				btHistoria.Enabled = false;
			}
			// Without PRS, the value totals in the info panel are hidden. Column-level price
			// visibility is decided separately in ZbudujListePozycji.
			if (!CLAkcja.SprawdzPrawo("PRS")) 
			{
				edNettoPLN.Visible = false;
				edNettoWal.Visible = false;
				edBruttoPLN.Visible = false;
				edVatPLN.Visible = false;
			}
			if (_dokument.Rodzaj.IndexOfAny(new char[] {
                'K', 'T', 'J' 
            }) != -1) {
				tvPozycje.CheckedListView = false;
			}
			// Unpinning a WZ from its preparation is offered only on F documents with status Z.
			anOdepnijWZ.Visible = false;
			if (objdok.Rodzaj == "F" && objdok.Status == "Z") 
			{
				anOdepnijWZ.Visible = true;
			}
			// The remaining-gross pair is hidden unless the kind contains W. WypelnijListe still
			// fills the field in every case.
			if (_dokument.Rodzaj.IndexOf('W') == -1) 
			{
				lbPozostaloBrutto.Visible = false;
				edPozostaloBrutto.Visible = false;
			}           
            BringToFront();
            Focus();
            // Selects the first visible row again after focusing the form. konstruktor is cleared
            // only afterwards, so selection-driven handlers still treat this as setup.
            tvPozycje.SetItemSelected(tvPozycje.FirstVisibleItem, true, true, true);
            tvPozycje.Focus();
            konstruktor = false;

            //blokowanie skanowania pozycji
            btOznaczZeskanowana.Visible = false;
            // For a WZ with scanning enabled, the passed document's warehouse status is copied
            // onto objdok and the scanned column is shown. UkryjSkanowaniePozycji was already
            // called above, but it runs again when the caller blocked the form, so the column just
            // made visible is hidden again.
            if (objdok.RodzajChar == 'W' && SkanowaniePozycjiWlaczone)
            {
                (objdok as CLDokumentMag).StatusMagazynowy =  (_dokument as CLDokumentMag).StatusMagazynowy;
                        
                tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_ZESKANOWANA].Visible = true;
                if (_czy_blokada)
                {
                    UkryjSkanowaniePozycji();
                }
            }

            //to jest przycisk oznacz skanowana terminalem
            bool viz = new string[] { "W", "V" }.Contains(_dokument.Rodzaj) && _dokument.Status != "S";
            // Terminal marking is offered for W and V documents whose status is not S, and only
            // when their warehouse uses terminals. The button stays disabled when the server
            // already reports the document as scanned.
            if (viz)
            {
                int nrMag = ((CLDokumentMag)_dokument).NrMagazynu;
                if (CLOgolne.ObslugaTerminaliMagazyn[nrMag])
                {
                    btOznaczZeskanowana.Visible = viz;
                    if (viz)
                    {
                        ZWDokument zwDokument = new ZWDokument();
                        bool terminalScan = zwDokument.SprawdzCzySkanowany(_dokument.DokId);
                        btOznaczZeskanowana.Enabled = !terminalScan;
                    }
                }
            } 
            
            //informacja o zaliczkach do faktury
            var zaliczkaInfoMsg = new ZaliczkaService().GetInfo(_dokument.DokId, _dokument.Rodzaj);
            // Advance-payment information for the document is shown once, as soon as the form
            // opens, whenever the service returns any text.
            if (!string.IsNullOrEmpty(zaliczkaInfoMsg))
            {
                MessageBox.Show(zaliczkaInfoMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            // Lets an embedding caller hide the select and cancel buttons.
            if (hideBottonButtons)
            {
	            btWybierz.Visible = false;
	            btZamknij.Visible = false;
            }
            
            
            btOdblokujNaTerm.Visible = false;
            // The unlock button is shown only to administrators, and only on documents whose kind
            // contains W or V. ContainsAny takes the kinds as one pipe-separated string.
            if (_dokument != null && _dokument.Rodzaj.ContainsAny("W|V")
                             && CLUzytkownik.Uzytkownik.Admin)
            {
	            btOdblokujNaTerm.Visible = true;
            }
        }

		/// <summary>
		/// Zwraca obiekt Dok Mag z zachowaniem statusu magazynowego
		/// </summary>
		/// <param name="_dokument"></param>
		/// <returns></returns>
		private static CLDokumentMag ZwrocDokumentMag(CLDokumentBase _dokument)
		{
			// A fresh load alone would not carry the in-memory warehouse status, so it is copied
			// from the passed object, which must therefore be a CLDokumentMag.
			var res = CLDokumentMag.ZwrocDokumentMag(_dokument.DokId);
			res.StatusMagazynowy = ((CLDokumentMag) (_dokument)).StatusMagazynowy;
			return res;
		}

		//kaucja
        private void ZaladujKaucje()
        {
            // Rebuilds the map from a position id to the ids of its deposit-note positions.
            // Creating a new map on each call keeps stale entries from surviving a refill after
            // deletion or editing.
            slownik_poz_kaucja = new Dictionary<int, List<int>>();
            anZwrotKaucji.Visible = false;
            
            // Deposits are loaded only for W documents. For every other kind the map stays empty
            // and the refund action stays hidden.
            if (objdok.Rodzaj != "W")
            {
                return;
            }
            
            var zwPozycje = new ZWPozycje();
            var dtPozKauc = zwPozycje.ZaladujPozycjeKaucji(objdok.DokId);
            // Rows with the same poz_id add to one list. For example, three rows for position 12
            // give a list of three ids, and the deposit column later shows 3.
            foreach (DataRow dr in dtPozKauc.Rows)
            {
                var kaucPozycjaId = int.Parse(dr["poz_id"].ToString());
                List<int> idsNotaPoz;
                if (!slownik_poz_kaucja.TryGetValue(kaucPozycjaId, out idsNotaPoz))
                {
                    idsNotaPoz = new List<int>();
                    slownik_poz_kaucja[kaucPozycjaId] = idsNotaPoz;
                }
                idsNotaPoz.Add(int.Parse(dr["nota_poz_id"].ToString()));
            }

            // The refund action appears only when at least one position has deposits and the form
            // is in EDYCJA.
            if (slownik_poz_kaucja.Count > 0 && tryb_formatki == FmDokumenty.TrybDokumentow.EDYCJA)
            {
                anZwrotKaucji.Visible = true;
            }
        }

		/// <summary>
		/// Assigns codes to the delete, edit and article actions by document kind. All three are
		/// reset to empty first. Stocktaking then overrides all three with REE, so a stocktaking
		/// document keeps REE even if an earlier kind check matched.
		/// </summary>
		private void UstawUprawnienia()
		{
			anUsun.UstawKod("");
			anEdytuj.UstawKod("");
			anArtykul.UstawKod("");
			if (objdok.Rodzaj == "F") 
			{
				anUsun.UstawKod("FAU");
			}
			if (objdok.Rodzaj == "G") 
			{
				anUsun.UstawKod("PAU");
			}
			if (objdok.Rodzaj == "W") 
			{
				anUsun.UstawKod("WUP");
			}
			if (objdok.Rodzaj == "C") 
			{
				anUsun.UstawKod("DEP");
			}
			if (remanent) 
			{
				anUsun.UstawKod("REE");
				anEdytuj.UstawKod("REE");
				anArtykul.UstawKod("REE");
			}
		}

		/// <summary>
		/// Builds the title from numer. The skonto suffix is added only while the toggle is
		/// enabled, and it switches between the two texts by Checked state. Flag bit 64 on a W
		/// document adds the transfer note.
		/// </summary>
		private void UstawOpis()
		{
			lbOpis.Text = numer; 
			if (anSkonto.Enabled) 
			{
				if (anSkonto.Checked) 
				{
					lbOpis.Text += "  (" + Teksty.ZwrocTekst(365) + ")"; // ze skontem
				}
				else 
				{
                    lbOpis.Text += "  (" + Teksty.ZwrocTekst(366) + ")"; // bez skonta
				}
			} 

			if (objdok.SprawdzZnacznik(64) && objdok.Rodzaj=="W")
			{
                //dokument z przeniesienia wz
                lbOpis.Text += " (z przeniesienia)";
			}
		}

		/// <summary>
		/// Rebuilds every row and the totals. A first pass turns every row of dt into a
		/// CLPozycjaObl for CLObliczenia, and a second pass creates list items for the rows not
		/// hidden by the filter. The marzaWartosc parameter shadows the field of the same name, so
		/// only the value passed in affects this call.
		/// </summary>
		private void WypelnijListe(bool zapamietaj_selected, bool marzaWartosc = false)
        {
	        var zwPozycje = new ZWPozycje();
            List<Pozycja> pozycjeWz = new List<Pozycja>();

			// The progress form is closed in finally, so it disappears even when the query throws.
			if (dt == null) 
			{
				var p = new FmProgressMaly();
				p.Pokaz();

				try 
				{
					var zwDokument = new ZWDokument();
					var docType = objdok.Rodzaj;
					// The kind string sent to the loader gets "|A" appended for warehouse
					// documents with destination A, and again for kinds containing M. For example,
					// W with Docelowo A becomes "W|A".
					if (objdok.MagSp && ((CLDokumentMag) objdok).Docelowo == "A") 
					{
						docType += "|A";
					}
					if (objdok.Rodzaj.IndexOf('M') != -1) 
					{
						docType += "|A";
					}
					// Collective corrections use their own query. That query also supplies the
					// per-row skonto, data_wystawienia_fa and numer_fa columns read later.
					if (rodzaj == "@") 
					{
						dt = zwDokument.ZaladujPozycjeKorektyZbiorczej(dok_id);
					}
					else
					{
						dt = zwDokument.ZaladujPozycjeDokumentu(dok_id, docType, dok_sprzedazy);
					}
				}
				finally 
				{
					p.Zamknij();
				}
			}
           

			// The selected id is taken before Clear so that, when zapamietaj_selected is true, the
			// refill can select the same position again.
			int selectedPozId = 0;
			ContainerListViewItem lviact = null;
			if (tvPozycje.SelectedItems.Count > 0) 
			{
                selectedPozId = tvPozycje.SelectedItems[0].Id;
			}

			tvPozycje.BeginUpdate();
			tvPozycje.Items.Clear();

			// Keyed by poz_id. A repeated id in dt overwrites the earlier calculation object.
			var pozycjeObl = new Dictionary<int, CLPozycjaObl>();
			//To są pozycje dokumentów wystawionych na bazie przygotowania do wydania.
			var pozycjeWystawioneWzeta = new Dictionary<int, CLPozycjaObl>();
			
			// Counts only non-deleted rows that are actually added to the list. It becomes the
			// position count shown in the info panel.
			int total = 0;
			var positionsQuantities = new Dictionary<int, decimal>();

			int lp = 0;
			// This pass builds calculation objects for every row, including deleted rows hidden by
			// cbUkryjSkasowane. The totals computed from pozycjeObl therefore do not depend on the
			// hide filter.
			foreach (DataRow dr in dt.Rows) 
			{
				// Skonto for a row is the document's value when the toggle is on and 0 otherwise.
				// A collective correction replaces it with the row's own skonto value.
				decimal dskonto = 0;
				if (anSkonto.Checked) 
				{
					dskonto = skonto;
				}

				// The flag is set when the document date, or for a collective correction the
				// related invoice date, falls before CLOgolne.DataSkontaREG. Only rows with
				// rodzaj_art K pass it on to CLPozycjaObl.
				var czySkontemRok = false;
				// korekty zakupowe beda z wartoscia netto przed skontem
				if (objdok.DataWystawienia < CLOgolne.DataSkontaREG) 
				{
					czySkontemRok = true;
				}
				if (objdok.RodzajChar == '@') 
				{
					dskonto = decimal.Parse(dr["skonto"].ToString());
					var dataWystawieniaFa = DateTime.Parse(dr["data_wystawienia_fa"].ToString());
					if (dataWystawieniaFa < CLOgolne.DataSkontaREG) 
					{
						czySkontemRok = true;
					}
				}

				var czySkontemRokSql = false; // zmienna korygujaca dotychczasowy sposob dzialania, na skutek wiazania do magazynu
				if (dr["rodzaj_art"].ToString() == "K"
					&& czySkontemRok) 
				{
					czySkontemRokSql = true;
				}
                    
				// The fields are parsed from their string form, so the values must be convertible
				// under the current culture's decimal and date formats.
				decimal procentVat = decimal.Parse(dr["procent_vat"].ToString());
				decimal ilosc = decimal.Parse(dr["ilosc"].ToString());
				decimal cena = decimal.Parse(dr["cena"].ToString());
				int pozId = int.Parse(dr["poz_id"].ToString());

				decimal skontoPoz = dskonto;

                // In correction selection, a corrected position uses its post-correction price and
                // quantity with skonto 0. Finding one such row also disables the skonto toggle for
                // the whole form.
                if (czy_wybor_do_korekty && zwPozycje.CzyJestKorekta(pozId))
                {
                    zwPozycje.ZwrocCeneIloscPoKorektach(pozId, true, out cena, out ilosc);
                    
                    // wybierane pozycje nie moga miec skontoPoz, bo zadna pozycja nie moze
                    // miec dwukrotnie wyliczonego skonta
                    skontoPoz = 0;
                    anSkonto.Enabled = false;
                }
				
				// Deleted status is passed as a bool. Whether deleted rows count in the totals is
				// decided inside CLPozycjaObl, not by the hide filter.
				var pozObl = new CLPozycjaObl(
					cena
					, ilosc
					, procentVat
					, dr["oznaczenie"].ToString()
					, decimal.Parse(dr["cena_przed_korekta"].ToString())
					, decimal.Parse(dr["ilosc_przed_korekta"].ToString())
					, skontoPoz // zmienna korygujaca dzialanie
					, dr["status"].ToString() == "S"// zmienna korygujaca dzialanie
					, czySkontemRokSql);// zmienna korygujaca dzialanie

				pozycjeObl[pozId] = pozObl;
				
				// On W documents, rows with a null doksp_id are also collected separately. Their
				// gross PLN sum becomes the remaining-gross figure.
				if (objdok.Rodzaj == "W" && dr.IsNull("doksp_id"))
				{
					pozycjeWystawioneWzeta[pozId] = pozObl;   
				}
			}

            // Kinds containing P, B or A and issued after
            // CLOgolne.ZmianaObliczenWalutowychNaPzDataOd are calculated with prices in PLN. Every
            // other document keeps the earlier currency calculation.
            var compatibilityMode = objdok.Rodzaj.IndexOfAny(new char[] { 'P', 'B', 'A' }) != -1;
            var cenaWPln = compatibilityMode && (objdok.DataWystawienia > CLOgolne.ZmianaObliczenWalutowychNaPzDataOd);

            // Totals are computed once over all rows. The info panel reads them only after the
            // list is filled.
            var oblicz = new CLObliczenia(pozycjeObl, objdok.Kurs, objdok.Korekta, objdok.SposobPrzeliczania, cenaWPln);
			oblicz.WykonajObliczenia();

			CLObliczenia obliczWystawioneWzeta = null;
			if (pozycjeWystawioneWzeta.Count > 0) 
			{
				obliczWystawioneWzeta = new CLObliczenia(pozycjeWystawioneWzeta, objdok.Kurs, objdok.Korekta, objdok.SposobPrzeliczania, cenaWPln);
				obliczWystawioneWzeta.WykonajObliczenia();
			}
            
			// The margin header changes with the mode: without the percent sign it shows values,
			// with it it shows percentages.
			if (marzaWartosc)
			    tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Text = Teksty.ZwrocTekst(162);
			else
                tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Text = Teksty.ZwrocTekst(162) + " %";

            // Scanned quantities are fetched for W documents only. For other kinds the map stays
            // empty.
            if (objdok.RodzajChar == 'W')
            {
                positionsQuantities = GetScanedWzPositionsQuantity(dt);
            }

            foreach (DataRow dr in dt.Rows) 
			{
				int pozId = int.Parse(dr["poz_id"].ToString());

				// The hide filter applies only here. Hidden deleted rows were already included in
				// pozycjeObl above.
				if (dr["status"].ToString() == "S" && cbUkryjSkasowane.Checked) continue;

				CLPozycjaObl pozObl = pozycjeObl[int.Parse(dr["poz_id"].ToString())];

				lp++;
				var lvi = tvPozycje.Items.Add("");

                string nazwa = dr["nazwa"].ToString();
                // A changed name stored on the position takes precedence over the article name.
                if (!dr.IsNull("zmieniona_nazwa"))
                {
                    nazwa = dr["zmieniona_nazwa"].ToString();
                }

                bool rezerwacja = false;
                // Bit 128 of znacznik sets rezerwacja, which paints the name red. Bit 256 (dark
                // green) or bit 64 (dark violet), checked later, overwrites that colour.
                if (!dr.IsNull("znacznik"))
                {
                    int znacznik = int.Parse(dr["znacznik"].ToString());
                    if ((znacznik & 128) == 128)
                        rezerwacja = true;

                }

                lvi.SubItems[(int)PozycjeColumnOrder.LP].Text = lp.ToString();
				lvi.SubItems[(int)PozycjeColumnOrder.NAZWA].Text = nazwa;

				lvi.SubItems[(int)PozycjeColumnOrder.PREFIKS].Text = dr["prefiks"].ToString();
				lvi.SubItems[(int)PozycjeColumnOrder.INDEKS].Text = dr["indeks"].ToString();

				// The linked number comes from numer_sp for warehouse documents, numer_dm for
				// sales documents and numer_fa for collective corrections. WypelnijSubDocelowo
				// shows it, or the destination text when it is empty.
				string ndok = dr["numer_sp"].ToString();
				if (objdok.MagSp == false) 
			    {
					ndok = dr["numer_dm"].ToString();
				}
                if (objdok.RodzajChar == '@')
                {
                    ndok = dr["numer_fa"].ToString();
                }
				// Quantity comes from the calculation object, so it reflects any post-correction
				// value chosen above rather than the raw column.
				lvi.SubItems[(int)PozycjeColumnOrder.ILOSC].Text = pozObl.Ilosc.ToDefaultUiFormat();
				lvi.SubItems[(int)PozycjeColumnOrder.JM].Text = Convert.ToString(dr["jm"]);
				lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_PRZED_KOR].Text = pozObl.IloscPrzedKorekta.ToString();
				lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_NA_STANIE].Text = dr["ilosc_na_stanie"].ToString();
				// cena netto skonto
				lvi.SubItems[(int)PozycjeColumnOrder.CENA_NETTO].Text = pozObl.CenaNettoSkonto.ToDefaultUiFormat();
				// cena_przed_korekta skonto
				lvi.SubItems[(int)PozycjeColumnOrder.CENA_NETTO_PRZED_KOR].Text = pozObl.CenaNettoPrzedKorektaSkonto.ToDefaultUiFormat();
				// cena brutto skonto
				lvi.SubItems[(int)PozycjeColumnOrder.CENA_BRUTTO].Text = pozObl.CenaBruttoSkonto.ToDefaultUiFormat();

                lvi.SubItems[(int)PozycjeColumnOrder.NETTO].Text = pozObl.WartoscNettoSkonto.ToDefaultUiFormat();
				lvi.SubItems[(int)PozycjeColumnOrder.NETTO_PLN].Text = pozObl.WartoscNettoSkontoPLN.ToDefaultUiFormat();
				lvi.SubItems[(int)PozycjeColumnOrder.VAT_PLN].Text = pozObl.WartoscVatSkontoPLN.ToDefaultUiFormat();
				lvi.SubItems[(int)PozycjeColumnOrder.BRUTTO_PLN].Text = pozObl.WartoscBruttoSkontoPLN.ToDefaultUiFormat();

				lvi.SubItems[(int)PozycjeColumnOrder.RABAT].Text = dr["rabat_procentowy"].ToDecimal().ToDefaultUiFormat();
                
				// Margin is read as a value or a percentage depending on the parameter, and with
				// or without discount depending on the skonto toggle. A database null shows "N/A".
				if (marzaWartosc)
				{
				    var marza = ShouldDisplayWorthWithDiscount
				        ? dr["margin_worth_with_discount"].FromDbToNullable<decimal>()
				        : dr["margin_worth_without_discount"].FromDbToNullable<decimal>();
                    lvi.SubItems[(int)PozycjeColumnOrder.MARZA].Text = marza.HasValue
                        ? marza.GetValueOrDefault().ToDefaultUiFormat()
                        : "N/A";
                }
				else
				{
				    var marza = ShouldDisplayWorthWithDiscount
				        ? dr["margin_with_discount"].FromDbToNullable<decimal>()
				        : dr["margin_without_discount"].FromDbToNullable<decimal>();
                    lvi.SubItems[(int)PozycjeColumnOrder.MARZA].Text = marza.HasValue
				        ? marza.GetValueOrDefault().ToDefaultUiFormat()
				        : "N/A";
                }
									   
                // Markup follows the same skonto choice, and a null also shows "N/A".
                var narzut = ShouldDisplayWorthWithDiscount 
                    ? dr["markup_with_discount"].FromDbToNullable<decimal>() 
                    : dr["markup_without_discount"].FromDbToNullable<decimal>();
				lvi.SubItems[(int)PozycjeColumnOrder.NARZUT].Text = narzut.HasValue
				    ? narzut.GetValueOrDefault().ToDefaultUiFormat()
				    : "N/A";
                
                lvi.SubItems[(int)PozycjeColumnOrder.DATA_UTWORZENIA].Text = dr["data_modyfikacji"].ToString();
				lvi.SubItems[(int)PozycjeColumnOrder.UZYTKOWNIK].Text = dr["nazwisko_imie"].ToString();
				lvi.SubItems[(int)PozycjeColumnOrder.KURS].Text = dr["kurs_dsp"].ToString();


				// These cells are filled only when the query returned the optional columns.
				// Otherwise they stay empty.
				if (dr.Table.Columns.Contains("nazwa_mag")) 
				{
					lvi.SubItems[(int)PozycjeColumnOrder.MAGAZYN].Text = dr["nazwa_mag"].ToString();
				}
				if (dr.Table.Columns.Contains("nr_przekierowanego")) 
				{
					lvi.SubItems[(int)PozycjeColumnOrder.NR_PRZEKIER].Text = dr["nr_przekierowanego"].ToString();
				}

				// For P documents, the markup cell is overwritten with the row's narzut value
				// regardless of the skonto choice.
				if (rodzaj == "P")
                {
                    lvi.SubItems[(int)PozycjeColumnOrder.NARZUT].Text = dr["narzut"].ToDecimal().ToDefaultUiFormat();
				}

				// Deleted rows are greyed, their checkbox is set to indeterminate and locked, and
				// they are left out of total.
				if (dr["status"].ToString() == "S") 
				{
					lvi.BackColor = Color.LightGray;
					lvi.ForeColor = Color.Gray;
					lvi.CheckBoxState = CheckState.Indeterminate;
					lvi.CheckEnabled = false;
				}
				else  
				{
					total++;
				}
  
				if (rezerwacja)
				    lvi.SubItems[(int) PozycjeColumnOrder.NAZWA].ForeColor = Color.Red;

				// definicja kolorow pozycji
				if (!dr.IsNull("znacznik")) 
                {
					int znacznik = int.Parse(dr["znacznik"].ToString());
					if ((znacznik & 256) == 256) 
					{
						lvi.SubItems[(int)PozycjeColumnOrder.NAZWA].ForeColor = Color.DarkGreen;
					}
					else if ((znacznik & 64) == 64) 
					{
						lvi.SubItems[(int)PozycjeColumnOrder.NAZWA].ForeColor = Color.DarkViolet;
					}
				}

				// CLPozycja wraps the row and becomes the item's Tag. MaKaucje is set only here,
				// from the deposit map.
				var objpoz = new CLPozycja(dr);//dodatkowa klasa kontener dla wartosci
                List<int> idsNotaPoz;
                if (slownik_poz_kaucja.Count > 0 && slownik_poz_kaucja.TryGetValue(pozId, out idsNotaPoz))
				{
					lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_KAUCJI].Text = idsNotaPoz.Count.ToString();
					objpoz.MaKaucje = true;
				}

                // The delivery number costs one server call per row. It is fetched only when
                // CzyWyswietlicKolumneDostawa allows it for this position.
                if (CzyWyswietlicKolumneDostawa(objpoz))
                {
                    string nrDokumentuZrodlaSprzedazy = zwPozycje.ZwrocNumerDokumentuZrodlaSprzedazyPozycji(objpoz.PozId);
                    lvi.SubItems[(int)PozycjeColumnOrder.DOSTAWA].Text = nrDokumentuZrodlaSprzedazy;
                }

				// Each non-deleted W row also becomes a Pozycja with its scanned quantity, or 0
				// when the server returned none. These build _dokWz after the loop.
				if (objdok.RodzajChar == 'W' && !PozycjaSkasowana(objpoz))
				{
					decimal scannedQuantity = 0;
                    positionsQuantities.TryGetValue(pozId, out scannedQuantity);
					var p = new SelroTro.Dokumenty.WZ.Pozycja(objpoz, scannedQuantity);
                    pozycjeWz.Add(p);

                    // SetScannedQuantityColumn also overwrites the quantity cell with the Pozycja
                    // quantity.
                    SetScannedQuantityColumn(lvi, p.IloscZeskanowana, p.Ilosc);
				}

				// Id and Tag must be set before WypelnijSubDocelowo, which reads the CLPozycja
				// from Tag.
				lvi.Id = pozId;
				lvi.Tag = objpoz;
				WypelnijSubDocelowo(lvi, ndok); // wypełnia "do" na podst dokPowiązanego
				if (lvi.Id == selectedPozId) 
				{
					lviact = lvi;
				}
			}

			tvPozycje.EndUpdate();

			edLiczbaPozycji.Text = total.ToDefaultUiFormat();
			edIlosc.Text = oblicz.SumaIlosci.ToDefaultUiFormat();
			edNettoWal.Text = oblicz.WartoscNettoSuma.ToDefaultUiFormat();

			// Collective corrections take their PLN sums from the document header; gross is netto
			// plus VAT. Other documents take all sums from the calculator.
			if (objdok.RodzajChar == '@') 
			{
			    edNettoPLN.Text = objdok.NettoPLN.ToDefaultUiFormat();
				edVatPLN.Text = objdok.VatPLN.ToDefaultUiFormat();
				edBruttoPLN.Text = (objdok.NettoPLN + objdok.VatPLN).ToDefaultUiFormat();
			}
			else 
			{
				edNettoPLN.Text = oblicz.WartoscNettoSumaPLN.ToDefaultUiFormat();
				edVatPLN.Text = oblicz.WartoscVatSumaPLN.ToDefaultUiFormat();
				edBruttoPLN.Text = oblicz.WartoscBruttoSumaPLN.ToDefaultUiFormat();
			}

			// Shows the gross sum of positions without a sales document, or the literal "0,00"
			// when there are none.
			if (pozycjeWystawioneWzeta.Count > 0) 
			{
				edPozostaloBrutto.Text = obliczWystawioneWzeta.WartoscBruttoSumaPLN.ToDefaultUiFormat();
			}
			else 
			{
				edPozostaloBrutto.Text = "0,00";
			}
          
			// Label widths are fixed only after the texts are set, and the boxes are repositioned
			// after their labels.
			UstawLabele();

			// A sort the user chose is kept. Otherwise the list is sorted by index ascending.
			if (tvPozycje.SortColumns.Length != 0) 
			{
				tvPozycje.Sort(true);
			}
			else 
			{
                tvPozycje.Sort((int)PozycjeColumnOrder.INDEKS, true, true);
			}

			// Row numbers are rewritten after sorting, so LP always follows the display order. For
			// example, after sorting by name the first row shown gets 1.
			lp = 1;
			foreach (ContainerListViewItem lvi in tvPozycje.Items) 
			{
				lvi.SubItems[(int)PozycjeColumnOrder.LP].Text = lp.ToString();
				lp++;
			}

			// The remembered row is selected and scrolled into view only when it still exists.
			// Otherwise the first visible row is selected.
			if (zapamietaj_selected && lviact != null) 
			{
				tvPozycje.SetItemSelected(lviact, true, true, true);
				tvPozycje.EnsureVisible();
			}
			else 
			{
				tvPozycje.SetItemSelected(tvPozycje.FirstVisibleItem, true, true, true);
			}
			BringToFront();
            tvPozycje.Focus();

            // _dokWz is rebuilt on every fill from the rows just read. Its positions therefore
            // always match the non-deleted rows now in the list.
            if (objdok.RodzajChar == 'W' && SkanowaniePozycjiWlaczone)
            {
                _dokWz =  new DokumentWz(
                          (CLDokumentMag)objdok, 
                          pozycjeWz.ToArray(), 
                          new ZWDokument(new SelroTro.ObiektyDanych.CurrentUserProvider()));
            }
		}

        /// <summary>
        /// A delivery number is looked up only for invoice, WZ or fiscal receipt documents, only
        /// while the SWD action is enabled, and only for positions accepted by
        /// CzyDokumentSprzedazowyZostalWystawiony.
        /// </summary>
        private bool CzyWyswietlicKolumneDostawa(CLPozycja objpoz)
        {
            return rodzaj.IsOneOf(
                SelroTro.Ogolne.Consts.DocumentType.InvoiceVat,
                SelroTro.Ogolne.Consts.DocumentType.Wz,
                SelroTro.Ogolne.Consts.DocumentType.ParagonFiskalny) && anWyborDostawy.Enabled && CzyDokumentSprzedazowyZostalWystawiony(objpoz);
        }

        private static bool CzyDokumentSprzedazowyZostalWystawiony(CLPozycja objpoz)
        {
            // && binds tighter than ||, so this reads: no sales document at all, or a sales
            // document with status Z.
            return objpoz.DokspId == 0 || objpoz.DokspId > 0 && objpoz.StatusSp == "Z";
        }

        private static bool PozycjaSkasowana(CLPozycja objpoz)
        {
            // Uses Contains rather than equality, so any status string containing S counts as
            // deleted.
            return objpoz.Status.Contains("S");
        }

        /// <summary>
        /// Collects every poz_id in the table, including deleted rows, and asks the server for the
        /// scanned quantities in one call. An empty table skips the call and returns an empty map.
        /// Dictionary.Add throws if the server returns the same PozId twice.
        /// </summary>
        private static Dictionary<int,decimal> GetScanedWzPositionsQuantity(DataTable dt)
        {
            var pozIds = new List<int>();
            var positionsQuantities = new Dictionary<int, decimal>();

            foreach (DataRow dr in dt.Rows)
            {
                pozIds.Add(int.Parse(dr["poz_id"].ToString()));
            }


            if (pozIds.IsNotEmpty())
            {
                var zwDokument = new ZWDokument();
                var dtos = zwDokument.ZwrocIloscZeskanowanychDlaPozycjiWz(pozIds.ToArray());
                foreach (var dto in dtos)
                {
                    positionsQuantities.Add(dto.PozId, dto.ScannedQuantity);
                }
            }
            return positionsQuantities;
        }

        /// <summary>
        /// The scanned cell turns green when the scanned quantity reaches or exceeds the total and
        /// red otherwise. For example, 3 scanned of 5 is red, and 5 of 5 or 6 of 5 is green.
        /// </summary>
        private static void SetScannedQuantityColumn(ContainerListViewItem lvi, decimal scannedQuantity, decimal totalQuantity)
        {
            lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_ZESKANOWANA].Text = scannedQuantity.ToDefaultUiFormat();
            lvi.SubItems[(int)PozycjeColumnOrder.ILOSC].Text = totalQuantity.ToDefaultUiFormat();
            if (totalQuantity <= scannedQuantity)
            {
                lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_ZESKANOWANA].ForeColor = Color.Green;
            }
            else
            {
                lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_ZESKANOWANA].ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// A non-empty linked document number takes priority. Otherwise the destination text is
        /// shown, in red for G and in the row's own colour for anything else.
        /// </summary>
        private void WypelnijSubDocelowo(ContainerListViewItem lvi, string dokument)
		{
			var poz = (CLPozycja)(lvi.Tag);
			if (dokument != "") 
			{
                lvi.SubItems[(int)PozycjeColumnOrder.NUMER_POWIAZANY].Text = dokument;
			}
			else 
			{
				lvi.SubItems[(int)PozycjeColumnOrder.NUMER_POWIAZANY].Text = CLOgolne.ZwrocDocelowoTekst(poz.Docelowo, Teksty);
				if (poz.Docelowo == "G") 
				{
					lvi.SubItems[(int)PozycjeColumnOrder.NUMER_POWIAZANY].ForeColor = Color.Red;
				}
				else 
				{
					lvi.SubItems[(int)PozycjeColumnOrder.NUMER_POWIAZANY].ForeColor = lvi.ForeColor;
				}
			}
		}

		/// <summary>
		/// Recomputes button and action states from the mode, the document and the first selected
		/// row. It runs on every selection change, so any state set here lasts only until the next
		/// one.
		/// </summary>
		private void UstawPrzyciski()
		{
			ContainerListViewItem lvi = null;
			CLPozycja objpoz = null;
			if (tvPozycje.SelectedItems.Count > 0) 
			{
				lvi = tvPozycje.SelectedItems[0];
				objpoz = (CLPozycja)(lvi.Tag);
			}

			btWybierz.Visible = false;
			// Select is shown in WYBOR and EDYCJA. In WYBOR it is disabled when the document's
			// status is S.
			if (tryb_formatki == FmDokumenty.TrybDokumentow.WYBOR || tryb_formatki == FmDokumenty.TrybDokumentow.EDYCJA) 
			{
				btWybierz.Visible = true;
			}
			btWybierz.Enabled = true;
			if (tryb_formatki == FmDokumenty.TrybDokumentow.WYBOR && status_dok == "S") 
			{
				btWybierz.Enabled = false;
			}

			btSzczegoly.Visible = true;
			btSzczegoly.Enabled = true;

			if (objdok.Rodzaj == "X") 
			{
				btSzczegoly.Enabled = false;
			}

			btDocelowo.Enabled = false;

			// The destination menu needs a kind containing W, edit mode, a dok_sprzedazy
			// containing N or A, and the WEN right, all together.
			if (rodzaj.IndexOf('W') != -1 && tryb_formatki == FmDokumenty.TrybDokumentow.EDYCJA && dok_sprzedazy.IndexOfAny(new char[] {
				'N', 'A'}) != -1 && CLAkcja.SprawdzPrawo("WEN")) 
			{
				btDocelowo.Enabled = true;
			}

			anEdytuj.Enabled = false;
			if (lvi != null) 
			{
				// Reads as: (not a correction and not stocktaking) or (stocktaking with status Z),
				// and it always needs a selected row.
				if (!objdok.Korekta && !remanent || remanent && objdok.Status == "Z") 
				{
					anEdytuj.Enabled = true;
				}
			}

			anUsun.Enabled = false;
			// Delete needs edit mode, a kind without D or P, and a selected non-deleted row with
			// either no sales document or one with status Z. For K articles, the button's own
			// Enabled is then set directly from the WZR right.
			if (tryb_formatki == FmDokumenty.TrybDokumentow.EDYCJA && objdok.Rodzaj.IndexOfAny(new char[] {
				'D', 'P'}) == -1 && lvi != null) 
			{
				if (objpoz.Status != "S") 
				{
					if (objpoz.DokspId > 0) 
					{
						if (objpoz.StatusSp == "Z") 
						{
							anUsun.Enabled = true;
						}
					}
					else 
					{
						anUsun.Enabled = true;
					}
					if (objpoz.Rodzaj_art == "K") 
					{
						btUsun.Enabled = CLAkcja.SprawdzPrawo("WZR");
					}
				}
			}

			anZwrotKaucji.Enabled = false;
			// Refund needs a selected non-deleted row that has deposits and whose sales status is
			// not W.
			if (lvi != null && objpoz.MaKaucje && objpoz.Status != "S" && objpoz.StatusSp != "W") 
			{
				anZwrotKaucji.Enabled = true;
			}

			anArtykul.Enabled = false;
			if (remanent && objdok.Status == "Z") 
			{
				anArtykul.Enabled = true;
			}

			tsmiWszyskieKolumny.Visible = false;
			// A contractor marked as nonexistent makes BlokadaEdycji override the states just
			// computed.
			if (kontrahent != null && kontrahent.NieIstnieje) 
			{
				BlokadaEdycji();
			}
            // For Z documents in edit mode with a selected position of status O, the row menu
            // switches to the one holding the regeneration split. That item is enabled only for K
            // articles.
            if (objpoz != null 
                && objdok.Rodzaj == "Z"
                && objpoz.Status == "O"
                && tryb_formatki == FmDokumenty.TrybDokumentow.EDYCJA)
            {
                tvPozycje.ItemContextMenu = contextMenuStrip2;
                rodzielPozycjeRegeneracjiToolStripMenuItem.Enabled = objpoz.Rodzaj_art == "K";

            }
		}

		/// <summary>
		/// Disables the editing actions as a group. UstawPrzyciski calls it after its own checks,
		/// so on each recompute it wins over them.
		/// </summary>
		private void BlokadaEdycji()
		{
			anArtykul.Enabled = false;
			anSkonto.Enabled = false;
			anUsun.Enabled = false;
			anEdytuj.Enabled = false;
			anZwrotKaucji.Enabled = false;
			anOdepnijWZ.Enabled = false;
			anUsunZeskanowane.Enabled = false;
		}

		/// <summary>
		/// Fills labels and menu captions from the message table by id. The select button's caption
		/// depends on whether the form selects or saves.
		/// </summary>
		private void PrzypiszTekstyDoKontrolek() 
		{
			lbLiczbaPozycjiOpis.Text = Teksty.ZwrocTekst(358) + ":";
			lbIloscOpis.Text = Teksty.ZwrocTekst(234) + ":";
			lbNettoPLNOpis.Text = Teksty.ZwrocTekst(239) + ":";
			lbVatPLNOpis.Text = Teksty.ZwrocTekst(241) + ":";
			lbBruttoPLNOpis.Text = Teksty.ZwrocTekst(242) + ":";

			btSzczegoly.Text = Teksty.ZwrocTekst(369);
			if (tryb_formatki == FmDokumenty.TrybDokumentow.WYBOR) 
			{
				btWybierz.Text = Teksty.ZwrocTekst(110);
			}
			if (tryb_formatki == FmDokumenty.TrybDokumentow.EDYCJA) 
			{
				btWybierz.Text = PelsalinResource.Zapisz;
			}

			btDocelowo.ToolTipText = Teksty.ZwrocTekst(426);
			cmiNaFakture.Text = Teksty.ZwrocTekst(431);
			cmiNaPrzymiarke.Text = Teksty.ZwrocTekst(432);
			cmiNieokreslone.Text = Teksty.ZwrocTekst(660);

			btHistoria.Text = Teksty.ZwrocTekst(134);
			btZamknij.Text = PelsalinResource.Anuluj;
			
			btEksport.ToolTipText = Teksty.ZwrocTekst(752);
			cmiKopiujIndeks.Text = Teksty.ZwrocTekst(1218);
			cmiEdytujSkanowanaIlosc.Text = Teksty.ZwrocTekst(2277);
			
			cbUkryjSkasowane.Text = Teksty.ZwrocTekst(1433);
			cmiFormatPB.Text = Teksty.ZwrocTekst(1570);
			cmiFormatMB.Text = Teksty.ZwrocTekst(1571);
            lbPozostaloBrutto.Text = Teksty.ZwrocTekst(1434) + ":";
		}

		/// <summary>
		/// Adds the 27 columns in PozycjeColumnOrder order and sets their sort types, then applies
		/// visibility rules one after another; later rules can hide what earlier ones showed.
		/// UstawMarzaNarzut swaps margin and markup before UstawKolumny receives the kind with
		/// apostrophes removed.
		/// </summary>
		private void ZbudujListePozycji() 
		{
			tvPozycje.BeginUpdate();
			tvPozycje.Columns.Clear();
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(655), 50, ContentAlignment.MiddleLeft);
			tvPozycje.Columns.Add(PelsalinResource.Nazwa, 200, ContentAlignment.MiddleLeft);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(141), 120, ContentAlignment.MiddleLeft);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(360), 150, ContentAlignment.MiddleLeft);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(388), 80, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add("JM", 80, ContentAlignment.MiddleCenter);
            tvPozycje.Columns.Add("Ilość zeskanowana", 80, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(663), 100, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(389), 100, ContentAlignment.MiddleRight);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(243), 100, ContentAlignment.MiddleRight);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(356), 100, ContentAlignment.MiddleRight);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(1080), 100, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(189) , 100, ContentAlignment.MiddleRight); //netto
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(239) , 100, ContentAlignment.MiddleRight); //netto pln
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(241) , 100, ContentAlignment.MiddleRight); //vat pln
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(242) , 100, ContentAlignment.MiddleRight); //brutto pln
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(237) , 100, ContentAlignment.MiddleRight); //kurs
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(124) + " %", 80, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(162) + " %", 80, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(979) + " %", 80, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(102), 150, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(133), 150, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add("Numer przekierowanego", 100, ContentAlignment.MiddleCenter);
			tvPozycje.Columns.Add(Teksty.ZwrocTekst(296), 120, ContentAlignment.MiddleCenter);
            tvPozycje.Columns.Add(Teksty.ZwrocTekst(2137), 150, ContentAlignment.MiddleCenter);

			tvPozycje.Columns[(int)PozycjeColumnOrder.LP].SortDataType = SortDataType.Numeric;
			tvPozycje.Columns[(int)PozycjeColumnOrder.NAZWA].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.PREFIKS].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.INDEKS].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.NUMER_POWIAZANY].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.JM].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_NA_STANIE].SortDataType = SortDataType.Numeric;
            tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_ZESKANOWANA].SortDataType = SortDataType.Numeric;
			tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_KAUCJI].SortDataType = SortDataType.Numeric;
			tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_PRZED_KOR].SortDataType = SortDataType.Numeric;
			tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_NETTO_PRZED_KOR].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_NETTO].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_BRUTTO].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.NETTO].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.NETTO_PLN].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.VAT_PLN].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.BRUTTO_PLN].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.RABAT].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.KURS].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.NARZUT].SortDataType = SortDataType.Decimal;
			tvPozycje.Columns[(int)PozycjeColumnOrder.DATA_UTWORZENIA].SortDataType = SortDataType.Date;
			tvPozycje.Columns[(int)PozycjeColumnOrder.UZYTKOWNIK].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.NR_PRZEKIER].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.MAGAZYN].SortDataType = SortDataType.Alphabet;
			tvPozycje.Columns[(int)PozycjeColumnOrder.DOSTAWA].SortDataType = SortDataType.Alphabet;

			
			tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_PRZED_KOR].Visible = false;
			tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_NETTO_PRZED_KOR].Visible = false;
			tvPozycje.Columns[(int)PozycjeColumnOrder.NUMER_POWIAZANY].Visible = false;
			tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_NA_STANIE].Visible = false;

			tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_KAUCJI].Visible = false;
			tvPozycje.Columns[(int)PozycjeColumnOrder.KURS].Visible = false;
			tvPozycje.Columns[(int)PozycjeColumnOrder.MAGAZYN].Visible = false;
            tvPozycje.Columns[(int)PozycjeColumnOrder.DOSTAWA].Visible = false; // Dostawa

		    // The delivery column needs the SWD action and either an F or G document with status
		    // Z, or a W document.
		    if (anWyborDostawy.Enabled && 
                ((rodzaj.ContainsAny("F|G") && objdok.Status == "Z") || rodzaj == "W")) {
                tvPozycje.Columns[(int)PozycjeColumnOrder.DOSTAWA].Visible = true;
		    }

			if (remanent) 
			{
				tvPozycje.Columns[(int)PozycjeColumnOrder.MAGAZYN].Visible = true;               
			}
			tvPozycje.Columns[(int)PozycjeColumnOrder.NR_PRZEKIER].Visible = false;

			if (slownik_poz_kaucja.Count > 0) 
			{
				tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_KAUCJI].Visible = true;
			}

			if (objdok.Korekta) 
			{
				tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_PRZED_KOR].Visible = true; //Ilość
                tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_NETTO_PRZED_KOR].Visible = true; //Cena netto
				tvPozycje.Columns[(int)PozycjeColumnOrder.KURS].Visible = true; 
			}

			tvPozycje.Columns[(int)PozycjeColumnOrder.RABAT].Visible = false;
			// Discount is shown only for kinds containing F, W or G; otherwise the default above
			// keeps it hidden. The price-rights rules below can hide it again.
			if (rodzaj.IndexOfAny(new char[] {
				'F', 'W', 'G'
			}) != -1) 
			{
				tvPozycje.Columns[(int)PozycjeColumnOrder.RABAT].Visible = true;
			}

			if (rodzaj.IndexOf('P') != -1) 
			{
				tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_NA_STANIE].Visible = true;
			}
			if (rodzaj.IndexOfAny(new char[] {
                'F', 'W', '3', 'G', 'R', '5', '@', 'C', 'V' 
            }) != -1) {
				tvPozycje.Columns[(int)PozycjeColumnOrder.NUMER_POWIAZANY].Visible = true;
			}

			if (rodzaj.IndexOfAny(new char[] {
				'N', 'Y'
			}) != -1) 
			{
				tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Visible = false;
			}
			// Kinds containing P, B, A, 4, Z, V or C are treated as not sales. Sales documents
			// need PRS to show prices and values, and the others need PRC.
			bool czysprzedaz = true;
			if (rodzaj.ContainsAny("P|B|A|4|Z|V|C")) 
			{
				czysprzedaz = false;
			}

			if ((!CLAkcja.SprawdzPrawo("PRS") && czysprzedaz) || (!czysprzedaz && !CLAkcja.SprawdzPrawo("PRC"))) 
			{
                tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_NETTO_PRZED_KOR].Visible = false;
                tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_BRUTTO].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.CENA_NETTO].Visible = false;

				tvPozycje.Columns[(int)PozycjeColumnOrder.NETTO].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.NETTO_PLN].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.VAT_PLN].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.BRUTTO_PLN].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.RABAT].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.NARZUT].Visible = false;
			}
			// PRC alone also governs discount, margin and markup for every kind, including sales
			// documents whose PRS right passed above.
			if (!CLAkcja.SprawdzPrawo("PRC")) 
			{
				tvPozycje.Columns[(int)PozycjeColumnOrder.RABAT].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Visible = false;
				tvPozycje.Columns[(int)PozycjeColumnOrder.NARZUT].Visible = false;
			}

			tvPozycje.EndUpdate();
			UstawMarzaNarzut();
			tvPozycje.UstawKolumny(rodzaj.Replace("'", ""));
		}

		/// <summary>
		/// Keeps only one of margin and markup visible. In Narzut mode a visible markup column is
		/// hidden and margin shown; in the other mode a visible margin column is hidden and markup
		/// shown. When neither is visible, nothing changes.
		/// </summary>
		private void UstawMarzaNarzut() 
		{
			if (CLOgolne.MarzaNarzut == MarzaNarzut.Narzut) 
			{
				if (tvPozycje.Columns[(int)PozycjeColumnOrder.NARZUT].Visible) 
				{
					tvPozycje.Columns[(int)PozycjeColumnOrder.NARZUT].Visible = false;
					tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Visible = true;
				}
			}
			else 
			{
				if (tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Visible) 
				{
					tvPozycje.Columns[(int)PozycjeColumnOrder.NARZUT].Visible = true;
					tvPozycje.Columns[(int)PozycjeColumnOrder.MARZA].Visible = false;
				}
			}
		}

		#region Kod wykonywany po naciśnięciu guzików

		private void btZamknij_Click(object sender, EventArgs e)
		{
			// A Cancel result makes FmPozycje_FormClosing ask about unsaved destination changes
			// before the form goes away.
			DialogResult = DialogResult.Cancel;
			Close();
        }

        /// <summary>
        /// Lays out the info panel from left to right. Each box sits 3 px after its label, and each
        /// next label 30 px after the previous box. For example, a label at 7 with width 72 puts
        /// its box at 82. The foreign-net pair is skipped for the default currency.
        /// </summary>
        private void UstawLabele() 
		{
			int delta_x = 30; //przesuniecie miedzy labelami
			int odstep_x = 3;

			edLiczbaPozycji.Left = lbLiczbaPozycjiOpis.Left + lbLiczbaPozycjiOpis.Width + odstep_x;

			lbIloscOpis.Left = edLiczbaPozycji.Left + edLiczbaPozycji.Width + delta_x;
			edIlosc.Left = lbIloscOpis.Left + lbIloscOpis.Width + odstep_x;

			if (waluta != SelroTro.ObiektyDanych.Waluty.ZwrocNazwyWalut()[CLOgolne.WalutaDomyslna]) 
			{
				lbNettoWalOpis.Left = edIlosc.Left + edIlosc.Width + delta_x;
				edNettoWal.Left = lbNettoWalOpis.Left + lbNettoWalOpis.Width + odstep_x;

				lbNettoPLNOpis.Left = edNettoWal.Left + edNettoWal.Width + delta_x;
			}
			else 
			{
				lbNettoPLNOpis.Left = edIlosc.Left + edIlosc.Width + delta_x;
			}
            
			edNettoPLN.Left = lbNettoPLNOpis.Left + lbNettoPLNOpis.Width + odstep_x;

			lbVatPLNOpis.Left = edNettoPLN.Left + edNettoPLN.Width + delta_x;
			edVatPLN.Left = lbVatPLNOpis.Left + lbVatPLNOpis.Width + odstep_x;

			lbBruttoPLNOpis.Left = edVatPLN.Left + edVatPLN.Width + delta_x;
			edBruttoPLN.Left = lbBruttoPLNOpis.Left + lbBruttoPLNOpis.Width + odstep_x;

            lbPozostaloBrutto.Left = edBruttoPLN.Left + edBruttoPLN.Width + delta_x;
			edPozostaloBrutto.Left = lbPozostaloBrutto.Left + lbPozostaloBrutto.Width + odstep_x;
		}

		/// <summary>
		/// With KeyPreview on, the form sees keys before tvPozycje. Escape first clears an active
		/// filter and closes the form only when the filter is empty. Ctrl+A here swaps the
		/// margin/markup setting, while tvPozycje_KeyDown also checks all visible rows on the same
		/// keys.
		/// </summary>
		private void FmPozycje_KeyDown(object sender, KeyEventArgs e) 
		{
			if (e.KeyCode == Keys.Escape) 
			{
				if (filterTextBox1.Text != "") 
				{
					tvPozycje.ResetFilter(false);
				}
				else 
				{
					btZamknij_Click(null, null);
				}
			}
			if (e.KeyCode == Keys.A && e.Control) 
			{
				CLObiekty.ZmienMarzaNarzut();
				UstawMarzaNarzut();
			}
		}

		/// <summary>
		/// Flips the toggle and refills from the cached dt, keeping the selection. No reload is
		/// needed because skonto is applied during calculation.
		/// </summary>
		private void btSkonto_Click(object sender, EventArgs e) 
		{
			anSkonto.Checked = !anSkonto.Checked;

			WypelnijListe(true, false);
			UstawOpis();
		}

		/// <summary>
		/// Kind J opens the cancellation form and saves its remarks on OK. Other kinds open the
		/// document details, editable only while the document is unprinted and the form is not in
		/// select mode. Receipt invoices show their linked F document. On OK, skonto and rows are
		/// reloaded.
		/// </summary>
		private void btSzczegoly_Click(object sender, EventArgs e) 
		{
			if (rodzaj == "J") 
			{
				var fmAnulowanie = new FmAnulowanie(objdok.NrDokPowiazanego, objdok.DataWystawienia.ToShortDateString(), objdok.Uwagi, true, false, objdok.UzytId);
				if (fmAnulowanie.ShowDialog() != DialogResult.OK) return;
				((CLDokumentSp)objdok).ZapiszUwagi(fmAnulowanie.ZwrocUwagi());
			}
			else 
			{
				FmDokumenty.TrybDokumentow tryb_szczegolow = FmDokumenty.TrybDokumentow.PRZEGLAD;
				if (stan_wydruku_dok == "N") 
				{
					tryb_szczegolow = FmDokumenty.TrybDokumentow.EDYCJA;
				}
				if (tryb_formatki == FmDokumenty.TrybDokumentow.WYBOR) 
				{
					tryb_szczegolow = FmDokumenty.TrybDokumentow.PRZEGLAD;
				}

				int iddok = dok_id;
				string rodzaj_dok = objdok.Rodzaj;
				if (objdok is CLDokumentSp && ((CLDokumentSp)objdok).FakturaParagonowa)
				{
					iddok = ((CLDokumentSp)objdok).IdPowiazanego;
					rodzaj_dok = "F";
				}

				var result = FmDokumenty.PokazSzczegolyDokumentu(iddok, rodzaj_dok, tryb_szczegolow, false);
				if (result == DialogResult.OK) 
				{
					var zwdok = new ZWDokument();
					skonto = zwdok.OdczytajSkontoZDokumentu(dok_id);
					dt = null;
					WypelnijListe(true, false);
				}
			}
		}

		private void btWybierz_Click(object sender, EventArgs e) 
		{
			// In EDYCJA, pending destinations are sent only for rows without a sales document, as
			// "id|destination|regId" strings. For example, position 12 with destination G and
			// RegId 0 gives "12|G|0". A server failure shows an error and keeps the form open.
			if (tryb_formatki == FmDokumenty.TrybDokumentow.EDYCJA) 
			{
				if (edycja) 
				{
					var lista = new List<string>();

					foreach (ContainerListViewItem lvi in tvPozycje.Items) 
					{
						var poz = (CLPozycja)(lvi.Tag);
						if (poz.DokspId == 0) 
						{
							lista.Add(lvi.Id.ToString() + "|" + poz.Docelowo + "|" + poz.RegId);
						}
					}

					if (lista.Count > 0) 
					{
						var zwpoz = new ZWPozycje();
						if (!zwpoz.ZmienDocelowoPozycji(lista.ToArray(), dok_id, rodzaj, CLUzytkownik.Uzytkownik.Uzyt_id)) 
						{
							Teksty.Blad(647);
							return;
						}
					}
				}
				DialogResult = DialogResult.OK;
				Close();
			}
			// In WYBOR, the first selected row is returned. Prefix and index are read from
			// subitems 2 and 3, matching PREFIKS and INDEKS.
			if (tryb_formatki == FmDokumenty.TrybDokumentow.WYBOR) 
			{
				var lvi = tvPozycje.SelectedItems[0];
				wybrane_prefiksindeks = lvi.SubItems[2].Text + "|" + lvi.SubItems[3].Text;
				wybrane_pozid = lvi.Id;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		#endregion

		/// <summary>
		/// Enter edits the row when allowed, or selects it in WYBOR. Delete runs the deletion and
		/// returns, so Ctrl+M is not checked in the same event.
		/// </summary>
		private void tvPozycje_KeyDown(object sender, KeyEventArgs e) 
		{
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control) {
                btZaznaczWidoczne_Click(null, null);
            }
			if (e.KeyCode == Keys.Return) 
			{
				if (tryb_formatki != FmDokumenty.TrybDokumentow.WYBOR && anEdytuj.Enabled) 
				{
					btEdycjaPozycji_Click(null, null);
				}
				else if (tryb_formatki == FmDokumenty.TrybDokumentow.WYBOR) 
				{
					btWybierz_Click(null, null);
				}
			}
		    

			if (e.KeyCode == Keys.Delete && anUsun.Enabled) 
			{
				btUsun_Click(null, null);
                return;
			}
		    // && binds tighter than ||, so this returns for a null document or for any kind other
		    // than F and G.
		    if (objdok == null || objdok.Rodzaj != "F" && objdok.Rodzaj != "G") return;
		    if (e.KeyCode != Keys.M || !e.Control) return;
		    marzaWartosc = !marzaWartosc;
		    WypelnijListe(true, marzaWartosc);
		}

		/// <summary>
		/// Walks only the visible items, so rows hidden by the filter keep their check state.
		/// Nothing happens when the list has no checkboxes.
		/// </summary>
		private void btZaznaczWidoczne_Click(object sender, EventArgs e) 
		{
			if (!tvPozycje.CheckedListView) return;

			for (ContainerListViewItem lvi = tvPozycje.FirstVisibleItem; lvi != null; lvi = lvi.NextVisibleItem) 
			{
				lvi.CheckBoxState = CheckState.Checked;
			}
		}

		private void btOdznaczWidoczne_Click(object sender, EventArgs e) 
		{
			for (ContainerListViewItem lvi = tvPozycje.FirstVisibleItem; lvi != null; lvi = lvi.NextVisibleItem) 
			{
				lvi.CheckBoxState = CheckState.Unchecked;
			}
		}

		private void cmiNaFakture_Click(object sender, EventArgs e) 
		{
			ZmienDocelowo("F");
		}

		/// <summary>
		/// Checked rows take priority over the selection. Rows with a sales document and K articles
		/// are skipped, and invoice-only positions accept only F. A single selected invoice-only
		/// row is left unchanged, even for F. Changes stay in memory until btWybierz_Click saves
		/// them.
		/// </summary>
		private void ZmienDocelowo(string docelowo) 
		{
			if (tvPozycje.CheckedItems.Count > 0)
            {
				foreach (ContainerListViewItem lvi in tvPozycje.Items)
				{
					if (lvi.CheckBoxState != CheckState.Checked) continue;
					var poz = (CLPozycja) (lvi.Tag);
					if (poz.DokspId != 0) continue;
					if (poz.Rodzaj_art == "K") continue;
					if (docelowo != "F" && poz.TylkoFaktura) continue;
					poz.Docelowo = docelowo;
					// A position linked to a regeneration also passes the new destination to the
					// row whose PozId equals RegId.
					if (poz.RegId > 0)
					{
						ZmienDocelowoNaREG(poz.RegId, docelowo);
					}					
					WypelnijSubDocelowo(lvi, "");
				}

			}
			else if (tvPozycje.SelectedItems.Count > 0) 
			{
				var lvi = tvPozycje.SelectedItems[0];
				var poz = (CLPozycja)(lvi.Tag);

				if (poz.DokspId != 0) 
				{
					return;
				}
				if (poz.Rodzaj_art == "K") 
				{
					return;
				}
				if (!poz.TylkoFaktura) 
				{
					poz.Docelowo = docelowo;
					if (poz.RegId > 0)
					{
						ZmienDocelowoNaREG(poz.RegId, docelowo);
					}
				}
				WypelnijSubDocelowo(lvi, "");
			}
			// Checks are cleared after the change, so the next call falls back to the selection
			// unless rows are checked again.
			tvPozycje.ClearCheckedItems();
			edycja = true;
		}

		/// <summary>
		/// Updates the first row whose position id equals regid and stops there. When no row
		/// matches, nothing changes.
		/// </summary>
		private void ZmienDocelowoNaREG(int regid, string docelowo)
		{
			foreach (ContainerListViewItem lvi in tvPozycje.Items)
			{
				var poz = lvi.Tag as CLPozycja;
				if (poz.PozId != regid) continue;
				poz.Docelowo = docelowo;
				WypelnijSubDocelowo(lvi, "");
				break;
			}
		}

		private void cmiNaPrzymiarke_Click(object sender, EventArgs e) 
		{
			ZmienDocelowo("G");
		}

		private void cmiNieokreslone_Click(object sender, EventArgs e) 
		{
			ZmienDocelowo("N");
		}

		private void FmPozycje_FormClosing(object sender, FormClosingEventArgs e) 
		{
            // Window and column layout are saved even when the close is then cancelled by the
            // question below.
            CLUstawieniaOkna.ZapiszOkno(this);

			if (DialogResult != DialogResult.OK) 
			{
				if (edycja) 
				{
					if (Teksty.Pytanie(541) != DialogResult.Yes) 
					{
						e.Cancel = true;
					}
				}
			}
			tvPozycje.ZapiszKonfigKolumn();
		}

        /// <summary>
        /// Checks the selected row's linked ZD document first, then the PAU right for G kinds. It
        /// collects the checked rows that CzyMoznaUsunac accepts, falling back to the selected row,
        /// and asks once for confirmation. Each matching kind group then runs its own server call,
        /// and any failure reports and stops. On success, the rows and deposit map are reloaded.
        /// </summary>
        private void btUsun_Click(object sender, EventArgs e) 
		{
            if (!SprwadzenieCzyMoznaUsunacPozycje()) return;
                        
			var act = new CLAkcja("PAU");

			if ((objdok.Rodzaj.IndexOf('G') != -1) && !act.Enabled) 
			{
				Teksty.Uwaga(862);
				return;
			}
             
            var pozIds = new List<int>();
			var regenerationPositionsQuantity = new Dictionary<int, decimal>();
			var usunposwz = new List<int>();
			var usunposrem = new List<CLPozycja>();
			var zwsp = new ZWSprzedaz();
			var zwdos = new ZWDostawa();

			foreach (ContainerListViewItem lvi in tvPozycje.CheckedItems) 
			{
                if (!CzyMoznaUsunac(lvi))continue;

                pozIds.Add(lvi.Id);
                var pozObj = (CLPozycja)lvi.Tag;
                regenerationPositionsQuantity.Add(lvi.Id, pozObj.Ilosc);

                // Linked sales document ids are gathered without duplicates. The WZ deletion call
                // receives them together with the position ids.
                if (pozObj.DokspId > 0 && !usunposwz.Contains(pozObj.DokspId)) 
                {
                    usunposwz.Add(pozObj.DokspId);
                }
                
                usunposrem.Add(pozObj);
			}

			// No acceptable checked row means only the selected row is considered. It still has to
			// pass CzyMoznaUsunac.
			if (pozIds.Count == 0) 
			{
				if (tvPozycje.SelectedItems.Count == 0) return;
				if (CzyMoznaUsunac(tvPozycje.SelectedItems[0])) 
				{
					pozIds.Add(tvPozycje.SelectedItems[0].Id);
					var pozObj = (CLPozycja) tvPozycje.SelectedItems[0].Tag;
					regenerationPositionsQuantity.Add(pozObj.PozId, pozObj.Ilosc);

					if (pozObj.DokspId > 0) 
					{
						usunposwz.Add(pozObj.DokspId);
					}
                    
					usunposrem.Add(pozObj);
				}
			}

			if (pozIds.Count == 0) 
			{
				return;
			}

			if (Teksty.Pytanie(661) != DialogResult.Yes) 
			{
				return;
			}

			// For "Y" documents, the link is removed item by item once the deletion is confirmed.
			// The first failure stops the whole deletion.
			if (rodzaj.IndexOfAny(new char[] { 'Y' }) != -1) 
			{
				foreach (var pozObj in usunposrem) 
				{
					// Usun powiazanie WZ-ta, jęsli nie to powiadom o bledzie
					if (!zwsp.UsunPozycjeZMinusR(pozObj.ArtId
                                                , pozObj.PozId
                                                , pozObj.NrMagazynuPoz
                                                , pozObj.Ilosc
                                                , CLUzytkownik.Uzytkownik.Uzyt_id, dok_id)) 
					{
						Teksty.Blad(644);
						return;
					}
				}
			}

			// Kinds containing W or 3 go through one call. -1 is an error and stops; 1 shows an
			// extra warning; the returned return locations are then passed on to the location
			// list.
			if (rodzaj.IndexOfAny(new char[] { 'W', '3' }) != -1) 
			{
				var powodyUsuniecia = new List<string>();
				if (pozIds.Count > 0)
				{
					LokalizacjaZwroty[] lokalizacje;
					var res = zwsp.SkasujPozycjeWZPowodyUsuniecia(pozIds.ToArray(), usunposwz.ToArray(), dok_id, CLOgolne.SposobPodsumowania, CLUzytkownik.Uzytkownik.Uzyt_id, false, powodyUsuniecia.ToArray(), out lokalizacje);
					if (res == -1) 
					{
						Teksty.Blad(644);
						return;
					}
					if (res == 1)
					    Teksty.Uwaga(1735);						
					FmListaLokalizacji.WypelnijLokalizacjeZwroty(lokalizacje);
				}
			}
            
            if (rodzaj.IndexOfAny(new char[] { 'F', 'G', 'R', '5', 'Z' }) != -1) 
			{
				if (!zwsp.UsunPozycjeZDokSp(pozIds.ToArray(), dok_id, CLOgolne.SposobPodsumowania, rodzaj, CLUzytkownik.Uzytkownik.Uzyt_id)) 
				{
					Teksty.Blad(644);
					return;
				}
			}

			// V and C delete one position per call, and the second flag is true only for C.
			// Locations from every call are collected and shown together once the loop finishes.
			if (rodzaj.IndexOfAny(new char[] { 'V', 'C' }) != -1)
            {
				string logs = "";
	            var lokalizacje = new List<LokalizacjaZwroty>();

				foreach(int p in pozIds)
				{
                    LokalizacjaZwroty[] loks;
					if (!zwdos.SkasujPozycjeBraki_WZD(dok_id, 0, p, CLOgolne.SposobPodsumowania, CLUzytkownik.Uzytkownik.Uzyt_id, rodzaj == "C", logs, out loks )) 
					{
						Teksty.Blad(644);
						return;
					}
					if (loks != null) 
					{
						lokalizacje.AddRange(loks);
					}
	            }
	            FmListaLokalizacji.WypelnijLokalizacjeZwroty(lokalizacje.ToArray());
	        }

	        // Proforma deletion takes the position ids as strings.
	        if (rodzaj.IndexOfAny(new char[] { 'N' }) != -1) 
			{
				var posid = new List<string>();
				foreach (int po in pozIds) 
				{
					posid.Add(po.ToString());
				}
				if (!zwsp.SkasujPozycjeProformyPlus(posid.ToArray(), dok_id, CLUzytkownik.Uzytkownik.Uzyt_id)) 
				{
					Teksty.Blad(644);
					return;
				}
			}

			// K and T delete the first selected row from the correction. Result 'b' is an error
			// and 'n' a warning; both stop before the reload.
			if (rodzaj.IndexOfAny(new char[] { 'K', 'T' }) != -1) 
			{
				var idwskazanywpis = ((CLDokumentSp)objdok).IdPowiazanego;

				var result = zwsp.UsunPozycjeZKorekty(tvPozycje.SelectedItems[0].Id, dok_id, idwskazanywpis, CLUzytkownik.Uzytkownik.Uzyt_id);

				if (result == 'b') 
				{
					Teksty.Blad(644);
					return;
				}
				if (result == 'n') 
				{
					Teksty.Uwaga(1127);
					return;
				}
			}
			// Deposits are reloaded before the refill so that deleted positions lose their deposit
			// counts.
			dt = null;
			ZaladujKaucje();
			WypelnijListe(true);
			UstawPrzyciski();
		}
        
        /// <summary>
        /// Warehouse issue kinds W, 3, V and C allow a row without a sales document or with one in
        /// status Z. Kinds F, G, R, 5, N, Y, Z, K and T require the document status Z. In both
        /// groups a K article also needs WZR, and a warning is shown for each rejected row.
        /// </summary>
        private bool CzyMoznaUsunac(ContainerListViewItem lvi)
        {
            var pozObj = (CLPozycja)lvi.Tag;

            if (rodzaj.IndexOfAny(new char[] { 'W', '3', 'V', 'C' }) != -1) //wydanie z magazynu
            {
                if (!CLAkcja.SprawdzPrawo("WZR") && pozObj.Rodzaj_art == "K")
                {
                    Teksty.Uwaga(1752);
                    return false;
                }
                if (pozObj.StatusSp == "Z" || pozObj.DokspId == 0)
                {
                    return true;
                }
            }
            else if (rodzaj.IndexOfAny(new char[] { 'F', 'G', 'R', '5', 'N', 'Y', 'Z', 'K', 'T' 
            }) != -1)
            {
                if (status_dok == "Z")
                {
                    if (!CLAkcja.SprawdzPrawo("WZR") && pozObj.Rodzaj_art == "K")
                    {
                        Teksty.Uwaga(1752);
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

		private void btEdycjaPozycji_Click(object sender, EventArgs e) 
		{
			var objpoz = (CLPozycja)tvPozycje.SelectedItems[0].Tag;
			// Starts true and becomes false when any blocking condition holds. The result is
			// passed to FmEdycjaPozycji as its blokada argument.
			var blokada = true;
			if (czy_blokada ||
                (objdok is CLDokumentSp && ((CLDokumentSp) objdok).Zafiskalizowany == "T") 
                || objpoz.Status == "S" 
                || objdok.Rodzaj.IndexOfAny(new char[] { 'F', 'G', 'W', 'C' }) == -1 
                || tryb_formatki == FmDokumenty.TrybDokumentow.WYBOR 
                || (objdok.Rodzaj == "W" && objpoz.StatusSp == "W") 
                || (tvPozycje.SelectedItems[0].SubItems[2].Text == "REK" 
                        && !CLAkcja.SprawdzPrawo("WER"))) 
			{
                blokada = false;
            }  
            
			// Stocktaking positions open FmEdycjaPozRem only while the document status is Z. For
			// other statuses no form opens, but the list is still reloaded.
			if (objdok.Rodzaj.IndexOfAny(new char[] { 'Y', 'N' }) != -1) 
			{
				if (objdok.Status == "Z") 
				{
					var f = new FmEdycjaPozRem(objpoz.PozId
                                            ,objpoz.ArtId
                                            ,objpoz.NrStawkVat
                                            ,objpoz.Nazwa
                                            ,objpoz.Prefiks
                                            ,objpoz.Indeks
                                            ,objdok.DokId
                                            ,objdok.Rodzaj
                                            ,objpoz.NrMagazynuPoz
                                            , objpoz.Cena
                                            ,objpoz.Ilosc
                                            ,objdok.FiliaId
                                            ,objpoz.SztywnaCena);
					if (f.ShowDialog() != DialogResult.OK) 
					{
						return;
					}
				}
			}
			else 
			{
				// The reservation flag is set for W and C documents when the position has no sales
				// document or one with status Z.
				bool czyRezerwacja = false;
				if (objdok.Rodzaj.IndexOfAny(new char[] { 'W', 'C' }) != -1) 
				{
					if (objpoz.DokspId == 0 || (objpoz.DokspId != 0 && objpoz.StatusSp == "Z")) 
					{
						czyRezerwacja = true;
					}
				}
				// The edit form receives the documents attached to the position: the WZ itself for
				// W documents, and the loaded sales document for F, G and W positions that have
				// one.
				if (objdok.Rodzaj == "W") 
				{
					objpoz.DokumentMag = (CLDokumentMag)objdok;
				}
				if (objdok.Rodzaj == "F" || objdok.Rodzaj == "G" || objdok.Rodzaj == "W") 
				{
					var dokspId = objpoz.DokspId;
					if (dokspId > 0) 
					{
						objpoz.DokumentSp = CLDokumentSp.ZwrocDokumentSp(dokspId);
					}
				}

				var f = new FmEdycjaPozycji(objpoz, kontrahent, blokada, false, null, 0, czyRezerwacja, objdok.Rodzaj, objdok.Kurs);
				f.ShowDialog();

				if (f.DialogResult != DialogResult.OK) 
				{
					return;
				}
			}

			dt = null;

			ZaladujKaucje();

			WypelnijListe(true);

            // On a scanned WZ, the freshly rebuilt _dokWz is compared with the edited position so
            // scans above the new quantity can be moved or cut.
            if (objdok.RodzajChar == 'W' && SkanowaniePozycjiWlaczone)
            {
                ScannedQuantityCheckAndUpdateAfterEdition(objpoz);
            }
		}

        /// <summary>
        /// Builds the message name from the article and, if it has one, its regeneration article.
        /// _dokWz then moves surplus scans to another position of the same article and says so.
        /// When the over-scan exception is thrown, the message reports the quantity removed. Both
        /// articles' rows are then redrawn from _dokWz.
        /// </summary>
        private void ScannedQuantityCheckAndUpdateAfterEdition(CLPozycja objpoz)
        {
            var idMag = CLListaFilii.AkutalnaFilia.ZwrocMagazynGlowny().NrMagazynu;
            // kontrahent is loaded only when the document has one; without it the contractor id is 0.
            var article = CLArtykul.ZwrocArtykul(objpoz.ArtId, kontrahent?.Kontr_id ?? 0, CLOgolne.WalutaDomyslna, true, idMag);
            var artMsgName = "[" + article.Prefiks + " " + article.Indeks + "]";
            if (article.Regeneracja_id > 0)
            {
                var regArticle = CLArtykul.ZwrocArtykul(article.Regeneracja_id, kontrahent?.Kontr_id ?? 0, CLOgolne.WalutaDomyslna, true, idMag);
                artMsgName += " oraz wkładu regeneracyjnego [" + regArticle.Prefiks + " " + regArticle.Indeks + "]";
            }
            
            try
            {
                if (_dokWz.SplitEditedPositionScans(objpoz.PozId))
                {
                    Teksty.Informacja("Nadmiarowa liczba zeskanowanych została przeniesiona do innej pozycji artykułu " + artMsgName + ".");

                }
            }
            catch (AttemptToScanMoreArticlesThanOnWzException ex)
            {
                Teksty.Informacja(string.Format("Ilość zeskanowanych pozycji została zmniejszona dla artykułu {0} o {1}", artMsgName, ex.RedundantQuantity));
            }
            RefreshScanedQuantityOnTvPozycje(article);

        }

		private void tvPozycje_DoubleClick(object sender, EventArgs e)
		{
			if (anEdytuj.Enabled) 
			{
				btEdycjaPozycji_Click(null, null);
			}
		}

		private void tvPozycje_SelectedItemsChanged(object sender, EventArgs e) 
		{
			UstawPrzyciski();
		}

		/// <summary>
		/// The field-value dictionary for the history form comes from the warehouse or the sales
		/// document class, depending on MagSp.
		/// </summary>
		private void btHistoria_Click(object sender, EventArgs e)
        {
            var f = new FmHistoria(objdok.NazwaTabeli, objdok.DokId, objdok.MagSp 
            ? ((CLDokumentMag)objdok).ZwrocSlownikPoleWartosc() 
            : ((CLDokumentSp)objdok).ZwrocSlownikPoleWartosc());

			f.ShowDialog();
		}

		/// <summary>
		/// Writes a semicolon CSV of the non-deleted rows in list order. Price is reduced by the
		/// document's skonto and rounded half away from zero; for example, 100.00 with skonto 3
		/// gives 97.00. PB format quotes every field and adds a header and supplier number. MB
		/// format is unquoted and, for kinds containing R, appends unit, original number and a
		/// retail price converted by the rate of the sale currency.
		/// </summary>
		private void Eksport(bool formatPB) 
		{
			var exp = new CLExport();
			var plik = exp.Export_SciezkaCSV("", true);
			if (string.IsNullOrEmpty(plik)) return;

			StreamWriter cw = new StreamWriter(plik, false, Encoding.Default);

			if (formatPB) 
			{
				if (rodzaj.Contains("J")) 
				{
                    cw.WriteLine("PREFIKS;INDEKS;ILOŚĆ PRZED;CENA;NAZWA;NUMER");	
				}
				else 
				{
					cw.WriteLine("PREFIKS;INDEKS;ILOŚĆ;CENA;NAZWA;NUMER");
				}
				
			}

			foreach (ContainerListViewItem lvi in tvPozycje.Items) 
			{
				var poz = ((CLPozycja)(lvi.Tag));

				if (poz.Status == "S") continue;

				var cena = decimal.Parse(poz.Cena.ToString());
				if (objdok.Skonto > 0) 
				{
					cena = Math.Round(cena * (1 - (objdok.Skonto / 100)), 2, MidpointRounding.AwayFromZero);
				}
				var linia = "";
                string ilosc = poz.Ilosc.ToString();
                // For kinds containing J, the quantity before correction is exported instead of
                // the current one, and the PB header names that column accordingly.
                if (rodzaj.Contains("J")) {
                    ilosc = poz.IloscPrzedKorekta.ToString();
                }
				if (formatPB) 
				{
					linia = "\"" + poz.Prefiks + "\";\"" + poz.Indeks + "\";\"" + ilosc + "\";\"" + cena.ToString() + "\";\"" + poz.Nazwa + "\";\"" + poz.NrDostawcy + "\"";
				}
				else 
				{
					linia = poz.Prefiks + ";" + poz.Indeks + ";" + ilosc + ";" + cena.ToString() + ";" + poz.Nazwa;
					if (rodzaj.Contains("R")) 
					{
						decimal cenaDetaliczna = poz.PodstawowaCenaZbytu;
						cenaDetaliczna = Math.Round(cenaDetaliczna * (KursDetaliczny.ZwrocKursyDetaliczne())[poz.NrWalutyZbytu] , 2, MidpointRounding.AwayFromZero);
						linia += ";" + poz.JednostkaMiary + ";" + poz.NrOryginalu + ";" + cenaDetaliczna.ToString() ;
					}
				}

				cw.WriteLine(linia);
			}
			cw.Close();

			Teksty.Informacja(894);
			return;
		}

		/// <summary>
		/// The header and every row use the same list of visible column indexes, so each cell lands
		/// under its header. The trailing separator is trimmed from each line.
		/// </summary>
		private void EksportWszyskieKolumny() 
		{
			var exp = new CLExport();
			var plik = exp.Export_SciezkaCSV("", true);
			if (string.IsNullOrEmpty(plik)) return;

			StreamWriter cw = new StreamWriter(plik, false, Encoding.Default);

            var visbileColumnsByIndex = new List<int>(10);
            var sb = new StringBuilder(200);
			foreach (ContainerListViewColumnHeader columnHeader in tvPozycje.Columns)
			{
			    if (!columnHeader.Visible) continue;

			    sb.Append(columnHeader.Text + ";");
			    visbileColumnsByIndex.Add(columnHeader.Index);
			}
            cw.WriteLine(sb.ToString().TrimEnd(';'));

			foreach (ContainerListViewItem lvi in tvPozycje.Items)
			{
			    sb.Clear();
				foreach (ContainerListViewSubItem lvis in lvi.SubItems)
				{
				    if (!visbileColumnsByIndex.Contains(lvis.ColumnIndex)) continue;
				    sb.Append(lvis.Text + ";");
				}
                cw.WriteLine(sb.ToString().TrimEnd(';'));
			}
            
			cw.Close();

			Teksty.Informacja(894);
		}

		/// <summary>
		/// For Y documents with rows already listed, the article list opens on the document's
		/// branch and warehouse. Otherwise it opens with its own defaults.
		/// </summary>
		private void btArtykul_Click(object sender, EventArgs e) 
		{
			fmart.Tag = CLModuly.ListaModulow["Artykuly"];
			if (tvPozycje.Items.Count > 0 && objdok.Rodzaj == "Y") 
			{
				fmart.UstawMagazynFilie(((CLDokumentMag)objdok).FiliaId, ((CLDokumentMag)objdok).NrMagazynu);
			}
			fmart.Wybor_Enter = true;
			if (fmart.ShowDialog() != DialogResult.OK) 
			{
				return;
			}
			var art = fmart.ZwrocWybranyArtykul();

			DodajArtykul(art);
		}

		/// <summary>
		/// For Y documents, the article's warehouse is copied into the document. A document with id
		/// 0 is first created empty on the server and reloaded; a failure reports an error and adds
		/// nothing.
		/// </summary>
		private void DodajArtykul(CLArtykul art)
		{
			if (objdok.Rodzaj == "Y") 
			{
				((CLDokumentMag)objdok).NrMagazynu = art.NrMagazynu;
			}

			if (objdok.DokId == 0) 
			{
				var z = new ZWRemanent();
				objdok.DokId = z.UtworzPustyDokRem(objdok.Rodzaj, ((CLDokumentMag)objdok).NrMagazynu, CLUzytkownik.Uzytkownik.Uzyt_id);
				if (objdok.DokId == 0) 
				{
					Teksty.Blad(702);
					return;
				}
				objdok = CLDokumentMag.ZwrocDokumentMag(objdok.DokId);
				dok_id = objdok.DokId;
			}

			// Position id 0 marks a new position. Price is the FIFO purchase price in the
			// article's warehouse, and quantity is its sellable quantity.
			var f = new FmEdycjaPozRem(0
                                        , art.Art_id
                                        , art.NrStawkiVat
                                        , art.Nazwa
                                        , art.Prefiks
                                        , art.Indeks
                                        , objdok.DokId
                                        , objdok.Rodzaj
                                        , art.NrMagazynu
                                        , art.Magazyny[art.NrMagazynu].CenaZakupuFIFO
                                        , art.IlSprzedazna
                                        , objdok.FiliaId
                                        , "T");
			if (f.ShowDialog() != DialogResult.OK) 
			{
				return;
			}

			// After a reload, the first row of the added article is selected and scrolled into
			// view.
			dt = null;
			WypelnijListe(false);
			foreach (ContainerListViewItem lvi in tvPozycje.Items) 
			{
				if (((CLPozycja)(lvi.Tag)).ArtId == art.Art_id) 
				{
					tvPozycje.SetItemSelected(lvi, true, true, true);
					tvPozycje.EnsureVisible();
					break;
				}
			}

			UstawPrzyciski();
		}

		private void toolStripButton1_Click(object sender, EventArgs e) 
		{
			var sw = new StreamWriter(this.numer.Replace("/", "_") + ".csv", false, Encoding.Default);
			sw.WriteLine("PREFIKS;INDEKS;NAZWA TOWARU;TARYFA CELNA;ILOŚĆ;CENA NETTO;WARTOŚĆ NETTO;WAGA JEDNOSTKOWA");

			foreach (ContainerListViewItem lvi in tvPozycje.Items) 
			{
				var poz = ((CLPozycja) (lvi.Tag));
				var art = CLArtykul.ZwrocArtykul(poz.ArtId, kontrahent?.Kontr_id ?? 0, CLOgolne.WalutaDomyslna, false, 1);
				sw.WriteLine("\"" + poz.Prefiks + "\";\"" + poz.Indeks + "\";\"" + poz.Nazwa.ToString() + "\";\"" + art.TaryfaCelna.ToString() + "\";\"" + poz.Ilosc.ToString() + "\";\"" + poz.Cena.ToString() + "\";\"" + (poz.Cena*poz.Ilosc).ToString() + "\";\"" + art.Waga.ToString() + "\"");
			}
			sw.Close();

			Teksty.Informacja(894);
		}

		/// <summary>
		/// Asks how many deposits to return, capped at the current count, with a negative answer
		/// turned into 1. The ids left at the end of the list are returned. For example, 5 ids with
		/// 2 to return move the first 3 aside, send the last 2, keep 3 in the map and show 3.
		/// </summary>
		private void btZwrocKaucje_Click(object sender, EventArgs e)
		{
			ContainerListViewItem lvi = tvPozycje.SelectedItems[0];
			var iloscKaucji = int.Parse(lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_KAUCJI].Text);
			var iloscZwrotu = (int) FmWyborLiczby.FormShow(iloscKaucji, 0, Teksty.ZwrocTekst(1082) + ":", true, iloscKaucji);
			if (iloscZwrotu > iloscKaucji) iloscZwrotu = iloscKaucji;
			if (iloscZwrotu < 0) iloscZwrotu = 1;

			var idNotaPozList = new List<int>();
			var kaucPozycjaIdList = slownik_poz_kaucja[lvi.Id];
			while(kaucPozycjaIdList.Count > iloscZwrotu)
			{
				idNotaPozList.Add(kaucPozycjaIdList[0]);
				kaucPozycjaIdList.RemoveAt(0);
			}

			var zwsp = new ZWSprzedaz();
			if (!zwsp.ZwrocPozycjeNotyKaucyjnej(kaucPozycjaIdList.ToArray()))
			{
				Teksty.Blad(702);
				return;
			}
			slownik_poz_kaucja[lvi.Id] = idNotaPozList;
			lvi.SubItems[(int)PozycjeColumnOrder.ILOSC_KAUCJI].Text = (iloscKaucji - iloscZwrotu).ToString();
		}

		/// <summary>
		/// Opens a separate article list in the current branch, on the position's warehouse,
		/// starting at the position's prefix and index.
		/// </summary>
		private void btRozchody_Click(object sender, EventArgs e)
		{
			if (tvPozycje.SelectedItems.Count == 0) return;

			var poz = (CLPozycja)tvPozycje.SelectedItems[0].Tag;
			var kontrh = 0;
			if (kontrahent != null) kontrh = kontrahent.Kontr_id;
			var tart = CLArtykul.ZwrocArtykul(poz.ArtId, kontrh, CLOgolne.WalutaDomyslna, false, 1);

			var fmart = new FmArtykuly(null);
			fmart.Tag = CLModuly.ListaModulow["Artykuly"];
			fmart.UstawMagazynFilie(CLOgolne.AktualnieWybranaFilia, poz.NrMagazynuPoz);
			fmart.ArtNaPoczatek = poz.Prefiks + poz.Indeks;
			fmart.ShowDialog();
		}

		private void cmiKopiujIndeks_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(tvPozycje.SelectedItems[0].SubItems[(int)PozycjeColumnOrder.INDEKS].Text);
		}

		private void cmiOdepnijWZ_Click(object sender, EventArgs e)
		{
		    var lvi = tvPozycje.SelectedItems[0];
            var pozObj = lvi.Tag as CLPozycja;

		    // The confirmation text includes the linked number shown in the row. The unpinning
		    // works on the row's warehouse document id.
		    if (Teksty.Pytanie(string.Format(Teksty.ZwrocTekst(1357), lvi.SubItems[(int)PozycjeColumnOrder.NUMER_POWIAZANY].Text)) != DialogResult.Yes) return;

			var zwsp = new ZWSprzedaz();
			if (!zwsp.OdepnijWZOdPrzygotowania(objdok.DokId, pozObj.DokmagId, CLUzytkownik.Uzytkownik.Uzyt_id))
			{
				Teksty.Blad(702);
				return;
			}
			dt = null;
			WypelnijListe(false);
		}

        /// <summary>
        /// Saves the choice as "1" or "0" and refills from the cached rows. No reload is needed
        /// because the filter is applied during the fill.
        /// </summary>
        private void cbUkryjSkasowane_CheckedChanged(object sender, EventArgs e) {
            if (konstruktor) return;
            CLConfig.ZapiszKlucz("UKRYJ_SKAS_POZ", cbUkryjSkasowane.Checked ? "1" : "0");
            WypelnijListe(false);
        }

        private void btHistoriaPozycji_Click(object sender, EventArgs e)
        {
            // The terminal flag is looked up only for warehouse documents. For sales documents it
            // stays false.
            bool zTerminala = false;
            var lvi = tvPozycje.SelectedItems[0];
            if (objdok.MagSp)
            {
                int nrMag = ((CLDokumentMag)objdok).NrMagazynu;
                zTerminala = CLOgolne.ObslugaTerminaliMagazyn[nrMag];
            }
            var f = new FmHistoriaPozycji(lvi.Id, zTerminala);
            f.ShowDialog();
        }

        private void cmiFormatPB_Click(object sender, EventArgs e)
        {
            Eksport(true);
        }

        /// <summary>
        /// The cell editor works on the selected row's scanned-quantity cell. The rows are then
        /// reloaded, so the list shows the server's values.
        /// </summary>
        private void cmiEdytujSkanowanaIlosc_Click(object sender, EventArgs e) {
            var lvi = tvPozycje.SelectedItems[0];
            var f = new FmEdytujKomorke(lvi, PozycjeColumnOrder.ILOSC_ZESKANOWANA);
            f.ShowDialog();
            dt = null;
            WypelnijListe(false);
        }

        private void cmiFormatMB_Click(object sender, EventArgs e) {
            Eksport(false);
        }

        private void wszystkieKolumnyToolStripMenuItem_Click(object sender, EventArgs e) {
            EksportWszyskieKolumny();
        }

        private void btOznaczZeskanowana_Click(object sender, EventArgs e)
        {
            // After confirmation, the WZ is marked as scanned on the server and the button
            // disabled, so it cannot be marked twice from this form.
            if (Teksty.Pytanie(2218) != DialogResult.Yes)
            {
                return;
            }
            
            var zwDokument = new ZWDokument();
            zwDokument.OznaczWzJakoZeskanowany(dok_id, CLUzytkownik.Uzytkownik.Uzyt_id);
            btOznaczZeskanowana.Enabled = false;
            Teksty.Informacja(2219);
        }

        /// <summary>
        /// Reads one barcode per dialog and calls itself again at the end, so scanning repeats
        /// until the dialog is not confirmed. A code failing the checksum shows an error; otherwise
        /// an MP or PBR prefix is removed before the lookup.
        /// </summary>
        private void ObsluzSkanowanie()
        {
            var dialog = new FmDialogSkanowaniaKodow();
            if (dialog.ShowDialog() != DialogResult.OK)
                return;


            var prefiksIndeks = dialog.KodKreskowy;
            if (!CLOgolne.PrzeliczSumeKontrolna(prefiksIndeks.ToUpper()))
            {
                Teksty.Blad(1456);
            }
            else
            {
                if (prefiksIndeks.StartsWith("MP"))
                {
                    prefiksIndeks = prefiksIndeks.Substring(2);
                }
                else if (prefiksIndeks.StartsWith("PBR"))
                {
                    prefiksIndeks = prefiksIndeks.Substring(3);
                }

                var zwArt = new ZWArtykul();
                var prefiksIndeksStr = zwArt.ZwrocPrefiksIndeksKodKreskowy(prefiksIndeks);
                // A result of just '|' is treated as no match. The user may then pick an article,
                // and the code is attached to that article before it is added.
                if (prefiksIndeksStr == "|")
                {
                    if (Teksty.Pytanie(1845) == DialogResult.Yes)
                    {
                        FmArtykuly fmArt = new FmArtykuly(new object());
                        fmArt.Wybor_Enter = true;
                        if (fmArt.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        CLArtykul wybranyArtykul = fmArt.ZwrocWybranyArtykul();
                        if(wybranyArtykul.DodajKodKreskowy(prefiksIndeks))
                        {
                            DodajArtykul(wybranyArtykul);
                        }
                        else
                        {
                            Teksty.Blad(2236);
                        }
                        
                    }
                }
                else
                {
                    // A matched code is looked up in the main warehouse of the currently selected
                    // branch with contractor 0, then added through DodajArtykul.
                    CLArtykul art =
                        CLArtykul.ZwrocArtykul(
                            prefiksIndeksStr.Replace("|",""), 0,
                            CLOgolne.WalutaDomyslna, true, CLListaFilii.ZwrocSlownikIdFilia(false)[CLOgolne.AktualnieWybranaFilia].ZwrocMagazynGlowny().NrMagazynu);
                    DodajArtykul(art);
                }
            }
            ObsluzSkanowanie();
        }
        private void kodKreskowyButton_Click(object sender, EventArgs e)
        {
            ObsluzSkanowanie();
        }

        private void btSkanujWZ_Click(object sender, EventArgs e)
        {
            // The toolbar button toggles the scanning panel, keyed on its current visibility.
            if (!panelSkan.Visible)
            {
                PokazSkanWZ();
            }
            else
            {
                UkryjSkanWZ();
            }
        }

        /// <summary>
        /// Hides the panel and the scanned column, moves the list up into the panel's place and
        /// grows it by the panel's height. PokazSkanWZ does the reverse and puts focus in the code
        /// box.
        /// </summary>
        private void UkryjSkanWZ()
        {
            btSkanujWZ.Checked = false;
            panelSkan.Visible = false;
            tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_ZESKANOWANA].Visible = false;
            tvPozycje.Top = panelSkan.Top;
            tvPozycje.Height = tvPozycje.Height + panelSkan.Height;
            tvPozycje.Focus();


        }

        private void PokazSkanWZ()
        {
            btSkanujWZ.Checked = true;
            panelSkan.Visible = true;
            tvPozycje.Columns[(int)PozycjeColumnOrder.ILOSC_ZESKANOWANA].Visible = true;
            tvPozycje.Top = panelSkan.Top + panelSkan.Height;
            tvPozycje.Height = tvPozycje.Height - panelSkan.Height;
            edKod.Focus();
        }

        private void btZatwierdzKod_Click(object sender, EventArgs e)
        {
            sprawdzSkanowanaPozycje(edKod.Text);
        }

        /// <summary>
        /// Each scan sets the warehouse status to Wydawanie, first telling the user when it was
        /// Bufor.
        /// </summary>
        private void ustawStatusDokumentSkanowanie()
        {
            if (_dokWz.StatusMagazynowy == StatusWydania.Bufor) //zmiana statusu na W w trakcie dodawania 
            {
                Teksty.Informacja(Properties.Resources.Message_Info_ReSettingScanInProgressStatusOnWzWithStatusBraki);
            }
            _dokWz.UstawStatusMagazynowy(StatusWydania.Wydawanie);
        }

        /// <summary>
        /// Enter in the code box submits the code, the same as pressing the confirm button.
        /// </summary>
        private void edKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.IsEnter())
            {
                btZatwierdzKod_Click(null, null);
            }
        }

        private void btWyczyscKod_Click(object sender = null, EventArgs e = null)
        {
            ClearBarCode();
        }
        /// <summary>
        /// The status change runs before the checksum test, inside the outer try, so an approved WZ
        /// is reported for any code. Not-found and over-scan errors are reported, but the list is
        /// still refreshed and the input cleared. An unmatched barcode returns without clearing.
        /// </summary>
        private void sprawdzSkanowanaPozycje(string kodKreskowy)
        {
            try
            {
                ustawStatusDokumentSkanowanie();
               
                if (CLOgolne.PrzeliczSumeKontrolna(kodKreskowy.ToUpper()))
                {
                    var article = ZwrocArtykulDlaKoduKreskowego(kodKreskowy);
                    if (article == null)
                    {
                        Teksty.Blad(Properties.Resources.Message_Error_BarCodeDoesNotMatchAnyArticle);
                        return;
                    }


                    // The quantity comes from edIloscSkan, which allows 0 to 1000 in steps of 0.01
                    // and is reset to 1 after each scan.
                    var liczbaSkanowan = edIloscSkan.Value;
                    var artMsgName = article.Prefiks + " " + article.Indeks;
                    try
                    {
                        _dokWz.SkanujArtykul(article.Art_id, liczbaSkanowan);
                    }
                    catch (ArticleNotFoundOnWzException)
                    {
                        Teksty.Blad(string.Format(Properties.Resources.Message_Error_ArticleNotFoundOnWz, artMsgName));
                    }
                    catch (AttemptToScanMoreArticlesThanOnWzException ex)
                    {
                        Teksty.Blad(string.Format(Properties.Resources.Message_Error_AttemptToScanMoreArticlesThanOnWz, artMsgName, ex.RedundantQuantity));
                    }
                    
                    RefreshScanedQuantityOnTvPozycje(article);
                    ClearBarCode();

                }
                else
                {
                    Teksty.Uwaga(1456);
                }
            }
            catch (AttemptScanApprovedWzDocumentException )
            {
                Teksty.Blad(string.Format(Properties.Resources.Message_Error_AttemptToSetScannedStatusOnApprovedWz, objdok.Numer));
            }
        }

        /// <summary>
        /// Resets the quantity to 1 and returns focus to the code box for the next scan.
        /// </summary>
        private void ClearBarCode()
        {
            edIloscSkan.Value = 1;
            edKod.Clear();
            edKod.Focus();
        }

        /// <summary>
        /// A regenerated article's partner row is refreshed too, since one scan can change both.
        /// </summary>
        private void RefreshScanedQuantityOnTvPozycje(CLArtykul art)
        {
            RefreshScanedQuantityOnTvPozycje(art.Art_id);
            if (art.Regeneracja_id > 0)
            {
                RefreshScanedQuantityOnTvPozycje(art.Regeneracja_id);
            }
        }

        /// <summary>
        /// First throws if a non-deleted row has no matching Pozycja in _dokWz. Both come from the
        /// same fill with the same deleted-row filter, so they match.
        /// </summary>
        private void RefreshScanedQuantityOnTvPozycje(int artId)
        {
            foreach (ContainerListViewItem lvi in tvPozycje.Items)
            {
                var pozycja = (CLPozycja) lvi.Tag;
                if (pozycja.ArtId != artId || PozycjaSkasowana(pozycja))
                    continue;

                var scanedQuantity = _dokWz.Pozycje.First(p => p.Id == pozycja.PozId).IloscZeskanowana;
                var totalquantity = _dokWz.Pozycje.First(p => p.Id == pozycja.PozId).Ilosc;
                SetScannedQuantityColumn(lvi, scanedQuantity, totalquantity);
            }

        }

        /// <summary>
        /// Unlike ObsluzSkanowanie, no MP or PBR prefix is removed before the lookup. A '|' result
        /// shows a warning and returns null.
        /// </summary>
        private CLArtykul ZwrocArtykulDlaKoduKreskowego(string kodKreskowy)
        {

            var zwArt = new ZWArtykul();
            var prefiksIndeksStr = zwArt.ZwrocPrefiksIndeksKodKreskowy(kodKreskowy);
            if (prefiksIndeksStr == "|")
            {
                Teksty.Uwaga(1457);
                return null;
            }
            var idMag = CLListaFilii.AkutalnaFilia.ZwrocMagazynGlowny().NrMagazynu;
            return CLArtykul.ZwrocArtykul(prefiksIndeksStr.Replace("|", ""), 0,
                CLOgolne.WalutaDomyslna, false, idMag);

        }

        /// <summary>
        /// Hides scanning when any condition holds. || stops at the first true one, so
        /// DokumentRoznyOdWz being true keeps ObslugaTerminaliWlaczona from casting a non-W objdok.
        /// </summary>
        private void UkryjSkanowaniePozycji()
        {
            if (czy_blokada 
                || !SkanowaniePozycjiWlaczone 
                || DokumentWzOStatusieWydany() 
                || DokumentRoznyOdWz()
                || ObslugaTerminaliWlaczona())
            {
                UkryjSkanWZ();
                btSkanujWZ.Visible = false;
            }

        }

        private bool ObslugaTerminaliWlaczona()
        {
            return CLOgolne.ObslugaTerminaliMagazyn[((CLDokumentMag)objdok).NrMagazynu];
        }

        private bool DokumentRoznyOdWz()
        {
            return objdok.RodzajChar != 'W';
        }

        /// <summary>
        /// A WZ counts as issued only when its warehouse status is Zatwierdzone; any other kind
        /// never does.
        /// </summary>
        private bool DokumentWzOStatusieWydany()
        {
            if (objdok.RodzajChar == 'W')
            {
                return ((CLDokumentMag) objdok).StatusMagazynowy == StatusWydania.Zatwierdzone;
            }
            return false;
        }

        /// <summary>
        /// DokumentWzManager performs the approval with the scanned state. The rows are reloaded
        /// only when it reports success.
        /// </summary>
        private void btZatwierdzSkanowanie_Click(object sender, EventArgs e)
        {
            var manager = new DokumentWzManager(_dokWz, Teksty);
            if (manager.Zatwierdz())
            {
                ForceRefreshGrid();
            }
        }

        /// <summary>
        /// Checks only the first selected row's linked document. On refusal, it shows the message
        /// built by SprawdzCzyMoznaUsunacZD.
        /// </summary>
        private bool SprwadzenieCzyMoznaUsunacPozycje()
        {
            var czyMoznaUsunacPozycje = true;
            var treeListItem = tvPozycje.SelectedItems[0];
            if (treeListItem != null)
            {
                var posObj = treeListItem.Tag as CLPozycja;
                if (posObj != null)
                {
                    var msg = "";
                    if (!SprawdzCzyMoznaUsunacZD(posObj.DokspId, ref msg))
                    {
                        czyMoznaUsunacPozycje = false;
                        Teksty.Blad(msg);
                    }
                }
                
            }
            return czyMoznaUsunacPozycje;
        }

        /// <summary>
        /// Discards the cached rows and reloads them without keeping the selection.
        /// </summary>
        private void ForceRefreshGrid()
        {
            dt = null;
            WypelnijListe(false);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. The caller reads
        /// ZwrocPozycjeRegeneracjiDoPrzeniesienia after the Yes result.
        /// </summary>
        private void rodzielPozycjeRegeneracjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZwrocPozycjeRegeneracjiDoPrzeniesienia = tvPozycje.SelectedItems[0].Id;
            DialogResult = DialogResult.Yes;
        }

        private bool SprawdzCzyMoznaUsunacZD(int docID, ref string comment)
        {
            // comment is written only when removal is refused. Otherwise the caller's string keeps
            // its value.
            var canBeRemoved = true;
            List<DocumentZDLinkedRegeneration> documentsData =
                   new ZWPozycje().ZwrocDaneDokumentuZDOrazPowiazanejRegeneracji(docID).ToList();

            // Only the first linked record's status is checked; the document itself is not. The
            // message names the other document in the set, and Single throws unless exactly one
            // such record exists.
            if (documentsData.FirstOrDefault(s => s.DocumentID != docID)?.DocumentStatus == "W")
            {
                comment = "Nie można usunąć tej pozycji, ponieważ dokument powiązany został już utworzony (dokument " + documentsData.Single(s => s.DocumentID != docID).DocumentName + ")";

                canBeRemoved = false;
            }

            return canBeRemoved;
        }
        
        /// <summary>
        /// Works only on documents whose kind contains W or V. A server result of 0 means nothing
        /// was unlocked, and any other value is reported as success.
        /// </summary>
        private void btOdblokujNaTerm_Click(object sender, EventArgs e)
        {
	        if (objdok != null && objdok.Rodzaj.ContainsAny("W|V"))
	        {
		        var zwMagazyn = new ZWMagazyn();
		        var result = zwMagazyn.OdblokujWZNaTerminal(objdok.DokId);
		        
		        if(result == 0 )
		        {
			        Teksty.Informacja("Dokument jest już obsłużony lub nie był zablokowany.");
			        return;
		        }
		        Teksty.Informacja("Dokument został odblokowany.");
	        }
	        else
	        {
		        Teksty.Informacja("Odblokowanie jest możliwe tylko na WZ przy włączonym skanowaniu");
	        }
        }
    }
}
