/*
 * Holds the state and controls of a Windows Forms dialog for a document's header details, with tab
 * pages for the different document kinds. Four constructors are the entry points. The first takes
 * an existing CLDokumentBase and a mode. The second takes a kind string with remarks, discount and
 * a corrected number. The third takes a delivery with currency and supplier invoice data, and the
 * fourth takes a kind "{" with currency data. Each calls InitializeComponent first, fills its
 * fields, loads the counterparty when its id is positive and only then calls Konstruktor, so these
 * values are in place when Konstruktor runs.
 */
using SelroTro.Dane;
using SelroTro.Dane.Slowniki;
using SelroTro.Dane.Ustawienia;
using SelroTro.Dokumenty.EdytujPozycje;
using SelroTro.FormatkiOgolne.Opis.Kontrolki;
using SelroTro.FormatkiOgolne.Opis.Opcje;
using SelroTro.FormatkiOgolne.Opis.Ustawienia;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Obliczenia;
using SelroTro.Ogolne;
using PBR.Common.Controls;
using PBR.Integrations.BaseLinker.Common.Data;
using PBR.Integrations.ExternalServices.Kontrahent;
using PBR.Integrations.ExternalServices.Model;
using PBR.Integrations.ExternalServices.Sykada;
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;
namespace SelroTro.Dokumenty
{
    public partial class FmDokSzczegoly : Form
    {
        /// <summary>
        /// Assigned only by the second constructor, from nr_koryg; the other three constructors
        /// don't touch it.
        /// </summary>
        private string nr_korygowanego; // numer faktury korygowany
        private bool wypelnianie_formatki = false; // czy wypelnianie formatki
        private string numer_old;

        #region Stale

        /// <summary>
        /// def_Rodzaj_ZmianaCeny holds the same text as def_Pochodzenie_ZmianaCeny_Opis, and
        /// def_Rodzaj_ZwrotTowaru the same as def_Pochodzenie_Zwrot_Towaru_Opis, so editing one of
        /// a pair without the other makes the texts differ.
        /// </summary>
        private const string def_Rodzaj_ZmianaCeny = "Zmiana ceny";
        private const string def_Rodzaj_ZwrotTowaru = "Zwrot towaru";
        /// <summary>
        /// def_Tytul_ZmianaCenySkonto and def_Pochodzenie_Skonto_Opis both hold "Skonto"; they are
        /// separate constants, so each can change on its own.
        /// </summary>
        private const string def_Tytul_ZmianaCenySkonto = "Skonto";
        private const string def_Pochodzenie_Skonto_Opis = "Skonto";
        /// <summary>
        /// Origin values come in eight pairs of a one-letter code and an _Opis description: S, Z,
        /// C, K, R, P, B and U. All eight letters are distinct, so a code alone picks one pair; a
        /// new pair needs an unused letter to keep that true.
        /// </summary>
        private const string def_Pochodzenie_Skonto = "S";
        private const string def_Pochodzenie_Zwrot_Towaru = "Z";
        private const string def_Pochodzenie_Zwrot_Towaru_Opis = "Zwrot towaru";
        private const string def_Pochodzenie_ZmianaCeny = "C";
        private const string def_Pochodzenie_ZmianaCeny_Opis = "Zmiana ceny";
        private const string def_Pochodzenie_Regeneracja = "K";
        private const string def_Pochodzenie_Regeneracja_Opis = "Regeneracja";
        private const string def_Pochodzenie_Reklamacja = "R";
        private const string def_Pochodzenie_Reklamacja_Opis = "Reklamacja";
        private const string def_Pochodzenie_PotwDostaw = "P";
        private const string def_Pochodzenie_PotwDostaw_Opis = "Potw. dostaw";
        private const string def_Pochodzenie_Braki = "B";
        private const string def_Pochodzenie_Braki_Opis = "Braki";
        private const string def_Pochodzenie_UslugaNiewykonana = "U";
        private const string def_Pochodzenie_UslugaNiewykonana_Opis = "Usługa niewykonana";
        #endregion

