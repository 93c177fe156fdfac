namespace SelroTro.Dokumenty
{
    partial class FmDokSzczegoly
    {
        /// <summary>
        /// Creates the dialog's controls and lays them out: one tab page per kind of document (UkryjZakladki
        /// keeps only the pages of the document shown and sizes the window from the lowest gbDolny* group of
        /// each page), the annotations list and the buttons below the tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.tcSzczegoly = new System.Windows.Forms.TabControl();
            this.pageFaktura = new System.Windows.Forms.TabPage();
            this.pageKorekta = new System.Windows.Forms.TabPage();
            this.lbNumerFA = new System.Windows.Forms.Label();
            this.lbNumerOpisFA = new System.Windows.Forms.Label();
            this.lbDataTransOpisFA = new System.Windows.Forms.Label();
            this.lbDataWystFA = new System.Windows.Forms.Label();
            this.lbDataWystOpisFA = new System.Windows.Forms.Label();
            this.gbOgolne = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbFaktura = new System.Windows.Forms.GroupBox();
            this.gbDolnyFA = new System.Windows.Forms.GroupBox();
            this.lbTabelaNBPOpisFA = new System.Windows.Forms.Label();
            this.lbTabelaNBPFA = new System.Windows.Forms.Label();
            this.lbKursOpisFA = new System.Windows.Forms.Label();
            this.lbKursFA = new System.Windows.Forms.Label();
            this.lbWalutaOpisFA = new System.Windows.Forms.Label();
            this.lbTerminPlatnosciOpisFA = new System.Windows.Forms.Label();
            this.cbFaktorFA = new System.Windows.Forms.ComboBox();
            this.cbSposobPlatnosciFA = new System.Windows.Forms.ComboBox();
            this.lbFaktorOpisFA = new System.Windows.Forms.Label();
            this.lbSposobPlatnosciOpisFA = new System.Windows.Forms.Label();
            this.cbDrukowanieUwagFA = new System.Windows.Forms.CheckBox();
            this.edUwagiFA = new System.Windows.Forms.TextBox();
            this.lbSkontoOpisFA = new System.Windows.Forms.Label();
            this.edSkontoFA = new System.Windows.Forms.TextBox();
            this.edTPDataFA = new System.Windows.Forms.DateTimePicker();
            this.pageWZ = new System.Windows.Forms.TabPage();
            this.gbDolnyWZ = new System.Windows.Forms.GroupBox();
            this.lbNrZleceniaOpisWZ = new System.Windows.Forms.Label();
            this.lbTrasaOpisWZ = new System.Windows.Forms.Label();
            this.edNrZleceniaWZ = new System.Windows.Forms.TextBox();
            this.lbTrasaWZ = new System.Windows.Forms.Label();
            this.tvAdnotacje = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.lbAdnotacjeOpisFA = new System.Windows.Forms.Label();
            this.btDopiszAdn = new System.Windows.Forms.Button();
            this.btUsunAdn = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbWalutaFA = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbNumerOpisWZ = new System.Windows.Forms.Label();
            this.lbDataWystWZ = new System.Windows.Forms.Label();
            this.lbDataWystOpisWZ = new System.Windows.Forms.Label();
            this.gbUwagiWZ = new System.Windows.Forms.GroupBox();
            this.edUwagiWZ = new System.Windows.Forms.TextBox();
            this.cbDrukowanieUwagWZ = new System.Windows.Forms.CheckBox();
            this.gbDolnyK = new System.Windows.Forms.GroupBox();
            this.lbNumerOpisK = new System.Windows.Forms.Label();
            this.lbNumerK = new System.Windows.Forms.Label();
            this.lbDataWystK = new System.Windows.Forms.Label();
            this.lbDataWystOpisK = new System.Windows.Forms.Label();
            this.cbRodzajKorekty = new System.Windows.Forms.ComboBox();
            this.lbTytulKorektyOpis = new System.Windows.Forms.Label();
            this.lbNrKorygowanej = new System.Windows.Forms.Label();
            this.lbNrKorygowanejOpis = new System.Windows.Forms.Label();
            this.gbUwagiK = new System.Windows.Forms.GroupBox();
            this.edUwagiK = new System.Windows.Forms.TextBox();
            this.cbDrukowanieUwagK = new System.Windows.Forms.CheckBox();
            this.lbUtworzyl = new System.Windows.Forms.Label();
            this.lbUtworzylOpis = new System.Windows.Forms.Label();
            this.pagePZ = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbNumerOpisPZ = new System.Windows.Forms.Label();
            this.lbNumerPZ = new System.Windows.Forms.Label();
            this.lbDataWystPZ = new System.Windows.Forms.Label();
            this.lbDataWystOpisPZ = new System.Windows.Forms.Label();
            this.edUwagiPZ = new System.Windows.Forms.TextBox();
            this.cbDrukowanieUwagPZ = new System.Windows.Forms.CheckBox();
            this.gbDolnyPZ = new System.Windows.Forms.GroupBox();
            this.cbPomijany = new System.Windows.Forms.CheckBox();
            this.lbUwagiOpisFA = new System.Windows.Forms.Label();
            this.lbUwagiOpisK = new System.Windows.Forms.Label();
            this.lbMagazynOpisWZ = new System.Windows.Forms.Label();
            this.lbUwagiOpisWZ = new System.Windows.Forms.Label();
            this.lbUwagiOpisPZ = new System.Windows.Forms.Label();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.kLinia2 = new SelroTro.Komponenty.kLinia();
            this.kLinia4 = new SelroTro.Komponenty.kLinia();
            this.lbNumerPzK = new System.Windows.Forms.Label();
            this.lbNumerPzKOpis = new System.Windows.Forms.Label();
            this.lbMagazynOpisK = new System.Windows.Forms.Label();
            this.pageMM = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbMagazynZrodlowyOpis = new System.Windows.Forms.Label();
            this.kLinia5 = new SelroTro.Komponenty.kLinia();
            this.lbUwagiOpisM = new System.Windows.Forms.Label();
            this.edUwagiM = new System.Windows.Forms.TextBox();
            this.cbDrukowanieUwagM = new System.Windows.Forms.CheckBox();
            this.gbDolnyMM = new System.Windows.Forms.GroupBox();
            this.lbNumerPzM = new System.Windows.Forms.Label();
            this.lbNumerPZOpisM = new System.Windows.Forms.Label();
            this.lbNumerOpisM = new System.Windows.Forms.Label();
            this.lbNumerM = new System.Windows.Forms.Label();
            this.lbDataWystM = new System.Windows.Forms.Label();
            this.lbDataWystOpisM = new System.Windows.Forms.Label();
            this.lbMagazynDocelowyOpis = new System.Windows.Forms.Label();
            this.lbDataPzM = new System.Windows.Forms.Label();
            this.lbDataPzOpisM = new System.Windows.Forms.Label();
            this.lbDataPzK = new System.Windows.Forms.Label();
            this.lbDataPzOpisK = new System.Windows.Forms.Label();
            this.lbDataWzM = new System.Windows.Forms.Label();
            this.lbDataWzOpisM = new System.Windows.Forms.Label();
            this.lbNumerWzM = new System.Windows.Forms.Label();
            this.lbNumerWzOpisM = new System.Windows.Forms.Label();
            this.pageDostawa = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbMagazynOpisPZ = new System.Windows.Forms.Label();
            this.gbUwagiPZ = new System.Windows.Forms.GroupBox();
            this.lbDataFaktOpisDost = new System.Windows.Forms.Label();
            this.lbWartoscFakturyOpisDost = new System.Windows.Forms.Label();
            this.lbNrFakturyOpisDost = new System.Windows.Forms.Label();
            this.lbDataPzDost = new System.Windows.Forms.Label();
            this.lbDataPzOpisDost = new System.Windows.Forms.Label();
            this.lbNumerPZDost = new System.Windows.Forms.Label();
            this.lbNumerPZOpisDost = new System.Windows.Forms.Label();
            this.gbDolnyDost = new System.Windows.Forms.GroupBox();
            this.gbNumeryDost = new System.Windows.Forms.GroupBox();
            this.lbTabelaNBPOpisDost = new System.Windows.Forms.Label();
            this.lbTabelaNBPDost = new System.Windows.Forms.Label();
            this.lbKursOpisDost = new System.Windows.Forms.Label();
            this.lbKursDost = new System.Windows.Forms.Label();
            this.lbWalutaOpisDost = new System.Windows.Forms.Label();
            this.kLinia6 = new SelroTro.Komponenty.kLinia();
            this.lbUwagiOpisDost = new System.Windows.Forms.Label();
            this.edUwagiDost = new System.Windows.Forms.TextBox();
            this.cbDrukowanieUwagDost = new System.Windows.Forms.CheckBox();
            this.lbMagazynPZ = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pageRW = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.edUwagiRW = new System.Windows.Forms.TextBox();
            this.lbUwagiOpisRW = new System.Windows.Forms.Label();
            this.cbDrukowanieUwagRW = new System.Windows.Forms.CheckBox();
            this.gbDolnyRW = new System.Windows.Forms.GroupBox();
            this.lbNumerOpisRW = new System.Windows.Forms.Label();
            this.lbNumerRW = new System.Windows.Forms.Label();
            this.lbDataRW = new System.Windows.Forms.Label();
            this.lbDataOpisRW = new System.Windows.Forms.Label();
            this.pageZD = new System.Windows.Forms.TabPage();
            this.gbDolnyZD = new System.Windows.Forms.GroupBox();
            this.edUwagiZD = new System.Windows.Forms.TextBox();
            this.lbUwagiOpisZD = new System.Windows.Forms.Label();
            this.cbDrukowanieUwagZD = new System.Windows.Forms.CheckBox();
            this.gbGornyZD = new System.Windows.Forms.GroupBox();
            this.lbNumerOpisZD = new System.Windows.Forms.Label();
            this.lbNumerZD = new System.Windows.Forms.Label();
            this.lbDataZD = new System.Windows.Forms.Label();
            this.lbDataOpisZD = new System.Windows.Forms.Label();
            this.lbRozliczenieF = new System.Windows.Forms.Label();
            this.lbRozliczenieOpisF = new System.Windows.Forms.Label();
            this.btPobierzSkontoFA = new System.Windows.Forms.Button();
            this.chbAktualizacjaZamowien = new System.Windows.Forms.CheckBox();
            this.chbAktualizacjaCenBazowych = new System.Windows.Forms.CheckBox();
            this.gbDokZak = new System.Windows.Forms.GroupBox();
            this.lbNumerDostPZOpis = new System.Windows.Forms.Label();
            this.lbWartoscFaPZOpis = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lbWalutaPZ = new System.Windows.Forms.Label();
            this.lbTabelaNBPOpisPZ = new System.Windows.Forms.Label();
            this.lbWalutaOpisPZ = new System.Windows.Forms.Label();
            this.lbTabelaNBPPZ = new System.Windows.Forms.Label();
            this.lbKursOpisPZ = new System.Windows.Forms.Label();
            this.lbKursPZ = new System.Windows.Forms.Label();
            this.lbWartoscFakDostPZ = new System.Windows.Forms.Label();
            this.lbDataWystFakPZOpis = new System.Windows.Forms.Label();
            this.cbMagazynPZ = new System.Windows.Forms.ComboBox();
            this.lbNrPZDOpisDost = new System.Windows.Forms.Label();
            this.lbDostawaOpis = new System.Windows.Forms.Label();
            this.lbWartDokDost = new System.Windows.Forms.Label();
            this.lbDataWystDokDost = new System.Windows.Forms.Label();
            this.lbNumerFakDost = new System.Windows.Forms.Label();
            this.lbNumerDokDost = new System.Windows.Forms.Label();
            this.lbWalutaDokDost = new System.Windows.Forms.Label();
            this.lbMagazynWZ = new System.Windows.Forms.Label();
            this.gbDocelowoWZ = new System.Windows.Forms.GroupBox();
            this.rbNieokresloneWZ = new System.Windows.Forms.RadioButton();
            this.rbNaPrzymiarkeWZ = new System.Windows.Forms.RadioButton();
            this.rbNaFaktureWZ = new System.Windows.Forms.RadioButton();
            this.rbBezZmianWZ = new System.Windows.Forms.RadioButton();
            this.lbNumerWZ = new System.Windows.Forms.Label();
            this.cmSchowek = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiKopiuj = new System.Windows.Forms.ToolStripMenuItem();
            this.lbMagazynK = new System.Windows.Forms.Label();
            this.edTPDataFK = new System.Windows.Forms.DateTimePicker();
            this.cbFaktorFK = new System.Windows.Forms.ComboBox();
            this.cbSposobPlatnosciFK = new System.Windows.Forms.ComboBox();
            this.lbFaktorOpisFK = new System.Windows.Forms.Label();
            this.lbSposobPlatnosciOpisFK = new System.Windows.Forms.Label();
            this.lbTerminPlatnosciOpisFK = new System.Windows.Forms.Label();
            this.edMagazynDocelowyMM = new System.Windows.Forms.Label();
            this.edMagazynZrodlowyMM = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.kLinia7 = new SelroTro.Komponenty.kLinia();
            this.edTPDataZD = new System.Windows.Forms.DateTimePicker();
            this.cbSposobPlatnosciZD = new System.Windows.Forms.ComboBox();
            this.lbSposobPlatnosciOpisZD = new System.Windows.Forms.Label();
            this.lbTerminPlatnosciOpisZD = new System.Windows.Forms.Label();
            this.edNumerKorekty = new System.Windows.Forms.TextBox();
            this.lbNumerKorektyZDOpis = new System.Windows.Forms.Label();
            this.lbWalutaZD = new System.Windows.Forms.Label();
            this.lbWalutaZDOpis = new System.Windows.Forms.Label();
            this.pageZwroty = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lbDokDocelOpisZwrot = new System.Windows.Forms.Label();
            this.lbDokDocelZwrot = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lbNumerZwrot = new System.Windows.Forms.Label();
            this.lbNumerOpisZwrot = new System.Windows.Forms.Label();
            this.lbDataWystZwrot = new System.Windows.Forms.Label();
            this.lbDataWystOpisZwrot = new System.Windows.Forms.Label();
            this.gbDolnyZwrot = new System.Windows.Forms.GroupBox();
            this.lbUwagiOpisZwrot = new System.Windows.Forms.Label();
            this.edUwagiZwrot = new System.Windows.Forms.TextBox();
            this.cbDrukowanieUwagZwrot = new System.Windows.Forms.CheckBox();
            this.lbMagazynZwrot = new System.Windows.Forms.Label();
            this.lbMagazynOpisZwrot = new System.Windows.Forms.Label();
            this.lbBrakiOpis = new System.Windows.Forms.Label();
            this.lbNumerBrakow = new System.Windows.Forms.Label();
            this.cbImportowa = new System.Windows.Forms.CheckBox();
            this.edTPDataPZ = new System.Windows.Forms.DateTimePicker();
            this.cbSposobPlatnosciPZ = new System.Windows.Forms.ComboBox();
            this.lbSposobPlatnosciOpisPZ = new System.Windows.Forms.Label();
            this.lbTerminPlatnosciOpisPZ = new System.Windows.Forms.Label();
            this.kLinia8 = new SelroTro.Komponenty.kLinia();
            this.cbReklamowa = new System.Windows.Forms.CheckBox();
            this.rbReklama = new System.Windows.Forms.RadioButton();
            this.btKontrahent = new System.Windows.Forms.Button();
            this.pageRemanent = new System.Windows.Forms.TabPage();
            this.gbDolnyRem = new System.Windows.Forms.GroupBox();
            this.lbUwagiRem = new System.Windows.Forms.Label();
            this.edUwagiRem = new System.Windows.Forms.TextBox();
            this.btFiskalizuj = new System.Windows.Forms.Button();
            this.edNumerFakDostPZ = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.edKontrahentFA = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.edKontrahentFK = new System.Windows.Forms.TextBox();
            this.edKontrahentWZ = new System.Windows.Forms.TextBox();
            this.edKontrahentPZ = new System.Windows.Forms.TextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.edKontrahentMM = new System.Windows.Forms.TextBox();
            this.edKontrahentDost = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.edKontrahentRW = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.edKontrahentZD = new System.Windows.Forms.TextBox();
            this.edKontrahentZwroty = new System.Windows.Forms.TextBox();
            this.lbDataWystFakZDOpis = new System.Windows.Forms.Label();
            this.edDataZDKor = new System.Windows.Forms.DateTimePicker();
            this.edDataWystDostPZ = new System.Windows.Forms.DateTimePicker();
            this.lbTPDniFAOpis = new System.Windows.Forms.Label();
            this.edTPDniFA = new System.Windows.Forms.NumericUpDown();
            this.lbRodzajKorektyOpis = new System.Windows.Forms.Label();
            this.edTytulKorekty = new System.Windows.Forms.TextBox();
            this.lbPochodzenieOpis = new System.Windows.Forms.Label();
            this.kLiniaPochodzenie = new SelroTro.Komponenty.kLinia();
            this.btKosztTrans = new System.Windows.Forms.Button();
            this.cbPochodzenieKor = new System.Windows.Forms.ComboBox();
            this.lbNettoPZOpis = new System.Windows.Forms.Label();
            this.lbNettoPZ = new System.Windows.Forms.Label();
            this.lbKorAutomat = new System.Windows.Forms.Label();
            this.rbZamSpecjalne = new System.Windows.Forms.RadioButton();
            this.rbZamBiezace = new System.Windows.Forms.RadioButton();
            this.pageZamianaTowarowa = new System.Windows.Forms.TabPage();
            this.edNumerPrzewozowy = new System.Windows.Forms.TextBox();
            this.lbNumerPrzewozowy = new System.Windows.Forms.Label();
            this.cbOdbiorOsobisty = new System.Windows.Forms.CheckBox();
            this.pageDK = new System.Windows.Forms.TabPage();
            this.gbDolnyDK = new System.Windows.Forms.GroupBox();
            this.edUwagiDK = new System.Windows.Forms.TextBox();
            this.lbUwagiOpisDK = new System.Windows.Forms.Label();
            this.cbDrukowanieUwagDK = new System.Windows.Forms.CheckBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.lbWalutaDK = new System.Windows.Forms.Label();
            this.lbNumerOpisDK = new System.Windows.Forms.Label();
            this.lbNumerDK = new System.Windows.Forms.Label();
            this.lbTabelaOpisDK = new System.Windows.Forms.Label();
            this.lbDataWystDK = new System.Windows.Forms.Label();
            this.lbWalutaOpisDK = new System.Windows.Forms.Label();
            this.lbTabelaDK = new System.Windows.Forms.Label();
            this.lbDataWystOpisDK = new System.Windows.Forms.Label();
            this.lbKursOpisDK = new System.Windows.Forms.Label();
            this.lbKursDK = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.lbNumerPzDK = new System.Windows.Forms.Label();
            this.lbNrMagazynuDK = new System.Windows.Forms.Label();
            this.lbNrMagazynuOpisDK = new System.Windows.Forms.Label();
            this.lbDataPzDK = new System.Windows.Forms.Label();
            this.lbNumerPzOpisDK = new System.Windows.Forms.Label();
            this.lbDataPzOpisDK = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.edKontrahentDK = new System.Windows.Forms.TextBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.edTPDataDK = new System.Windows.Forms.DateTimePicker();
            this.cbSposobPlatnosciDK = new System.Windows.Forms.ComboBox();
            this.lbDataWystDostOpisDK = new System.Windows.Forms.Label();
            this.lbSposobPlatOpisDK = new System.Windows.Forms.Label();
            this.lbDokDostawcyOpisDK = new System.Windows.Forms.Label();
            this.lbTerminPlatOpisDK = new System.Windows.Forms.Label();
            this.edDataWystDostDK = new System.Windows.Forms.DateTimePicker();
            this.edDokDostawcyDK = new System.Windows.Forms.TextBox();
            this.lbElektronicznyD = new System.Windows.Forms.Label();
            this.lbElektroniczny = new System.Windows.Forms.Label();
            this.lbElektronicznyDKor = new System.Windows.Forms.Label();
            this.lbElektroniczyKor = new System.Windows.Forms.Label();
            this.edDataTransFA = new System.Windows.Forms.DateTimePicker();
            this.cbSposobPlatnosciInny = new System.Windows.Forms.ComboBox();
            this.cbInnaPlatnosc = new System.Windows.Forms.CheckBox();
            this.edSposobPlatnosciKwota = new System.Windows.Forms.NumericUpDown();
            this.edInnaPlatnoscKwota = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPriorytety = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbPobranieDokumentuFA = new System.Windows.Forms.GroupBox();
            this.btAnulujPobranieDokumentuFA = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.edDokumentFAPobranyData = new System.Windows.Forms.Label();
            this.edDokumentFAPobranyStatus = new System.Windows.Forms.Label();
            this.gbPobranieDokumentuWZ = new System.Windows.Forms.GroupBox();
            this.edDokumentWZPobranyStatus = new System.Windows.Forms.Label();
            this.btAnulujPobranieDokumentuWZ = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.edDokumentWZPobranyData = new System.Windows.Forms.Label();
            this.kodGtuLabel = new System.Windows.Forms.Label();
            this.cbKodGTUSp = new PBR.Common.Controls.VantoCheckedComboBox();
            this.cbKodGTUZakup = new PBR.Common.Controls.VantoCheckedComboBox();
            this.lblMppCheck = new System.Windows.Forms.Label();
            this.lbMPPKorekta = new System.Windows.Forms.Label();
            this.proceduryVatGB = new System.Windows.Forms.GroupBox();
            this.chbI_63 = new System.Windows.Forms.CheckBox();
            this.chbI_42 = new System.Windows.Forms.CheckBox();
            this.kodGTUGB = new System.Windows.Forms.GroupBox();
            this.cbParagonNIP = new System.Windows.Forms.CheckBox();
            this.btOtworzKSeFFA = new System.Windows.Forms.Button();
            this.btOtworzKSeFKor = new System.Windows.Forms.Button();
            this.edKsefPz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.edKsefDostawa = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.edKsefZD = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tcSzczegoly.SuspendLayout();
            this.pageFaktura.SuspendLayout();
            this.pageKorekta.SuspendLayout();
            this.gbOgolne.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbFaktura.SuspendLayout();
            this.gbDolnyFA.SuspendLayout();
            this.pageWZ.SuspendLayout();
            this.gbDolnyWZ.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbUwagiWZ.SuspendLayout();
            this.gbDolnyK.SuspendLayout();
            this.gbUwagiK.SuspendLayout();
            this.pagePZ.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbDolnyPZ.SuspendLayout();
            this.pageMM.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbDolnyMM.SuspendLayout();
            this.pageDostawa.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbUwagiPZ.SuspendLayout();
            this.gbDolnyDost.SuspendLayout();
            this.gbNumeryDost.SuspendLayout();
            this.pageRW.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.gbDolnyRW.SuspendLayout();
            this.pageZD.SuspendLayout();
            this.gbDolnyZD.SuspendLayout();
            this.gbGornyZD.SuspendLayout();
            this.gbDokZak.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbDocelowoWZ.SuspendLayout();
            this.cmSchowek.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.pageZwroty.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.gbDolnyZwrot.SuspendLayout();
            this.pageRemanent.SuspendLayout();
            this.gbDolnyRem.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.pageZamianaTowarowa.SuspendLayout();
            this.pageDK.SuspendLayout();
            this.gbDolnyDK.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.gbPobranieDokumentuFA.SuspendLayout();
            this.gbPobranieDokumentuWZ.SuspendLayout();
            this.proceduryVatGB.SuspendLayout();
            this.kodGTUGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTPDniFA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSposobPlatnosciKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edInnaPlatnoscKwota)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(792, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tcSzczegoly
            // 
            this.tcSzczegoly.Controls.Add(this.pageFaktura);
            this.tcSzczegoly.Controls.Add(this.pageKorekta);
            this.tcSzczegoly.Controls.Add(this.pageWZ);
            this.tcSzczegoly.Controls.Add(this.pagePZ);
            this.tcSzczegoly.Controls.Add(this.pageMM);
            this.tcSzczegoly.Controls.Add(this.pageDostawa);
            this.tcSzczegoly.Controls.Add(this.pageRW);
            this.tcSzczegoly.Controls.Add(this.pageZD);
            this.tcSzczegoly.Controls.Add(this.pageZwroty);
            this.tcSzczegoly.Controls.Add(this.pageRemanent);
            this.tcSzczegoly.Controls.Add(this.pageDK);
            this.tcSzczegoly.Controls.Add(this.pageZamianaTowarowa);
            this.tcSzczegoly.Location = new System.Drawing.Point(12, 28);
            this.tcSzczegoly.Name = "tcSzczegoly";
            this.tcSzczegoly.SelectedIndex = 0;
            this.tcSzczegoly.Size = new System.Drawing.Size(768, 580);
            this.tcSzczegoly.TabIndex = 1;
            // 
            // pageFaktura
            // 
            this.pageFaktura.Controls.Add(this.gbOgolne);
            this.pageFaktura.Controls.Add(this.groupBox11);
            this.pageFaktura.Controls.Add(this.gbFaktura);
            this.pageFaktura.Controls.Add(this.gbPobranieDokumentuFA);
            this.pageFaktura.Controls.Add(this.gbDolnyFA);
            this.pageFaktura.Location = new System.Drawing.Point(4, 22);
            this.pageFaktura.Name = "pageFaktura";
            this.pageFaktura.Padding = new System.Windows.Forms.Padding(3);
            this.pageFaktura.Size = new System.Drawing.Size(760, 554);
            this.pageFaktura.TabIndex = 0;
            this.pageFaktura.UseVisualStyleBackColor = true;
            // 
            // gbOgolne
            // 
            this.gbOgolne.Controls.Add(this.lbNumerOpisFA);
            this.gbOgolne.Controls.Add(this.lbNumerFA);
            this.gbOgolne.Controls.Add(this.btOtworzKSeFFA);
            this.gbOgolne.Controls.Add(this.lbDataWystOpisFA);
            this.gbOgolne.Controls.Add(this.lbDataWystFA);
            this.gbOgolne.Controls.Add(this.lbDataTransOpisFA);
            this.gbOgolne.Controls.Add(this.edDataTransFA);
            this.gbOgolne.Controls.Add(this.lbWalutaOpisFA);
            this.gbOgolne.Controls.Add(this.lbWalutaFA);
            this.gbOgolne.Controls.Add(this.lbKursOpisFA);
            this.gbOgolne.Controls.Add(this.lbKursFA);
            this.gbOgolne.Controls.Add(this.lbTabelaNBPOpisFA);
            this.gbOgolne.Controls.Add(this.lbTabelaNBPFA);
            this.gbOgolne.Controls.Add(this.lbNumerPrzewozowy);
            this.gbOgolne.Controls.Add(this.edNumerPrzewozowy);
            this.gbOgolne.Controls.Add(this.lbRozliczenieOpisF);
            this.gbOgolne.Controls.Add(this.lbRozliczenieF);
            this.gbOgolne.Controls.Add(this.lbElektroniczny);
            this.gbOgolne.Controls.Add(this.lbElektronicznyD);
            this.gbOgolne.Location = new System.Drawing.Point(6, 6);
            this.gbOgolne.Name = "gbOgolne";
            this.gbOgolne.Size = new System.Drawing.Size(370, 254);
            this.gbOgolne.TabIndex = 0;
            this.gbOgolne.TabStop = false;
            // 
            // lbNumerOpisFA
            // 
            this.lbNumerOpisFA.AutoSize = true;
            this.lbNumerOpisFA.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisFA.Name = "lbNumerOpisFA";
            this.lbNumerOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisFA.TabIndex = 0;
            // 
            // lbNumerFA
            // 
            this.lbNumerFA.AutoSize = true;
            this.lbNumerFA.ContextMenuStrip = this.cmSchowek;
            this.lbNumerFA.Location = new System.Drawing.Point(140, 23);
            this.lbNumerFA.Name = "lbNumerFA";
            this.lbNumerFA.Size = new System.Drawing.Size(0, 13);
            this.lbNumerFA.TabIndex = 1;
            // 
            // btOtworzKSeFFA
            // 
            this.btOtworzKSeFFA.Location = new System.Drawing.Point(288, 17);
            this.btOtworzKSeFFA.Name = "btOtworzKSeFFA";
            this.btOtworzKSeFFA.Size = new System.Drawing.Size(75, 23);
            this.btOtworzKSeFFA.TabIndex = 2;
            this.btOtworzKSeFFA.Text = "KSeF";
            this.btOtworzKSeFFA.UseVisualStyleBackColor = true;
            this.btOtworzKSeFFA.Click += new System.EventHandler(this.btOtworzKSeF_Click);
            // 
            // lbDataWystOpisFA
            // 
            this.lbDataWystOpisFA.AutoSize = true;
            this.lbDataWystOpisFA.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystOpisFA.Name = "lbDataWystOpisFA";
            this.lbDataWystOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystOpisFA.TabIndex = 3;
            // 
            // lbDataWystFA
            // 
            this.lbDataWystFA.AutoSize = true;
            this.lbDataWystFA.Location = new System.Drawing.Point(140, 49);
            this.lbDataWystFA.Name = "lbDataWystFA";
            this.lbDataWystFA.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystFA.TabIndex = 4;
            // 
            // lbDataTransOpisFA
            // 
            this.lbDataTransOpisFA.AutoSize = true;
            this.lbDataTransOpisFA.Location = new System.Drawing.Point(8, 75);
            this.lbDataTransOpisFA.Name = "lbDataTransOpisFA";
            this.lbDataTransOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbDataTransOpisFA.TabIndex = 5;
            // 
            // edDataTransFA
            // 
            this.edDataTransFA.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataTransFA.Location = new System.Drawing.Point(140, 72);
            this.edDataTransFA.Name = "edDataTransFA";
            this.edDataTransFA.Size = new System.Drawing.Size(110, 20);
            this.edDataTransFA.TabIndex = 6;
            // 
            // lbWalutaOpisFA
            // 
            this.lbWalutaOpisFA.AutoSize = true;
            this.lbWalutaOpisFA.Location = new System.Drawing.Point(8, 101);
            this.lbWalutaOpisFA.Name = "lbWalutaOpisFA";
            this.lbWalutaOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaOpisFA.TabIndex = 7;
            // 
            // lbWalutaFA
            // 
            this.lbWalutaFA.AutoSize = true;
            this.lbWalutaFA.Location = new System.Drawing.Point(140, 101);
            this.lbWalutaFA.Name = "lbWalutaFA";
            this.lbWalutaFA.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaFA.TabIndex = 8;
            // 
            // lbKursOpisFA
            // 
            this.lbKursOpisFA.AutoSize = true;
            this.lbKursOpisFA.Location = new System.Drawing.Point(8, 127);
            this.lbKursOpisFA.Name = "lbKursOpisFA";
            this.lbKursOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbKursOpisFA.TabIndex = 9;
            // 
            // lbKursFA
            // 
            this.lbKursFA.AutoSize = true;
            this.lbKursFA.Location = new System.Drawing.Point(140, 127);
            this.lbKursFA.Name = "lbKursFA";
            this.lbKursFA.Size = new System.Drawing.Size(0, 13);
            this.lbKursFA.TabIndex = 10;
            // 
            // lbTabelaNBPOpisFA
            // 
            this.lbTabelaNBPOpisFA.AutoSize = true;
            this.lbTabelaNBPOpisFA.Location = new System.Drawing.Point(8, 153);
            this.lbTabelaNBPOpisFA.Name = "lbTabelaNBPOpisFA";
            this.lbTabelaNBPOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaNBPOpisFA.TabIndex = 11;
            // 
            // lbTabelaNBPFA
            // 
            this.lbTabelaNBPFA.AutoSize = true;
            this.lbTabelaNBPFA.Location = new System.Drawing.Point(140, 153);
            this.lbTabelaNBPFA.Name = "lbTabelaNBPFA";
            this.lbTabelaNBPFA.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaNBPFA.TabIndex = 12;
            // 
            // lbNumerPrzewozowy
            // 
            this.lbNumerPrzewozowy.AutoSize = true;
            this.lbNumerPrzewozowy.Location = new System.Drawing.Point(8, 179);
            this.lbNumerPrzewozowy.Name = "lbNumerPrzewozowy";
            this.lbNumerPrzewozowy.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPrzewozowy.TabIndex = 13;
            // 
            // edNumerPrzewozowy
            // 
            this.edNumerPrzewozowy.Location = new System.Drawing.Point(140, 176);
            this.edNumerPrzewozowy.Name = "edNumerPrzewozowy";
            this.edNumerPrzewozowy.Size = new System.Drawing.Size(222, 20);
            this.edNumerPrzewozowy.TabIndex = 14;
            // 
            // lbRozliczenieOpisF
            // 
            this.lbRozliczenieOpisF.AutoSize = true;
            this.lbRozliczenieOpisF.Location = new System.Drawing.Point(8, 205);
            this.lbRozliczenieOpisF.Name = "lbRozliczenieOpisF";
            this.lbRozliczenieOpisF.Size = new System.Drawing.Size(0, 13);
            this.lbRozliczenieOpisF.TabIndex = 15;
            // 
            // lbRozliczenieF
            // 
            this.lbRozliczenieF.AutoSize = true;
            this.lbRozliczenieF.Location = new System.Drawing.Point(140, 205);
            this.lbRozliczenieF.Name = "lbRozliczenieF";
            this.lbRozliczenieF.Size = new System.Drawing.Size(0, 13);
            this.lbRozliczenieF.TabIndex = 16;
            // 
            // lbElektroniczny
            // 
            this.lbElektroniczny.AutoSize = true;
            this.lbElektroniczny.Location = new System.Drawing.Point(8, 231);
            this.lbElektroniczny.Name = "lbElektroniczny";
            this.lbElektroniczny.Size = new System.Drawing.Size(0, 13);
            this.lbElektroniczny.TabIndex = 17;
            // 
            // lbElektronicznyD
            // 
            this.lbElektronicznyD.AutoSize = true;
            this.lbElektronicznyD.Location = new System.Drawing.Point(140, 231);
            this.lbElektronicznyD.Name = "lbElektronicznyD";
            this.lbElektronicznyD.Size = new System.Drawing.Size(0, 13);
            this.lbElektronicznyD.TabIndex = 18;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.edKontrahentFA);
            this.groupBox11.Location = new System.Drawing.Point(382, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(370, 88);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Kontrahent";
            // 
            // edKontrahentFA
            // 
            this.edKontrahentFA.Location = new System.Drawing.Point(8, 18);
            this.edKontrahentFA.Multiline = true;
            this.edKontrahentFA.Name = "edKontrahentFA";
            this.edKontrahentFA.ReadOnly = true;
            this.edKontrahentFA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentFA.Size = new System.Drawing.Size(354, 62);
            this.edKontrahentFA.TabIndex = 0;
            // 
            // gbFaktura
            // 
            this.gbFaktura.Controls.Add(this.panel1);
            this.gbFaktura.Controls.Add(this.lbTerminPlatnosciOpisFA);
            this.gbFaktura.Controls.Add(this.edTPDataFA);
            this.gbFaktura.Controls.Add(this.lbTPDniFAOpis);
            this.gbFaktura.Controls.Add(this.edTPDniFA);
            this.gbFaktura.Controls.Add(this.lbFaktorOpisFA);
            this.gbFaktura.Controls.Add(this.cbFaktorFA);
            this.gbFaktura.Controls.Add(this.lbSkontoOpisFA);
            this.gbFaktura.Controls.Add(this.edSkontoFA);
            this.gbFaktura.Controls.Add(this.label1);
            this.gbFaktura.Controls.Add(this.btPobierzSkontoFA);
            this.gbFaktura.Controls.Add(this.cbPomijany);
            this.gbFaktura.Controls.Add(this.kLinia1);
            this.gbFaktura.Controls.Add(this.kodGtuLabel);
            this.gbFaktura.Controls.Add(this.cbKodGTUSp);
            this.gbFaktura.Location = new System.Drawing.Point(382, 98);
            this.gbFaktura.Name = "gbFaktura";
            this.gbFaktura.Size = new System.Drawing.Size(370, 218);
            this.gbFaktura.TabIndex = 2;
            this.gbFaktura.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbSposobPlatnosciOpisFA);
            this.panel1.Controls.Add(this.cbSposobPlatnosciFA);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.edSposobPlatnosciKwota);
            this.panel1.Controls.Add(this.cbInnaPlatnosc);
            this.panel1.Controls.Add(this.cbSposobPlatnosciInny);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.edInnaPlatnoscKwota);
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(364, 56);
            this.panel1.TabIndex = 0;
            // 
            // lbSposobPlatnosciOpisFA
            // 
            this.lbSposobPlatnosciOpisFA.AutoSize = true;
            this.lbSposobPlatnosciOpisFA.Location = new System.Drawing.Point(5, 7);
            this.lbSposobPlatnosciOpisFA.Name = "lbSposobPlatnosciOpisFA";
            this.lbSposobPlatnosciOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbSposobPlatnosciOpisFA.TabIndex = 0;
            // 
            // cbSposobPlatnosciFA
            // 
            this.cbSposobPlatnosciFA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobPlatnosciFA.FormattingEnabled = true;
            this.cbSposobPlatnosciFA.Location = new System.Drawing.Point(107, 4);
            this.cbSposobPlatnosciFA.Name = "cbSposobPlatnosciFA";
            this.cbSposobPlatnosciFA.Size = new System.Drawing.Size(125, 21);
            this.cbSposobPlatnosciFA.TabIndex = 1;
            this.cbSposobPlatnosciFA.SelectedIndexChanged += new System.EventHandler(this.cbSposobPlatnosciFA_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Kwota:";
            // 
            // edSposobPlatnosciKwota
            // 
            this.edSposobPlatnosciKwota.DecimalPlaces = 2;
            this.edSposobPlatnosciKwota.Location = new System.Drawing.Point(276, 4);
            this.edSposobPlatnosciKwota.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.edSposobPlatnosciKwota.Name = "edSposobPlatnosciKwota";
            this.edSposobPlatnosciKwota.Size = new System.Drawing.Size(82, 20);
            this.edSposobPlatnosciKwota.TabIndex = 3;
            this.edSposobPlatnosciKwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edSposobPlatnosciKwota.Leave += new System.EventHandler(this.edSposobPlatnosciKwota_Leave);
            // 
            // cbInnaPlatnosc
            // 
            this.cbInnaPlatnosc.AutoSize = true;
            this.cbInnaPlatnosc.Location = new System.Drawing.Point(5, 32);
            this.cbInnaPlatnosc.Name = "cbInnaPlatnosc";
            this.cbInnaPlatnosc.Size = new System.Drawing.Size(95, 17);
            this.cbInnaPlatnosc.TabIndex = 4;
            this.cbInnaPlatnosc.Text = "Inna płatność";
            this.cbInnaPlatnosc.UseVisualStyleBackColor = true;
            this.cbInnaPlatnosc.CheckedChanged += new System.EventHandler(this.cbKarta_CheckedChanged);
            // 
            // cbSposobPlatnosciInny
            // 
            this.cbSposobPlatnosciInny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobPlatnosciInny.FormattingEnabled = true;
            this.cbSposobPlatnosciInny.Location = new System.Drawing.Point(107, 30);
            this.cbSposobPlatnosciInny.Name = "cbSposobPlatnosciInny";
            this.cbSposobPlatnosciInny.Size = new System.Drawing.Size(125, 21);
            this.cbSposobPlatnosciInny.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(236, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Kwota:";
            // 
            // edInnaPlatnoscKwota
            // 
            this.edInnaPlatnoscKwota.DecimalPlaces = 2;
            this.edInnaPlatnoscKwota.Location = new System.Drawing.Point(276, 30);
            this.edInnaPlatnoscKwota.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.edInnaPlatnoscKwota.Name = "edInnaPlatnoscKwota";
            this.edInnaPlatnoscKwota.Size = new System.Drawing.Size(82, 20);
            this.edInnaPlatnoscKwota.TabIndex = 7;
            this.edInnaPlatnoscKwota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbTerminPlatnosciOpisFA
            // 
            this.lbTerminPlatnosciOpisFA.AutoSize = true;
            this.lbTerminPlatnosciOpisFA.Location = new System.Drawing.Point(8, 81);
            this.lbTerminPlatnosciOpisFA.Name = "lbTerminPlatnosciOpisFA";
            this.lbTerminPlatnosciOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbTerminPlatnosciOpisFA.TabIndex = 1;
            // 
            // edTPDataFA
            // 
            this.edTPDataFA.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edTPDataFA.Location = new System.Drawing.Point(110, 78);
            this.edTPDataFA.Name = "edTPDataFA";
            this.edTPDataFA.Size = new System.Drawing.Size(110, 20);
            this.edTPDataFA.TabIndex = 2;
            this.edTPDataFA.EnabledChanged += new System.EventHandler(this.edTPDataFA_EnabledChanged);
            this.edTPDataFA.ValueChanged += new System.EventHandler(this.edTPDataFA_ValueChanged);
            this.edTPDataFA.Leave += new System.EventHandler(this.edTPDataFA_Leave);
            // 
            // lbTPDniFAOpis
            // 
            this.lbTPDniFAOpis.AutoSize = true;
            this.lbTPDniFAOpis.Location = new System.Drawing.Point(226, 81);
            this.lbTPDniFAOpis.Name = "lbTPDniFAOpis";
            this.lbTPDniFAOpis.Size = new System.Drawing.Size(0, 13);
            this.lbTPDniFAOpis.TabIndex = 3;
            // 
            // edTPDniFA
            // 
            this.edTPDniFA.Location = new System.Drawing.Point(296, 78);
            this.edTPDniFA.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edTPDniFA.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.edTPDniFA.Name = "edTPDniFA";
            this.edTPDniFA.Size = new System.Drawing.Size(64, 20);
            this.edTPDniFA.TabIndex = 4;
            this.edTPDniFA.Leave += new System.EventHandler(this.edTPDniFA_Leave);
            // 
            // lbFaktorOpisFA
            // 
            this.lbFaktorOpisFA.AutoSize = true;
            this.lbFaktorOpisFA.Location = new System.Drawing.Point(8, 107);
            this.lbFaktorOpisFA.Name = "lbFaktorOpisFA";
            this.lbFaktorOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbFaktorOpisFA.TabIndex = 5;
            // 
            // cbFaktorFA
            // 
            this.cbFaktorFA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFaktorFA.FormattingEnabled = true;
            this.cbFaktorFA.Location = new System.Drawing.Point(110, 104);
            this.cbFaktorFA.Name = "cbFaktorFA";
            this.cbFaktorFA.Size = new System.Drawing.Size(250, 21);
            this.cbFaktorFA.TabIndex = 6;
            // 
            // lbSkontoOpisFA
            // 
            this.lbSkontoOpisFA.AutoSize = true;
            this.lbSkontoOpisFA.Location = new System.Drawing.Point(8, 133);
            this.lbSkontoOpisFA.Name = "lbSkontoOpisFA";
            this.lbSkontoOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbSkontoOpisFA.TabIndex = 7;
            // 
            // edSkontoFA
            // 
            this.edSkontoFA.Location = new System.Drawing.Point(110, 130);
            this.edSkontoFA.Name = "edSkontoFA";
            this.edSkontoFA.Size = new System.Drawing.Size(60, 20);
            this.edSkontoFA.TabIndex = 8;
            this.edSkontoFA.Leave += new System.EventHandler(this.edSkontoFA_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(172, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "%";
            // 
            // btPobierzSkontoFA
            // 
            this.btPobierzSkontoFA.Location = new System.Drawing.Point(190, 128);
            this.btPobierzSkontoFA.Name = "btPobierzSkontoFA";
            this.btPobierzSkontoFA.Size = new System.Drawing.Size(80, 23);
            this.btPobierzSkontoFA.TabIndex = 10;
            this.btPobierzSkontoFA.Text = "Pobierz";
            this.btPobierzSkontoFA.UseVisualStyleBackColor = true;
            this.btPobierzSkontoFA.Click += new System.EventHandler(this.btPobierzSkontoFA_Click);
            // 
            // cbPomijany
            // 
            this.cbPomijany.AutoSize = true;
            this.cbPomijany.Location = new System.Drawing.Point(8, 156);
            this.cbPomijany.Name = "cbPomijany";
            this.cbPomijany.Size = new System.Drawing.Size(100, 17);
            this.cbPomijany.TabIndex = 11;
            this.cbPomijany.UseVisualStyleBackColor = true;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(8, 182);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(354, 1);
            this.kLinia1.TabIndex = 12;
            this.kLinia1.TabStop = false;
            // 
            // kodGtuLabel
            // 
            this.kodGtuLabel.AutoSize = true;
            this.kodGtuLabel.Location = new System.Drawing.Point(8, 191);
            this.kodGtuLabel.Name = "kodGtuLabel";
            this.kodGtuLabel.Size = new System.Drawing.Size(47, 13);
            this.kodGtuLabel.TabIndex = 13;
            this.kodGtuLabel.Text = "Kod GTU:";
            // 
            // cbKodGTUSp
            // 
            this.cbKodGTUSp.Location = new System.Drawing.Point(110, 188);
            this.cbKodGTUSp.Name = "cbKodGTUSp";
            this.cbKodGTUSp.Size = new System.Drawing.Size(250, 20);
            this.cbKodGTUSp.TabIndex = 14;
            // 
            // gbPobranieDokumentuFA
            // 
            this.gbPobranieDokumentuFA.Controls.Add(this.label7);
            this.gbPobranieDokumentuFA.Controls.Add(this.edDokumentFAPobranyData);
            this.gbPobranieDokumentuFA.Controls.Add(this.edDokumentFAPobranyStatus);
            this.gbPobranieDokumentuFA.Controls.Add(this.btAnulujPobranieDokumentuFA);
            this.gbPobranieDokumentuFA.Location = new System.Drawing.Point(6, 264);
            this.gbPobranieDokumentuFA.Name = "gbPobranieDokumentuFA";
            this.gbPobranieDokumentuFA.Size = new System.Drawing.Size(370, 66);
            this.gbPobranieDokumentuFA.TabIndex = 3;
            this.gbPobranieDokumentuFA.TabStop = false;
            this.gbPobranieDokumentuFA.Text = "Pobranie dokumentu";
            this.gbPobranieDokumentuFA.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Pobrano:";
            // 
            // edDokumentFAPobranyData
            // 
            this.edDokumentFAPobranyData.AutoSize = true;
            this.edDokumentFAPobranyData.Location = new System.Drawing.Point(70, 19);
            this.edDokumentFAPobranyData.Name = "edDokumentFAPobranyData";
            this.edDokumentFAPobranyData.Size = new System.Drawing.Size(0, 13);
            this.edDokumentFAPobranyData.TabIndex = 1;
            // 
            // edDokumentFAPobranyStatus
            // 
            this.edDokumentFAPobranyStatus.AutoSize = true;
            this.edDokumentFAPobranyStatus.Location = new System.Drawing.Point(70, 41);
            this.edDokumentFAPobranyStatus.Name = "edDokumentFAPobranyStatus";
            this.edDokumentFAPobranyStatus.Size = new System.Drawing.Size(0, 13);
            this.edDokumentFAPobranyStatus.TabIndex = 2;
            // 
            // btAnulujPobranieDokumentuFA
            // 
            this.btAnulujPobranieDokumentuFA.Location = new System.Drawing.Point(262, 30);
            this.btAnulujPobranieDokumentuFA.Name = "btAnulujPobranieDokumentuFA";
            this.btAnulujPobranieDokumentuFA.Size = new System.Drawing.Size(100, 23);
            this.btAnulujPobranieDokumentuFA.TabIndex = 3;
            this.btAnulujPobranieDokumentuFA.Text = "Anuluj pobranie";
            this.btAnulujPobranieDokumentuFA.UseVisualStyleBackColor = true;
            this.btAnulujPobranieDokumentuFA.Click += new System.EventHandler(this.btAnulujPobranieDokumentu_Click);
            // 
            // gbDolnyFA
            // 
            this.gbDolnyFA.Controls.Add(this.lbUwagiOpisFA);
            this.gbDolnyFA.Controls.Add(this.edUwagiFA);
            this.gbDolnyFA.Controls.Add(this.cbDrukowanieUwagFA);
            this.gbDolnyFA.Controls.Add(this.cbParagonNIP);
            this.gbDolnyFA.Location = new System.Drawing.Point(6, 334);
            this.gbDolnyFA.Name = "gbDolnyFA";
            this.gbDolnyFA.Size = new System.Drawing.Size(746, 100);
            this.gbDolnyFA.TabIndex = 4;
            this.gbDolnyFA.TabStop = false;
            // 
            // lbUwagiOpisFA
            // 
            this.lbUwagiOpisFA.AutoSize = true;
            this.lbUwagiOpisFA.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiOpisFA.Name = "lbUwagiOpisFA";
            this.lbUwagiOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisFA.TabIndex = 0;
            // 
            // edUwagiFA
            // 
            this.edUwagiFA.Location = new System.Drawing.Point(8, 32);
            this.edUwagiFA.Multiline = true;
            this.edUwagiFA.Name = "edUwagiFA";
            this.edUwagiFA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiFA.Size = new System.Drawing.Size(730, 42);
            this.edUwagiFA.TabIndex = 1;
            this.edUwagiFA.TextChanged += new System.EventHandler(this.edUwagiFA_TextChanged);
            // 
            // cbDrukowanieUwagFA
            // 
            this.cbDrukowanieUwagFA.AutoSize = true;
            this.cbDrukowanieUwagFA.Location = new System.Drawing.Point(8, 78);
            this.cbDrukowanieUwagFA.Name = "cbDrukowanieUwagFA";
            this.cbDrukowanieUwagFA.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagFA.TabIndex = 2;
            this.cbDrukowanieUwagFA.UseVisualStyleBackColor = true;
            // 
            // cbParagonNIP
            // 
            this.cbParagonNIP.AutoSize = true;
            this.cbParagonNIP.Location = new System.Drawing.Point(300, 78);
            this.cbParagonNIP.Name = "cbParagonNIP";
            this.cbParagonNIP.Size = new System.Drawing.Size(112, 17);
            this.cbParagonNIP.TabIndex = 3;
            this.cbParagonNIP.Text = "NIP na paragonie";
            this.cbParagonNIP.UseVisualStyleBackColor = true;
            this.cbParagonNIP.CheckedChanged += new System.EventHandler(this.cbParagonNIP_CheckedChanged);
            // 
            // pageKorekta
            // 
            this.pageKorekta.Controls.Add(this.gbUwagiK);
            this.pageKorekta.Controls.Add(this.groupBox13);
            this.pageKorekta.Controls.Add(this.gbDolnyK);
            this.pageKorekta.Location = new System.Drawing.Point(4, 22);
            this.pageKorekta.Name = "pageKorekta";
            this.pageKorekta.Padding = new System.Windows.Forms.Padding(3);
            this.pageKorekta.Size = new System.Drawing.Size(760, 554);
            this.pageKorekta.TabIndex = 1;
            this.pageKorekta.UseVisualStyleBackColor = true;
            // 
            // gbUwagiK
            // 
            this.gbUwagiK.Controls.Add(this.lbUwagiOpisK);
            this.gbUwagiK.Controls.Add(this.edUwagiK);
            this.gbUwagiK.Controls.Add(this.cbDrukowanieUwagK);
            this.gbUwagiK.Location = new System.Drawing.Point(6, 6);
            this.gbUwagiK.Name = "gbUwagiK";
            this.gbUwagiK.Size = new System.Drawing.Size(370, 88);
            this.gbUwagiK.TabIndex = 0;
            this.gbUwagiK.TabStop = false;
            // 
            // lbUwagiOpisK
            // 
            this.lbUwagiOpisK.AutoSize = true;
            this.lbUwagiOpisK.Location = new System.Drawing.Point(8, 14);
            this.lbUwagiOpisK.Name = "lbUwagiOpisK";
            this.lbUwagiOpisK.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisK.TabIndex = 0;
            // 
            // edUwagiK
            // 
            this.edUwagiK.Location = new System.Drawing.Point(8, 30);
            this.edUwagiK.Multiline = true;
            this.edUwagiK.Name = "edUwagiK";
            this.edUwagiK.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiK.Size = new System.Drawing.Size(354, 32);
            this.edUwagiK.TabIndex = 1;
            this.edUwagiK.TextChanged += new System.EventHandler(this.edUwagiK_TextChanged);
            // 
            // cbDrukowanieUwagK
            // 
            this.cbDrukowanieUwagK.AutoSize = true;
            this.cbDrukowanieUwagK.Location = new System.Drawing.Point(8, 65);
            this.cbDrukowanieUwagK.Name = "cbDrukowanieUwagK";
            this.cbDrukowanieUwagK.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagK.TabIndex = 2;
            this.cbDrukowanieUwagK.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.edKontrahentFK);
            this.groupBox13.Location = new System.Drawing.Point(382, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(370, 88);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Kontrahent";
            // 
            // edKontrahentFK
            // 
            this.edKontrahentFK.Location = new System.Drawing.Point(8, 18);
            this.edKontrahentFK.Multiline = true;
            this.edKontrahentFK.Name = "edKontrahentFK";
            this.edKontrahentFK.ReadOnly = true;
            this.edKontrahentFK.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentFK.Size = new System.Drawing.Size(354, 62);
            this.edKontrahentFK.TabIndex = 0;
            // 
            // gbDolnyK
            // 
            this.gbDolnyK.Controls.Add(this.lbNumerOpisK);
            this.gbDolnyK.Controls.Add(this.lbNumerK);
            this.gbDolnyK.Controls.Add(this.btOtworzKSeFKor);
            this.gbDolnyK.Controls.Add(this.lbDataWystOpisK);
            this.gbDolnyK.Controls.Add(this.lbDataWystK);
            this.gbDolnyK.Controls.Add(this.lbNrKorygowanejOpis);
            this.gbDolnyK.Controls.Add(this.lbNrKorygowanej);
            this.gbDolnyK.Controls.Add(this.lbRodzajKorektyOpis);
            this.gbDolnyK.Controls.Add(this.cbRodzajKorekty);
            this.gbDolnyK.Controls.Add(this.lbTytulKorektyOpis);
            this.gbDolnyK.Controls.Add(this.edTytulKorekty);
            this.gbDolnyK.Controls.Add(this.kLiniaPochodzenie);
            this.gbDolnyK.Controls.Add(this.lbPochodzenieOpis);
            this.gbDolnyK.Controls.Add(this.cbPochodzenieKor);
            this.gbDolnyK.Controls.Add(this.lbKorAutomat);
            this.gbDolnyK.Controls.Add(this.lbMPPKorekta);
            this.gbDolnyK.Controls.Add(this.lbSposobPlatnosciOpisFK);
            this.gbDolnyK.Controls.Add(this.cbSposobPlatnosciFK);
            this.gbDolnyK.Controls.Add(this.lbTerminPlatnosciOpisFK);
            this.gbDolnyK.Controls.Add(this.edTPDataFK);
            this.gbDolnyK.Controls.Add(this.lbFaktorOpisFK);
            this.gbDolnyK.Controls.Add(this.cbFaktorFK);
            this.gbDolnyK.Controls.Add(this.kLinia2);
            this.gbDolnyK.Controls.Add(this.lbNumerPzKOpis);
            this.gbDolnyK.Controls.Add(this.lbNumerPzK);
            this.gbDolnyK.Controls.Add(this.lbDataPzOpisK);
            this.gbDolnyK.Controls.Add(this.lbDataPzK);
            this.gbDolnyK.Controls.Add(this.lbMagazynOpisK);
            this.gbDolnyK.Controls.Add(this.lbMagazynK);
            this.gbDolnyK.Controls.Add(this.lbElektroniczyKor);
            this.gbDolnyK.Controls.Add(this.lbElektronicznyDKor);
            this.gbDolnyK.Location = new System.Drawing.Point(6, 98);
            this.gbDolnyK.Name = "gbDolnyK";
            this.gbDolnyK.Size = new System.Drawing.Size(746, 214);
            this.gbDolnyK.TabIndex = 2;
            this.gbDolnyK.TabStop = false;
            // 
            // lbNumerOpisK
            // 
            this.lbNumerOpisK.AutoSize = true;
            this.lbNumerOpisK.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisK.Name = "lbNumerOpisK";
            this.lbNumerOpisK.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisK.TabIndex = 0;
            // 
            // lbNumerK
            // 
            this.lbNumerK.AutoSize = true;
            this.lbNumerK.ContextMenuStrip = this.cmSchowek;
            this.lbNumerK.Location = new System.Drawing.Point(140, 23);
            this.lbNumerK.Name = "lbNumerK";
            this.lbNumerK.Size = new System.Drawing.Size(0, 13);
            this.lbNumerK.TabIndex = 1;
            // 
            // btOtworzKSeFKor
            // 
            this.btOtworzKSeFKor.Location = new System.Drawing.Point(288, 17);
            this.btOtworzKSeFKor.Name = "btOtworzKSeFKor";
            this.btOtworzKSeFKor.Size = new System.Drawing.Size(75, 23);
            this.btOtworzKSeFKor.TabIndex = 2;
            this.btOtworzKSeFKor.Text = "KSeF";
            this.btOtworzKSeFKor.UseVisualStyleBackColor = true;
            this.btOtworzKSeFKor.Click += new System.EventHandler(this.btOtworzKSeF_Click);
            // 
            // lbDataWystOpisK
            // 
            this.lbDataWystOpisK.AutoSize = true;
            this.lbDataWystOpisK.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystOpisK.Name = "lbDataWystOpisK";
            this.lbDataWystOpisK.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystOpisK.TabIndex = 3;
            // 
            // lbDataWystK
            // 
            this.lbDataWystK.AutoSize = true;
            this.lbDataWystK.Location = new System.Drawing.Point(140, 49);
            this.lbDataWystK.Name = "lbDataWystK";
            this.lbDataWystK.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystK.TabIndex = 4;
            // 
            // lbNrKorygowanejOpis
            // 
            this.lbNrKorygowanejOpis.AutoSize = true;
            this.lbNrKorygowanejOpis.Location = new System.Drawing.Point(8, 75);
            this.lbNrKorygowanejOpis.Name = "lbNrKorygowanejOpis";
            this.lbNrKorygowanejOpis.Size = new System.Drawing.Size(0, 13);
            this.lbNrKorygowanejOpis.TabIndex = 5;
            // 
            // lbNrKorygowanej
            // 
            this.lbNrKorygowanej.AutoSize = true;
            this.lbNrKorygowanej.ContextMenuStrip = this.cmSchowek;
            this.lbNrKorygowanej.Location = new System.Drawing.Point(140, 75);
            this.lbNrKorygowanej.Name = "lbNrKorygowanej";
            this.lbNrKorygowanej.Size = new System.Drawing.Size(0, 13);
            this.lbNrKorygowanej.TabIndex = 6;
            // 
            // lbRodzajKorektyOpis
            // 
            this.lbRodzajKorektyOpis.AutoSize = true;
            this.lbRodzajKorektyOpis.Location = new System.Drawing.Point(8, 101);
            this.lbRodzajKorektyOpis.Name = "lbRodzajKorektyOpis";
            this.lbRodzajKorektyOpis.Size = new System.Drawing.Size(0, 13);
            this.lbRodzajKorektyOpis.TabIndex = 7;
            // 
            // cbRodzajKorekty
            // 
            this.cbRodzajKorekty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzajKorekty.FormattingEnabled = true;
            this.cbRodzajKorekty.Items.AddRange(new object[] {
            "Zwrot towaru",
            "Zmiana ceny"});
            this.cbRodzajKorekty.Location = new System.Drawing.Point(140, 98);
            this.cbRodzajKorekty.Name = "cbRodzajKorekty";
            this.cbRodzajKorekty.Size = new System.Drawing.Size(222, 21);
            this.cbRodzajKorekty.TabIndex = 8;
            this.cbRodzajKorekty.SelectedIndexChanged += new System.EventHandler(this.cbTytulKorekty_SelectedIndexChanged);
            // 
            // lbTytulKorektyOpis
            // 
            this.lbTytulKorektyOpis.AutoSize = true;
            this.lbTytulKorektyOpis.Location = new System.Drawing.Point(8, 127);
            this.lbTytulKorektyOpis.Name = "lbTytulKorektyOpis";
            this.lbTytulKorektyOpis.Size = new System.Drawing.Size(0, 13);
            this.lbTytulKorektyOpis.TabIndex = 9;
            // 
            // edTytulKorekty
            // 
            this.edTytulKorekty.Location = new System.Drawing.Point(140, 124);
            this.edTytulKorekty.Name = "edTytulKorekty";
            this.edTytulKorekty.Size = new System.Drawing.Size(222, 20);
            this.edTytulKorekty.TabIndex = 10;
            // 
            // kLiniaPochodzenie
            // 
            this.kLiniaPochodzenie.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLiniaPochodzenie.Location = new System.Drawing.Point(8, 152);
            this.kLiniaPochodzenie.Name = "kLiniaPochodzenie";
            this.kLiniaPochodzenie.Size = new System.Drawing.Size(354, 1);
            this.kLiniaPochodzenie.TabIndex = 11;
            this.kLiniaPochodzenie.TabStop = false;
            // 
            // lbPochodzenieOpis
            // 
            this.lbPochodzenieOpis.AutoSize = true;
            this.lbPochodzenieOpis.Location = new System.Drawing.Point(8, 161);
            this.lbPochodzenieOpis.Name = "lbPochodzenieOpis";
            this.lbPochodzenieOpis.Size = new System.Drawing.Size(70, 13);
            this.lbPochodzenieOpis.TabIndex = 12;
            this.lbPochodzenieOpis.Text = "Pochodzenie:";
            // 
            // cbPochodzenieKor
            // 
            this.cbPochodzenieKor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPochodzenieKor.FormattingEnabled = true;
            this.cbPochodzenieKor.Location = new System.Drawing.Point(140, 158);
            this.cbPochodzenieKor.Name = "cbPochodzenieKor";
            this.cbPochodzenieKor.Size = new System.Drawing.Size(222, 21);
            this.cbPochodzenieKor.TabIndex = 13;
            // 
            // lbKorAutomat
            // 
            this.lbKorAutomat.AutoSize = true;
            this.lbKorAutomat.Location = new System.Drawing.Point(8, 187);
            this.lbKorAutomat.Name = "lbKorAutomat";
            this.lbKorAutomat.Size = new System.Drawing.Size(115, 13);
            this.lbKorAutomat.TabIndex = 14;
            this.lbKorAutomat.Text = "Korekta automatyczna";
            // 
            // lbMPPKorekta
            // 
            this.lbMPPKorekta.AutoSize = true;
            this.lbMPPKorekta.Location = new System.Drawing.Point(200, 187);
            this.lbMPPKorekta.Name = "lbMPPKorekta";
            this.lbMPPKorekta.Size = new System.Drawing.Size(19, 13);
            this.lbMPPKorekta.TabIndex = 15;
            this.lbMPPKorekta.Text = "MPP";
            // 
            // lbSposobPlatnosciOpisFK
            // 
            this.lbSposobPlatnosciOpisFK.AutoSize = true;
            this.lbSposobPlatnosciOpisFK.Location = new System.Drawing.Point(380, 23);
            this.lbSposobPlatnosciOpisFK.Name = "lbSposobPlatnosciOpisFK";
            this.lbSposobPlatnosciOpisFK.Size = new System.Drawing.Size(0, 13);
            this.lbSposobPlatnosciOpisFK.TabIndex = 16;
            // 
            // cbSposobPlatnosciFK
            // 
            this.cbSposobPlatnosciFK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobPlatnosciFK.FormattingEnabled = true;
            this.cbSposobPlatnosciFK.Location = new System.Drawing.Point(510, 20);
            this.cbSposobPlatnosciFK.Name = "cbSposobPlatnosciFK";
            this.cbSposobPlatnosciFK.Size = new System.Drawing.Size(226, 21);
            this.cbSposobPlatnosciFK.TabIndex = 17;
            this.cbSposobPlatnosciFK.SelectedIndexChanged += new System.EventHandler(this.cbSposobPlatnosciFK_SelectedIndexChanged);
            // 
            // lbTerminPlatnosciOpisFK
            // 
            this.lbTerminPlatnosciOpisFK.AutoSize = true;
            this.lbTerminPlatnosciOpisFK.Location = new System.Drawing.Point(380, 49);
            this.lbTerminPlatnosciOpisFK.Name = "lbTerminPlatnosciOpisFK";
            this.lbTerminPlatnosciOpisFK.Size = new System.Drawing.Size(0, 13);
            this.lbTerminPlatnosciOpisFK.TabIndex = 18;
            // 
            // edTPDataFK
            // 
            this.edTPDataFK.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edTPDataFK.Location = new System.Drawing.Point(510, 46);
            this.edTPDataFK.Name = "edTPDataFK";
            this.edTPDataFK.Size = new System.Drawing.Size(110, 20);
            this.edTPDataFK.TabIndex = 19;
            // 
            // lbFaktorOpisFK
            // 
            this.lbFaktorOpisFK.AutoSize = true;
            this.lbFaktorOpisFK.Location = new System.Drawing.Point(380, 75);
            this.lbFaktorOpisFK.Name = "lbFaktorOpisFK";
            this.lbFaktorOpisFK.Size = new System.Drawing.Size(0, 13);
            this.lbFaktorOpisFK.TabIndex = 20;
            // 
            // cbFaktorFK
            // 
            this.cbFaktorFK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFaktorFK.FormattingEnabled = true;
            this.cbFaktorFK.Location = new System.Drawing.Point(510, 72);
            this.cbFaktorFK.Name = "cbFaktorFK";
            this.cbFaktorFK.Size = new System.Drawing.Size(226, 21);
            this.cbFaktorFK.TabIndex = 21;
            // 
            // kLinia2
            // 
            this.kLinia2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia2.Location = new System.Drawing.Point(380, 100);
            this.kLinia2.Name = "kLinia2";
            this.kLinia2.Size = new System.Drawing.Size(356, 1);
            this.kLinia2.TabIndex = 22;
            this.kLinia2.TabStop = false;
            // 
            // lbNumerPzKOpis
            // 
            this.lbNumerPzKOpis.AutoSize = true;
            this.lbNumerPzKOpis.Location = new System.Drawing.Point(380, 109);
            this.lbNumerPzKOpis.Name = "lbNumerPzKOpis";
            this.lbNumerPzKOpis.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPzKOpis.TabIndex = 23;
            // 
            // lbNumerPzK
            // 
            this.lbNumerPzK.AutoSize = true;
            this.lbNumerPzK.ContextMenuStrip = this.cmSchowek;
            this.lbNumerPzK.Location = new System.Drawing.Point(510, 109);
            this.lbNumerPzK.Name = "lbNumerPzK";
            this.lbNumerPzK.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPzK.TabIndex = 24;
            // 
            // lbDataPzOpisK
            // 
            this.lbDataPzOpisK.AutoSize = true;
            this.lbDataPzOpisK.Location = new System.Drawing.Point(380, 135);
            this.lbDataPzOpisK.Name = "lbDataPzOpisK";
            this.lbDataPzOpisK.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzOpisK.TabIndex = 25;
            // 
            // lbDataPzK
            // 
            this.lbDataPzK.AutoSize = true;
            this.lbDataPzK.Location = new System.Drawing.Point(510, 135);
            this.lbDataPzK.Name = "lbDataPzK";
            this.lbDataPzK.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzK.TabIndex = 26;
            // 
            // lbMagazynOpisK
            // 
            this.lbMagazynOpisK.AutoSize = true;
            this.lbMagazynOpisK.Location = new System.Drawing.Point(380, 161);
            this.lbMagazynOpisK.Name = "lbMagazynOpisK";
            this.lbMagazynOpisK.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynOpisK.TabIndex = 27;
            // 
            // lbMagazynK
            // 
            this.lbMagazynK.AutoSize = true;
            this.lbMagazynK.Location = new System.Drawing.Point(510, 161);
            this.lbMagazynK.Name = "lbMagazynK";
            this.lbMagazynK.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynK.TabIndex = 28;
            // 
            // lbElektroniczyKor
            // 
            this.lbElektroniczyKor.AutoSize = true;
            this.lbElektroniczyKor.Location = new System.Drawing.Point(380, 187);
            this.lbElektroniczyKor.Name = "lbElektroniczyKor";
            this.lbElektroniczyKor.Size = new System.Drawing.Size(0, 13);
            this.lbElektroniczyKor.TabIndex = 29;
            // 
            // lbElektronicznyDKor
            // 
            this.lbElektronicznyDKor.AutoSize = true;
            this.lbElektronicznyDKor.Location = new System.Drawing.Point(510, 187);
            this.lbElektronicznyDKor.Name = "lbElektronicznyDKor";
            this.lbElektronicznyDKor.Size = new System.Drawing.Size(0, 13);
            this.lbElektronicznyDKor.TabIndex = 30;
            // 
            // pageWZ
            // 
            this.pageWZ.Controls.Add(this.groupBox2);
            this.pageWZ.Controls.Add(this.groupBox12);
            this.pageWZ.Controls.Add(this.gbDocelowoWZ);
            this.pageWZ.Controls.Add(this.gbPobranieDokumentuWZ);
            this.pageWZ.Controls.Add(this.gbUwagiWZ);
            this.pageWZ.Controls.Add(this.gbDolnyWZ);
            this.pageWZ.Location = new System.Drawing.Point(4, 22);
            this.pageWZ.Name = "pageWZ";
            this.pageWZ.Padding = new System.Windows.Forms.Padding(3);
            this.pageWZ.Size = new System.Drawing.Size(760, 554);
            this.pageWZ.TabIndex = 2;
            this.pageWZ.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbNumerOpisWZ);
            this.groupBox2.Controls.Add(this.lbNumerWZ);
            this.groupBox2.Controls.Add(this.lbDataWystOpisWZ);
            this.groupBox2.Controls.Add(this.lbDataWystWZ);
            this.groupBox2.Controls.Add(this.lbMagazynOpisWZ);
            this.groupBox2.Controls.Add(this.lbMagazynWZ);
            this.groupBox2.Controls.Add(this.kLinia4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cbPriorytety);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 138);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // lbNumerOpisWZ
            // 
            this.lbNumerOpisWZ.AutoSize = true;
            this.lbNumerOpisWZ.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisWZ.Name = "lbNumerOpisWZ";
            this.lbNumerOpisWZ.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisWZ.TabIndex = 0;
            // 
            // lbNumerWZ
            // 
            this.lbNumerWZ.AutoSize = true;
            this.lbNumerWZ.ContextMenuStrip = this.cmSchowek;
            this.lbNumerWZ.Location = new System.Drawing.Point(140, 23);
            this.lbNumerWZ.Name = "lbNumerWZ";
            this.lbNumerWZ.Size = new System.Drawing.Size(0, 13);
            this.lbNumerWZ.TabIndex = 1;
            // 
            // lbDataWystOpisWZ
            // 
            this.lbDataWystOpisWZ.AutoSize = true;
            this.lbDataWystOpisWZ.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystOpisWZ.Name = "lbDataWystOpisWZ";
            this.lbDataWystOpisWZ.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystOpisWZ.TabIndex = 2;
            // 
            // lbDataWystWZ
            // 
            this.lbDataWystWZ.AutoSize = true;
            this.lbDataWystWZ.Location = new System.Drawing.Point(140, 49);
            this.lbDataWystWZ.Name = "lbDataWystWZ";
            this.lbDataWystWZ.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystWZ.TabIndex = 3;
            // 
            // lbMagazynOpisWZ
            // 
            this.lbMagazynOpisWZ.AutoSize = true;
            this.lbMagazynOpisWZ.Location = new System.Drawing.Point(8, 75);
            this.lbMagazynOpisWZ.Name = "lbMagazynOpisWZ";
            this.lbMagazynOpisWZ.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynOpisWZ.TabIndex = 4;
            // 
            // lbMagazynWZ
            // 
            this.lbMagazynWZ.AutoSize = true;
            this.lbMagazynWZ.Location = new System.Drawing.Point(140, 75);
            this.lbMagazynWZ.Name = "lbMagazynWZ";
            this.lbMagazynWZ.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynWZ.TabIndex = 5;
            // 
            // kLinia4
            // 
            this.kLinia4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia4.Location = new System.Drawing.Point(8, 100);
            this.kLinia4.Name = "kLinia4";
            this.kLinia4.Size = new System.Drawing.Size(354, 1);
            this.kLinia4.TabIndex = 6;
            this.kLinia4.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Priorytet:";
            // 
            // cbPriorytety
            // 
            this.cbPriorytety.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriorytety.FormattingEnabled = true;
            this.cbPriorytety.Location = new System.Drawing.Point(140, 106);
            this.cbPriorytety.Name = "cbPriorytety";
            this.cbPriorytety.Size = new System.Drawing.Size(222, 21);
            this.cbPriorytety.TabIndex = 8;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.edKontrahentWZ);
            this.groupBox12.Location = new System.Drawing.Point(382, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(370, 88);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Kontrahent";
            // 
            // edKontrahentWZ
            // 
            this.edKontrahentWZ.Location = new System.Drawing.Point(8, 18);
            this.edKontrahentWZ.Multiline = true;
            this.edKontrahentWZ.Name = "edKontrahentWZ";
            this.edKontrahentWZ.ReadOnly = true;
            this.edKontrahentWZ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentWZ.Size = new System.Drawing.Size(354, 62);
            this.edKontrahentWZ.TabIndex = 0;
            // 
            // gbDocelowoWZ
            // 
            this.gbDocelowoWZ.Controls.Add(this.rbNaFaktureWZ);
            this.gbDocelowoWZ.Controls.Add(this.rbNieokresloneWZ);
            this.gbDocelowoWZ.Controls.Add(this.rbNaPrzymiarkeWZ);
            this.gbDocelowoWZ.Controls.Add(this.rbBezZmianWZ);
            this.gbDocelowoWZ.Controls.Add(this.rbReklama);
            this.gbDocelowoWZ.Location = new System.Drawing.Point(382, 98);
            this.gbDocelowoWZ.Name = "gbDocelowoWZ";
            this.gbDocelowoWZ.Size = new System.Drawing.Size(370, 92);
            this.gbDocelowoWZ.TabIndex = 2;
            this.gbDocelowoWZ.TabStop = false;
            // 
            // rbNaFaktureWZ
            // 
            this.rbNaFaktureWZ.AutoSize = true;
            this.rbNaFaktureWZ.Location = new System.Drawing.Point(10, 20);
            this.rbNaFaktureWZ.Name = "rbNaFaktureWZ";
            this.rbNaFaktureWZ.Size = new System.Drawing.Size(100, 17);
            this.rbNaFaktureWZ.TabIndex = 0;
            this.rbNaFaktureWZ.TabStop = true;
            this.rbNaFaktureWZ.UseVisualStyleBackColor = true;
            // 
            // rbNieokresloneWZ
            // 
            this.rbNieokresloneWZ.AutoSize = true;
            this.rbNieokresloneWZ.Location = new System.Drawing.Point(190, 20);
            this.rbNieokresloneWZ.Name = "rbNieokresloneWZ";
            this.rbNieokresloneWZ.Size = new System.Drawing.Size(100, 17);
            this.rbNieokresloneWZ.TabIndex = 1;
            this.rbNieokresloneWZ.TabStop = true;
            this.rbNieokresloneWZ.UseVisualStyleBackColor = true;
            // 
            // rbNaPrzymiarkeWZ
            // 
            this.rbNaPrzymiarkeWZ.AutoSize = true;
            this.rbNaPrzymiarkeWZ.Location = new System.Drawing.Point(10, 43);
            this.rbNaPrzymiarkeWZ.Name = "rbNaPrzymiarkeWZ";
            this.rbNaPrzymiarkeWZ.Size = new System.Drawing.Size(100, 17);
            this.rbNaPrzymiarkeWZ.TabIndex = 2;
            this.rbNaPrzymiarkeWZ.TabStop = true;
            this.rbNaPrzymiarkeWZ.UseVisualStyleBackColor = true;
            // 
            // rbBezZmianWZ
            // 
            this.rbBezZmianWZ.AutoSize = true;
            this.rbBezZmianWZ.Location = new System.Drawing.Point(190, 43);
            this.rbBezZmianWZ.Name = "rbBezZmianWZ";
            this.rbBezZmianWZ.Size = new System.Drawing.Size(100, 17);
            this.rbBezZmianWZ.TabIndex = 3;
            this.rbBezZmianWZ.TabStop = true;
            this.rbBezZmianWZ.UseVisualStyleBackColor = true;
            // 
            // rbReklama
            // 
            this.rbReklama.AutoSize = true;
            this.rbReklama.Location = new System.Drawing.Point(10, 66);
            this.rbReklama.Name = "rbReklama";
            this.rbReklama.Size = new System.Drawing.Size(100, 17);
            this.rbReklama.TabIndex = 4;
            this.rbReklama.TabStop = true;
            this.rbReklama.UseVisualStyleBackColor = true;
            // 
            // gbPobranieDokumentuWZ
            // 
            this.gbPobranieDokumentuWZ.Controls.Add(this.label6);
            this.gbPobranieDokumentuWZ.Controls.Add(this.edDokumentWZPobranyData);
            this.gbPobranieDokumentuWZ.Controls.Add(this.edDokumentWZPobranyStatus);
            this.gbPobranieDokumentuWZ.Controls.Add(this.btAnulujPobranieDokumentuWZ);
            this.gbPobranieDokumentuWZ.Location = new System.Drawing.Point(6, 148);
            this.gbPobranieDokumentuWZ.Name = "gbPobranieDokumentuWZ";
            this.gbPobranieDokumentuWZ.Size = new System.Drawing.Size(370, 66);
            this.gbPobranieDokumentuWZ.TabIndex = 3;
            this.gbPobranieDokumentuWZ.TabStop = false;
            this.gbPobranieDokumentuWZ.Text = "Pobranie dokumentu";
            this.gbPobranieDokumentuWZ.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Pobrano:";
            // 
            // edDokumentWZPobranyData
            // 
            this.edDokumentWZPobranyData.AutoSize = true;
            this.edDokumentWZPobranyData.Location = new System.Drawing.Point(70, 19);
            this.edDokumentWZPobranyData.Name = "edDokumentWZPobranyData";
            this.edDokumentWZPobranyData.Size = new System.Drawing.Size(0, 13);
            this.edDokumentWZPobranyData.TabIndex = 1;
            // 
            // edDokumentWZPobranyStatus
            // 
            this.edDokumentWZPobranyStatus.AutoSize = true;
            this.edDokumentWZPobranyStatus.Location = new System.Drawing.Point(70, 41);
            this.edDokumentWZPobranyStatus.Name = "edDokumentWZPobranyStatus";
            this.edDokumentWZPobranyStatus.Size = new System.Drawing.Size(0, 13);
            this.edDokumentWZPobranyStatus.TabIndex = 2;
            // 
            // btAnulujPobranieDokumentuWZ
            // 
            this.btAnulujPobranieDokumentuWZ.Location = new System.Drawing.Point(262, 30);
            this.btAnulujPobranieDokumentuWZ.Name = "btAnulujPobranieDokumentuWZ";
            this.btAnulujPobranieDokumentuWZ.Size = new System.Drawing.Size(100, 23);
            this.btAnulujPobranieDokumentuWZ.TabIndex = 3;
            this.btAnulujPobranieDokumentuWZ.Text = "Anuluj pobranie";
            this.btAnulujPobranieDokumentuWZ.UseVisualStyleBackColor = true;
            this.btAnulujPobranieDokumentuWZ.Click += new System.EventHandler(this.btAnulujPobranieDokumentuWZ_Click);
            // 
            // gbUwagiWZ
            // 
            this.gbUwagiWZ.Controls.Add(this.lbUwagiOpisWZ);
            this.gbUwagiWZ.Controls.Add(this.edUwagiWZ);
            this.gbUwagiWZ.Controls.Add(this.cbDrukowanieUwagWZ);
            this.gbUwagiWZ.Location = new System.Drawing.Point(6, 218);
            this.gbUwagiWZ.Name = "gbUwagiWZ";
            this.gbUwagiWZ.Size = new System.Drawing.Size(746, 100);
            this.gbUwagiWZ.TabIndex = 4;
            this.gbUwagiWZ.TabStop = false;
            // 
            // lbUwagiOpisWZ
            // 
            this.lbUwagiOpisWZ.AutoSize = true;
            this.lbUwagiOpisWZ.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiOpisWZ.Name = "lbUwagiOpisWZ";
            this.lbUwagiOpisWZ.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisWZ.TabIndex = 0;
            // 
            // edUwagiWZ
            // 
            this.edUwagiWZ.Location = new System.Drawing.Point(8, 32);
            this.edUwagiWZ.Multiline = true;
            this.edUwagiWZ.Name = "edUwagiWZ";
            this.edUwagiWZ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiWZ.Size = new System.Drawing.Size(730, 42);
            this.edUwagiWZ.TabIndex = 1;
            this.edUwagiWZ.TextChanged += new System.EventHandler(this.edUwagiWZ_TextChanged);
            // 
            // cbDrukowanieUwagWZ
            // 
            this.cbDrukowanieUwagWZ.AutoSize = true;
            this.cbDrukowanieUwagWZ.Location = new System.Drawing.Point(8, 78);
            this.cbDrukowanieUwagWZ.Name = "cbDrukowanieUwagWZ";
            this.cbDrukowanieUwagWZ.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagWZ.TabIndex = 2;
            this.cbDrukowanieUwagWZ.UseVisualStyleBackColor = true;
            // 
            // gbDolnyWZ
            // 
            this.gbDolnyWZ.Controls.Add(this.lbNrZleceniaOpisWZ);
            this.gbDolnyWZ.Controls.Add(this.edNrZleceniaWZ);
            this.gbDolnyWZ.Controls.Add(this.lbTrasaOpisWZ);
            this.gbDolnyWZ.Controls.Add(this.lbTrasaWZ);
            this.gbDolnyWZ.Controls.Add(this.cbOdbiorOsobisty);
            this.gbDolnyWZ.Location = new System.Drawing.Point(6, 322);
            this.gbDolnyWZ.Name = "gbDolnyWZ";
            this.gbDolnyWZ.Size = new System.Drawing.Size(746, 74);
            this.gbDolnyWZ.TabIndex = 5;
            this.gbDolnyWZ.TabStop = false;
            // 
            // lbNrZleceniaOpisWZ
            // 
            this.lbNrZleceniaOpisWZ.AutoSize = true;
            this.lbNrZleceniaOpisWZ.Location = new System.Drawing.Point(8, 23);
            this.lbNrZleceniaOpisWZ.Name = "lbNrZleceniaOpisWZ";
            this.lbNrZleceniaOpisWZ.Size = new System.Drawing.Size(0, 13);
            this.lbNrZleceniaOpisWZ.TabIndex = 0;
            // 
            // edNrZleceniaWZ
            // 
            this.edNrZleceniaWZ.Location = new System.Drawing.Point(140, 20);
            this.edNrZleceniaWZ.Name = "edNrZleceniaWZ";
            this.edNrZleceniaWZ.Size = new System.Drawing.Size(222, 20);
            this.edNrZleceniaWZ.TabIndex = 1;
            // 
            // lbTrasaOpisWZ
            // 
            this.lbTrasaOpisWZ.AutoSize = true;
            this.lbTrasaOpisWZ.Location = new System.Drawing.Point(380, 23);
            this.lbTrasaOpisWZ.Name = "lbTrasaOpisWZ";
            this.lbTrasaOpisWZ.Size = new System.Drawing.Size(0, 13);
            this.lbTrasaOpisWZ.TabIndex = 2;
            // 
            // lbTrasaWZ
            // 
            this.lbTrasaWZ.AutoSize = true;
            this.lbTrasaWZ.Location = new System.Drawing.Point(510, 23);
            this.lbTrasaWZ.Name = "lbTrasaWZ";
            this.lbTrasaWZ.Size = new System.Drawing.Size(0, 13);
            this.lbTrasaWZ.TabIndex = 3;
            // 
            // cbOdbiorOsobisty
            // 
            this.cbOdbiorOsobisty.AutoSize = true;
            this.cbOdbiorOsobisty.Location = new System.Drawing.Point(8, 47);
            this.cbOdbiorOsobisty.Name = "cbOdbiorOsobisty";
            this.cbOdbiorOsobisty.Size = new System.Drawing.Size(107, 17);
            this.cbOdbiorOsobisty.TabIndex = 4;
            this.cbOdbiorOsobisty.Text = "Odbiór osobisty";
            this.cbOdbiorOsobisty.UseVisualStyleBackColor = true;
            this.cbOdbiorOsobisty.Visible = false;
            this.cbOdbiorOsobisty.CheckedChanged += new System.EventHandler(this.cbOdbiorOsobisty_CheckedChanged);
            // 
            // pagePZ
            // 
            this.pagePZ.Controls.Add(this.groupBox1);
            this.pagePZ.Controls.Add(this.edKontrahentPZ);
            this.pagePZ.Controls.Add(this.groupBox3);
            this.pagePZ.Controls.Add(this.gbDokZak);
            this.pagePZ.Controls.Add(this.groupBox8);
            this.pagePZ.Controls.Add(this.kodGTUGB);
            this.pagePZ.Controls.Add(this.proceduryVatGB);
            this.pagePZ.Controls.Add(this.gbUwagiPZ);
            this.pagePZ.Controls.Add(this.gbDolnyPZ);
            this.pagePZ.Location = new System.Drawing.Point(4, 22);
            this.pagePZ.Name = "pagePZ";
            this.pagePZ.Padding = new System.Windows.Forms.Padding(3);
            this.pagePZ.Size = new System.Drawing.Size(760, 554);
            this.pagePZ.TabIndex = 3;
            this.pagePZ.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbNumerOpisPZ);
            this.groupBox1.Controls.Add(this.lbNumerPZ);
            this.groupBox1.Controls.Add(this.lbDataWystOpisPZ);
            this.groupBox1.Controls.Add(this.lbDataWystPZ);
            this.groupBox1.Controls.Add(this.lbNettoPZOpis);
            this.groupBox1.Controls.Add(this.lbNettoPZ);
            this.groupBox1.Controls.Add(this.lblMppCheck);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 124);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lbNumerOpisPZ
            // 
            this.lbNumerOpisPZ.AutoSize = true;
            this.lbNumerOpisPZ.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisPZ.Name = "lbNumerOpisPZ";
            this.lbNumerOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisPZ.TabIndex = 0;
            // 
            // lbNumerPZ
            // 
            this.lbNumerPZ.AutoSize = true;
            this.lbNumerPZ.ContextMenuStrip = this.cmSchowek;
            this.lbNumerPZ.Location = new System.Drawing.Point(140, 23);
            this.lbNumerPZ.Name = "lbNumerPZ";
            this.lbNumerPZ.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPZ.TabIndex = 1;
            // 
            // lbDataWystOpisPZ
            // 
            this.lbDataWystOpisPZ.AutoSize = true;
            this.lbDataWystOpisPZ.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystOpisPZ.Name = "lbDataWystOpisPZ";
            this.lbDataWystOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystOpisPZ.TabIndex = 2;
            // 
            // lbDataWystPZ
            // 
            this.lbDataWystPZ.AutoSize = true;
            this.lbDataWystPZ.Location = new System.Drawing.Point(140, 49);
            this.lbDataWystPZ.Name = "lbDataWystPZ";
            this.lbDataWystPZ.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystPZ.TabIndex = 3;
            // 
            // lbNettoPZOpis
            // 
            this.lbNettoPZOpis.AutoSize = true;
            this.lbNettoPZOpis.Location = new System.Drawing.Point(8, 75);
            this.lbNettoPZOpis.Name = "lbNettoPZOpis";
            this.lbNettoPZOpis.Size = new System.Drawing.Size(0, 13);
            this.lbNettoPZOpis.TabIndex = 4;
            // 
            // lbNettoPZ
            // 
            this.lbNettoPZ.AutoSize = true;
            this.lbNettoPZ.Location = new System.Drawing.Point(140, 75);
            this.lbNettoPZ.Name = "lbNettoPZ";
            this.lbNettoPZ.Size = new System.Drawing.Size(0, 13);
            this.lbNettoPZ.TabIndex = 5;
            // 
            // lblMppCheck
            // 
            this.lblMppCheck.AutoSize = true;
            this.lblMppCheck.Location = new System.Drawing.Point(8, 101);
            this.lblMppCheck.Name = "lblMppCheck";
            this.lblMppCheck.Size = new System.Drawing.Size(19, 13);
            this.lblMppCheck.TabIndex = 6;
            this.lblMppCheck.Text = "MPP";
            // 
            // edKontrahentPZ
            // 
            this.edKontrahentPZ.Location = new System.Drawing.Point(382, 12);
            this.edKontrahentPZ.Multiline = true;
            this.edKontrahentPZ.Name = "edKontrahentPZ";
            this.edKontrahentPZ.ReadOnly = true;
            this.edKontrahentPZ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentPZ.Size = new System.Drawing.Size(370, 76);
            this.edKontrahentPZ.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbMagazynOpisPZ);
            this.groupBox3.Controls.Add(this.cbMagazynPZ);
            this.groupBox3.Controls.Add(this.lbMagazynPZ);
            this.groupBox3.Controls.Add(this.cbImportowa);
            this.groupBox3.Controls.Add(this.cbReklamowa);
            this.groupBox3.Location = new System.Drawing.Point(382, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 74);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // lbMagazynOpisPZ
            // 
            this.lbMagazynOpisPZ.AutoSize = true;
            this.lbMagazynOpisPZ.Location = new System.Drawing.Point(8, 23);
            this.lbMagazynOpisPZ.Name = "lbMagazynOpisPZ";
            this.lbMagazynOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynOpisPZ.TabIndex = 0;
            // 
            // cbMagazynPZ
            // 
            this.cbMagazynPZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazynPZ.FormattingEnabled = true;
            this.cbMagazynPZ.Location = new System.Drawing.Point(140, 20);
            this.cbMagazynPZ.Name = "cbMagazynPZ";
            this.cbMagazynPZ.Size = new System.Drawing.Size(222, 21);
            this.cbMagazynPZ.TabIndex = 1;
            // 
            // lbMagazynPZ
            // 
            this.lbMagazynPZ.AutoSize = true;
            this.lbMagazynPZ.Location = new System.Drawing.Point(8, 49);
            this.lbMagazynPZ.Name = "lbMagazynPZ";
            this.lbMagazynPZ.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynPZ.TabIndex = 2;
            // 
            // cbImportowa
            // 
            this.cbImportowa.AutoSize = true;
            this.cbImportowa.Location = new System.Drawing.Point(140, 48);
            this.cbImportowa.Name = "cbImportowa";
            this.cbImportowa.Size = new System.Drawing.Size(100, 17);
            this.cbImportowa.TabIndex = 3;
            this.cbImportowa.UseVisualStyleBackColor = true;
            // 
            // cbReklamowa
            // 
            this.cbReklamowa.AutoSize = true;
            this.cbReklamowa.Location = new System.Drawing.Point(250, 48);
            this.cbReklamowa.Name = "cbReklamowa";
            this.cbReklamowa.Size = new System.Drawing.Size(100, 17);
            this.cbReklamowa.TabIndex = 4;
            this.cbReklamowa.UseVisualStyleBackColor = true;
            this.cbReklamowa.CheckedChanged += new System.EventHandler(this.cbReklamowa_CheckedChanged);
            // 
            // gbDokZak
            // 
            this.gbDokZak.Controls.Add(this.lbNumerDostPZOpis);
            this.gbDokZak.Controls.Add(this.edNumerFakDostPZ);
            this.gbDokZak.Controls.Add(this.lbDataWystFakPZOpis);
            this.gbDokZak.Controls.Add(this.edDataWystDostPZ);
            this.gbDokZak.Controls.Add(this.lbWartoscFaPZOpis);
            this.gbDokZak.Controls.Add(this.lbWartoscFakDostPZ);
            this.gbDokZak.Controls.Add(this.label5);
            this.gbDokZak.Controls.Add(this.edKsefPz);
            this.gbDokZak.Location = new System.Drawing.Point(6, 134);
            this.gbDokZak.Name = "gbDokZak";
            this.gbDokZak.Size = new System.Drawing.Size(370, 128);
            this.gbDokZak.TabIndex = 3;
            this.gbDokZak.TabStop = false;
            this.gbDokZak.Text = "Dokument zakupu";
            // 
            // lbNumerDostPZOpis
            // 
            this.lbNumerDostPZOpis.AutoSize = true;
            this.lbNumerDostPZOpis.Location = new System.Drawing.Point(8, 23);
            this.lbNumerDostPZOpis.Name = "lbNumerDostPZOpis";
            this.lbNumerDostPZOpis.Size = new System.Drawing.Size(81, 13);
            this.lbNumerDostPZOpis.TabIndex = 0;
            this.lbNumerDostPZOpis.Text = "Numer faktury:";
            // 
            // edNumerFakDostPZ
            // 
            this.edNumerFakDostPZ.Location = new System.Drawing.Point(140, 20);
            this.edNumerFakDostPZ.Name = "edNumerFakDostPZ";
            this.edNumerFakDostPZ.Size = new System.Drawing.Size(222, 20);
            this.edNumerFakDostPZ.TabIndex = 1;
            // 
            // lbDataWystFakPZOpis
            // 
            this.lbDataWystFakPZOpis.AutoSize = true;
            this.lbDataWystFakPZOpis.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystFakPZOpis.Name = "lbDataWystFakPZOpis";
            this.lbDataWystFakPZOpis.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystFakPZOpis.TabIndex = 2;
            // 
            // edDataWystDostPZ
            // 
            this.edDataWystDostPZ.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataWystDostPZ.Location = new System.Drawing.Point(140, 46);
            this.edDataWystDostPZ.Name = "edDataWystDostPZ";
            this.edDataWystDostPZ.Size = new System.Drawing.Size(110, 20);
            this.edDataWystDostPZ.TabIndex = 3;
            // 
            // lbWartoscFaPZOpis
            // 
            this.lbWartoscFaPZOpis.AutoSize = true;
            this.lbWartoscFaPZOpis.Location = new System.Drawing.Point(8, 75);
            this.lbWartoscFaPZOpis.Name = "lbWartoscFaPZOpis";
            this.lbWartoscFaPZOpis.Size = new System.Drawing.Size(0, 13);
            this.lbWartoscFaPZOpis.TabIndex = 4;
            // 
            // lbWartoscFakDostPZ
            // 
            this.lbWartoscFakDostPZ.AutoSize = true;
            this.lbWartoscFakDostPZ.Location = new System.Drawing.Point(140, 75);
            this.lbWartoscFakDostPZ.Name = "lbWartoscFakDostPZ";
            this.lbWartoscFakDostPZ.Size = new System.Drawing.Size(0, 13);
            this.lbWartoscFakDostPZ.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Numer KSeF:";
            // 
            // edKsefPz
            // 
            this.edKsefPz.Location = new System.Drawing.Point(140, 98);
            this.edKsefPz.Name = "edKsefPz";
            this.edKsefPz.Size = new System.Drawing.Size(222, 20);
            this.edKsefPz.TabIndex = 7;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lbWalutaOpisPZ);
            this.groupBox8.Controls.Add(this.lbWalutaPZ);
            this.groupBox8.Controls.Add(this.lbKursOpisPZ);
            this.groupBox8.Controls.Add(this.lbKursPZ);
            this.groupBox8.Controls.Add(this.lbTabelaNBPOpisPZ);
            this.groupBox8.Controls.Add(this.lbTabelaNBPPZ);
            this.groupBox8.Controls.Add(this.kLinia8);
            this.groupBox8.Controls.Add(this.lbSposobPlatnosciOpisPZ);
            this.groupBox8.Controls.Add(this.cbSposobPlatnosciPZ);
            this.groupBox8.Controls.Add(this.lbTerminPlatnosciOpisPZ);
            this.groupBox8.Controls.Add(this.edTPDataPZ);
            this.groupBox8.Location = new System.Drawing.Point(382, 170);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(370, 160);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            // 
            // lbWalutaOpisPZ
            // 
            this.lbWalutaOpisPZ.AutoSize = true;
            this.lbWalutaOpisPZ.Location = new System.Drawing.Point(8, 23);
            this.lbWalutaOpisPZ.Name = "lbWalutaOpisPZ";
            this.lbWalutaOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaOpisPZ.TabIndex = 0;
            // 
            // lbWalutaPZ
            // 
            this.lbWalutaPZ.AutoSize = true;
            this.lbWalutaPZ.Location = new System.Drawing.Point(140, 23);
            this.lbWalutaPZ.Name = "lbWalutaPZ";
            this.lbWalutaPZ.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaPZ.TabIndex = 1;
            // 
            // lbKursOpisPZ
            // 
            this.lbKursOpisPZ.AutoSize = true;
            this.lbKursOpisPZ.Location = new System.Drawing.Point(8, 49);
            this.lbKursOpisPZ.Name = "lbKursOpisPZ";
            this.lbKursOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbKursOpisPZ.TabIndex = 2;
            // 
            // lbKursPZ
            // 
            this.lbKursPZ.AutoSize = true;
            this.lbKursPZ.Location = new System.Drawing.Point(140, 49);
            this.lbKursPZ.Name = "lbKursPZ";
            this.lbKursPZ.Size = new System.Drawing.Size(0, 13);
            this.lbKursPZ.TabIndex = 3;
            // 
            // lbTabelaNBPOpisPZ
            // 
            this.lbTabelaNBPOpisPZ.AutoSize = true;
            this.lbTabelaNBPOpisPZ.Location = new System.Drawing.Point(8, 75);
            this.lbTabelaNBPOpisPZ.Name = "lbTabelaNBPOpisPZ";
            this.lbTabelaNBPOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaNBPOpisPZ.TabIndex = 4;
            // 
            // lbTabelaNBPPZ
            // 
            this.lbTabelaNBPPZ.AutoSize = true;
            this.lbTabelaNBPPZ.Location = new System.Drawing.Point(140, 75);
            this.lbTabelaNBPPZ.Name = "lbTabelaNBPPZ";
            this.lbTabelaNBPPZ.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaNBPPZ.TabIndex = 5;
            // 
            // kLinia8
            // 
            this.kLinia8.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia8.Location = new System.Drawing.Point(8, 98);
            this.kLinia8.Name = "kLinia8";
            this.kLinia8.Size = new System.Drawing.Size(354, 1);
            this.kLinia8.TabIndex = 6;
            this.kLinia8.TabStop = false;
            // 
            // lbSposobPlatnosciOpisPZ
            // 
            this.lbSposobPlatnosciOpisPZ.AutoSize = true;
            this.lbSposobPlatnosciOpisPZ.Location = new System.Drawing.Point(8, 107);
            this.lbSposobPlatnosciOpisPZ.Name = "lbSposobPlatnosciOpisPZ";
            this.lbSposobPlatnosciOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbSposobPlatnosciOpisPZ.TabIndex = 7;
            // 
            // cbSposobPlatnosciPZ
            // 
            this.cbSposobPlatnosciPZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobPlatnosciPZ.FormattingEnabled = true;
            this.cbSposobPlatnosciPZ.Location = new System.Drawing.Point(140, 104);
            this.cbSposobPlatnosciPZ.Name = "cbSposobPlatnosciPZ";
            this.cbSposobPlatnosciPZ.Size = new System.Drawing.Size(222, 21);
            this.cbSposobPlatnosciPZ.TabIndex = 8;
            this.cbSposobPlatnosciPZ.SelectedIndexChanged += new System.EventHandler(this.cbSposobPlatnosciPZ_SelectedIndexChanged);
            // 
            // lbTerminPlatnosciOpisPZ
            // 
            this.lbTerminPlatnosciOpisPZ.AutoSize = true;
            this.lbTerminPlatnosciOpisPZ.Location = new System.Drawing.Point(8, 133);
            this.lbTerminPlatnosciOpisPZ.Name = "lbTerminPlatnosciOpisPZ";
            this.lbTerminPlatnosciOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbTerminPlatnosciOpisPZ.TabIndex = 9;
            // 
            // edTPDataPZ
            // 
            this.edTPDataPZ.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edTPDataPZ.Location = new System.Drawing.Point(140, 130);
            this.edTPDataPZ.Name = "edTPDataPZ";
            this.edTPDataPZ.Size = new System.Drawing.Size(110, 20);
            this.edTPDataPZ.TabIndex = 10;
            // 
            // kodGTUGB
            // 
            this.kodGTUGB.Controls.Add(this.cbKodGTUZakup);
            this.kodGTUGB.Location = new System.Drawing.Point(6, 266);
            this.kodGTUGB.Name = "kodGTUGB";
            this.kodGTUGB.Size = new System.Drawing.Size(370, 48);
            this.kodGTUGB.TabIndex = 5;
            this.kodGTUGB.TabStop = false;
            this.kodGTUGB.Text = "Kod GTU";
            // 
            // cbKodGTUZakup
            // 
            this.cbKodGTUZakup.Location = new System.Drawing.Point(8, 18);
            this.cbKodGTUZakup.Name = "cbKodGTUZakup";
            this.cbKodGTUZakup.Size = new System.Drawing.Size(354, 20);
            this.cbKodGTUZakup.TabIndex = 0;
            // 
            // proceduryVatGB
            // 
            this.proceduryVatGB.Controls.Add(this.chbI_42);
            this.proceduryVatGB.Controls.Add(this.chbI_63);
            this.proceduryVatGB.Location = new System.Drawing.Point(6, 318);
            this.proceduryVatGB.Name = "proceduryVatGB";
            this.proceduryVatGB.Size = new System.Drawing.Size(370, 44);
            this.proceduryVatGB.TabIndex = 6;
            this.proceduryVatGB.TabStop = false;
            this.proceduryVatGB.Text = "Procedury VAT";
            // 
            // chbI_42
            // 
            this.chbI_42.AutoSize = true;
            this.chbI_42.Location = new System.Drawing.Point(8, 18);
            this.chbI_42.Name = "chbI_42";
            this.chbI_42.Size = new System.Drawing.Size(45, 17);
            this.chbI_42.TabIndex = 0;
            this.chbI_42.Text = "I_42";
            this.chbI_42.UseVisualStyleBackColor = true;
            // 
            // chbI_63
            // 
            this.chbI_63.AutoSize = true;
            this.chbI_63.Location = new System.Drawing.Point(120, 18);
            this.chbI_63.Name = "chbI_63";
            this.chbI_63.Size = new System.Drawing.Size(45, 17);
            this.chbI_63.TabIndex = 1;
            this.chbI_63.Text = "I_63";
            this.chbI_63.UseVisualStyleBackColor = true;
            // 
            // gbUwagiPZ
            // 
            this.gbUwagiPZ.Controls.Add(this.lbUwagiOpisPZ);
            this.gbUwagiPZ.Controls.Add(this.edUwagiPZ);
            this.gbUwagiPZ.Controls.Add(this.cbDrukowanieUwagPZ);
            this.gbUwagiPZ.Location = new System.Drawing.Point(6, 366);
            this.gbUwagiPZ.Name = "gbUwagiPZ";
            this.gbUwagiPZ.Size = new System.Drawing.Size(746, 100);
            this.gbUwagiPZ.TabIndex = 7;
            this.gbUwagiPZ.TabStop = false;
            // 
            // lbUwagiOpisPZ
            // 
            this.lbUwagiOpisPZ.AutoSize = true;
            this.lbUwagiOpisPZ.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiOpisPZ.Name = "lbUwagiOpisPZ";
            this.lbUwagiOpisPZ.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisPZ.TabIndex = 0;
            // 
            // edUwagiPZ
            // 
            this.edUwagiPZ.Location = new System.Drawing.Point(8, 32);
            this.edUwagiPZ.Multiline = true;
            this.edUwagiPZ.Name = "edUwagiPZ";
            this.edUwagiPZ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiPZ.Size = new System.Drawing.Size(730, 42);
            this.edUwagiPZ.TabIndex = 1;
            this.edUwagiPZ.TextChanged += new System.EventHandler(this.edUwagiPZ_TextChanged);
            // 
            // cbDrukowanieUwagPZ
            // 
            this.cbDrukowanieUwagPZ.AutoSize = true;
            this.cbDrukowanieUwagPZ.Location = new System.Drawing.Point(8, 78);
            this.cbDrukowanieUwagPZ.Name = "cbDrukowanieUwagPZ";
            this.cbDrukowanieUwagPZ.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagPZ.TabIndex = 2;
            this.cbDrukowanieUwagPZ.UseVisualStyleBackColor = true;
            // 
            // gbDolnyPZ
            // 
            this.gbDolnyPZ.Controls.Add(this.chbAktualizacjaCenBazowych);
            this.gbDolnyPZ.Controls.Add(this.chbAktualizacjaZamowien);
            this.gbDolnyPZ.Controls.Add(this.rbZamBiezace);
            this.gbDolnyPZ.Controls.Add(this.rbZamSpecjalne);
            this.gbDolnyPZ.Location = new System.Drawing.Point(6, 470);
            this.gbDolnyPZ.Name = "gbDolnyPZ";
            this.gbDolnyPZ.Size = new System.Drawing.Size(746, 70);
            this.gbDolnyPZ.TabIndex = 8;
            this.gbDolnyPZ.TabStop = false;
            // 
            // chbAktualizacjaCenBazowych
            // 
            this.chbAktualizacjaCenBazowych.AutoSize = true;
            this.chbAktualizacjaCenBazowych.Location = new System.Drawing.Point(8, 20);
            this.chbAktualizacjaCenBazowych.Name = "chbAktualizacjaCenBazowych";
            this.chbAktualizacjaCenBazowych.Size = new System.Drawing.Size(163, 17);
            this.chbAktualizacjaCenBazowych.TabIndex = 0;
            this.chbAktualizacjaCenBazowych.Text = "Aktualizacja cen bazowych";
            this.chbAktualizacjaCenBazowych.UseVisualStyleBackColor = true;
            // 
            // chbAktualizacjaZamowien
            // 
            this.chbAktualizacjaZamowien.AutoSize = true;
            this.chbAktualizacjaZamowien.Location = new System.Drawing.Point(8, 43);
            this.chbAktualizacjaZamowien.Name = "chbAktualizacjaZamowien";
            this.chbAktualizacjaZamowien.Size = new System.Drawing.Size(140, 17);
            this.chbAktualizacjaZamowien.TabIndex = 1;
            this.chbAktualizacjaZamowien.Text = "Aktualizacja zamówień";
            this.chbAktualizacjaZamowien.UseVisualStyleBackColor = true;
            this.chbAktualizacjaZamowien.CheckedChanged += new System.EventHandler(this.chbAktualizacjaZamowien_CheckedChanged);
            this.chbAktualizacjaZamowien.EnabledChanged += new System.EventHandler(this.chbAktualizacjaZamowien_EnabledChanged);
            // 
            // rbZamBiezace
            // 
            this.rbZamBiezace.AutoSize = true;
            this.rbZamBiezace.Location = new System.Drawing.Point(250, 43);
            this.rbZamBiezace.Name = "rbZamBiezace";
            this.rbZamBiezace.Size = new System.Drawing.Size(62, 17);
            this.rbZamBiezace.TabIndex = 2;
            this.rbZamBiezace.TabStop = true;
            this.rbZamBiezace.Text = "Bieżące";
            this.rbZamBiezace.UseVisualStyleBackColor = true;
            // 
            // rbZamSpecjalne
            // 
            this.rbZamSpecjalne.AutoSize = true;
            this.rbZamSpecjalne.Location = new System.Drawing.Point(370, 43);
            this.rbZamSpecjalne.Name = "rbZamSpecjalne";
            this.rbZamSpecjalne.Size = new System.Drawing.Size(73, 17);
            this.rbZamSpecjalne.TabIndex = 3;
            this.rbZamSpecjalne.TabStop = true;
            this.rbZamSpecjalne.Text = "Specjalne";
            this.rbZamSpecjalne.UseVisualStyleBackColor = true;
            // 
            // pageMM
            // 
            this.pageMM.Controls.Add(this.groupBox14);
            this.pageMM.Controls.Add(this.groupBox4);
            this.pageMM.Controls.Add(this.gbDolnyMM);
            this.pageMM.Location = new System.Drawing.Point(4, 22);
            this.pageMM.Name = "pageMM";
            this.pageMM.Padding = new System.Windows.Forms.Padding(3);
            this.pageMM.Size = new System.Drawing.Size(760, 554);
            this.pageMM.TabIndex = 4;
            this.pageMM.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.edKontrahentMM);
            this.groupBox14.Location = new System.Drawing.Point(6, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(370, 88);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Kontrahent";
            // 
            // edKontrahentMM
            // 
            this.edKontrahentMM.Location = new System.Drawing.Point(8, 18);
            this.edKontrahentMM.Multiline = true;
            this.edKontrahentMM.Name = "edKontrahentMM";
            this.edKontrahentMM.ReadOnly = true;
            this.edKontrahentMM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentMM.Size = new System.Drawing.Size(354, 62);
            this.edKontrahentMM.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbMagazynZrodlowyOpis);
            this.groupBox4.Controls.Add(this.edMagazynZrodlowyMM);
            this.groupBox4.Controls.Add(this.lbMagazynDocelowyOpis);
            this.groupBox4.Controls.Add(this.edMagazynDocelowyMM);
            this.groupBox4.Controls.Add(this.kLinia5);
            this.groupBox4.Controls.Add(this.lbUwagiOpisM);
            this.groupBox4.Controls.Add(this.edUwagiM);
            this.groupBox4.Controls.Add(this.cbDrukowanieUwagM);
            this.groupBox4.Location = new System.Drawing.Point(382, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(370, 168);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // lbMagazynZrodlowyOpis
            // 
            this.lbMagazynZrodlowyOpis.AutoSize = true;
            this.lbMagazynZrodlowyOpis.Location = new System.Drawing.Point(8, 23);
            this.lbMagazynZrodlowyOpis.Name = "lbMagazynZrodlowyOpis";
            this.lbMagazynZrodlowyOpis.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynZrodlowyOpis.TabIndex = 0;
            // 
            // edMagazynZrodlowyMM
            // 
            this.edMagazynZrodlowyMM.AutoSize = true;
            this.edMagazynZrodlowyMM.Location = new System.Drawing.Point(140, 23);
            this.edMagazynZrodlowyMM.Name = "edMagazynZrodlowyMM";
            this.edMagazynZrodlowyMM.Size = new System.Drawing.Size(0, 13);
            this.edMagazynZrodlowyMM.TabIndex = 1;
            // 
            // lbMagazynDocelowyOpis
            // 
            this.lbMagazynDocelowyOpis.AutoSize = true;
            this.lbMagazynDocelowyOpis.Location = new System.Drawing.Point(8, 49);
            this.lbMagazynDocelowyOpis.Name = "lbMagazynDocelowyOpis";
            this.lbMagazynDocelowyOpis.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynDocelowyOpis.TabIndex = 2;
            // 
            // edMagazynDocelowyMM
            // 
            this.edMagazynDocelowyMM.AutoSize = true;
            this.edMagazynDocelowyMM.Location = new System.Drawing.Point(140, 49);
            this.edMagazynDocelowyMM.Name = "edMagazynDocelowyMM";
            this.edMagazynDocelowyMM.Size = new System.Drawing.Size(0, 13);
            this.edMagazynDocelowyMM.TabIndex = 3;
            // 
            // kLinia5
            // 
            this.kLinia5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia5.Location = new System.Drawing.Point(8, 74);
            this.kLinia5.Name = "kLinia5";
            this.kLinia5.Size = new System.Drawing.Size(354, 1);
            this.kLinia5.TabIndex = 4;
            this.kLinia5.TabStop = false;
            // 
            // lbUwagiOpisM
            // 
            this.lbUwagiOpisM.AutoSize = true;
            this.lbUwagiOpisM.Location = new System.Drawing.Point(8, 80);
            this.lbUwagiOpisM.Name = "lbUwagiOpisM";
            this.lbUwagiOpisM.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisM.TabIndex = 5;
            // 
            // edUwagiM
            // 
            this.edUwagiM.Location = new System.Drawing.Point(8, 96);
            this.edUwagiM.Multiline = true;
            this.edUwagiM.Name = "edUwagiM";
            this.edUwagiM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiM.Size = new System.Drawing.Size(354, 44);
            this.edUwagiM.TabIndex = 6;
            this.edUwagiM.TextChanged += new System.EventHandler(this.edUwagiM_TextChanged);
            // 
            // cbDrukowanieUwagM
            // 
            this.cbDrukowanieUwagM.AutoSize = true;
            this.cbDrukowanieUwagM.Location = new System.Drawing.Point(8, 144);
            this.cbDrukowanieUwagM.Name = "cbDrukowanieUwagM";
            this.cbDrukowanieUwagM.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagM.TabIndex = 7;
            this.cbDrukowanieUwagM.UseVisualStyleBackColor = true;
            // 
            // gbDolnyMM
            // 
            this.gbDolnyMM.Controls.Add(this.lbNumerOpisM);
            this.gbDolnyMM.Controls.Add(this.lbNumerM);
            this.gbDolnyMM.Controls.Add(this.lbDataWystOpisM);
            this.gbDolnyMM.Controls.Add(this.lbDataWystM);
            this.gbDolnyMM.Controls.Add(this.lbNumerWzOpisM);
            this.gbDolnyMM.Controls.Add(this.lbNumerWzM);
            this.gbDolnyMM.Controls.Add(this.lbDataWzOpisM);
            this.gbDolnyMM.Controls.Add(this.lbDataWzM);
            this.gbDolnyMM.Controls.Add(this.lbNumerPZOpisM);
            this.gbDolnyMM.Controls.Add(this.lbNumerPzM);
            this.gbDolnyMM.Controls.Add(this.lbDataPzOpisM);
            this.gbDolnyMM.Controls.Add(this.lbDataPzM);
            this.gbDolnyMM.Location = new System.Drawing.Point(6, 178);
            this.gbDolnyMM.Name = "gbDolnyMM";
            this.gbDolnyMM.Size = new System.Drawing.Size(746, 124);
            this.gbDolnyMM.TabIndex = 2;
            this.gbDolnyMM.TabStop = false;
            // 
            // lbNumerOpisM
            // 
            this.lbNumerOpisM.AutoSize = true;
            this.lbNumerOpisM.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisM.Name = "lbNumerOpisM";
            this.lbNumerOpisM.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisM.TabIndex = 0;
            // 
            // lbNumerM
            // 
            this.lbNumerM.AutoSize = true;
            this.lbNumerM.ContextMenuStrip = this.cmSchowek;
            this.lbNumerM.Location = new System.Drawing.Point(140, 23);
            this.lbNumerM.Name = "lbNumerM";
            this.lbNumerM.Size = new System.Drawing.Size(0, 13);
            this.lbNumerM.TabIndex = 1;
            // 
            // lbDataWystOpisM
            // 
            this.lbDataWystOpisM.AutoSize = true;
            this.lbDataWystOpisM.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystOpisM.Name = "lbDataWystOpisM";
            this.lbDataWystOpisM.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystOpisM.TabIndex = 2;
            // 
            // lbDataWystM
            // 
            this.lbDataWystM.AutoSize = true;
            this.lbDataWystM.Location = new System.Drawing.Point(140, 49);
            this.lbDataWystM.Name = "lbDataWystM";
            this.lbDataWystM.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystM.TabIndex = 3;
            // 
            // lbNumerWzOpisM
            // 
            this.lbNumerWzOpisM.AutoSize = true;
            this.lbNumerWzOpisM.Location = new System.Drawing.Point(380, 23);
            this.lbNumerWzOpisM.Name = "lbNumerWzOpisM";
            this.lbNumerWzOpisM.Size = new System.Drawing.Size(0, 13);
            this.lbNumerWzOpisM.TabIndex = 4;
            // 
            // lbNumerWzM
            // 
            this.lbNumerWzM.AutoSize = true;
            this.lbNumerWzM.ContextMenuStrip = this.cmSchowek;
            this.lbNumerWzM.Location = new System.Drawing.Point(510, 23);
            this.lbNumerWzM.Name = "lbNumerWzM";
            this.lbNumerWzM.Size = new System.Drawing.Size(0, 13);
            this.lbNumerWzM.TabIndex = 5;
            // 
            // lbDataWzOpisM
            // 
            this.lbDataWzOpisM.AutoSize = true;
            this.lbDataWzOpisM.Location = new System.Drawing.Point(380, 49);
            this.lbDataWzOpisM.Name = "lbDataWzOpisM";
            this.lbDataWzOpisM.Size = new System.Drawing.Size(0, 13);
            this.lbDataWzOpisM.TabIndex = 6;
            // 
            // lbDataWzM
            // 
            this.lbDataWzM.AutoSize = true;
            this.lbDataWzM.Location = new System.Drawing.Point(510, 49);
            this.lbDataWzM.Name = "lbDataWzM";
            this.lbDataWzM.Size = new System.Drawing.Size(0, 13);
            this.lbDataWzM.TabIndex = 7;
            // 
            // lbNumerPZOpisM
            // 
            this.lbNumerPZOpisM.AutoSize = true;
            this.lbNumerPZOpisM.Location = new System.Drawing.Point(380, 75);
            this.lbNumerPZOpisM.Name = "lbNumerPZOpisM";
            this.lbNumerPZOpisM.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPZOpisM.TabIndex = 8;
            // 
            // lbNumerPzM
            // 
            this.lbNumerPzM.AutoSize = true;
            this.lbNumerPzM.ContextMenuStrip = this.cmSchowek;
            this.lbNumerPzM.Location = new System.Drawing.Point(510, 75);
            this.lbNumerPzM.Name = "lbNumerPzM";
            this.lbNumerPzM.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPzM.TabIndex = 9;
            // 
            // lbDataPzOpisM
            // 
            this.lbDataPzOpisM.AutoSize = true;
            this.lbDataPzOpisM.Location = new System.Drawing.Point(380, 101);
            this.lbDataPzOpisM.Name = "lbDataPzOpisM";
            this.lbDataPzOpisM.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzOpisM.TabIndex = 10;
            // 
            // lbDataPzM
            // 
            this.lbDataPzM.AutoSize = true;
            this.lbDataPzM.Location = new System.Drawing.Point(510, 101);
            this.lbDataPzM.Name = "lbDataPzM";
            this.lbDataPzM.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzM.TabIndex = 11;
            // 
            // pageDostawa
            // 
            this.pageDostawa.Controls.Add(this.edKontrahentDost);
            this.pageDostawa.Controls.Add(this.gbNumeryDost);
            this.pageDostawa.Controls.Add(this.gbDolnyDost);
            this.pageDostawa.Location = new System.Drawing.Point(4, 22);
            this.pageDostawa.Name = "pageDostawa";
            this.pageDostawa.Padding = new System.Windows.Forms.Padding(3);
            this.pageDostawa.Size = new System.Drawing.Size(760, 554);
            this.pageDostawa.TabIndex = 5;
            this.pageDostawa.UseVisualStyleBackColor = true;
            // 
            // edKontrahentDost
            // 
            this.edKontrahentDost.Location = new System.Drawing.Point(6, 12);
            this.edKontrahentDost.Multiline = true;
            this.edKontrahentDost.Name = "edKontrahentDost";
            this.edKontrahentDost.ReadOnly = true;
            this.edKontrahentDost.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentDost.Size = new System.Drawing.Size(370, 76);
            this.edKontrahentDost.TabIndex = 0;
            // 
            // gbNumeryDost
            // 
            this.gbNumeryDost.Controls.Add(this.lbDostawaOpis);
            this.gbNumeryDost.Controls.Add(this.lbNumerDokDost);
            this.gbNumeryDost.Controls.Add(this.lbNrFakturyOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbNumerFakDost);
            this.gbNumeryDost.Controls.Add(this.lbDataFaktOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbDataWystDokDost);
            this.gbNumeryDost.Controls.Add(this.lbWartoscFakturyOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbWartDokDost);
            this.gbNumeryDost.Controls.Add(this.label8);
            this.gbNumeryDost.Controls.Add(this.edKsefDostawa);
            this.gbNumeryDost.Controls.Add(this.lbNrPZDOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbNumerPZOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbNumerPZDost);
            this.gbNumeryDost.Controls.Add(this.lbDataPzOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbDataPzDost);
            this.gbNumeryDost.Controls.Add(this.lbBrakiOpis);
            this.gbNumeryDost.Controls.Add(this.lbNumerBrakow);
            this.gbNumeryDost.Controls.Add(this.kLinia6);
            this.gbNumeryDost.Controls.Add(this.lbWalutaOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbWalutaDokDost);
            this.gbNumeryDost.Controls.Add(this.lbKursOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbKursDost);
            this.gbNumeryDost.Controls.Add(this.lbTabelaNBPOpisDost);
            this.gbNumeryDost.Controls.Add(this.lbTabelaNBPDost);
            this.gbNumeryDost.Location = new System.Drawing.Point(6, 94);
            this.gbNumeryDost.Name = "gbNumeryDost";
            this.gbNumeryDost.Size = new System.Drawing.Size(746, 210);
            this.gbNumeryDost.TabIndex = 1;
            this.gbNumeryDost.TabStop = false;
            // 
            // lbDostawaOpis
            // 
            this.lbDostawaOpis.AutoSize = true;
            this.lbDostawaOpis.Location = new System.Drawing.Point(8, 23);
            this.lbDostawaOpis.Name = "lbDostawaOpis";
            this.lbDostawaOpis.Size = new System.Drawing.Size(0, 13);
            this.lbDostawaOpis.TabIndex = 0;
            // 
            // lbNumerDokDost
            // 
            this.lbNumerDokDost.AutoSize = true;
            this.lbNumerDokDost.ContextMenuStrip = this.cmSchowek;
            this.lbNumerDokDost.Location = new System.Drawing.Point(140, 23);
            this.lbNumerDokDost.Name = "lbNumerDokDost";
            this.lbNumerDokDost.Size = new System.Drawing.Size(0, 13);
            this.lbNumerDokDost.TabIndex = 1;
            // 
            // lbNrFakturyOpisDost
            // 
            this.lbNrFakturyOpisDost.AutoSize = true;
            this.lbNrFakturyOpisDost.Location = new System.Drawing.Point(8, 49);
            this.lbNrFakturyOpisDost.Name = "lbNrFakturyOpisDost";
            this.lbNrFakturyOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbNrFakturyOpisDost.TabIndex = 2;
            // 
            // lbNumerFakDost
            // 
            this.lbNumerFakDost.AutoSize = true;
            this.lbNumerFakDost.ContextMenuStrip = this.cmSchowek;
            this.lbNumerFakDost.Location = new System.Drawing.Point(140, 49);
            this.lbNumerFakDost.Name = "lbNumerFakDost";
            this.lbNumerFakDost.Size = new System.Drawing.Size(0, 13);
            this.lbNumerFakDost.TabIndex = 3;
            // 
            // lbDataFaktOpisDost
            // 
            this.lbDataFaktOpisDost.AutoSize = true;
            this.lbDataFaktOpisDost.Location = new System.Drawing.Point(8, 75);
            this.lbDataFaktOpisDost.Name = "lbDataFaktOpisDost";
            this.lbDataFaktOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbDataFaktOpisDost.TabIndex = 4;
            // 
            // lbDataWystDokDost
            // 
            this.lbDataWystDokDost.AutoSize = true;
            this.lbDataWystDokDost.Location = new System.Drawing.Point(140, 75);
            this.lbDataWystDokDost.Name = "lbDataWystDokDost";
            this.lbDataWystDokDost.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystDokDost.TabIndex = 5;
            // 
            // lbWartoscFakturyOpisDost
            // 
            this.lbWartoscFakturyOpisDost.AutoSize = true;
            this.lbWartoscFakturyOpisDost.Location = new System.Drawing.Point(8, 101);
            this.lbWartoscFakturyOpisDost.Name = "lbWartoscFakturyOpisDost";
            this.lbWartoscFakturyOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbWartoscFakturyOpisDost.TabIndex = 6;
            // 
            // lbWartDokDost
            // 
            this.lbWartDokDost.AutoSize = true;
            this.lbWartDokDost.Location = new System.Drawing.Point(140, 101);
            this.lbWartDokDost.Name = "lbWartDokDost";
            this.lbWartDokDost.Size = new System.Drawing.Size(0, 13);
            this.lbWartDokDost.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Numer KSeF:";
            // 
            // edKsefDostawa
            // 
            this.edKsefDostawa.Location = new System.Drawing.Point(140, 124);
            this.edKsefDostawa.Name = "edKsefDostawa";
            this.edKsefDostawa.Size = new System.Drawing.Size(222, 20);
            this.edKsefDostawa.TabIndex = 9;
            // 
            // lbNrPZDOpisDost
            // 
            this.lbNrPZDOpisDost.AutoSize = true;
            this.lbNrPZDOpisDost.Location = new System.Drawing.Point(380, 23);
            this.lbNrPZDOpisDost.Name = "lbNrPZDOpisDost";
            this.lbNrPZDOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbNrPZDOpisDost.TabIndex = 10;
            // 
            // lbNumerPZOpisDost
            // 
            this.lbNumerPZOpisDost.AutoSize = true;
            this.lbNumerPZOpisDost.Location = new System.Drawing.Point(380, 49);
            this.lbNumerPZOpisDost.Name = "lbNumerPZOpisDost";
            this.lbNumerPZOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPZOpisDost.TabIndex = 11;
            // 
            // lbNumerPZDost
            // 
            this.lbNumerPZDost.AutoSize = true;
            this.lbNumerPZDost.ContextMenuStrip = this.cmSchowek;
            this.lbNumerPZDost.Location = new System.Drawing.Point(510, 49);
            this.lbNumerPZDost.Name = "lbNumerPZDost";
            this.lbNumerPZDost.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPZDost.TabIndex = 12;
            // 
            // lbDataPzOpisDost
            // 
            this.lbDataPzOpisDost.AutoSize = true;
            this.lbDataPzOpisDost.Location = new System.Drawing.Point(380, 75);
            this.lbDataPzOpisDost.Name = "lbDataPzOpisDost";
            this.lbDataPzOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzOpisDost.TabIndex = 13;
            // 
            // lbDataPzDost
            // 
            this.lbDataPzDost.AutoSize = true;
            this.lbDataPzDost.Location = new System.Drawing.Point(510, 75);
            this.lbDataPzDost.Name = "lbDataPzDost";
            this.lbDataPzDost.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzDost.TabIndex = 14;
            // 
            // lbBrakiOpis
            // 
            this.lbBrakiOpis.AutoSize = true;
            this.lbBrakiOpis.Location = new System.Drawing.Point(380, 101);
            this.lbBrakiOpis.Name = "lbBrakiOpis";
            this.lbBrakiOpis.Size = new System.Drawing.Size(0, 13);
            this.lbBrakiOpis.TabIndex = 15;
            // 
            // lbNumerBrakow
            // 
            this.lbNumerBrakow.AutoSize = true;
            this.lbNumerBrakow.ContextMenuStrip = this.cmSchowek;
            this.lbNumerBrakow.Location = new System.Drawing.Point(510, 101);
            this.lbNumerBrakow.Name = "lbNumerBrakow";
            this.lbNumerBrakow.Size = new System.Drawing.Size(0, 13);
            this.lbNumerBrakow.TabIndex = 16;
            // 
            // kLinia6
            // 
            this.kLinia6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia6.Location = new System.Drawing.Point(380, 126);
            this.kLinia6.Name = "kLinia6";
            this.kLinia6.Size = new System.Drawing.Size(356, 1);
            this.kLinia6.TabIndex = 17;
            this.kLinia6.TabStop = false;
            // 
            // lbWalutaOpisDost
            // 
            this.lbWalutaOpisDost.AutoSize = true;
            this.lbWalutaOpisDost.Location = new System.Drawing.Point(380, 135);
            this.lbWalutaOpisDost.Name = "lbWalutaOpisDost";
            this.lbWalutaOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaOpisDost.TabIndex = 18;
            // 
            // lbWalutaDokDost
            // 
            this.lbWalutaDokDost.AutoSize = true;
            this.lbWalutaDokDost.Location = new System.Drawing.Point(510, 135);
            this.lbWalutaDokDost.Name = "lbWalutaDokDost";
            this.lbWalutaDokDost.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaDokDost.TabIndex = 19;
            // 
            // lbKursOpisDost
            // 
            this.lbKursOpisDost.AutoSize = true;
            this.lbKursOpisDost.Location = new System.Drawing.Point(380, 161);
            this.lbKursOpisDost.Name = "lbKursOpisDost";
            this.lbKursOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbKursOpisDost.TabIndex = 20;
            // 
            // lbKursDost
            // 
            this.lbKursDost.AutoSize = true;
            this.lbKursDost.Location = new System.Drawing.Point(510, 161);
            this.lbKursDost.Name = "lbKursDost";
            this.lbKursDost.Size = new System.Drawing.Size(0, 13);
            this.lbKursDost.TabIndex = 21;
            // 
            // lbTabelaNBPOpisDost
            // 
            this.lbTabelaNBPOpisDost.AutoSize = true;
            this.lbTabelaNBPOpisDost.Location = new System.Drawing.Point(380, 187);
            this.lbTabelaNBPOpisDost.Name = "lbTabelaNBPOpisDost";
            this.lbTabelaNBPOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaNBPOpisDost.TabIndex = 22;
            // 
            // lbTabelaNBPDost
            // 
            this.lbTabelaNBPDost.AutoSize = true;
            this.lbTabelaNBPDost.Location = new System.Drawing.Point(510, 187);
            this.lbTabelaNBPDost.Name = "lbTabelaNBPDost";
            this.lbTabelaNBPDost.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaNBPDost.TabIndex = 23;
            // 
            // gbDolnyDost
            // 
            this.gbDolnyDost.Controls.Add(this.lbUwagiOpisDost);
            this.gbDolnyDost.Controls.Add(this.edUwagiDost);
            this.gbDolnyDost.Controls.Add(this.cbDrukowanieUwagDost);
            this.gbDolnyDost.Location = new System.Drawing.Point(6, 308);
            this.gbDolnyDost.Name = "gbDolnyDost";
            this.gbDolnyDost.Size = new System.Drawing.Size(746, 100);
            this.gbDolnyDost.TabIndex = 2;
            this.gbDolnyDost.TabStop = false;
            // 
            // lbUwagiOpisDost
            // 
            this.lbUwagiOpisDost.AutoSize = true;
            this.lbUwagiOpisDost.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiOpisDost.Name = "lbUwagiOpisDost";
            this.lbUwagiOpisDost.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisDost.TabIndex = 0;
            // 
            // edUwagiDost
            // 
            this.edUwagiDost.Location = new System.Drawing.Point(8, 32);
            this.edUwagiDost.Multiline = true;
            this.edUwagiDost.Name = "edUwagiDost";
            this.edUwagiDost.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiDost.Size = new System.Drawing.Size(730, 42);
            this.edUwagiDost.TabIndex = 1;
            this.edUwagiDost.TextChanged += new System.EventHandler(this.edUwagiDost_TextChanged);
            // 
            // cbDrukowanieUwagDost
            // 
            this.cbDrukowanieUwagDost.AutoSize = true;
            this.cbDrukowanieUwagDost.Location = new System.Drawing.Point(8, 78);
            this.cbDrukowanieUwagDost.Name = "cbDrukowanieUwagDost";
            this.cbDrukowanieUwagDost.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagDost.TabIndex = 2;
            this.cbDrukowanieUwagDost.UseVisualStyleBackColor = true;
            // 
            // pageRW
            // 
            this.pageRW.Controls.Add(this.groupBox7);
            this.pageRW.Controls.Add(this.groupBox15);
            this.pageRW.Controls.Add(this.gbDolnyRW);
            this.pageRW.Location = new System.Drawing.Point(4, 22);
            this.pageRW.Name = "pageRW";
            this.pageRW.Padding = new System.Windows.Forms.Padding(3);
            this.pageRW.Size = new System.Drawing.Size(760, 554);
            this.pageRW.TabIndex = 6;
            this.pageRW.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lbUwagiOpisRW);
            this.groupBox7.Controls.Add(this.edUwagiRW);
            this.groupBox7.Controls.Add(this.cbDrukowanieUwagRW);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(370, 88);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            // 
            // lbUwagiOpisRW
            // 
            this.lbUwagiOpisRW.AutoSize = true;
            this.lbUwagiOpisRW.Location = new System.Drawing.Point(8, 14);
            this.lbUwagiOpisRW.Name = "lbUwagiOpisRW";
            this.lbUwagiOpisRW.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisRW.TabIndex = 0;
            // 
            // edUwagiRW
            // 
            this.edUwagiRW.Location = new System.Drawing.Point(8, 30);
            this.edUwagiRW.Multiline = true;
            this.edUwagiRW.Name = "edUwagiRW";
            this.edUwagiRW.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiRW.Size = new System.Drawing.Size(354, 32);
            this.edUwagiRW.TabIndex = 1;
            this.edUwagiRW.TextChanged += new System.EventHandler(this.edUwagiRW_TextChanged);
            // 
            // cbDrukowanieUwagRW
            // 
            this.cbDrukowanieUwagRW.AutoSize = true;
            this.cbDrukowanieUwagRW.Location = new System.Drawing.Point(8, 65);
            this.cbDrukowanieUwagRW.Name = "cbDrukowanieUwagRW";
            this.cbDrukowanieUwagRW.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagRW.TabIndex = 2;
            this.cbDrukowanieUwagRW.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.edKontrahentRW);
            this.groupBox15.Location = new System.Drawing.Point(382, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(370, 88);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Kontrahent";
            // 
            // edKontrahentRW
            // 
            this.edKontrahentRW.Location = new System.Drawing.Point(8, 18);
            this.edKontrahentRW.Multiline = true;
            this.edKontrahentRW.Name = "edKontrahentRW";
            this.edKontrahentRW.ReadOnly = true;
            this.edKontrahentRW.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentRW.Size = new System.Drawing.Size(354, 62);
            this.edKontrahentRW.TabIndex = 0;
            // 
            // gbDolnyRW
            // 
            this.gbDolnyRW.Controls.Add(this.lbNumerOpisRW);
            this.gbDolnyRW.Controls.Add(this.lbNumerRW);
            this.gbDolnyRW.Controls.Add(this.lbDataOpisRW);
            this.gbDolnyRW.Controls.Add(this.lbDataRW);
            this.gbDolnyRW.Location = new System.Drawing.Point(6, 98);
            this.gbDolnyRW.Name = "gbDolnyRW";
            this.gbDolnyRW.Size = new System.Drawing.Size(746, 48);
            this.gbDolnyRW.TabIndex = 2;
            this.gbDolnyRW.TabStop = false;
            // 
            // lbNumerOpisRW
            // 
            this.lbNumerOpisRW.AutoSize = true;
            this.lbNumerOpisRW.Location = new System.Drawing.Point(8, 21);
            this.lbNumerOpisRW.Name = "lbNumerOpisRW";
            this.lbNumerOpisRW.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisRW.TabIndex = 0;
            // 
            // lbNumerRW
            // 
            this.lbNumerRW.AutoSize = true;
            this.lbNumerRW.ContextMenuStrip = this.cmSchowek;
            this.lbNumerRW.Location = new System.Drawing.Point(140, 21);
            this.lbNumerRW.Name = "lbNumerRW";
            this.lbNumerRW.Size = new System.Drawing.Size(0, 13);
            this.lbNumerRW.TabIndex = 1;
            // 
            // lbDataOpisRW
            // 
            this.lbDataOpisRW.AutoSize = true;
            this.lbDataOpisRW.Location = new System.Drawing.Point(380, 21);
            this.lbDataOpisRW.Name = "lbDataOpisRW";
            this.lbDataOpisRW.Size = new System.Drawing.Size(0, 13);
            this.lbDataOpisRW.TabIndex = 2;
            // 
            // lbDataRW
            // 
            this.lbDataRW.AutoSize = true;
            this.lbDataRW.Location = new System.Drawing.Point(510, 21);
            this.lbDataRW.Name = "lbDataRW";
            this.lbDataRW.Size = new System.Drawing.Size(0, 13);
            this.lbDataRW.TabIndex = 3;
            // 
            // pageZD
            // 
            this.pageZD.Controls.Add(this.gbGornyZD);
            this.pageZD.Controls.Add(this.groupBox16);
            this.pageZD.Controls.Add(this.groupBox9);
            this.pageZD.Controls.Add(this.gbDolnyZD);
            this.pageZD.Location = new System.Drawing.Point(4, 22);
            this.pageZD.Name = "pageZD";
            this.pageZD.Padding = new System.Windows.Forms.Padding(3);
            this.pageZD.Size = new System.Drawing.Size(760, 554);
            this.pageZD.TabIndex = 7;
            this.pageZD.UseVisualStyleBackColor = true;
            // 
            // gbGornyZD
            // 
            this.gbGornyZD.Controls.Add(this.lbNumerOpisZD);
            this.gbGornyZD.Controls.Add(this.lbNumerZD);
            this.gbGornyZD.Controls.Add(this.lbDataOpisZD);
            this.gbGornyZD.Controls.Add(this.lbDataZD);
            this.gbGornyZD.Controls.Add(this.lbWalutaZDOpis);
            this.gbGornyZD.Controls.Add(this.lbWalutaZD);
            this.gbGornyZD.Location = new System.Drawing.Point(6, 6);
            this.gbGornyZD.Name = "gbGornyZD";
            this.gbGornyZD.Size = new System.Drawing.Size(370, 98);
            this.gbGornyZD.TabIndex = 0;
            this.gbGornyZD.TabStop = false;
            // 
            // lbNumerOpisZD
            // 
            this.lbNumerOpisZD.AutoSize = true;
            this.lbNumerOpisZD.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisZD.Name = "lbNumerOpisZD";
            this.lbNumerOpisZD.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisZD.TabIndex = 0;
            // 
            // lbNumerZD
            // 
            this.lbNumerZD.AutoSize = true;
            this.lbNumerZD.ContextMenuStrip = this.cmSchowek;
            this.lbNumerZD.Location = new System.Drawing.Point(140, 23);
            this.lbNumerZD.Name = "lbNumerZD";
            this.lbNumerZD.Size = new System.Drawing.Size(0, 13);
            this.lbNumerZD.TabIndex = 1;
            // 
            // lbDataOpisZD
            // 
            this.lbDataOpisZD.AutoSize = true;
            this.lbDataOpisZD.Location = new System.Drawing.Point(8, 49);
            this.lbDataOpisZD.Name = "lbDataOpisZD";
            this.lbDataOpisZD.Size = new System.Drawing.Size(0, 13);
            this.lbDataOpisZD.TabIndex = 2;
            // 
            // lbDataZD
            // 
            this.lbDataZD.AutoSize = true;
            this.lbDataZD.Location = new System.Drawing.Point(140, 49);
            this.lbDataZD.Name = "lbDataZD";
            this.lbDataZD.Size = new System.Drawing.Size(0, 13);
            this.lbDataZD.TabIndex = 3;
            // 
            // lbWalutaZDOpis
            // 
            this.lbWalutaZDOpis.AutoSize = true;
            this.lbWalutaZDOpis.Location = new System.Drawing.Point(8, 75);
            this.lbWalutaZDOpis.Name = "lbWalutaZDOpis";
            this.lbWalutaZDOpis.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaZDOpis.TabIndex = 4;
            // 
            // lbWalutaZD
            // 
            this.lbWalutaZD.AutoSize = true;
            this.lbWalutaZD.Location = new System.Drawing.Point(140, 75);
            this.lbWalutaZD.Name = "lbWalutaZD";
            this.lbWalutaZD.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaZD.TabIndex = 5;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.edKontrahentZD);
            this.groupBox16.Location = new System.Drawing.Point(382, 6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(370, 98);
            this.groupBox16.TabIndex = 1;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Kontrahent";
            // 
            // edKontrahentZD
            // 
            this.edKontrahentZD.Location = new System.Drawing.Point(8, 18);
            this.edKontrahentZD.Multiline = true;
            this.edKontrahentZD.Name = "edKontrahentZD";
            this.edKontrahentZD.ReadOnly = true;
            this.edKontrahentZD.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentZD.Size = new System.Drawing.Size(354, 62);
            this.edKontrahentZD.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lbSposobPlatnosciOpisZD);
            this.groupBox9.Controls.Add(this.cbSposobPlatnosciZD);
            this.groupBox9.Controls.Add(this.lbTerminPlatnosciOpisZD);
            this.groupBox9.Controls.Add(this.edTPDataZD);
            this.groupBox9.Controls.Add(this.kLinia7);
            this.groupBox9.Controls.Add(this.lbNumerKorektyZDOpis);
            this.groupBox9.Controls.Add(this.edNumerKorekty);
            this.groupBox9.Controls.Add(this.lbDataWystFakZDOpis);
            this.groupBox9.Controls.Add(this.edDataZDKor);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.edKsefZD);
            this.groupBox9.Location = new System.Drawing.Point(6, 108);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(746, 102);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            // 
            // lbSposobPlatnosciOpisZD
            // 
            this.lbSposobPlatnosciOpisZD.AutoSize = true;
            this.lbSposobPlatnosciOpisZD.Location = new System.Drawing.Point(8, 23);
            this.lbSposobPlatnosciOpisZD.Name = "lbSposobPlatnosciOpisZD";
            this.lbSposobPlatnosciOpisZD.Size = new System.Drawing.Size(0, 13);
            this.lbSposobPlatnosciOpisZD.TabIndex = 0;
            // 
            // cbSposobPlatnosciZD
            // 
            this.cbSposobPlatnosciZD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobPlatnosciZD.FormattingEnabled = true;
            this.cbSposobPlatnosciZD.Location = new System.Drawing.Point(140, 20);
            this.cbSposobPlatnosciZD.Name = "cbSposobPlatnosciZD";
            this.cbSposobPlatnosciZD.Size = new System.Drawing.Size(222, 21);
            this.cbSposobPlatnosciZD.TabIndex = 1;
            this.cbSposobPlatnosciZD.SelectedIndexChanged += new System.EventHandler(this.cbSposobPlatnosciZD_SelectedIndexChanged);
            // 
            // lbTerminPlatnosciOpisZD
            // 
            this.lbTerminPlatnosciOpisZD.AutoSize = true;
            this.lbTerminPlatnosciOpisZD.Location = new System.Drawing.Point(8, 49);
            this.lbTerminPlatnosciOpisZD.Name = "lbTerminPlatnosciOpisZD";
            this.lbTerminPlatnosciOpisZD.Size = new System.Drawing.Size(0, 13);
            this.lbTerminPlatnosciOpisZD.TabIndex = 2;
            // 
            // edTPDataZD
            // 
            this.edTPDataZD.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edTPDataZD.Location = new System.Drawing.Point(140, 46);
            this.edTPDataZD.Name = "edTPDataZD";
            this.edTPDataZD.Size = new System.Drawing.Size(110, 20);
            this.edTPDataZD.TabIndex = 3;
            // 
            // kLinia7
            // 
            this.kLinia7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia7.Location = new System.Drawing.Point(372, 16);
            this.kLinia7.Name = "kLinia7";
            this.kLinia7.Size = new System.Drawing.Size(1, 78);
            this.kLinia7.TabIndex = 4;
            this.kLinia7.TabStop = false;
            // 
            // lbNumerKorektyZDOpis
            // 
            this.lbNumerKorektyZDOpis.AutoSize = true;
            this.lbNumerKorektyZDOpis.Location = new System.Drawing.Point(380, 23);
            this.lbNumerKorektyZDOpis.Name = "lbNumerKorektyZDOpis";
            this.lbNumerKorektyZDOpis.Size = new System.Drawing.Size(0, 13);
            this.lbNumerKorektyZDOpis.TabIndex = 5;
            // 
            // edNumerKorekty
            // 
            this.edNumerKorekty.Location = new System.Drawing.Point(510, 20);
            this.edNumerKorekty.Name = "edNumerKorekty";
            this.edNumerKorekty.Size = new System.Drawing.Size(226, 20);
            this.edNumerKorekty.TabIndex = 6;
            // 
            // lbDataWystFakZDOpis
            // 
            this.lbDataWystFakZDOpis.AutoSize = true;
            this.lbDataWystFakZDOpis.Location = new System.Drawing.Point(380, 49);
            this.lbDataWystFakZDOpis.Name = "lbDataWystFakZDOpis";
            this.lbDataWystFakZDOpis.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystFakZDOpis.TabIndex = 7;
            // 
            // edDataZDKor
            // 
            this.edDataZDKor.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataZDKor.Location = new System.Drawing.Point(510, 46);
            this.edDataZDKor.Name = "edDataZDKor";
            this.edDataZDKor.Size = new System.Drawing.Size(110, 20);
            this.edDataZDKor.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(380, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Numer KSeF:";
            // 
            // edKsefZD
            // 
            this.edKsefZD.Location = new System.Drawing.Point(510, 72);
            this.edKsefZD.Name = "edKsefZD";
            this.edKsefZD.Size = new System.Drawing.Size(226, 20);
            this.edKsefZD.TabIndex = 10;
            // 
            // gbDolnyZD
            // 
            this.gbDolnyZD.Controls.Add(this.lbUwagiOpisZD);
            this.gbDolnyZD.Controls.Add(this.edUwagiZD);
            this.gbDolnyZD.Controls.Add(this.cbDrukowanieUwagZD);
            this.gbDolnyZD.Location = new System.Drawing.Point(6, 214);
            this.gbDolnyZD.Name = "gbDolnyZD";
            this.gbDolnyZD.Size = new System.Drawing.Size(746, 100);
            this.gbDolnyZD.TabIndex = 3;
            this.gbDolnyZD.TabStop = false;
            // 
            // lbUwagiOpisZD
            // 
            this.lbUwagiOpisZD.AutoSize = true;
            this.lbUwagiOpisZD.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiOpisZD.Name = "lbUwagiOpisZD";
            this.lbUwagiOpisZD.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisZD.TabIndex = 0;
            // 
            // edUwagiZD
            // 
            this.edUwagiZD.Location = new System.Drawing.Point(8, 32);
            this.edUwagiZD.Multiline = true;
            this.edUwagiZD.Name = "edUwagiZD";
            this.edUwagiZD.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiZD.Size = new System.Drawing.Size(730, 42);
            this.edUwagiZD.TabIndex = 1;
            this.edUwagiZD.TextChanged += new System.EventHandler(this.edUwagiZD_TextChanged);
            // 
            // cbDrukowanieUwagZD
            // 
            this.cbDrukowanieUwagZD.AutoSize = true;
            this.cbDrukowanieUwagZD.Location = new System.Drawing.Point(8, 78);
            this.cbDrukowanieUwagZD.Name = "cbDrukowanieUwagZD";
            this.cbDrukowanieUwagZD.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagZD.TabIndex = 2;
            this.cbDrukowanieUwagZD.UseVisualStyleBackColor = true;
            // 
            // pageZwroty
            // 
            this.pageZwroty.Controls.Add(this.groupBox10);
            this.pageZwroty.Controls.Add(this.edKontrahentZwroty);
            this.pageZwroty.Controls.Add(this.groupBox6);
            this.pageZwroty.Controls.Add(this.gbDolnyZwrot);
            this.pageZwroty.Location = new System.Drawing.Point(4, 22);
            this.pageZwroty.Name = "pageZwroty";
            this.pageZwroty.Padding = new System.Windows.Forms.Padding(3);
            this.pageZwroty.Size = new System.Drawing.Size(760, 554);
            this.pageZwroty.TabIndex = 8;
            this.pageZwroty.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lbNumerOpisZwrot);
            this.groupBox10.Controls.Add(this.lbNumerZwrot);
            this.groupBox10.Controls.Add(this.lbDataWystOpisZwrot);
            this.groupBox10.Controls.Add(this.lbDataWystZwrot);
            this.groupBox10.Controls.Add(this.lbMagazynOpisZwrot);
            this.groupBox10.Controls.Add(this.lbMagazynZwrot);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(370, 98);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            // 
            // lbNumerOpisZwrot
            // 
            this.lbNumerOpisZwrot.AutoSize = true;
            this.lbNumerOpisZwrot.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisZwrot.Name = "lbNumerOpisZwrot";
            this.lbNumerOpisZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisZwrot.TabIndex = 0;
            // 
            // lbNumerZwrot
            // 
            this.lbNumerZwrot.AutoSize = true;
            this.lbNumerZwrot.ContextMenuStrip = this.cmSchowek;
            this.lbNumerZwrot.Location = new System.Drawing.Point(140, 23);
            this.lbNumerZwrot.Name = "lbNumerZwrot";
            this.lbNumerZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbNumerZwrot.TabIndex = 1;
            // 
            // lbDataWystOpisZwrot
            // 
            this.lbDataWystOpisZwrot.AutoSize = true;
            this.lbDataWystOpisZwrot.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystOpisZwrot.Name = "lbDataWystOpisZwrot";
            this.lbDataWystOpisZwrot.Size = new System.Drawing.Size(98, 13);
            this.lbDataWystOpisZwrot.TabIndex = 2;
            this.lbDataWystOpisZwrot.Text = "Data wystawienia:";
            // 
            // lbDataWystZwrot
            // 
            this.lbDataWystZwrot.AutoSize = true;
            this.lbDataWystZwrot.Location = new System.Drawing.Point(140, 49);
            this.lbDataWystZwrot.Name = "lbDataWystZwrot";
            this.lbDataWystZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystZwrot.TabIndex = 3;
            // 
            // lbMagazynOpisZwrot
            // 
            this.lbMagazynOpisZwrot.AutoSize = true;
            this.lbMagazynOpisZwrot.Location = new System.Drawing.Point(8, 75);
            this.lbMagazynOpisZwrot.Name = "lbMagazynOpisZwrot";
            this.lbMagazynOpisZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynOpisZwrot.TabIndex = 4;
            // 
            // lbMagazynZwrot
            // 
            this.lbMagazynZwrot.AutoSize = true;
            this.lbMagazynZwrot.Location = new System.Drawing.Point(140, 75);
            this.lbMagazynZwrot.Name = "lbMagazynZwrot";
            this.lbMagazynZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbMagazynZwrot.TabIndex = 5;
            // 
            // edKontrahentZwroty
            // 
            this.edKontrahentZwroty.Location = new System.Drawing.Point(382, 12);
            this.edKontrahentZwroty.Multiline = true;
            this.edKontrahentZwroty.Name = "edKontrahentZwroty";
            this.edKontrahentZwroty.ReadOnly = true;
            this.edKontrahentZwroty.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentZwroty.Size = new System.Drawing.Size(370, 76);
            this.edKontrahentZwroty.TabIndex = 1;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lbDokDocelOpisZwrot);
            this.groupBox6.Controls.Add(this.lbDokDocelZwrot);
            this.groupBox6.Location = new System.Drawing.Point(6, 108);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(746, 46);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            // 
            // lbDokDocelOpisZwrot
            // 
            this.lbDokDocelOpisZwrot.AutoSize = true;
            this.lbDokDocelOpisZwrot.Location = new System.Drawing.Point(8, 20);
            this.lbDokDocelOpisZwrot.Name = "lbDokDocelOpisZwrot";
            this.lbDokDocelOpisZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbDokDocelOpisZwrot.TabIndex = 0;
            // 
            // lbDokDocelZwrot
            // 
            this.lbDokDocelZwrot.AutoSize = true;
            this.lbDokDocelZwrot.ContextMenuStrip = this.cmSchowek;
            this.lbDokDocelZwrot.Location = new System.Drawing.Point(140, 20);
            this.lbDokDocelZwrot.Name = "lbDokDocelZwrot";
            this.lbDokDocelZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbDokDocelZwrot.TabIndex = 1;
            // 
            // gbDolnyZwrot
            // 
            this.gbDolnyZwrot.Controls.Add(this.lbUwagiOpisZwrot);
            this.gbDolnyZwrot.Controls.Add(this.edUwagiZwrot);
            this.gbDolnyZwrot.Controls.Add(this.cbDrukowanieUwagZwrot);
            this.gbDolnyZwrot.Location = new System.Drawing.Point(6, 158);
            this.gbDolnyZwrot.Name = "gbDolnyZwrot";
            this.gbDolnyZwrot.Size = new System.Drawing.Size(746, 100);
            this.gbDolnyZwrot.TabIndex = 3;
            this.gbDolnyZwrot.TabStop = false;
            // 
            // lbUwagiOpisZwrot
            // 
            this.lbUwagiOpisZwrot.AutoSize = true;
            this.lbUwagiOpisZwrot.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiOpisZwrot.Name = "lbUwagiOpisZwrot";
            this.lbUwagiOpisZwrot.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisZwrot.TabIndex = 0;
            // 
            // edUwagiZwrot
            // 
            this.edUwagiZwrot.Location = new System.Drawing.Point(8, 32);
            this.edUwagiZwrot.Multiline = true;
            this.edUwagiZwrot.Name = "edUwagiZwrot";
            this.edUwagiZwrot.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiZwrot.Size = new System.Drawing.Size(730, 42);
            this.edUwagiZwrot.TabIndex = 1;
            this.edUwagiZwrot.TextChanged += new System.EventHandler(this.edUwagiZwrot_TextChanged);
            // 
            // cbDrukowanieUwagZwrot
            // 
            this.cbDrukowanieUwagZwrot.AutoSize = true;
            this.cbDrukowanieUwagZwrot.Location = new System.Drawing.Point(8, 78);
            this.cbDrukowanieUwagZwrot.Name = "cbDrukowanieUwagZwrot";
            this.cbDrukowanieUwagZwrot.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagZwrot.TabIndex = 2;
            this.cbDrukowanieUwagZwrot.UseVisualStyleBackColor = true;
            // 
            // pageRemanent
            // 
            this.pageRemanent.Controls.Add(this.gbDolnyRem);
            this.pageRemanent.Location = new System.Drawing.Point(4, 22);
            this.pageRemanent.Name = "pageRemanent";
            this.pageRemanent.Padding = new System.Windows.Forms.Padding(3);
            this.pageRemanent.Size = new System.Drawing.Size(760, 554);
            this.pageRemanent.TabIndex = 9;
            this.pageRemanent.UseVisualStyleBackColor = true;
            // 
            // gbDolnyRem
            // 
            this.gbDolnyRem.Controls.Add(this.lbUwagiRem);
            this.gbDolnyRem.Controls.Add(this.edUwagiRem);
            this.gbDolnyRem.Location = new System.Drawing.Point(6, 6);
            this.gbDolnyRem.Name = "gbDolnyRem";
            this.gbDolnyRem.Size = new System.Drawing.Size(746, 100);
            this.gbDolnyRem.TabIndex = 0;
            this.gbDolnyRem.TabStop = false;
            // 
            // lbUwagiRem
            // 
            this.lbUwagiRem.AutoSize = true;
            this.lbUwagiRem.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiRem.Name = "lbUwagiRem";
            this.lbUwagiRem.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiRem.TabIndex = 0;
            // 
            // edUwagiRem
            // 
            this.edUwagiRem.Location = new System.Drawing.Point(8, 32);
            this.edUwagiRem.Multiline = true;
            this.edUwagiRem.Name = "edUwagiRem";
            this.edUwagiRem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiRem.Size = new System.Drawing.Size(730, 60);
            this.edUwagiRem.TabIndex = 1;
            // 
            // pageDK
            // 
            this.pageDK.Controls.Add(this.groupBox18);
            this.pageDK.Controls.Add(this.groupBox20);
            this.pageDK.Controls.Add(this.groupBox19);
            this.pageDK.Controls.Add(this.groupBox21);
            this.pageDK.Controls.Add(this.gbDolnyDK);
            this.pageDK.Location = new System.Drawing.Point(4, 22);
            this.pageDK.Name = "pageDK";
            this.pageDK.Padding = new System.Windows.Forms.Padding(3);
            this.pageDK.Size = new System.Drawing.Size(760, 554);
            this.pageDK.TabIndex = 10;
            this.pageDK.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.lbNumerOpisDK);
            this.groupBox18.Controls.Add(this.lbNumerDK);
            this.groupBox18.Controls.Add(this.lbDataWystOpisDK);
            this.groupBox18.Controls.Add(this.lbDataWystDK);
            this.groupBox18.Controls.Add(this.lbWalutaOpisDK);
            this.groupBox18.Controls.Add(this.lbWalutaDK);
            this.groupBox18.Controls.Add(this.lbKursOpisDK);
            this.groupBox18.Controls.Add(this.lbKursDK);
            this.groupBox18.Controls.Add(this.lbTabelaOpisDK);
            this.groupBox18.Controls.Add(this.lbTabelaDK);
            this.groupBox18.Location = new System.Drawing.Point(6, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(370, 150);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            // 
            // lbNumerOpisDK
            // 
            this.lbNumerOpisDK.AutoSize = true;
            this.lbNumerOpisDK.Location = new System.Drawing.Point(8, 23);
            this.lbNumerOpisDK.Name = "lbNumerOpisDK";
            this.lbNumerOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbNumerOpisDK.TabIndex = 0;
            // 
            // lbNumerDK
            // 
            this.lbNumerDK.AutoSize = true;
            this.lbNumerDK.ContextMenuStrip = this.cmSchowek;
            this.lbNumerDK.Location = new System.Drawing.Point(140, 23);
            this.lbNumerDK.Name = "lbNumerDK";
            this.lbNumerDK.Size = new System.Drawing.Size(0, 13);
            this.lbNumerDK.TabIndex = 1;
            // 
            // lbDataWystOpisDK
            // 
            this.lbDataWystOpisDK.AutoSize = true;
            this.lbDataWystOpisDK.Location = new System.Drawing.Point(8, 49);
            this.lbDataWystOpisDK.Name = "lbDataWystOpisDK";
            this.lbDataWystOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystOpisDK.TabIndex = 2;
            // 
            // lbDataWystDK
            // 
            this.lbDataWystDK.AutoSize = true;
            this.lbDataWystDK.Location = new System.Drawing.Point(140, 49);
            this.lbDataWystDK.Name = "lbDataWystDK";
            this.lbDataWystDK.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystDK.TabIndex = 3;
            // 
            // lbWalutaOpisDK
            // 
            this.lbWalutaOpisDK.AutoSize = true;
            this.lbWalutaOpisDK.Location = new System.Drawing.Point(8, 75);
            this.lbWalutaOpisDK.Name = "lbWalutaOpisDK";
            this.lbWalutaOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaOpisDK.TabIndex = 4;
            // 
            // lbWalutaDK
            // 
            this.lbWalutaDK.AutoSize = true;
            this.lbWalutaDK.Location = new System.Drawing.Point(140, 75);
            this.lbWalutaDK.Name = "lbWalutaDK";
            this.lbWalutaDK.Size = new System.Drawing.Size(0, 13);
            this.lbWalutaDK.TabIndex = 5;
            // 
            // lbKursOpisDK
            // 
            this.lbKursOpisDK.AutoSize = true;
            this.lbKursOpisDK.Location = new System.Drawing.Point(8, 101);
            this.lbKursOpisDK.Name = "lbKursOpisDK";
            this.lbKursOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbKursOpisDK.TabIndex = 6;
            // 
            // lbKursDK
            // 
            this.lbKursDK.AutoSize = true;
            this.lbKursDK.Location = new System.Drawing.Point(140, 101);
            this.lbKursDK.Name = "lbKursDK";
            this.lbKursDK.Size = new System.Drawing.Size(0, 13);
            this.lbKursDK.TabIndex = 7;
            // 
            // lbTabelaOpisDK
            // 
            this.lbTabelaOpisDK.AutoSize = true;
            this.lbTabelaOpisDK.Location = new System.Drawing.Point(8, 127);
            this.lbTabelaOpisDK.Name = "lbTabelaOpisDK";
            this.lbTabelaOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaOpisDK.TabIndex = 8;
            // 
            // lbTabelaDK
            // 
            this.lbTabelaDK.AutoSize = true;
            this.lbTabelaDK.Location = new System.Drawing.Point(140, 127);
            this.lbTabelaDK.Name = "lbTabelaDK";
            this.lbTabelaDK.Size = new System.Drawing.Size(0, 13);
            this.lbTabelaDK.TabIndex = 9;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.edKontrahentDK);
            this.groupBox20.Location = new System.Drawing.Point(382, 6);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(370, 88);
            this.groupBox20.TabIndex = 1;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Kontrahent";
            // 
            // edKontrahentDK
            // 
            this.edKontrahentDK.Location = new System.Drawing.Point(8, 18);
            this.edKontrahentDK.Multiline = true;
            this.edKontrahentDK.Name = "edKontrahentDK";
            this.edKontrahentDK.ReadOnly = true;
            this.edKontrahentDK.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edKontrahentDK.Size = new System.Drawing.Size(354, 62);
            this.edKontrahentDK.TabIndex = 0;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.lbNumerPzOpisDK);
            this.groupBox19.Controls.Add(this.lbNumerPzDK);
            this.groupBox19.Controls.Add(this.lbDataPzOpisDK);
            this.groupBox19.Controls.Add(this.lbDataPzDK);
            this.groupBox19.Controls.Add(this.lbNrMagazynuOpisDK);
            this.groupBox19.Controls.Add(this.lbNrMagazynuDK);
            this.groupBox19.Location = new System.Drawing.Point(382, 98);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(370, 98);
            this.groupBox19.TabIndex = 2;
            this.groupBox19.TabStop = false;
            // 
            // lbNumerPzOpisDK
            // 
            this.lbNumerPzOpisDK.AutoSize = true;
            this.lbNumerPzOpisDK.Location = new System.Drawing.Point(8, 23);
            this.lbNumerPzOpisDK.Name = "lbNumerPzOpisDK";
            this.lbNumerPzOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPzOpisDK.TabIndex = 0;
            // 
            // lbNumerPzDK
            // 
            this.lbNumerPzDK.AutoSize = true;
            this.lbNumerPzDK.ContextMenuStrip = this.cmSchowek;
            this.lbNumerPzDK.Location = new System.Drawing.Point(140, 23);
            this.lbNumerPzDK.Name = "lbNumerPzDK";
            this.lbNumerPzDK.Size = new System.Drawing.Size(0, 13);
            this.lbNumerPzDK.TabIndex = 1;
            // 
            // lbDataPzOpisDK
            // 
            this.lbDataPzOpisDK.AutoSize = true;
            this.lbDataPzOpisDK.Location = new System.Drawing.Point(8, 49);
            this.lbDataPzOpisDK.Name = "lbDataPzOpisDK";
            this.lbDataPzOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzOpisDK.TabIndex = 2;
            // 
            // lbDataPzDK
            // 
            this.lbDataPzDK.AutoSize = true;
            this.lbDataPzDK.Location = new System.Drawing.Point(140, 49);
            this.lbDataPzDK.Name = "lbDataPzDK";
            this.lbDataPzDK.Size = new System.Drawing.Size(0, 13);
            this.lbDataPzDK.TabIndex = 3;
            // 
            // lbNrMagazynuOpisDK
            // 
            this.lbNrMagazynuOpisDK.AutoSize = true;
            this.lbNrMagazynuOpisDK.Location = new System.Drawing.Point(8, 75);
            this.lbNrMagazynuOpisDK.Name = "lbNrMagazynuOpisDK";
            this.lbNrMagazynuOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbNrMagazynuOpisDK.TabIndex = 4;
            // 
            // lbNrMagazynuDK
            // 
            this.lbNrMagazynuDK.AutoSize = true;
            this.lbNrMagazynuDK.Location = new System.Drawing.Point(140, 75);
            this.lbNrMagazynuDK.Name = "lbNrMagazynuDK";
            this.lbNrMagazynuDK.Size = new System.Drawing.Size(0, 13);
            this.lbNrMagazynuDK.TabIndex = 5;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.lbSposobPlatOpisDK);
            this.groupBox21.Controls.Add(this.cbSposobPlatnosciDK);
            this.groupBox21.Controls.Add(this.lbTerminPlatOpisDK);
            this.groupBox21.Controls.Add(this.edTPDataDK);
            this.groupBox21.Controls.Add(this.lbDokDostawcyOpisDK);
            this.groupBox21.Controls.Add(this.edDokDostawcyDK);
            this.groupBox21.Controls.Add(this.lbDataWystDostOpisDK);
            this.groupBox21.Controls.Add(this.edDataWystDostDK);
            this.groupBox21.Location = new System.Drawing.Point(6, 200);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(746, 76);
            this.groupBox21.TabIndex = 3;
            this.groupBox21.TabStop = false;
            // 
            // lbSposobPlatOpisDK
            // 
            this.lbSposobPlatOpisDK.AutoSize = true;
            this.lbSposobPlatOpisDK.Location = new System.Drawing.Point(8, 23);
            this.lbSposobPlatOpisDK.Name = "lbSposobPlatOpisDK";
            this.lbSposobPlatOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbSposobPlatOpisDK.TabIndex = 0;
            // 
            // cbSposobPlatnosciDK
            // 
            this.cbSposobPlatnosciDK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobPlatnosciDK.FormattingEnabled = true;
            this.cbSposobPlatnosciDK.Location = new System.Drawing.Point(140, 20);
            this.cbSposobPlatnosciDK.Name = "cbSposobPlatnosciDK";
            this.cbSposobPlatnosciDK.Size = new System.Drawing.Size(222, 21);
            this.cbSposobPlatnosciDK.TabIndex = 1;
            // 
            // lbTerminPlatOpisDK
            // 
            this.lbTerminPlatOpisDK.AutoSize = true;
            this.lbTerminPlatOpisDK.Location = new System.Drawing.Point(8, 49);
            this.lbTerminPlatOpisDK.Name = "lbTerminPlatOpisDK";
            this.lbTerminPlatOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbTerminPlatOpisDK.TabIndex = 2;
            // 
            // edTPDataDK
            // 
            this.edTPDataDK.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edTPDataDK.Location = new System.Drawing.Point(140, 46);
            this.edTPDataDK.Name = "edTPDataDK";
            this.edTPDataDK.Size = new System.Drawing.Size(110, 20);
            this.edTPDataDK.TabIndex = 3;
            // 
            // lbDokDostawcyOpisDK
            // 
            this.lbDokDostawcyOpisDK.AutoSize = true;
            this.lbDokDostawcyOpisDK.Location = new System.Drawing.Point(380, 23);
            this.lbDokDostawcyOpisDK.Name = "lbDokDostawcyOpisDK";
            this.lbDokDostawcyOpisDK.Size = new System.Drawing.Size(103, 13);
            this.lbDokDostawcyOpisDK.TabIndex = 4;
            this.lbDokDostawcyOpisDK.Text = "Dokument dostawcy:";
            // 
            // edDokDostawcyDK
            // 
            this.edDokDostawcyDK.Location = new System.Drawing.Point(510, 20);
            this.edDokDostawcyDK.Name = "edDokDostawcyDK";
            this.edDokDostawcyDK.Size = new System.Drawing.Size(226, 20);
            this.edDokDostawcyDK.TabIndex = 5;
            // 
            // lbDataWystDostOpisDK
            // 
            this.lbDataWystDostOpisDK.AutoSize = true;
            this.lbDataWystDostOpisDK.Location = new System.Drawing.Point(380, 49);
            this.lbDataWystDostOpisDK.Name = "lbDataWystDostOpisDK";
            this.lbDataWystDostOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbDataWystDostOpisDK.TabIndex = 6;
            // 
            // edDataWystDostDK
            // 
            this.edDataWystDostDK.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataWystDostDK.Location = new System.Drawing.Point(510, 46);
            this.edDataWystDostDK.Name = "edDataWystDostDK";
            this.edDataWystDostDK.Size = new System.Drawing.Size(110, 20);
            this.edDataWystDostDK.TabIndex = 7;
            // 
            // gbDolnyDK
            // 
            this.gbDolnyDK.Controls.Add(this.lbUwagiOpisDK);
            this.gbDolnyDK.Controls.Add(this.edUwagiDK);
            this.gbDolnyDK.Controls.Add(this.cbDrukowanieUwagDK);
            this.gbDolnyDK.Location = new System.Drawing.Point(6, 280);
            this.gbDolnyDK.Name = "gbDolnyDK";
            this.gbDolnyDK.Size = new System.Drawing.Size(746, 100);
            this.gbDolnyDK.TabIndex = 4;
            this.gbDolnyDK.TabStop = false;
            // 
            // lbUwagiOpisDK
            // 
            this.lbUwagiOpisDK.AutoSize = true;
            this.lbUwagiOpisDK.Location = new System.Drawing.Point(8, 16);
            this.lbUwagiOpisDK.Name = "lbUwagiOpisDK";
            this.lbUwagiOpisDK.Size = new System.Drawing.Size(0, 13);
            this.lbUwagiOpisDK.TabIndex = 0;
            // 
            // edUwagiDK
            // 
            this.edUwagiDK.Location = new System.Drawing.Point(8, 32);
            this.edUwagiDK.Multiline = true;
            this.edUwagiDK.Name = "edUwagiDK";
            this.edUwagiDK.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagiDK.Size = new System.Drawing.Size(730, 42);
            this.edUwagiDK.TabIndex = 1;
            // 
            // cbDrukowanieUwagDK
            // 
            this.cbDrukowanieUwagDK.AutoSize = true;
            this.cbDrukowanieUwagDK.Location = new System.Drawing.Point(8, 78);
            this.cbDrukowanieUwagDK.Name = "cbDrukowanieUwagDK";
            this.cbDrukowanieUwagDK.Size = new System.Drawing.Size(100, 17);
            this.cbDrukowanieUwagDK.TabIndex = 2;
            this.cbDrukowanieUwagDK.UseVisualStyleBackColor = true;
            // 
            // pageZamianaTowarowa
            // 
            this.pageZamianaTowarowa.Location = new System.Drawing.Point(4, 22);
            this.pageZamianaTowarowa.Name = "pageZamianaTowarowa";
            this.pageZamianaTowarowa.Padding = new System.Windows.Forms.Padding(3);
            this.pageZamianaTowarowa.Size = new System.Drawing.Size(760, 554);
            this.pageZamianaTowarowa.TabIndex = 11;
            this.pageZamianaTowarowa.Text = "Zamiana towarowa";
            this.pageZamianaTowarowa.UseVisualStyleBackColor = true;
            // 
            // lbUtworzylOpis
            // 
            this.lbUtworzylOpis.AutoSize = true;
            this.lbUtworzylOpis.Location = new System.Drawing.Point(480, 618);
            this.lbUtworzylOpis.Name = "lbUtworzylOpis";
            this.lbUtworzylOpis.Size = new System.Drawing.Size(0, 13);
            this.lbUtworzylOpis.TabIndex = 2;
            // 
            // lbUtworzyl
            // 
            this.lbUtworzyl.AutoSize = true;
            this.lbUtworzyl.Location = new System.Drawing.Point(640, 618);
            this.lbUtworzyl.Name = "lbUtworzyl";
            this.lbUtworzyl.Size = new System.Drawing.Size(0, 13);
            this.lbUtworzyl.TabIndex = 3;
            // 
            // lbAdnotacjeOpisFA
            // 
            this.lbAdnotacjeOpisFA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAdnotacjeOpisFA.AutoSize = true;
            this.lbAdnotacjeOpisFA.Location = new System.Drawing.Point(12, 641);
            this.lbAdnotacjeOpisFA.Name = "lbAdnotacjeOpisFA";
            this.lbAdnotacjeOpisFA.Size = new System.Drawing.Size(0, 13);
            this.lbAdnotacjeOpisFA.TabIndex = 4;
            // 
            // tvAdnotacje
            // 
            this.tvAdnotacje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tvAdnotacje.Location = new System.Drawing.Point(12, 659);
            this.tvAdnotacje.Name = "tvAdnotacje";
            this.tvAdnotacje.Size = new System.Drawing.Size(678, 130);
            this.tvAdnotacje.TabIndex = 5;
            this.tvAdnotacje.SelectedItemsChanged += new System.EventHandler(this.tvAdnotacje_SelectedItemsChanged);
            // 
            // btDopiszAdn
            // 
            this.btDopiszAdn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDopiszAdn.Location = new System.Drawing.Point(696, 659);
            this.btDopiszAdn.Name = "btDopiszAdn";
            this.btDopiszAdn.Size = new System.Drawing.Size(84, 23);
            this.btDopiszAdn.TabIndex = 6;
            this.btDopiszAdn.UseVisualStyleBackColor = true;
            this.btDopiszAdn.Click += new System.EventHandler(this.btDopiszAdn_Click);
            // 
            // btUsunAdn
            // 
            this.btUsunAdn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUsunAdn.Location = new System.Drawing.Point(696, 688);
            this.btUsunAdn.Name = "btUsunAdn";
            this.btUsunAdn.Size = new System.Drawing.Size(84, 23);
            this.btUsunAdn.TabIndex = 7;
            this.btUsunAdn.UseVisualStyleBackColor = true;
            this.btUsunAdn.Click += new System.EventHandler(this.btUsunAdn_Click);
            // 
            // btKontrahent
            // 
            this.btKontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btKontrahent.Location = new System.Drawing.Point(12, 795);
            this.btKontrahent.Name = "btKontrahent";
            this.btKontrahent.Size = new System.Drawing.Size(130, 23);
            this.btKontrahent.TabIndex = 8;
            this.btKontrahent.UseVisualStyleBackColor = true;
            this.btKontrahent.Click += new System.EventHandler(this.btKontrahent_Click);
            // 
            // btKosztTrans
            // 
            this.btKosztTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btKosztTrans.Location = new System.Drawing.Point(148, 795);
            this.btKosztTrans.Name = "btKosztTrans";
            this.btKosztTrans.Size = new System.Drawing.Size(130, 23);
            this.btKosztTrans.TabIndex = 9;
            this.btKosztTrans.UseVisualStyleBackColor = true;
            this.btKosztTrans.Click += new System.EventHandler(this.btKosztSprzed_Click);
            // 
            // btFiskalizuj
            // 
            this.btFiskalizuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btFiskalizuj.Location = new System.Drawing.Point(518, 795);
            this.btFiskalizuj.Name = "btFiskalizuj";
            this.btFiskalizuj.Size = new System.Drawing.Size(100, 23);
            this.btFiskalizuj.TabIndex = 10;
            this.btFiskalizuj.UseVisualStyleBackColor = true;
            this.btFiskalizuj.Click += new System.EventHandler(this.btFiskalizuj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(624, 795);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 11;
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(705, 795);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 12;
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // cmSchowek
            // 
            this.cmSchowek.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiKopiuj});
            this.cmSchowek.Name = "cmSchowek";
            this.cmSchowek.Size = new System.Drawing.Size(153, 26);
            // 
            // cmiKopiuj
            // 
            this.cmiKopiuj.Name = "cmiKopiuj";
            this.cmiKopiuj.Size = new System.Drawing.Size(152, 22);
            this.cmiKopiuj.Click += new System.EventHandler(this.cmiKopiuj_Click);
            // 
            // FmDokSzczegoly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 830);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btFiskalizuj);
            this.Controls.Add(this.btKosztTrans);
            this.Controls.Add(this.btKontrahent);
            this.Controls.Add(this.btUsunAdn);
            this.Controls.Add(this.btDopiszAdn);
            this.Controls.Add(this.tvAdnotacje);
            this.Controls.Add(this.lbAdnotacjeOpisFA);
            this.Controls.Add(this.lbUtworzyl);
            this.Controls.Add(this.lbUtworzylOpis);
            this.Controls.Add(this.tcSzczegoly);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmDokSzczegoly";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FmDokSzczegoly_Load);
            this.Shown += new System.EventHandler(this.FmDokSzczegoly_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmDokSzczegoly_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.edTPDniFA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSposobPlatnosciKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edInnaPlatnoscKwota)).EndInit();
            this.tcSzczegoly.ResumeLayout(false);
            this.pageFaktura.ResumeLayout(false);
            this.pageFaktura.PerformLayout();
            this.pageKorekta.ResumeLayout(false);
            this.pageKorekta.PerformLayout();
            this.gbOgolne.ResumeLayout(false);
            this.gbOgolne.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbFaktura.ResumeLayout(false);
            this.gbFaktura.PerformLayout();
            this.gbDolnyFA.ResumeLayout(false);
            this.gbDolnyFA.PerformLayout();
            this.pageWZ.ResumeLayout(false);
            this.pageWZ.PerformLayout();
            this.gbDolnyWZ.ResumeLayout(false);
            this.gbDolnyWZ.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbUwagiWZ.ResumeLayout(false);
            this.gbUwagiWZ.PerformLayout();
            this.gbDolnyK.ResumeLayout(false);
            this.gbDolnyK.PerformLayout();
            this.gbUwagiK.ResumeLayout(false);
            this.gbUwagiK.PerformLayout();
            this.pagePZ.ResumeLayout(false);
            this.pagePZ.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDolnyPZ.ResumeLayout(false);
            this.gbDolnyPZ.PerformLayout();
            this.pageMM.ResumeLayout(false);
            this.pageMM.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbDolnyMM.ResumeLayout(false);
            this.gbDolnyMM.PerformLayout();
            this.pageDostawa.ResumeLayout(false);
            this.pageDostawa.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbUwagiPZ.ResumeLayout(false);
            this.gbUwagiPZ.PerformLayout();
            this.gbDolnyDost.ResumeLayout(false);
            this.gbDolnyDost.PerformLayout();
            this.gbNumeryDost.ResumeLayout(false);
            this.gbNumeryDost.PerformLayout();
            this.pageRW.ResumeLayout(false);
            this.pageRW.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.gbDolnyRW.ResumeLayout(false);
            this.gbDolnyRW.PerformLayout();
            this.pageZD.ResumeLayout(false);
            this.pageZD.PerformLayout();
            this.gbDolnyZD.ResumeLayout(false);
            this.gbDolnyZD.PerformLayout();
            this.gbGornyZD.ResumeLayout(false);
            this.gbGornyZD.PerformLayout();
            this.gbDokZak.ResumeLayout(false);
            this.gbDokZak.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gbDocelowoWZ.ResumeLayout(false);
            this.gbDocelowoWZ.PerformLayout();
            this.cmSchowek.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.pageZwroty.ResumeLayout(false);
            this.pageZwroty.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.gbDolnyZwrot.ResumeLayout(false);
            this.gbDolnyZwrot.PerformLayout();
            this.pageRemanent.ResumeLayout(false);
            this.pageRemanent.PerformLayout();
            this.gbDolnyRem.ResumeLayout(false);
            this.gbDolnyRem.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.pageZamianaTowarowa.ResumeLayout(false);
            this.pageZamianaTowarowa.PerformLayout();
            this.pageDK.ResumeLayout(false);
            this.pageDK.PerformLayout();
            this.gbDolnyDK.ResumeLayout(false);
            this.gbDolnyDK.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.gbPobranieDokumentuFA.ResumeLayout(false);
            this.gbPobranieDokumentuFA.PerformLayout();
            this.gbPobranieDokumentuWZ.ResumeLayout(false);
            this.gbPobranieDokumentuWZ.PerformLayout();
            this.proceduryVatGB.ResumeLayout(false);
            this.proceduryVatGB.PerformLayout();
            this.kodGTUGB.ResumeLayout(false);
            this.kodGTUGB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
