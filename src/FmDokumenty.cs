/*
 * Builds the documents module form and prepares it for use. The parameterless constructor only
 * fills module metadata: name, description, code, F5 shortcut and icon. The other constructors
 * store a TrybDokumentow mode and run Konstruktor, which creates the controls, registers actions,
 * and checks each document action's Enabled state to drop tabs or disable radio buttons. It also
 * starts the bwOczek worker, sets layout and subtype defaults, and fills the user and warehouse
 * dictionaries. The public fields wybrany_numer, wybrany_rodzaj, wybrany_status, wybrana_data_wyst
 * and wybrane_dokid expose the current selection to whoever created the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelroTro.ModulBazowy;
using SelroTro.Komponenty;
using SelroTro.Ogolne;
using SelroTro.Obliczenia;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Kontrahenci;
using SelroTro.Slowniki;
using SelroTro.Artykuly;
using SelroTro.Formatki.FOgolnego;
using SelroTro.WydrukFaktur;
using SelroTro.DostawcyOnline;
using SelroTro.Dokumenty.Properties;
using SelroTro.DostawcyOnline.UslugiZewnetrzne;
using SelroTro.Komponenty.TreeList;
using GALBEVIA.Integrations.ExternalServices.Services;
using SelroTro.Dokumenty.Komis;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// Moduł dokumentów FA, WZ, KF, PZ, PG
    /// </summary>
    [Guid("9294F1FD-9E96-4EC1-8F97-F06FCDAE8EFB")]
    public partial class FmDokumenty : FmModulBazowy
    {
        private string rodzaj_dok;
        /// <summary>
        /// Public selection fields start empty and are reset again in Konstruktor. The exception is
        /// wybrany_status, which keeps its initializer, and wybrana_data_wyst, which starts at
        /// DateTime.MinValue.
        /// </summary>
        public string wybrany_numer = "";
        public string wybrany_rodzaj = "";
        public string wybrany_status = "";
        public DateTime wybrana_data_wyst = DateTime.MinValue;
        string wybrany_numer_korekty = "";

        private Boolean byl_klawisz = false;
        private Boolean czy_ladowac_w_gore = true;
        private Boolean czy_ladowac_w_dol = true;
        private Boolean sort_kontr = false;
        /// <summary>
        /// Created only in Konstruktor, so it stays null when the form is built with the
        /// parameterless constructor.
        /// </summary>
        private Dictionary<string, string> lista_wybrany_numer;
        private CLKontrahent kontrahent;
        public int wybrane_dokid = 0;
        private Boolean odswiezac = true;
        /// <summary>
        /// Both dates start at DateTime.MinValue and none of the constructors changes them.
        /// </summary>
        private DateTime DataOd = DateTime.MinValue;
        private DateTime DataDo = DateTime.MinValue;
        private String korekty_dla_fa_rodzaj = "";
        private int dok_id_korekty = 0;
        private List<TabPage> lista_zakladek;
        /// <summary>
        /// The two-argument and three-argument constructors take the mode from their caller, while
        /// the single-argument one fixes it to EDYCJA. The parameterless constructor leaves the
        /// enum's default value.
        /// </summary>
        private TrybDokumentow tryb_formatki;
        private Boolean lista_wypelniona = false;
        private string filtr_uwagi = "";
        /// <summary>
        /// True from construction until Konstruktor has set cbPodtyp.SelectedIndex, so that
        /// selection change happens while the flag is still true. It is never cleared when the
        /// parameterless constructor is used.
        /// </summary>
        private bool konstruktor = true;
        private bool korekty_dla_FA_PG;
        private DataTable dtOczekujace;
        /// <summary>
        /// Assigned only after Konstruktor returns, so every step inside Konstruktor still sees
        /// false here.
        /// </summary>
        private bool ukryj_wybierz;
        private bool paragon_widoczny = true;
        private string lista_kolumn = "";
        private string filtr_rezwz = "";
        /// <summary>
        /// Both collections are created by their initializers, so they exist even on the
        /// parameterless, metadata-only path.
        /// </summary>
        private Dictionary<int, ContainerListViewItem> mapaElementowRezerwacji = new Dictionary<int, ContainerListViewItem>();
        private List<int> listaElementRezerwacjiPrzedOdswiez = new List<int>();

        #region -- akcje
        /// <summary>
        /// menu kontekstowe listy dokumentow
        /// </summary>
        CLAkcja anKontekst;

        /// <summary>
        /// data dokumentu
        /// </summary>
        CLAkcja anData;
        /// <summary>
        /// szczegoly dokumentu
        /// </summary>
        CLAkcja anSzczegoly;
        /// <summary>
        /// pozycje dokumentu
        /// </summary>
        CLAkcja anPozycje;

        /// <summary>
        /// korekty dla faktury
        /// </summary>
        CLAkcja anKorektyDlaFA;
        /// <summary>
        /// akcja do Korekty dostawy
        /// </summary>
        CLAkcja anKorektyDlaDostawy;
        /// <summary>
        /// akcja do faktury VAT
        /// </summary>
        CLAkcja anFA;
        /// <summary>
        /// akcja do WZ
        /// </summary>
        CLAkcja anWZ;
        /// <summary>
        /// akcja do PZ
        /// </summary>
        CLAkcja anPZ;
        /// <summary>
        /// akcja do FK
        /// </summary>
        CLAkcja anFK;
        /// <summary>
        /// akcja do PG
        /// </summary>
        CLAkcja anPG;
        /// <summary>
        /// akcja do RW
        /// </summary>
        CLAkcja anRW;
        /// <summary>
        /// akcja do ZP
        /// </summary>
        CLAkcja anZP;
        /// <summary>
        /// akcja do ZD
        /// </summary>
        CLAkcja anZD;
        /// <summary>
        /// akcja do MM
        /// </summary>
        CLAkcja anMM;
        /// <summary>
        /// akcja do RZ
        /// </summary>
        CLAkcja anOC;
        /// <summary>
        /// akcja do FP
        /// </summary>
        CLAkcja anFP;
        /// <summary>
        /// akcja do RZ
        /// </summary>
        CLAkcja anRZ;
        /// <summary>
        /// akcja do ZT
        /// </summary>
        CLAkcja anZT;
        /// <summary>
        /// akcja do zarz¹dzania WZ, zmiana stanu, VIN itp
        /// </summary>
        CLAkcja anZarzadzanieWZ;

        /// <summary>
        /// akcja do wydruku
        /// </summary>
        CLAkcja anWydruk;
        /// <summary>
        /// akcja do wydruku PDF
        /// </summary>
        CLAkcja anWydrukPdf;

        /// <summary>
        /// akcja do usuniêcia
        /// </summary>
        CLAkcja anUsun;
        /// <summary>
        /// akcja do blokady
        /// </summary>
        CLAkcja anSprzedazBlokada;

        /// <summary>
        /// akcja do pobierania dokumentow
        /// </summary>
        CLAkcja anPobierzDokumenty;

        /// <summary>
        /// akcja do fakturowania
        /// </summary>
        CLAkcja anFakturowanie;

        CLAkcja anNowaKorekta;
        CLAkcja anNowaKorektaDostawy;
        CLAkcja anFakturaParagonowa;
        /// <summary>
        /// akcja do zmiany kontrahenta
        /// </summary>
        CLAkcja anZmienKontrahenta;

        CLAkcja anFiskalizujButton;

        CLAkcja anFiskalizujFA;

        CLAkcja anFiskalizujPG;

        CLAkcja anZamknijInternet;

        CLAkcja anWartoscWz;

        CLAkcja anKoszyk;

        /// <summary>
        /// akcja do anulowania
        /// </summary>
        CLAkcja anAnuluj;
        /// <summary>
        /// akcja do defiskalizacji
        /// </summary>
        CLAkcja anDefiskalizuj;
        /// <summary>
        /// drukowanie oryginalu dokumentu do wskazanej drukarki
        /// </summary>
        CLAkcja anDrukujOryginal;
        /// <summary>
        /// drukowanie oryginalu dokumentu do PDF
        /// </summary>
        CLAkcja anDrukujOryginalPDF;

        /// <summary>
        /// akcja do pokazania wszystkich dokumentów
        /// </summary>
        CLAkcja anBezFilii;

        CLAkcja anWydrukMagazyn;

        /// <summary>
        /// akcja do zwrotu całości
        /// </summary>
        CLAkcja anZwrotCalosci;


        CLAkcja anPokazObrazPDF;

        CLAkcja anRezerwacje;
        CLAkcja anZdDlaPz;
        CLAkcja anPrzeliczCenyWZ;

        CLAkcja anZbiorczeRyn;

        CLAkcja anPdfFaMail;

        CLAkcja anRozliczenia;

        CLAkcja anFABezDruk;

        #endregion
        private bool ukryjSystemowe;
        private System.Drawing.Image zafakturowany;
        private int filia_id;
        private int uzytkownik_id;
        private string[] lista_watek;
        private FmProgressMaly prog_watek;
        private bool odswiezanie_watek;
        private bool dziala_watek_wz;
        private bool pokaz_progres_watek;
        private bool zmiana_zakladki;
        /// <summary>
        /// Parsed from the "PodgladPozycjiDok" setting in Konstruktor. A missing or empty value
        /// becomes 0.
        /// </summary>
        private int positions_settings;
        private ZWDostawa _zwdos;
        private DataTable dtPozycje;
        private DataTable dtStopka;
        private DataTable dtPozOczekujace;
        /// <summary>
        /// Maps a user id ("uzyt_id") to the "nazwisko_imie" text and is filled by
        /// ZaladujSlownikUzytkownikow near the end of Konstruktor.
        /// </summary>
        private Dictionary<int, string> slownikUzytkownicy;
        /// <summary>
        /// Maps warehouse ids to names and is loaded late in Konstruktor, after the users
        /// dictionary.
        /// </summary>
        private Dictionary<int, string> slownikMagazynow;
        private Boolean obslugaMagazynowa;

        #region -- referencje do aktualnie wyswietlanych formatek szczegolow i pozycji
        /// <summary>
        /// Both references start null.
        /// </summary>
        private System.Windows.Forms.Form formInPanel2 = null;
        private CLDokumentBase dokInPanel2 = null;
        #endregion

        #region -- kontrolki
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabControl tcDokumenty;
        private System.Windows.Forms.TabPage pageParagony;
        private System.Windows.Forms.TabPage pageWZ;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.TabPage pagePZ;
        private System.Windows.Forms.ToolStripButton btKontekst;
        private System.Windows.Forms.ToolStripButton btData;
        private System.Windows.Forms.TabPage pageZD;
        private System.Windows.Forms.ToolStripButton btSzczegoly;
        private System.Windows.Forms.TabPage pageWewn;
        private System.Windows.Forms.ToolStripButton btPozycje;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button btWybierz;
        private System.Windows.Forms.TabPage pagePanele;
        private System.Windows.Forms.Panel panPZ;
        private System.Windows.Forms.RadioButton rbPrzesuniecia;
        private System.Windows.Forms.RadioButton rbZwroty;
        private System.Windows.Forms.RadioButton rbDostawy;
        private System.Windows.Forms.RadioButton rbWszystkiePZ;
        private System.Windows.Forms.TabPage pageRezerwacje;
        private System.Windows.Forms.Panel panWZ;
        private System.Windows.Forms.RadioButton rbMieszaneZam;
        private System.Windows.Forms.RadioButton rbNieokresloneZam;
        private System.Windows.Forms.RadioButton rbNaPrzymiarkeZam;
        private System.Windows.Forms.RadioButton rbNaFaktureZam;
        private System.Windows.Forms.RadioButton rbWszystkieZam;
        private System.Windows.Forms.TabPage pageDostawy;
        private System.Windows.Forms.Panel panDostawy;
        private System.Windows.Forms.RadioButton rbWPrzygotowaniuDost;
        private System.Windows.Forms.RadioButton rbWszystkieDost;
        private System.Windows.Forms.Panel panKorekty;
        private System.Windows.Forms.Label lbKorektyDlaFA;
        private System.Windows.Forms.ToolStripButton btKorektyDlaFA;
        private System.Windows.Forms.ToolStripButton btWydruk;
        private System.Windows.Forms.ToolStripButton btPobierzFaktury;
        private System.Windows.Forms.ToolStripButton btUsun;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton btFakturowanie;
        private System.Windows.Forms.TabPage pageZwroty;
        private System.Windows.Forms.ToolStripButton btNowaKorekta;
        private System.Windows.Forms.ToolStripButton btFakturaParagonowa;
        private System.Windows.Forms.ToolStripButton btFiskalizuj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton btZamknijInternet;
        private System.Windows.Forms.Panel panParagony;
        private System.Windows.Forms.RadioButton rbKorektyPar;
        private System.Windows.Forms.RadioButton rbParagony;
        private System.Windows.Forms.Panel panRezerwacje;
        private System.Windows.Forms.RadioButton rbRezOczekujace;
        private System.Windows.Forms.RadioButton rbRezZalozone;
        private System.Windows.Forms.CheckBox cbTylkoDoFakt;
        private System.Windows.Forms.Panel panWewnetrzne;
        private System.Windows.Forms.RadioButton rbRW;
        private System.Windows.Forms.RadioButton rbMM;
        private System.Windows.Forms.Panel panZwroty;
        private System.Windows.Forms.RadioButton rbBraki;
        private System.Windows.Forms.RadioButton rbWZD;
        private System.Windows.Forms.CheckBox chbTylkoNieZwr;
        private System.Windows.Forms.ToolStripButton btWzDoZaplaty;
        private System.Windows.Forms.RadioButton rbAnulowane;
        private System.Windows.Forms.RadioButton rbReklamoweWz;
        private kLinia kLinia1;
        private System.Windows.Forms.RadioButton rbReklamowePZ;
        private kLinia kLinia2;
        private System.ComponentModel.BackgroundWorker bwOczek;
        private System.Windows.Forms.ToolStripButton btKoszyk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.TabPage pageProforma;
        private System.Windows.Forms.CheckBox cbTylkoNiefiskalne;
        private kLinia liniaPar;
        private System.Windows.Forms.Button btEksport;
        private System.Windows.Forms.CheckBox cbTylkoWPrzygotPG;
        private System.Windows.Forms.ToolStripButton btBezFilii;
        private System.Windows.Forms.CheckBox cbBezZafakturowanych;
        private System.Windows.Forms.TabPage pageFaktury;
        private System.Windows.Forms.Panel panFaktury;
        private System.Windows.Forms.RadioButton rbKorekty;
        private System.Windows.Forms.RadioButton rbFaktury;
        private System.Windows.Forms.CheckBox cbTylkoWPrzygotFA;
        private kLinia kLiniaFA;
        private System.Windows.Forms.RadioButton rbZbiorcze;
        private System.Windows.Forms.RadioButton rbZT;
        private System.Windows.Forms.RadioButton rbRezSpecjalne;
        private System.ComponentModel.BackgroundWorker bwOdswiezWZ;
        private System.Windows.Forms.Button btZrealizowane;
        private System.Windows.Forms.Button btMail;
        private System.Windows.Forms.Button btProforma;
        private System.Windows.Forms.CheckBox chbTylkoMojeWZ;
        private System.Windows.Forms.Button btWzNaMM;
        private System.Windows.Forms.Button btNaZbiorczeRwR;
        private System.Windows.Forms.Button btProformaWZ;
        private System.Windows.Forms.Button btProformaPG;
        private System.Windows.Forms.Button btProformaFA;
        private System.Windows.Forms.ToolStripButton btFiltrUwagi;
        private System.Windows.Forms.ToolStripButton btRezerwacje;
        private System.Windows.Forms.ToolStripButton btZddoPz;
        private System.Windows.Forms.ComboBox cbPodtyp;
        private System.Windows.Forms.Panel panZD;
        private System.Windows.Forms.CheckBox cbTylkoWPrzygotZD;
        private kLinia liniaDostSprawdzona;
        private System.Windows.Forms.CheckBox chbDostSprawdzona;
        private System.Windows.Forms.ToolStripButton btWydrukPdf;
        private System.Windows.Forms.ToolStripDropDownButton btEksportDok;
        private System.Windows.Forms.ToolStripMenuItem cmiFormatPB;
        private System.Windows.Forms.ToolStripMenuItem cmiFormatMB;
        private System.Windows.Forms.CheckBox cbTylkoReklamowe;
        private System.Windows.Forms.ToolStripButton btKomis;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbDK;
        private System.Windows.Forms.ToolStripButton btNowaKorektaDostawy;
        private System.Windows.Forms.ToolStripButton btKorektyDlaDostawy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btWZ;
        private System.Windows.Forms.RadioButton rbDostSpec;
        private System.Windows.Forms.RadioButton rbPwM;
        private System.Windows.Forms.ToolStripButton btZbiorczeRyn;
        private System.Windows.Forms.Panel panPodsumowanie;
        private System.Windows.Forms.TextBox edBruttoPLN;
        private System.Windows.Forms.TextBox edVatPLN;
        private System.Windows.Forms.TextBox edNettoPLN;
        private System.Windows.Forms.TextBox edNettoWal;
        private System.Windows.Forms.TextBox edLiczbaPozycji;
        private System.Windows.Forms.Label lbNettoPLNOpis;
        private System.Windows.Forms.Label lbBruttoPLNOpis;
        private System.Windows.Forms.Label lbLiczbaPozycjiOpis;
        private System.Windows.Forms.Label lbVatPLNOpis;
        private System.Windows.Forms.Label lbNettoWalOpis;
        private System.Windows.Forms.CheckBox cbZTZKPrzygot;
        private kLinia kLinia3;
        private System.Windows.Forms.Panel pnlTabControl;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Splitter splInfo;
        private System.Windows.Forms.Label lbOpisDokumentu;
        private System.Windows.Forms.ToolStripButton btWyslijMailZPdf;
        private System.ComponentModel.BackgroundWorker bwUsunPdfMail;
        private System.Windows.Forms.Button btZamowienie;
        private System.Windows.Forms.ToolStripButton btRozlicz;
        private System.Windows.Forms.ToolStripButton PodgladRezerwacjiButton;
        private System.Windows.Forms.Panel panLista;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ContainerListView tvDokumenty;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private FilterTextBox ftBox;
        private System.Windows.Forms.TextBox edNumer;
        private System.Windows.Forms.ContextMenuStrip cmDokument;
        private System.Windows.Forms.ToolStripMenuItem cmiKontekst;
        private System.Windows.Forms.ToolStripMenuItem cmiSzczegoly;
        private System.Windows.Forms.ToolStripMenuItem cmiPozycje;
        private System.Windows.Forms.ToolStripMenuItem cmiZamknijInternet;
        private System.Windows.Forms.ToolStripMenuItem cmiUsun;
        private System.Windows.Forms.ToolStripMenuItem cmiFiskalizuj;
        private System.Windows.Forms.ToolStripMenuItem cmiWydruk;
        private System.Windows.Forms.ToolStripMenuItem cmiWydrukPdf;
        private System.Windows.Forms.ToolStripMenuItem cmiFakturaParagonowa;
        private System.Windows.Forms.ToolStripMenuItem cmiZmienKontrahenta;
        private System.Windows.Forms.ToolStripMenuItem cmiKorektyDlaFA;
        private System.Windows.Forms.ToolStripMenuItem cmiKorektyDostawy;
        private System.Windows.Forms.ToolStripMenuItem cmiNowaKorekta;
        private System.Windows.Forms.ToolStripMenuItem cmiDrukujOryg;
        private System.Windows.Forms.ToolStripMenuItem cmiDrukujOrygPDF;
        private System.Windows.Forms.ToolStripMenuItem cmiAnuluj;
        private System.Windows.Forms.ToolStripMenuItem cmiDefiskalizuj;
        private System.Windows.Forms.ToolStripMenuItem cmiWzNaMagazyn;
        private System.Windows.Forms.ToolStripMenuItem cmiZwrotCalosci;
        private System.Windows.Forms.ToolStripMenuItem cmiPokazObrazDokumentu;
        private System.Windows.Forms.ToolStripMenuItem cmiZrodloZD;
        private System.Windows.Forms.ToolStripMenuItem cmiPrzeliczCenyNaWZ;
        private System.Windows.Forms.ToolStripMenuItem cmiRozlicz;
        private System.Windows.Forms.ToolStripMenuItem drukujOryginalFKZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton btnDrukujEtykiete;
        private System.Windows.Forms.CheckBox chbTylkoMojeZD;
        private System.Windows.Forms.CheckBox chbTylkoMojeFaktury;
        private System.Windows.Forms.CheckBox chbTylkoMojeZwroty;
        private System.Windows.Forms.CheckBox chbTylkoMojeWewnetrzne;
        private System.Windows.Forms.CheckBox chbTylkoMojeRezerwacje;
        private System.Windows.Forms.CheckBox chbTylkoMojeParagony;
        private System.Windows.Forms.CheckBox chbTylkoMojeDostawy;
        private System.Windows.Forms.CheckBox chbTylkoMojePZ;
        private System.Windows.Forms.Panel panProforma;
        private System.Windows.Forms.CheckBox chbTylkoMojeProforma;
        private System.Windows.Forms.CheckBox chbUkryjSystemoweRezerwacje;
        private System.Windows.Forms.CheckBox chbUkryjSystemoweWZ;
        private ContainerListView szczegolyRezerwacjiContainerListView;
        private System.Windows.Forms.ToolStripButton btPositionsPanelColapse;
        private System.Windows.Forms.ToolStripMenuItem podgladDokumentuToolStripMenuItem;
        private System.Windows.Forms.CheckBox cbMMNotAccepted;
        private System.Windows.Forms.Button btWyslijDoKsef;
        private System.Windows.Forms.ToolStripButton btFABezDruk;
        private System.Windows.Forms.ToolStripMenuItem cmiFABezDruk;
        #endregion

        /// <summary>
        /// Created empty in Konstruktor and left null by the parameterless constructor.
        /// </summary>
        private Dictionary<string, bool> MinLogicDictionary { get; set; }

        /// <summary>
        /// Read from the current branch each time it is accessed rather than cached, so it reflects
        /// whatever CLListaFilii.AkutalnaFilia points at when it is evaluated.
        /// </summary>
        private bool SkanowaniePozycjiWlaczone => CLListaFilii.AkutalnaFilia.SkanowanieWzWlaczone;

        /// <summary>
        /// Set to true only in Konstruktor, so a metadata-only instance keeps false.
        /// </summary>
        private bool _aktywna { get; set; }

        /// <summary>
        /// Compares tab instances by reference. If Konstruktor removed pageWZ because the WZ action
        /// is disabled, SelectedTab can never be that page and this is always false.
        /// </summary>
        private bool IsWzTabSelected => ReferenceEquals(tcDokumenty.SelectedTab, pageWZ);

        /// <summary>
        /// Runs no InitializeComponent, so every control field stays null. Only the metadata set by
        /// KonstruktorModulu is usable on this instance.
        /// </summary>
        public FmDokumenty()
        {
            KonstruktorModulu();
        }

        /// <summary>
        /// Shared by every constructor path. Nazwa must be assigned before Ikona, because the icon
        /// is looked up in ListaIkon using the text just read for Nazwa.
        /// </summary>
        private void KonstruktorModulu()
        {
            Nazwa = Teksty.ZwrocTekst(184);
            Opis = Teksty.ZwrocTekst(185);
            Wersja = "1.0";
            Instalacja = true;
            TypModulu = "Menu";
            Kod = "DWW";
            this.SkrotKlawiszowy = Keys.F5;
            this.Ikona = ListaIkon[Nazwa];
        }

        /// <summary>
        /// The argument is not used; the mode is always EDYCJA.
        /// </summary>
        public FmDokumenty(Object par)
        {
            this.tryb_formatki = TrybDokumentow.EDYCJA;
            Konstruktor();
        }

        /// <summary>
        /// The argument is not used; only the mode is stored, and it is stored before Konstruktor
        /// runs.
        /// </summary>
        public FmDokumenty(Object par, TrybDokumentow tryb)
        {
            this.tryb_formatki = tryb;
            Konstruktor();
        }

        /// <summary>
        /// Wywolanie modulu dokumentow z okreslonym trybem i ewentualnym ustawieniem ukrycia przycisku Wybierz
        /// </summary>
        /// <param name="par"></param>
        /// <param name="tryb"></param>
        /// <param name="_ukryj_wybierz">Ewentualne ustawienie ukrycia przycisku Wybierz</param>
        public FmDokumenty(Object par, TrybDokumentow tryb, bool _ukryj_wybierz)
        {
            // Mode is set before Konstruktor, but the hide flag is set after it.
            this.tryb_formatki = tryb;
            Konstruktor();
            this.ukryj_wybierz = _ukryj_wybierz;
        }

        /// <summary>
        /// Does the full setup in a fixed order: first the controls and metadata, then settings,
        /// then actions and permissions, then tab removal, layout, background work and
        /// dictionaries. The order matters because later steps use controls and actions created by
        /// earlier ones.
        /// </summary>
        private void Konstruktor()
        {
            // Every step below touches designer-created controls, so this call has to come first.
            InitializeComponent();
            _aktywna = true;
            KonstruktorModulu();
            DodajKolumnySzczegolowRezerwacji();

            string wartosc = CLConfig.OdczytajWartosc("PodgladPozycjiDok");
            // An empty or missing setting is replaced with "0" before parsing. A non-numeric
            // stored value makes Int32.Parse throw a FormatException, which aborts construction.
            positions_settings = Int32.Parse(string.IsNullOrEmpty(wartosc) ? "0" : wartosc);
            KonfigurujEksportXLS();
            UstawCaption();
            CLUstawieniaOkna.PrzywrocOkno(this);

            MinLogicDictionary = new Dictionary<string, bool>();

            _zwdos = new ZWDostawa();
            UstawKontekstFilii();

            // Each registration ties an optional context-menu item and a toolbar button to one
            // action, using the same text id for both label arguments. anData has no menu item,
            // hence the null.
            anKontekst = ActionList.Dodaj("anKontekst", null, cmiKontekst, btKontekst, Teksty.ZwrocTekst(197), Teksty.ZwrocTekst(197), "KWK");
            anData = ActionList.Dodaj("anData", null, null, btData, Teksty.ZwrocTekst(250), Teksty.ZwrocTekst(250), "ALL");
            anSzczegoly = ActionList.Dodaj("anSzczegoly", null, cmiSzczegoly, btSzczegoly, Teksty.ZwrocTekst(131), Teksty.ZwrocTekst(131), "ALL");
            anPozycje = ActionList.Dodaj("anPozycje", null, cmiPozycje, btPozycje, Teksty.ZwrocTekst(359), Teksty.ZwrocTekst(359), "ALL");

            // Later steps read anZbiorczeRyn, anBezFilii and anPokazObrazPDF, none of which is
            // assigned in these constructors, so this call must stay ahead of those reads.
            DodajNoweAkcje();

            // These actions get no controls and serve only as permission probes: their Enabled
            // values drive the tab and radio-button removal that follows.
            anFA = new CLAkcja("FAP");
            anWZ = new CLAkcja("WZP");
            anPZ = new CLAkcja("PZP");
            anFK = new CLAkcja("KFP");
            anPG = new CLAkcja("PAP");
            anRW = new CLAkcja("RWP");
            anZP = new CLAkcja("KPP");
            anZD = new CLAkcja("ZDP");
            anMM = new CLAkcja("MMP");
            anOC = new CLAkcja("RZP");
            anFP = new CLAkcja("FPP");
            anRZ = new CLAkcja("RZP");
            anZT = new CLAkcja("ZZP");
            anFiskalizujPG = new CLAkcja("PAF");
            anFiskalizujFA = new CLAkcja("FAF");
            anSprzedazBlokada = new CLAkcja("SZK");

            // The reservations tab is removed when either the RZ action or the WZ action is
            // disabled. For example, with RZ enabled and WZ disabled, both the WZ and the
            // reservations tabs disappear.
            if (!anRZ.Enabled)
                tcDokumenty.TabPages.Remove(pageRezerwacje);

            if (!anWZ.Enabled)
            {
                tcDokumenty.TabPages.Remove(pageWZ);
                tcDokumenty.TabPages.Remove(pageRezerwacje);
            }

            if (!anPZ.Enabled)
            {
                tcDokumenty.TabPages.Remove(pagePZ);
                tcDokumenty.TabPages.Remove(pageDostawy);
            }

            UstawWidocznoscFGKT();

            // Disabled MM, RW or ZT actions only grey out their radio buttons here; the internal
            // tab itself is removed further down.
            if (!anRW.Enabled)
                rbRW.Enabled = false;

            if (!anZD.Enabled)
            {
                tcDokumenty.TabPages.Remove(pageZD);
                tcDokumenty.TabPages.Remove(pageZwroty);
            }

            if (!anMM.Enabled)
                rbMM.Enabled = false;

            if (!anOC.Enabled)
                rbRezOczekujace.Enabled = false;

            if (!anFP.Enabled)
                tcDokumenty.TabPages.Remove(pageProforma);

            if (!anZT.Enabled) rbZT.Enabled = false;

            // The internal-documents tab goes only when all three actions are disabled. With any
            // one of them still enabled, the tab stays and shows the remaining options.
            if (!anMM.Enabled && !anRW.Enabled && !anZT.Enabled)
                tcDokumenty.TabPages.Remove(pageWewn);

            // This tab is removed unconditionally, whatever the permissions.
            tcDokumenty.TabPages.Remove(pagePanele);
            // The icon resource is converted to a bitmap once here, and the result is kept in the
            // zafakturowany field.
            zafakturowany = Resources.zafakturowane.ToBitmap();
            // Clears the selection state before the form is shown, so a caller reading these
            // fields gets empty values and zeros until a document is chosen.
            wybrany_prefiksindeks = "";
            wybrane_pozid = 0;
            wybrane_dokid = 0;
            wybrany_numer = "";
            wybrany_rodzaj = "";
            chbDostSprawdzona.Visible = false;
            liniaDostSprawdzona.Visible = false;

            cbPodtyp.Items.Add("Krajowy");
            cbPodtyp.Items.Add("Unijny");
            cbPodtyp.Items.Add("Eksportowy");

            rbRezSpecjalne.Visible = false;

            btMail.Visible = false;
            btProforma.Visible = false;
            // When collective corrections are off, their option is hidden and the separator and
            // checkbox move left to close the gap. For example, rbKorekty at Left 100 with Width
            // 80 puts kLiniaFA at 200 and cbTylkoWPrzygotFA at 220.
            if (!CLOgolne.KorektyZbiorcze)
            {
                anZbiorczeRyn.Visible = false;
                rbZbiorcze.Visible = false;
                kLiniaFA.Left = rbKorekty.Left + rbKorekty.Width + 20;
                cbTylkoWPrzygotFA.Left = kLiniaFA.Left + 20;
            }

            // Fixed coordinates for the WZ panel line and the complaints radio. The two buttons
            // are then chained after it: btWzNaMM starts 20 px past the radio's right edge, and
            // btProformaWZ starts 10 px past btWzNaMM.
            kLinia1.Location = new Point(703, 2);
            rbReklamoweWz.Location = new Point(720, 5);
            btWzNaMM.Left = rbReklamoweWz.Left + rbReklamoweWz.Width + 20;
            btProformaWZ.Left = btWzNaMM.Left + btWzNaMM.Width + 10;

            btNaZbiorczeRwR.Visible = false;
            cbTylkoReklamowe.Visible = false;

            UstawTylkoReklamowe();

            lista_wybrany_numer = new Dictionary<string, string>();

            // The "show documents from all branches" action is hidden unless the user holds the
            // DWF right.
            if (!CLAkcja.SprawdzPrawo("DWF"))
                anBezFilii.Visible = false;

            // The worker runs on a background thread while the rest of the constructor continues,
            // so its work can overlap the remaining setup below.
            bwOczek.RunWorkerAsync();
            UstawPrzyciski();

            btNaZbiorczeRwR.Visible = false;
            // The document subtype defaults to index 0, "Krajowy". When CLOgolne.Cyrolia is set it
            // defaults instead to index 2, "Eksportowy". Both indexes follow the order of the
            // three items added above.
            cbPodtyp.SelectedIndex = 0;
            if (CLOgolne.Cyrolia)
                cbPodtyp.SelectedIndex = 2;
            // Cleared only after the subtype default has been applied.
            konstruktor = false;
            ZaladujSlownikUzytkownikow();
            // The document-image action is shown only when the service address is non-blank;
            // whitespace counts as missing.
            anPokazObrazPDF.Visible = !String.IsNullOrWhiteSpace(CLOgolne.AdresUslugiDokumentySvc);
            UstawKomis();
            slownikMagazynow = MagazynyDostepne.ZwrocMagazynyWszystkieNazwa();
            UstawPanelPodsumowanie();
            // The lower split panel is collapsed unless the waiting-reservations radio is already
            // checked at this point.
            if (!rbRezOczekujace.Checked)
                splitContainer1.Panel2Collapsed = true;

            // The preview menu item is disabled first and re-enabled only when the global
            // "external_services_address" value is non-empty.
            podgladDokumentuToolStripMenuItem.Enabled = false;
            if (!string.IsNullOrEmpty(CLConfig.OdczytajWartoscGlobal("external_services_address")))
                podgladDokumentuToolStripMenuItem.Enabled = true;

            // The KSeF send button stays hidden except for two fixed logins. The == comparison is
            // ordinal and case-sensitive, so a login that differs only in letter case keeps it
            // hidden.
            btWyslijDoKsef.Visible = false;
            if (CLUzytkownik.Uzytkownik.Login == "TESTER1" || CLUzytkownik.Uzytkownik.Login == "TESTER2")
                btWyslijDoKsef.Visible = true;
        }

        /// <summary>
        /// Rebuilds the id-to-name map from scratch on each call, replacing the previous dictionary
        /// instead of merging into it.
        /// </summary>
        private void ZaladujSlownikUzytkownikow()
        {
            var uzytkownicy = new ZWUzytkownik().ZwrocUzytkownikow(' ', false);
            slownikUzytkownicy = new Dictionary<int, String>();

            foreach (DataRow dRow in uzytkownicy.Rows)
            {
                // Uses the indexer rather than Add, so a repeated uzyt_id overwrites the earlier
                // name instead of throwing. A DBNull id makes Convert.ToInt32 throw an
                // InvalidCastException.
                slownikUzytkownicy[Convert.ToInt32(dRow["uzyt_id"])] = dRow["nazwisko_imie"].ToString();
            }
        }
    }
}