        #region Variables
        /// <summary>
        /// The second constructor reads window titles from it by number after Konstruktor has run,
        /// so it must be non-null by that point or those calls throw.
        /// </summary>
        private CLKomunikaty Teksty;
        /// <summary>
        /// Every constructor calls CLKontrahent.ZaladujKontrahenta only for an id above zero; an id
        /// of 0 or below leaves this field unassigned by the constructor.
        /// </summary>
        private CLKontrahent kontrahent;
        private TextBox tbKontrahent;
        /// <summary>
        /// The three constructors without a document object set it to true; the first sets it true
        /// only for TrybDokumentow.EDYCJA, so any other mode gives false.
        /// </summary>
        private bool edycja; // czy formatka w trybie edycji tj. na dane
        /// <summary>
        /// Taken from obj.DokId in the first constructor and set to 0 in the other three.
        /// </summary>
        private int dok_id; // id dokumentu
        /// <summary>
        /// Comes from obj.Rodzaj or the caller's _rodzaj, or is fixed: "P" or "4" in the delivery
        /// constructor and "{" in the fourth.
        /// </summary>
        private string rodzaj; // rodzaj dokumentu
        private bool kontr_widoczny;
        /// <summary>
        /// waluta, kurs and tabelaNBP are assigned only by the third and fourth constructors; the
        /// first two leave them unset.
        /// </summary>
        private string waluta;
        private decimal kurs;
        private string tabelaNBP;
        /// <summary>
        /// nr_faktury, wart_faktury and data_wyst_Dost are filled only by the third constructor,
        /// from the supplier invoice arguments.
        /// </summary>
        private string nr_faktury;
        private decimal wart_faktury;
        private DateTime data_wyst_Dost; // data wystawienia faktury lu uwag
        /// <summary>
        /// Set from _nr_plat by the last three constructors; the first constructor doesn't assign
        /// it.
        /// </summary>
        private int nr_platnosci;
        private DateTime termin_plat;
        /// <summary>
        /// Assigned only in the first constructor, after Konstruktor, from
        /// ZwrocSposobPlatnosci(rodzaj), so it records the payment method as it stood when the form
        /// opened.
        /// </summary>
        private int poprzedniRodzajPlatnosci;

        /// <summary>
        /// Copied from the nowy argument, except in the fourth constructor, which has no such
        /// argument and always sets true.
        /// </summary>
        private bool nowy_dok; // czy dokument nowy
        private bool termin_plat_selchange;
        private int sposob_platnosci_source;
        private CLDokumentSp objspdlapz = null; // dla dokumentu MM

        private bool zmienione_adnotacje; // czy uzytkownik zmienil adnotacje
        private int wierz_id;
        private bool dokument_rozliczony;
        /// <summary>
        /// koszty_dodane and fiskalizuj are public, so code outside the form can read or set them.
        /// </summary>
        public bool koszty_dodane;

        /// <summary>
        /// ActionList and the CLAkcja fields below it are not assigned in any of the four
        /// constructors.
        /// </summary>
        private CLActionList ActionList;
        private CLAkcja anZapisz;
        private CLAkcja anDodajAdn;
        private CLAkcja anUsunAdn;
        private CLAkcja anZmienKontrahenta;
        private CLAkcja anKosztTransportu;
        private CLAkcja anEdycjaUwag;

        /// <summary>
        /// Only the first constructor stores a real object here; the second and fourth set it to
        /// null explicitly, and the third doesn't assign it.
        /// </summary>
        private CLDokumentBase obj; // obiekt na którym będą operowaly kontrolki formatki

        /// <summary>
        /// nowy_uwagi and nowy_skonto are filled only by the second constructor, from its uwagi and
        /// skonto arguments.
        /// </summary>
        private string nowy_uwagi; // uwagi
        private decimal nowy_skonto; // wartosc skonta
        public bool fiskalizuj;
        private bool zmiana_terminu_platnosci;
        /// <summary>
        /// Created by its field initializer for each form instance; field initializers run before
        /// any constructor body, so it exists before InitializeComponent is called.
        /// </summary>
        private ErrorProvider _errorProvider = new ErrorProvider();
        #endregion

        #region Kontrolki
        private System.ComponentModel.IContainer components;
        private Button btAnuluj;
        /// <summary>
        /// The tab pages are pageFaktura, pageKorekta, pageWZ, pagePZ, pageMM, pageDostawa, pageRW,
        /// pageZD, pageZwroty, pageRemanent, pageZamianaTowarowa and pageDK. Most control names end
        /// in a suffix that matches one of these names, such as FA, K or FK, WZ, PZ, M or MM, Dost,
        /// RW, ZD, Zwrot, Rem or DK.
        /// </summary>
        private TabControl tcSzczegoly;
        private TabPage pageFaktura;
        private TabPage pageKorekta;
        private Label lbNumerFA;
        private Label lbNumerOpisFA;
        private Label lbDataTransOpisFA;
        private Label lbDataWystFA;
        private Label lbDataWystOpisFA;
        private GroupBox gbOgolne;
        private Panel panel1;
        private GroupBox gbFaktura;
        private GroupBox gbDolnyFA;
        private Label lbTabelaNBPOpisFA;
        private Label lbTabelaNBPFA;
        private Label lbKursOpisFA;
        private Label lbKursFA;
        private Label lbWalutaOpisFA;
        private Label lbTerminPlatnosciOpisFA;
        private ComboBox cbFaktorFA;
        private ComboBox cbSposobPlatnosciFA;
        private Label lbFaktorOpisFA;
        private Label lbSposobPlatnosciOpisFA;
        private CheckBox cbDrukowanieUwagFA;
        private TextBox edUwagiFA;
        private Label lbSkontoOpisFA;
        private TextBox edSkontoFA;
        /// <summary>
        /// For a kind containing 'G', the second constructor disables edTPDataFA together with
        /// cbFaktorFA.
        /// </summary>
        private DateTimePicker edTPDataFA;
        private TabPage pageWZ;
        private GroupBox gbDolnyWZ;
        private Label lbNrZleceniaOpisWZ;
        private Label lbTrasaOpisWZ;
        private TextBox edNrZleceniaWZ;
        private Label lbTrasaWZ;
        private ContainerListView tvAdnotacje;
        private Label lbAdnotacjeOpisFA;
        private Button btDopiszAdn;
        private Button btUsunAdn;
        private Button btZapisz;
        private Label label1;
        private Label lbWalutaFA;
        private GroupBox groupBox2;
        private Label lbNumerOpisWZ;
        private Label lbDataWystWZ;
        private Label lbDataWystOpisWZ;
        private GroupBox gbUwagiWZ;
        private TextBox edUwagiWZ;
        private CheckBox cbDrukowanieUwagWZ;
        private GroupBox gbDolnyK;
        private Label lbNumerOpisK;
        private Label lbNumerK;
        private Label lbDataWystK;
        private Label lbDataWystOpisK;
        private ComboBox cbRodzajKorekty;
        private Label lbTytulKorektyOpis;
        private Label lbNrKorygowanej;
        private Label lbNrKorygowanejOpis;
        private GroupBox gbUwagiK;
        private TextBox edUwagiK;
        private CheckBox cbDrukowanieUwagK;
        private Label lbUtworzyl;
        private Label lbUtworzylOpis;
        private TabPage pagePZ;
        private GroupBox groupBox1;
        private Label lbNumerOpisPZ;
        private Label lbNumerPZ;
        private Label lbDataWystPZ;
        private Label lbDataWystOpisPZ;
        private TextBox edUwagiPZ;
        private CheckBox cbDrukowanieUwagPZ;
        private GroupBox gbDolnyPZ;
        private CheckBox cbPomijany;
        private Label lbUwagiOpisFA;
        private Label lbUwagiOpisK;
        private Label lbMagazynOpisWZ;
        private Label lbUwagiOpisWZ;
        private Label lbUwagiOpisPZ;
        private kLinia kLinia1;
        private kLinia kLinia2;
        private kLinia kLinia4;
        private Label lbNumerPzK;
        private Label lbNumerPzKOpis;
        private Label lbMagazynOpisK;
        private TabPage pageMM;
        private GroupBox groupBox4;
        private Label lbMagazynZrodlowyOpis;
        private kLinia kLinia5;
        private Label lbUwagiOpisM;
        private TextBox edUwagiM;
        private CheckBox cbDrukowanieUwagM;
        private GroupBox gbDolnyMM;
        private Label lbNumerPzM;
        private Label lbNumerPZOpisM;
        private Label lbNumerOpisM;
        private Label lbNumerM;
        private Label lbDataWystM;
        private Label lbDataWystOpisM;
        private Label lbMagazynDocelowyOpis;
        private Label lbDataPzM;
        private Label lbDataPzOpisM;
        private Label lbDataPzK;
        private Label lbDataPzOpisK;
        private Label lbDataWzM;
        private Label lbDataWzOpisM;
        private Label lbNumerWzM;
        private Label lbNumerWzOpisM;
        private TabPage pageDostawa;
        private GroupBox groupBox3;
        private Label lbMagazynOpisPZ;
        private GroupBox gbUwagiPZ;
        private Label lbDataFaktOpisDost;
        private Label lbWartoscFakturyOpisDost;
        private Label lbNrFakturyOpisDost;
        private Label lbDataPzDost;
        private Label lbDataPzOpisDost;
        private Label lbNumerPZDost;
        private Label lbNumerPZOpisDost;
        private GroupBox gbDolnyDost;
        private GroupBox gbNumeryDost;
        private Label lbTabelaNBPOpisDost;
        private Label lbTabelaNBPDost;
        private Label lbKursOpisDost;
        private Label lbKursDost;
        private Label lbWalutaOpisDost;
        private kLinia kLinia6;
        private Label lbUwagiOpisDost;
        private TextBox edUwagiDost;
        private CheckBox cbDrukowanieUwagDost;
        private Label lbMagazynPZ;
        private ToolStrip toolStrip1;
        private TabPage pageRW;
        private GroupBox groupBox7;
        private TextBox edUwagiRW;
        private Label lbUwagiOpisRW;
        private CheckBox cbDrukowanieUwagRW;
        private GroupBox gbDolnyRW;
        private Label lbNumerOpisRW;
        private Label lbNumerRW;
        private Label lbDataRW;
        private Label lbDataOpisRW;
        private TabPage pageZD;
        private GroupBox gbDolnyZD;
        private TextBox edUwagiZD;
        private Label lbUwagiOpisZD;
        private CheckBox cbDrukowanieUwagZD;
        private GroupBox gbGornyZD;
        private Label lbNumerOpisZD;
        private Label lbNumerZD;
        private Label lbDataZD;
        private Label lbDataOpisZD;
        private Label lbRozliczenieF;
        private Label lbRozliczenieOpisF;
        private Button btPobierzSkontoFA;
        private CheckBox chbAktualizacjaZamowien;
        private CheckBox chbAktualizacjaCenBazowych;
        private GroupBox gbDokZak;
        private Label lbNumerDostPZOpis;
        private Label lbWartoscFaPZOpis;
        private GroupBox groupBox8;
        private Label lbWalutaPZ;
        private Label lbTabelaNBPOpisPZ;
        private Label lbWalutaOpisPZ;
        private Label lbTabelaNBPPZ;
        private Label lbKursOpisPZ;
        private Label lbKursPZ;
        private Label lbWartoscFakDostPZ;
        private Label lbDataWystFakPZOpis;
        private ComboBox cbMagazynPZ;
        private Label lbNrPZDOpisDost;
        private Label lbDostawaOpis;
        private Label lbWartDokDost;
        private Label lbDataWystDokDost;
        private Label lbNumerFakDost;
        private Label lbNumerDokDost;
        private Label lbWalutaDokDost;
        private Label lbMagazynWZ;
        private GroupBox gbDocelowoWZ;
        private RadioButton rbNieokresloneWZ;
        private RadioButton rbNaPrzymiarkeWZ;
        private RadioButton rbNaFaktureWZ;
        private RadioButton rbBezZmianWZ;
        private Label lbNumerWZ;
        private ContextMenuStrip cmSchowek;
        private ToolStripMenuItem cmiKopiuj;
        private Label lbMagazynK;
        private DateTimePicker edTPDataFK;
        private ComboBox cbFaktorFK;
        private ComboBox cbSposobPlatnosciFK;
        private Label lbFaktorOpisFK;
        private Label lbSposobPlatnosciOpisFK;
        private Label lbTerminPlatnosciOpisFK;
        private Label edMagazynDocelowyMM;
        private Label edMagazynZrodlowyMM;
        private GroupBox groupBox9;
        private kLinia kLinia7;
        private DateTimePicker edTPDataZD;
        private ComboBox cbSposobPlatnosciZD;
        private Label lbSposobPlatnosciOpisZD;
        private Label lbTerminPlatnosciOpisZD;
        private TextBox edNumerKorekty;
        private Label lbNumerKorektyZDOpis;
        private Label lbWalutaZD;
        private Label lbWalutaZDOpis;
        private TabPage pageZwroty;
        private GroupBox groupBox6;
        private Label lbDokDocelOpisZwrot;
        private Label lbDokDocelZwrot;
        private GroupBox groupBox10;
        private Label lbNumerZwrot;
        private Label lbNumerOpisZwrot;
        private Label lbDataWystZwrot;
        private Label lbDataWystOpisZwrot;
        private GroupBox gbDolnyZwrot;
        private Label lbUwagiOpisZwrot;
        private TextBox edUwagiZwrot;
        private CheckBox cbDrukowanieUwagZwrot;
        private Label lbMagazynZwrot;
        private Label lbMagazynOpisZwrot;
        private Label lbBrakiOpis;
        private Label lbNumerBrakow;
        private CheckBox cbImportowa;
        private DateTimePicker edTPDataPZ;
        private ComboBox cbSposobPlatnosciPZ;
        private Label lbSposobPlatnosciOpisPZ;
        private Label lbTerminPlatnosciOpisPZ;
        private kLinia kLinia8;
        private CheckBox cbReklamowa;
        private RadioButton rbReklama;
        private Button btKontrahent;
        private TabPage pageRemanent;
        private GroupBox gbDolnyRem;
        private Label lbUwagiRem;
        private TextBox edUwagiRem;
        private Button btFiskalizuj;
        private TextBox edNumerFakDostPZ;
        private GroupBox groupBox11;
        private TextBox edKontrahentFA;
        private GroupBox groupBox13;
        private GroupBox groupBox12;
        private TextBox edKontrahentFK;
        private TextBox edKontrahentWZ;
        private TextBox edKontrahentPZ;
        private GroupBox groupBox14;
        private TextBox edKontrahentMM;
        private TextBox edKontrahentDost;
        private GroupBox groupBox15;
        private TextBox edKontrahentRW;
        private GroupBox groupBox16;
        private TextBox edKontrahentZD;
        private TextBox edKontrahentZwroty;
        private Label lbDataWystFakZDOpis;
        private DateTimePicker edDataZDKor;
        private DateTimePicker edDataWystDostPZ;
        private Label lbTPDniFAOpis;
        private NumericUpDown edTPDniFA;
        private Label lbRodzajKorektyOpis;
        private TextBox edTytulKorekty;
        private Label lbPochodzenieOpis;
        private kLinia kLiniaPochodzenie;
        private Button btKosztTrans;
        private ComboBox cbPochodzenieKor;
        private Label lbNettoPZOpis;
        private Label lbNettoPZ;
        private Label lbKorAutomat;
        private RadioButton rbZamSpecjalne;
        private RadioButton rbZamBiezace;
        private TabPage pageZamianaTowarowa;
        private TextBox edNumerPrzewozowy;
        private Label lbNumerPrzewozowy;
        private CheckBox cbOdbiorOsobisty;
        private TabPage pageDK;
        private GroupBox gbDolnyDK;
        private TextBox edUwagiDK;
        private Label lbUwagiOpisDK;
        private CheckBox cbDrukowanieUwagDK;
        private GroupBox groupBox18;
        private Label lbWalutaDK;
        private Label lbNumerOpisDK;
        private Label lbNumerDK;
        private Label lbTabelaOpisDK;
        private Label lbDataWystDK;
        private Label lbWalutaOpisDK;
        private Label lbTabelaDK;
        private Label lbDataWystOpisDK;
        private Label lbKursOpisDK;
        private Label lbKursDK;
        private GroupBox groupBox19;
        private Label lbNumerPzDK;
        private Label lbNrMagazynuDK;
        private Label lbNrMagazynuOpisDK;
        private Label lbDataPzDK;
        private Label lbNumerPzOpisDK;
        private Label lbDataPzOpisDK;
        private GroupBox groupBox20;
        private TextBox edKontrahentDK;
        private GroupBox groupBox21;
        private DateTimePicker edTPDataDK;
        private ComboBox cbSposobPlatnosciDK;
        private Label lbDataWystDostOpisDK;
        private Label lbSposobPlatOpisDK;
        private Label lbDokDostawcyOpisDK;
        private Label lbTerminPlatOpisDK;
        private DateTimePicker edDataWystDostDK;
        private TextBox edDokDostawcyDK;
        private Label lbElektronicznyD;
        private Label lbElektroniczny;
        private Label lbElektronicznyDKor;
        private Label lbElektroniczyKor;
        private DateTimePicker edDataTransFA;
        private ComboBox cbSposobPlatnosciInny;
        private CheckBox cbInnaPlatnosc;
        private NumericUpDown edSposobPlatnosciKwota;
        private NumericUpDown edInnaPlatnoscKwota;
        private Label label2;
        private ComboBox cbPriorytety;
        private Label label3;
        private Label label4;
        private GroupBox gbPobranieDokumentuFA;
        private Button btAnulujPobranieDokumentuFA;
        private Label label7;
        private Label edDokumentFAPobranyData;
        private Label edDokumentFAPobranyStatus;
        private GroupBox gbPobranieDokumentuWZ;
        private Label edDokumentWZPobranyStatus;
        private Button btAnulujPobranieDokumentuWZ;
        private Label label6;
        private Label edDokumentWZPobranyData;
        private Label kodGtuLabel;
        private VantoCheckedComboBox cbKodGTUSp;
        private VantoCheckedComboBox cbKodGTUZakup;
        private Label lblMppCheck;
        private Label lbMPPKorekta;
        private GroupBox proceduryVatGB;
        private CheckBox chbI_63;
        private CheckBox chbI_42;
        private GroupBox kodGTUGB;
        private CheckBox cbParagonNIP;
        private Button btOtworzKSeFFA;
        private Button btOtworzKSeFKor;
        private TextBox edKsefPz;
        private Label label5;
        private TextBox edKsefDostawa;
        private Label label8;
        private TextBox edKsefZD;
        private Label label9;
        #endregion

        #region Konstruktory

        /// <summary>
        /// Opens an existing document. The mode, id and kind are taken from trybd and _obj, and the
        /// counterparty comes from obj.KontrId. After Konstruktor, DialogResult is preset and the
        /// starting payment method is stored.
        /// </summary>
        public FmDokSzczegoly(CLDokumentBase _obj, FmDokumenty.TrybDokumentow trybd, bool nowy)
        {
            InitializeComponent();

            obj = _obj;

            // Compares against EDYCJA only; every other TrybDokumentow value yields false.
            edycja = (trybd == FmDokumenty.TrybDokumentow.EDYCJA) ? true : false; // tryb = edit ?
            dok_id = obj.DokId; // numer dokumentu
            rodzaj = obj.Rodzaj;

            nowy_dok = nowy;

            // A KontrId of 0 or below skips the load, so kontrahent stays unassigned here.
            if (obj.KontrId > 0)
                kontrahent = CLKontrahent.ZaladujKontrahenta(obj.KontrId);

            Konstruktor();

            // Only this constructor presets DialogResult, and it does so after Konstruktor has
            // run.
            DialogResult = DialogResult.OK;

            // This runs after Konstruktor, so it sees whatever Konstruktor set up. It is the only
            // constructor that assigns poprzedniRodzajPlatnosci.
            poprzedniRodzajPlatnosci = ZwrocSposobPlatnosci(rodzaj);
        }

        /// <summary>
        /// Used for a document given by kind and counterparty id, with no document object. It
        /// stores uwagi, skonto, nr_koryg and _nr_plat in fields, runs Konstruktor, then sets the
        /// window title from the letters in _rodzaj and focuses the save button.
        /// </summary>
        public FmDokSzczegoly(string _rodzaj, int kontr_id, string uwagi, decimal skonto, string nr_koryg, bool nowy, int _nr_plat)
        {
            // wagi i skonto dostarczane dla faktury i korekty

            InitializeComponent();

            obj = null;

            // Fixed to edit mode; this constructor has no mode argument.
            edycja = true;  // wszystkie dokumenty normalnie w trybie edycji
            dok_id = 0; // do wykorzystania w FmDokSp formatce
            rodzaj = _rodzaj;
            nowy_skonto = skonto;
            nowy_uwagi = uwagi;
            nr_korygowanego = nr_koryg;
            nr_platnosci = _nr_plat;

            nowy_dok = nowy;

            if (kontr_id > 0)
                kontrahent = CLKontrahent.ZaladujKontrahenta(kontr_id);

            Konstruktor();

            // rodzaj must be non-null here, or IndexOf throws. The four tests are separate ifs,
            // not else-if, so the last match wins the title. For example, "FG" first gets text
            // 642, then text 643, and also has its 'G' controls disabled. A kind with none of 'F',
            // 'G', 'R' or '5' keeps the title it already had.
            if (rodzaj.IndexOf('F') != -1)
            {
                Text = Teksty.ZwrocTekst(642);  // formatka zostala stworzona dla faktury VAT
            }

            if (rodzaj.IndexOf('G') != -1) // faktura bez VAT
            {
                Text = Teksty.ZwrocTekst(643);
                // Done after Konstruktor, so for 'G' kinds this overrides whatever enabled state
                // Konstruktor gave these two controls.
                edTPDataFA.Enabled = false;
                cbFaktorFA.Enabled = false;
            }

            if (rodzaj.IndexOf('R') != -1)
            {
                Text = Teksty.ZwrocTekst(709);  // faktura bez VAT dla regeneratorow
            }

            if (rodzaj.IndexOf('5') != -1)
            {
                Text = Teksty.ZwrocTekst(880);
            }

            // Gives the save button the initial focus when the form is shown.
            ActiveControl = btZapisz;
        }

        /// <summary>
        /// Used for a delivery document. The kind is "P", or "4" when reklamowy is true. Currency,
        /// rate, NBP table, supplier invoice number, value, issue date, payment number and due date
        /// go into fields before Konstruktor runs.
        /// </summary>
        public FmDokSzczegoly(string _waluta, decimal _kurs, string _tabelaNBP, int _kontr_id, string _nr_faktury, decimal _wart_faktury, DateTime _data_wyst, DateTime _termin_plat, int _nr_plat, bool nowy, bool reklamowy, string nrKsef)
        {
            InitializeComponent();
            edycja = true;  // wszystkie dokumenty normalnie w trybie edycji
            dok_id = 0; // do wykorzystania w FmDokSp formatce
            rodzaj = "P";
            // reklamowy affects only the kind string; for example, reklamowy true turns "P" into
            // "4" and nothing else in this constructor changes.
            if (reklamowy)
            {
                rodzaj = "4";
            }

            // Written before Konstruktor, so any reading of edKsefPz during Konstruktor already
            // sees nrKsef.
            edKsefPz.Text = nrKsef;

            waluta = _waluta;
            kurs = _kurs;
            tabelaNBP = _tabelaNBP;
            nr_faktury = _nr_faktury;
            wart_faktury = _wart_faktury;
            // Stores the supplier invoice issue date, not the date of the document being created.
            data_wyst_Dost = _data_wyst;

            nr_platnosci = _nr_plat;
            termin_plat = _termin_plat;

            nowy_dok = nowy;

            // A non-positive _kontr_id skips the load, leaving kontrahent unassigned here.
            if (_kontr_id > 0)
                kontrahent = CLKontrahent.ZaladujKontrahenta(_kontr_id);

            Konstruktor();
        }

        /// <summary>
        /// Used for a kind "{" document, always marked new. Only currency, rate, NBP table, payment
        /// number and counterparty are supplied. The invoice number, value and date fields stay
        /// unassigned.
        /// </summary>
        public FmDokSzczegoly(string _waluta, decimal _kurs, string _tabelaNBP, int _kontr_id, int _nr_plat)
        {
            InitializeComponent();
            edycja = true;  // wszystkie dokumenty normalnie w trybie edycji
            dok_id = 0; // do wykorzystania w FmDokSp formatce
            // Fixed kind string; callers cannot choose another kind through this constructor.
            rodzaj = "{";
            kurs = _kurs;
            tabelaNBP = _tabelaNBP;
            nr_platnosci = _nr_plat;

            obj = null;

            // Forced true because this constructor takes no nowy argument.
            nowy_dok = true;
            // Assigned after the other currency fields but still before Konstruktor, so all three
            // currency values are set when it runs.
            waluta = _waluta;

            if (_kontr_id > 0)
                kontrahent = CLKontrahent.ZaladujKontrahenta(_kontr_id);

            Konstruktor();
        }

        #endregion
    }
}
