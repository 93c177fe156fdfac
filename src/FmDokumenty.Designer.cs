using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.Dokumenty.Faktury;
using SelroTro.Dokumenty.RezerwacjaOperacje;
using SelroTro.Kol.Print;
using SelroTro.Kol.Zwrot;
using SelroTro.Kontrahenci;
using SelroTro.Komponenty;
using SelroTro.Komponenty.DataGrid;
using SelroTro.Komponenty.TreeList;
using SelroTro.ModulBazowy;
using SelroTro.MojaBaza.Operacja;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Raporty;
using SelroTro.MotoDB.Tabele;
using SelroTro.Narzedzia;
using SelroTro.Narzedzia.Edycje;
using SelroTro.Narzedzia.Eksporty;
using SelroTro.Narzedzia.Parsery;
using SelroTro.Narzedzia.Widok;
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.DocumentTypes;
using SelroTro.ObiektyDanych.Ksiega.Test;
using SelroTro.ObiektyDanych.KolumnyTVList;
using SelroTro.ObiektyDanych.Print;
using SelroTro.ObiektyDanych.Raporty;
using SelroTro.ObiektyDanych.Struktury;
using SelroTro.Ogolne;
using SelroTro.Rejestry;
using SelroTro.Rozliczania;
using SelroTro.Typy.Integracje.Enums;
using SelroTro.ViewModels.Dokumenty;
using SelroTro.Wspolrzedne;
using PBR.Common.Controls.ControlExtensions;

namespace SelroTro.Dokumenty;

public partial class FmDokumenty : FmModulBazowy
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmDokumenty));
        toolStrip1 = new System.Windows.Forms.ToolStrip();
        btKontekst = new System.Windows.Forms.ToolStripButton();
        btData = new System.Windows.Forms.ToolStripButton();
        btBezFilii = new System.Windows.Forms.ToolStripButton();
        btFiltrUwagi = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        btSzczegoly = new System.Windows.Forms.ToolStripButton();
        btPozycje = new System.Windows.Forms.ToolStripButton();
        btUsun = new System.Windows.Forms.ToolStripButton();
        btEksportDok = new System.Windows.Forms.ToolStripDropDownButton();
        cmiFormatPB = new System.Windows.Forms.ToolStripMenuItem();
        cmiFormatMB = new System.Windows.Forms.ToolStripMenuItem();
        btZamknijInternet = new System.Windows.Forms.ToolStripButton();
        btFiskalizuj = new System.Windows.Forms.ToolStripButton();
        btWydruk = new System.Windows.Forms.ToolStripButton();
        btWydrukPdf = new System.Windows.Forms.ToolStripButton();
        btFABezDruk = new System.Windows.Forms.ToolStripButton();
        btRozlicz = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        btFakturaParagonowa = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        btKorektyDlaFA = new System.Windows.Forms.ToolStripButton();
        btNowaKorekta = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        btZddoPz = new System.Windows.Forms.ToolStripButton();
        btZbiorczeRyn = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        btNowaKorektaDostawy = new System.Windows.Forms.ToolStripButton();
        btKorektyDlaDostawy = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        btFakturowanie = new System.Windows.Forms.ToolStripButton();
        btWzDoZaplaty = new System.Windows.Forms.ToolStripButton();
        btKoszyk = new System.Windows.Forms.ToolStripButton();
        btRezerwacje = new System.Windows.Forms.ToolStripButton();
        btWZ = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        btPobierzFaktury = new System.Windows.Forms.ToolStripButton();
        btKomis = new System.Windows.Forms.ToolStripButton();
        btWyslijMailZPdf = new System.Windows.Forms.ToolStripButton();
        PodgladRezerwacjiButton = new System.Windows.Forms.ToolStripButton();
        btnDrukujEtykiete = new System.Windows.Forms.ToolStripButton();
        btPositionsPanelColapse = new System.Windows.Forms.ToolStripButton();
        tcDokumenty = new System.Windows.Forms.TabControl();
        pageRezerwacje = new System.Windows.Forms.TabPage();
        pageFaktury = new System.Windows.Forms.TabPage();
        pageParagony = new System.Windows.Forms.TabPage();
        panLista = new System.Windows.Forms.Panel();
        splitContainer1 = new System.Windows.Forms.SplitContainer();
        panel4 = new System.Windows.Forms.Panel();
        tvDokumenty = new SelroTro.Komponenty.TreeList.ContainerListView();
        cmDokument = new System.Windows.Forms.ContextMenuStrip(components);
        cmiKontekst = new System.Windows.Forms.ToolStripMenuItem();
        cmiSzczegoly = new System.Windows.Forms.ToolStripMenuItem();
        cmiPozycje = new System.Windows.Forms.ToolStripMenuItem();
        cmiZamknijInternet = new System.Windows.Forms.ToolStripMenuItem();
        cmiUsun = new System.Windows.Forms.ToolStripMenuItem();
        cmiFiskalizuj = new System.Windows.Forms.ToolStripMenuItem();
        cmiWydruk = new System.Windows.Forms.ToolStripMenuItem();
        cmiWydrukPdf = new System.Windows.Forms.ToolStripMenuItem();
        cmiFABezDruk = new System.Windows.Forms.ToolStripMenuItem();
        cmiFakturaParagonowa = new System.Windows.Forms.ToolStripMenuItem();
        cmiZmienKontrahenta = new System.Windows.Forms.ToolStripMenuItem();
        cmiKorektyDlaFA = new System.Windows.Forms.ToolStripMenuItem();
        cmiKorektyDostawy = new System.Windows.Forms.ToolStripMenuItem();
        cmiNowaKorekta = new System.Windows.Forms.ToolStripMenuItem();
        cmiDrukujOryg = new System.Windows.Forms.ToolStripMenuItem();
        cmiDrukujOrygPDF = new System.Windows.Forms.ToolStripMenuItem();
        cmiAnuluj = new System.Windows.Forms.ToolStripMenuItem();
        cmiDefiskalizuj = new System.Windows.Forms.ToolStripMenuItem();
        cmiWzNaMagazyn = new System.Windows.Forms.ToolStripMenuItem();
        cmiZwrotCalosci = new System.Windows.Forms.ToolStripMenuItem();
        cmiPokazObrazDokumentu = new System.Windows.Forms.ToolStripMenuItem();
        cmiZrodloZD = new System.Windows.Forms.ToolStripMenuItem();
        cmiPrzeliczCenyNaWZ = new System.Windows.Forms.ToolStripMenuItem();
        cmiRozlicz = new System.Windows.Forms.ToolStripMenuItem();
        drukujOryginalFKZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        podgladDokumentuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        panel3 = new System.Windows.Forms.Panel();
        ftBox = new SelroTro.Komponenty.TreeList.FilterTextBox();
        edNumer = new System.Windows.Forms.TextBox();
        szczegolyRezerwacjiContainerListView = new SelroTro.Komponenty.TreeList.ContainerListView();
        pageWZ = new System.Windows.Forms.TabPage();
        pageDostawy = new System.Windows.Forms.TabPage();
        pagePZ = new System.Windows.Forms.TabPage();
        pageZwroty = new System.Windows.Forms.TabPage();
        pageZD = new System.Windows.Forms.TabPage();
        pageWewn = new System.Windows.Forms.TabPage();
        pageProforma = new System.Windows.Forms.TabPage();
        pagePanele = new System.Windows.Forms.TabPage();
        panProforma = new System.Windows.Forms.Panel();
        chbTylkoMojeProforma = new System.Windows.Forms.CheckBox();
        panZD = new System.Windows.Forms.Panel();
        chbTylkoMojeZD = new System.Windows.Forms.CheckBox();
        cbTylkoWPrzygotZD = new System.Windows.Forms.CheckBox();
        panFaktury = new System.Windows.Forms.Panel();
        chbTylkoMojeFaktury = new System.Windows.Forms.CheckBox();
        cbPodtyp = new System.Windows.Forms.ComboBox();
        cbTylkoWPrzygotFA = new System.Windows.Forms.CheckBox();
        kLiniaFA = new SelroTro.Komponenty.kLinia();
        rbZbiorcze = new System.Windows.Forms.RadioButton();
        rbKorekty = new System.Windows.Forms.RadioButton();
        rbFaktury = new System.Windows.Forms.RadioButton();
        btProformaFA = new System.Windows.Forms.Button();
        panZwroty = new System.Windows.Forms.Panel();
        chbTylkoMojeZwroty = new System.Windows.Forms.CheckBox();
        chbTylkoNieZwr = new System.Windows.Forms.CheckBox();
        rbBraki = new System.Windows.Forms.RadioButton();
        rbWZD = new System.Windows.Forms.RadioButton();
        panWewnetrzne = new System.Windows.Forms.Panel();
        cbMMNotAccepted = new System.Windows.Forms.CheckBox();
        chbTylkoMojeWewnetrzne = new System.Windows.Forms.CheckBox();
        cbZTZKPrzygot = new System.Windows.Forms.CheckBox();
        kLinia3 = new SelroTro.Komponenty.kLinia();
        rbZT = new System.Windows.Forms.RadioButton();
        rbAnulowane = new System.Windows.Forms.RadioButton();
        rbRW = new System.Windows.Forms.RadioButton();
        rbMM = new System.Windows.Forms.RadioButton();
        panRezerwacje = new System.Windows.Forms.Panel();
        chbUkryjSystemoweRezerwacje = new System.Windows.Forms.CheckBox();
        chbTylkoMojeRezerwacje = new System.Windows.Forms.CheckBox();
        btZamowienie = new System.Windows.Forms.Button();
        cbTylkoReklamowe = new System.Windows.Forms.CheckBox();
        btProforma = new System.Windows.Forms.Button();
        btMail = new System.Windows.Forms.Button();
        btZrealizowane = new System.Windows.Forms.Button();
        rbRezSpecjalne = new System.Windows.Forms.RadioButton();
        rbRezOczekujace = new System.Windows.Forms.RadioButton();
        rbRezZalozone = new System.Windows.Forms.RadioButton();
        panParagony = new System.Windows.Forms.Panel();
        chbTylkoMojeParagony = new System.Windows.Forms.CheckBox();
        cbBezZafakturowanych = new System.Windows.Forms.CheckBox();
        cbTylkoWPrzygotPG = new System.Windows.Forms.CheckBox();
        cbTylkoNiefiskalne = new System.Windows.Forms.CheckBox();
        liniaPar = new SelroTro.Komponenty.kLinia();
        rbKorektyPar = new System.Windows.Forms.RadioButton();
        rbParagony = new System.Windows.Forms.RadioButton();
        btProformaPG = new System.Windows.Forms.Button();
        panKorekty = new System.Windows.Forms.Panel();
        lbKorektyDlaFA = new System.Windows.Forms.Label();
        panDostawy = new System.Windows.Forms.Panel();
        chbTylkoMojeDostawy = new System.Windows.Forms.CheckBox();
        rbPwM = new System.Windows.Forms.RadioButton();
        rbDostSpec = new System.Windows.Forms.RadioButton();
        rbDK = new System.Windows.Forms.RadioButton();
        liniaDostSprawdzona = new SelroTro.Komponenty.kLinia();
        chbDostSprawdzona = new System.Windows.Forms.CheckBox();
        rbWPrzygotowaniuDost = new System.Windows.Forms.RadioButton();
        rbWszystkieDost = new System.Windows.Forms.RadioButton();
        panWZ = new System.Windows.Forms.Panel();
        chbUkryjSystemoweWZ = new System.Windows.Forms.CheckBox();
        chbTylkoMojeWZ = new System.Windows.Forms.CheckBox();
        btProformaWZ = new System.Windows.Forms.Button();
        btWzNaMM = new System.Windows.Forms.Button();
        rbReklamoweWz = new System.Windows.Forms.RadioButton();
        kLinia1 = new SelroTro.Komponenty.kLinia();
        cbTylkoDoFakt = new System.Windows.Forms.CheckBox();
        rbMieszaneZam = new System.Windows.Forms.RadioButton();
        rbNieokresloneZam = new System.Windows.Forms.RadioButton();
        rbNaPrzymiarkeZam = new System.Windows.Forms.RadioButton();
        rbNaFaktureZam = new System.Windows.Forms.RadioButton();
        rbWszystkieZam = new System.Windows.Forms.RadioButton();
        panPZ = new System.Windows.Forms.Panel();
        chbTylkoMojePZ = new System.Windows.Forms.CheckBox();
        rbReklamowePZ = new System.Windows.Forms.RadioButton();
        kLinia2 = new SelroTro.Komponenty.kLinia();
        rbPrzesuniecia = new System.Windows.Forms.RadioButton();
        rbZwroty = new System.Windows.Forms.RadioButton();
        rbDostawy = new System.Windows.Forms.RadioButton();
        rbWszystkiePZ = new System.Windows.Forms.RadioButton();
        btZamknij = new System.Windows.Forms.Button();
        btWybierz = new System.Windows.Forms.Button();
        timer1 = new System.Windows.Forms.Timer(components);
        label1 = new System.Windows.Forms.Label();
        bwOczek = new System.ComponentModel.BackgroundWorker();
        btEksport = new System.Windows.Forms.Button();
        bwOdswiezWZ = new System.ComponentModel.BackgroundWorker();
        btNaZbiorczeRwR = new System.Windows.Forms.Button();
        flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        panel2 = new System.Windows.Forms.Panel();
        panel1 = new System.Windows.Forms.Panel();
        panPodsumowanie = new System.Windows.Forms.Panel();
        edBruttoPLN = new System.Windows.Forms.TextBox();
        edVatPLN = new System.Windows.Forms.TextBox();
        edNettoPLN = new System.Windows.Forms.TextBox();
        edNettoWal = new System.Windows.Forms.TextBox();
        edLiczbaPozycji = new System.Windows.Forms.TextBox();
        lbNettoPLNOpis = new System.Windows.Forms.Label();
        lbBruttoPLNOpis = new System.Windows.Forms.Label();
        lbLiczbaPozycjiOpis = new System.Windows.Forms.Label();
        lbVatPLNOpis = new System.Windows.Forms.Label();
        lbNettoWalOpis = new System.Windows.Forms.Label();
        pnlTabControl = new System.Windows.Forms.Panel();
        splInfo = new System.Windows.Forms.Splitter();
        pnlInfo = new System.Windows.Forms.Panel();
        lbOpisDokumentu = new System.Windows.Forms.Label();
        bwUsunPdfMail = new System.ComponentModel.BackgroundWorker();
        toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        btWyslijDoKsef = new System.Windows.Forms.Button();
        toolStrip1.SuspendLayout();
        tcDokumenty.SuspendLayout();
        pageParagony.SuspendLayout();
        panLista.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        panel4.SuspendLayout();
        cmDokument.SuspendLayout();
        panel3.SuspendLayout();
        pagePanele.SuspendLayout();
        panProforma.SuspendLayout();
        panZD.SuspendLayout();
        panFaktury.SuspendLayout();
        panZwroty.SuspendLayout();
        panWewnetrzne.SuspendLayout();
        panRezerwacje.SuspendLayout();
        panParagony.SuspendLayout();
        panKorekty.SuspendLayout();
        panDostawy.SuspendLayout();
        panWZ.SuspendLayout();
        panPZ.SuspendLayout();
        flowLayoutPanel1.SuspendLayout();
        panPodsumowanie.SuspendLayout();
        pnlTabControl.SuspendLayout();
        pnlInfo.SuspendLayout();
        SuspendLayout();
        // 
        // toolStrip1
        // 
        toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
        toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btKontekst, btData, btBezFilii, btFiltrUwagi, toolStripSeparator1, btSzczegoly, btPozycje, btUsun, btEksportDok, btZamknijInternet, btFiskalizuj, btWydruk, btWydrukPdf, btFABezDruk, btRozlicz, toolStripSeparator2, btFakturaParagonowa, toolStripSeparator6, btKorektyDlaFA, btNowaKorekta, toolStripSeparator7, btZddoPz, btZbiorczeRyn, toolStripSeparator4, btNowaKorektaDostawy, btKorektyDlaDostawy, toolStripSeparator5, btFakturowanie, btWzDoZaplaty, btKoszyk, btRezerwacje, btWZ, toolStripSeparator3, btPobierzFaktury, btKomis, btWyslijMailZPdf, PodgladRezerwacjiButton, btnDrukujEtykiete, btPositionsPanelColapse });
        toolStrip1.Location = new System.Drawing.Point(0, 0);
        toolStrip1.Name = "toolStrip1";
        toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        toolStrip1.Size = new System.Drawing.Size(1101, 33);
        toolStrip1.TabIndex = 0;
        toolStrip1.Text = "toolStrip1";
        // 
        // btKontekst
        // 
        btKontekst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btKontekst.Image = (System.Drawing.Image)resources.GetObject("btKontekst.Image");
        btKontekst.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btKontekst.ImageTransparentColor = System.Drawing.Color.Magenta;
        btKontekst.Name = "btKontekst";
        btKontekst.Size = new System.Drawing.Size(30, 30);
        btKontekst.Text = "toolStripButton1";
        btKontekst.Click += btKontekst_Click;
        // 
        // btData
        // 
        btData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btData.Image = (System.Drawing.Image)resources.GetObject("btData.Image");
        btData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btData.ImageTransparentColor = System.Drawing.Color.Magenta;
        btData.Name = "btData";
        btData.Size = new System.Drawing.Size(30, 30);
        btData.Text = "toolStripButton1";
        btData.Click += btData_Click;
        // 
        // btBezFilii
        // 
        btBezFilii.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btBezFilii.Image = (System.Drawing.Image)resources.GetObject("btBezFilii.Image");
        btBezFilii.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btBezFilii.ImageTransparentColor = System.Drawing.Color.Magenta;
        btBezFilii.Name = "btBezFilii";
        btBezFilii.Size = new System.Drawing.Size(30, 30);
        btBezFilii.Text = "toolStripButton1";
        btBezFilii.Click += btBezFilii_Click;
        // 
        // btFiltrUwagi
        // 
        btFiltrUwagi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btFiltrUwagi.Image = (System.Drawing.Image)resources.GetObject("btFiltrUwagi.Image");
        btFiltrUwagi.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btFiltrUwagi.ImageTransparentColor = System.Drawing.Color.Magenta;
        btFiltrUwagi.Name = "btFiltrUwagi";
        btFiltrUwagi.Size = new System.Drawing.Size(23, 30);
        btFiltrUwagi.Text = "toolStripButton1";
        btFiltrUwagi.ToolTipText = "Filtrowanie wg uwag";
        btFiltrUwagi.Click += btFiltrUwagi_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
        // 
        // btSzczegoly
        // 
        btSzczegoly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btSzczegoly.Image = (System.Drawing.Image)resources.GetObject("btSzczegoly.Image");
        btSzczegoly.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btSzczegoly.ImageTransparentColor = System.Drawing.Color.Magenta;
        btSzczegoly.Name = "btSzczegoly";
        btSzczegoly.Size = new System.Drawing.Size(30, 30);
        btSzczegoly.Text = "toolStripButton1";
        btSzczegoly.Click += btSzczegoly_Click;
        // 
        // btPozycje
        // 
        btPozycje.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btPozycje.Image = (System.Drawing.Image)resources.GetObject("btPozycje.Image");
        btPozycje.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btPozycje.ImageTransparentColor = System.Drawing.Color.Magenta;
        btPozycje.Name = "btPozycje";
        btPozycje.Size = new System.Drawing.Size(30, 30);
        btPozycje.Text = "toolStripButton1";
        btPozycje.Click += btPozycje_Click;
        // 
        // btUsun
        // 
        btUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btUsun.Image = (System.Drawing.Image)resources.GetObject("btUsun.Image");
        btUsun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
        btUsun.Name = "btUsun";
        btUsun.Size = new System.Drawing.Size(30, 30);
        btUsun.Text = "toolStripButton1";
        btUsun.Click += btUsun_Click;
        // 
        // btEksportDok
        // 
        btEksportDok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btEksportDok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { cmiFormatPB, cmiFormatMB });
        btEksportDok.Image = (System.Drawing.Image)resources.GetObject("btEksportDok.Image");
        btEksportDok.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btEksportDok.ImageTransparentColor = System.Drawing.Color.Magenta;
        btEksportDok.Name = "btEksportDok";
        btEksportDok.Size = new System.Drawing.Size(39, 30);
        btEksportDok.Text = "toolStripButton1";
        btEksportDok.ToolTipText = "Eksport do CSV";
        // 
        // cmiFormatPB
        // 
        cmiFormatPB.Name = "cmiFormatPB";
        cmiFormatPB.Size = new System.Drawing.Size(180, 22);
        cmiFormatPB.Text = "Format Profi Biznes";
        cmiFormatPB.Click += cmiFormatPB_Click;
        // 
        // cmiFormatMB
        // 
        cmiFormatMB.Name = "cmiFormatMB";
        cmiFormatMB.Size = new System.Drawing.Size(180, 22);
        cmiFormatMB.Text = "Format Moto Biznes";
        cmiFormatMB.Click += cmiFormatMB_Click;
        // 
        // btZamknijInternet
        // 
        btZamknijInternet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btZamknijInternet.Image = (System.Drawing.Image)resources.GetObject("btZamknijInternet.Image");
        btZamknijInternet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btZamknijInternet.ImageTransparentColor = System.Drawing.Color.Magenta;
        btZamknijInternet.Name = "btZamknijInternet";
        btZamknijInternet.Size = new System.Drawing.Size(30, 30);
        btZamknijInternet.Text = "toolStripButton1";
        btZamknijInternet.Click += btZamknijInternet_Click;
        // 
        // btFiskalizuj
        // 
        btFiskalizuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btFiskalizuj.Image = (System.Drawing.Image)resources.GetObject("btFiskalizuj.Image");
        btFiskalizuj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btFiskalizuj.ImageTransparentColor = System.Drawing.Color.Magenta;
        btFiskalizuj.Name = "btFiskalizuj";
        btFiskalizuj.Size = new System.Drawing.Size(30, 30);
        btFiskalizuj.Text = "toolStripButton1";
        btFiskalizuj.Click += btFiskalizuj_Click;
        // 
        // btWydruk
        // 
        btWydruk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btWydruk.Image = (System.Drawing.Image)resources.GetObject("btWydruk.Image");
        btWydruk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btWydruk.ImageTransparentColor = System.Drawing.Color.Magenta;
        btWydruk.Name = "btWydruk";
        btWydruk.Size = new System.Drawing.Size(30, 30);
        btWydruk.Text = "toolStripButton1";
        btWydruk.Click += btWydruk_Click;
        // 
        // btWydrukPdf
        // 
        btWydrukPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btWydrukPdf.Image = (System.Drawing.Image)resources.GetObject("btWydrukPdf.Image");
        btWydrukPdf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btWydrukPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
        btWydrukPdf.Name = "btWydrukPdf";
        btWydrukPdf.Size = new System.Drawing.Size(30, 30);
        btWydrukPdf.Text = "Wydruk PDF";
        btWydrukPdf.Click += toolStripButton2_Click;
        // 
        // btFABezDruk
        // 
        btFABezDruk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btFABezDruk.Image = (System.Drawing.Image)resources.GetObject("btFABezDruk.Image");
        btFABezDruk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btFABezDruk.ImageTransparentColor = System.Drawing.Color.Magenta;
        btFABezDruk.Name = "btFABezDruk";
        btFABezDruk.Size = new System.Drawing.Size(30, 30);
        btFABezDruk.Text = "toolStripButton1";
        btFABezDruk.ToolTipText = "Wystaw dokument bez drukowania";
        btFABezDruk.Click += btFABezDruk_Click;
        // 
        // btRozlicz
        // 
        btRozlicz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btRozlicz.Image = (System.Drawing.Image)resources.GetObject("btRozlicz.Image");
        btRozlicz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btRozlicz.ImageTransparentColor = System.Drawing.Color.Magenta;
        btRozlicz.Name = "btRozlicz";
        btRozlicz.Size = new System.Drawing.Size(30, 30);
        btRozlicz.Text = "toolStripButton1";
        btRozlicz.Click += btRozlicz_Click;
        // 
        // toolStripSeparator2
        // 
        toolStripSeparator2.Name = "toolStripSeparator2";
        toolStripSeparator2.Size = new System.Drawing.Size(6, 33);
        // 
        // btFakturaParagonowa
        // 
        btFakturaParagonowa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btFakturaParagonowa.Image = (System.Drawing.Image)resources.GetObject("btFakturaParagonowa.Image");
        btFakturaParagonowa.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btFakturaParagonowa.ImageTransparentColor = System.Drawing.Color.Magenta;
        btFakturaParagonowa.Name = "btFakturaParagonowa";
        btFakturaParagonowa.Size = new System.Drawing.Size(30, 30);
        btFakturaParagonowa.Text = "toolStripButton1";
        btFakturaParagonowa.Click += btFakturaParagonowa_Click;
        // 
        // toolStripSeparator6
        // 
        toolStripSeparator6.Name = "toolStripSeparator6";
        toolStripSeparator6.Size = new System.Drawing.Size(6, 33);
        // 
        // btKorektyDlaFA
        // 
        btKorektyDlaFA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btKorektyDlaFA.Image = (System.Drawing.Image)resources.GetObject("btKorektyDlaFA.Image");
        btKorektyDlaFA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btKorektyDlaFA.ImageTransparentColor = System.Drawing.Color.Magenta;
        btKorektyDlaFA.Name = "btKorektyDlaFA";
        btKorektyDlaFA.Size = new System.Drawing.Size(30, 30);
        btKorektyDlaFA.Text = "toolStripButton1";
        btKorektyDlaFA.Click += btKorektyDlaFA_Click;
        // 
        // btNowaKorekta
        // 
        btNowaKorekta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btNowaKorekta.Image = (System.Drawing.Image)resources.GetObject("btNowaKorekta.Image");
        btNowaKorekta.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btNowaKorekta.ImageTransparentColor = System.Drawing.Color.Magenta;
        btNowaKorekta.Name = "btNowaKorekta";
        btNowaKorekta.Size = new System.Drawing.Size(30, 30);
        btNowaKorekta.Text = "toolStripButton1";
        btNowaKorekta.Click += btNowaKorekta_Click;
        // 
        // toolStripSeparator7
        // 
        toolStripSeparator7.Name = "toolStripSeparator7";
        toolStripSeparator7.Size = new System.Drawing.Size(6, 33);
        // 
        // btZddoPz
        // 
        btZddoPz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btZddoPz.Image = (System.Drawing.Image)resources.GetObject("btZddoPz.Image");
        btZddoPz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btZddoPz.ImageTransparentColor = System.Drawing.Color.Magenta;
        btZddoPz.Name = "btZddoPz";
        btZddoPz.Size = new System.Drawing.Size(30, 30);
        btZddoPz.Text = "toolStripButton1";
        btZddoPz.Click += btZddoPz_Click;
        // 
        // btZbiorczeRyn
        // 
        btZbiorczeRyn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btZbiorczeRyn.Image = (System.Drawing.Image)resources.GetObject("btZbiorczeRyn.Image");
        btZbiorczeRyn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btZbiorczeRyn.ImageTransparentColor = System.Drawing.Color.Magenta;
        btZbiorczeRyn.Name = "btZbiorczeRyn";
        btZbiorczeRyn.Size = new System.Drawing.Size(30, 30);
        btZbiorczeRyn.Text = "toolStripButton1";
        btZbiorczeRyn.Click += btZbiorczeRyn_Click;
        // 
        // toolStripSeparator4
        // 
        toolStripSeparator4.Name = "toolStripSeparator4";
        toolStripSeparator4.Size = new System.Drawing.Size(6, 33);
        // 
        // btNowaKorektaDostawy
        // 
        btNowaKorektaDostawy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btNowaKorektaDostawy.Image = (System.Drawing.Image)resources.GetObject("btNowaKorektaDostawy.Image");
        btNowaKorektaDostawy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btNowaKorektaDostawy.ImageTransparentColor = System.Drawing.Color.Magenta;
        btNowaKorektaDostawy.Name = "btNowaKorektaDostawy";
        btNowaKorektaDostawy.Size = new System.Drawing.Size(30, 30);
        btNowaKorektaDostawy.Text = "toolStripButton1";
        btNowaKorektaDostawy.Click += btNowaKorektaDostawy_Click;
        // 
        // btKorektyDlaDostawy
        // 
        btKorektyDlaDostawy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btKorektyDlaDostawy.Image = (System.Drawing.Image)resources.GetObject("btKorektyDlaDostawy.Image");
        btKorektyDlaDostawy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btKorektyDlaDostawy.ImageTransparentColor = System.Drawing.Color.Magenta;
        btKorektyDlaDostawy.Name = "btKorektyDlaDostawy";
        btKorektyDlaDostawy.Size = new System.Drawing.Size(30, 30);
        btKorektyDlaDostawy.Text = "toolStripButton1";
        btKorektyDlaDostawy.Click += btKorektyDlaDostawy_Click;
        // 
        // toolStripSeparator5
        // 
        toolStripSeparator5.Name = "toolStripSeparator5";
        toolStripSeparator5.Size = new System.Drawing.Size(6, 33);
        // 
        // btFakturowanie
        // 
        btFakturowanie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btFakturowanie.Image = (System.Drawing.Image)resources.GetObject("btFakturowanie.Image");
        btFakturowanie.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btFakturowanie.ImageTransparentColor = System.Drawing.Color.Magenta;
        btFakturowanie.Name = "btFakturowanie";
        btFakturowanie.Size = new System.Drawing.Size(30, 30);
        btFakturowanie.Text = "toolStripButton1";
        btFakturowanie.Click += btFakturowanie_Click;
        // 
        // btWzDoZaplaty
        // 
        btWzDoZaplaty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btWzDoZaplaty.Image = (System.Drawing.Image)resources.GetObject("btWzDoZaplaty.Image");
        btWzDoZaplaty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btWzDoZaplaty.ImageTransparentColor = System.Drawing.Color.Magenta;
        btWzDoZaplaty.Name = "btWzDoZaplaty";
        btWzDoZaplaty.Size = new System.Drawing.Size(30, 30);
        btWzDoZaplaty.Text = "toolStripButton1";
        btWzDoZaplaty.Click += btWzDoZaplaty_Click;
        // 
        // btKoszyk
        // 
        btKoszyk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btKoszyk.Image = (System.Drawing.Image)resources.GetObject("btKoszyk.Image");
        btKoszyk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btKoszyk.ImageTransparentColor = System.Drawing.Color.Magenta;
        btKoszyk.Name = "btKoszyk";
        btKoszyk.Size = new System.Drawing.Size(30, 30);
        btKoszyk.Text = "toolStripButton1";
        btKoszyk.Click += btKoszyk_Click;
        // 
        // btRezerwacje
        // 
        btRezerwacje.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btRezerwacje.Image = (System.Drawing.Image)resources.GetObject("btRezerwacje.Image");
        btRezerwacje.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btRezerwacje.ImageTransparentColor = System.Drawing.Color.Magenta;
        btRezerwacje.Name = "btRezerwacje";
        btRezerwacje.Size = new System.Drawing.Size(30, 30);
        btRezerwacje.Text = "toolStripButton1";
        btRezerwacje.Click += btRezerwacje_Click;
        // 
        // btWZ
        // 
        btWZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btWZ.Image = (System.Drawing.Image)resources.GetObject("btWZ.Image");
        btWZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btWZ.ImageTransparentColor = System.Drawing.Color.Magenta;
        btWZ.Name = "btWZ";
        btWZ.Size = new System.Drawing.Size(30, 30);
        btWZ.Text = "toolStripButton1";
        btWZ.Click += btWZ_Click;
        // 
        // toolStripSeparator3
        // 
        toolStripSeparator3.Name = "toolStripSeparator3";
        toolStripSeparator3.Size = new System.Drawing.Size(6, 33);
        // 
        // btPobierzFaktury
        // 
        btPobierzFaktury.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btPobierzFaktury.Image = (System.Drawing.Image)resources.GetObject("btPobierzFaktury.Image");
        btPobierzFaktury.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btPobierzFaktury.ImageTransparentColor = System.Drawing.Color.Magenta;
        btPobierzFaktury.Name = "btPobierzFaktury";
        btPobierzFaktury.Size = new System.Drawing.Size(30, 30);
        btPobierzFaktury.Text = "Pobierz faktury";
        btPobierzFaktury.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        btPobierzFaktury.Click += btPobierzFaktury_Click;
        // 
        // btKomis
        // 
        btKomis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btKomis.Image = (System.Drawing.Image)resources.GetObject("btKomis.Image");
        btKomis.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btKomis.ImageTransparentColor = System.Drawing.Color.Magenta;
        btKomis.Name = "btKomis";
        btKomis.Size = new System.Drawing.Size(30, 30);
        btKomis.Text = "toolStripButton2";
        btKomis.ToolTipText = "Pobierz WZ z ELVAVIA";
        btKomis.Click += btKomis_Click;
        // 
        // btWyslijMailZPdf
        // 
        btWyslijMailZPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btWyslijMailZPdf.Image = (System.Drawing.Image)resources.GetObject("btWyslijMailZPdf.Image");
        btWyslijMailZPdf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        btWyslijMailZPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
        btWyslijMailZPdf.Name = "btWyslijMailZPdf";
        btWyslijMailZPdf.Size = new System.Drawing.Size(30, 30);
        btWyslijMailZPdf.Text = "Wyślij fakturę mailem";
        btWyslijMailZPdf.Click += tsbWyslijMailZPdf_Click;
        // 
        // PodgladRezerwacjiButton
        // 
        PodgladRezerwacjiButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        PodgladRezerwacjiButton.Image = (System.Drawing.Image)resources.GetObject("PodgladRezerwacjiButton.Image");
        PodgladRezerwacjiButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        PodgladRezerwacjiButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        PodgladRezerwacjiButton.Name = "PodgladRezerwacjiButton";
        PodgladRezerwacjiButton.Size = new System.Drawing.Size(30, 30);
        PodgladRezerwacjiButton.Text = "Podgląd wydruku rezerwacji";
        PodgladRezerwacjiButton.Click += PodgladRezerwacjiButton_Click;
        // 
        // btnDrukujEtykiete
        // 
        btnDrukujEtykiete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btnDrukujEtykiete.Image = Properties.Resources.etykiety_wydruki;
        btnDrukujEtykiete.ImageTransparentColor = System.Drawing.Color.Magenta;
        btnDrukujEtykiete.Name = "btnDrukujEtykiete";
        btnDrukujEtykiete.Size = new System.Drawing.Size(24, 30);
        btnDrukujEtykiete.Text = "Drukuj etykietę";
        btnDrukujEtykiete.Click += btnDrukujEtykiete_Click;
        // 
        // btPositionsPanelColapse
        // 
        btPositionsPanelColapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        btPositionsPanelColapse.Image = (System.Drawing.Image)resources.GetObject("btPositionsPanelColapse.Image");
        btPositionsPanelColapse.ImageTransparentColor = System.Drawing.Color.Magenta;
        btPositionsPanelColapse.Name = "btPositionsPanelColapse";
        btPositionsPanelColapse.Size = new System.Drawing.Size(24, 30);
        btPositionsPanelColapse.Text = "Pokaż/Ukryj Pozycje";
        btPositionsPanelColapse.Click += btPositionsPanelColapse_Click;
        // 
        // tcDokumenty
        // 
        tcDokumenty.Controls.Add(pageRezerwacje);
        tcDokumenty.Controls.Add(pageFaktury);
        tcDokumenty.Controls.Add(pageParagony);
        tcDokumenty.Controls.Add(pageWZ);
        tcDokumenty.Controls.Add(pageDostawy);
        tcDokumenty.Controls.Add(pagePZ);
        tcDokumenty.Controls.Add(pageZwroty);
        tcDokumenty.Controls.Add(pageZD);
        tcDokumenty.Controls.Add(pageWewn);
        tcDokumenty.Controls.Add(pageProforma);
        tcDokumenty.Controls.Add(pagePanele);
        tcDokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
        tcDokumenty.Location = new System.Drawing.Point(0, 0);
        tcDokumenty.Name = "tcDokumenty";
        tcDokumenty.SelectedIndex = 0;
        tcDokumenty.Size = new System.Drawing.Size(1087, 503);
        tcDokumenty.TabIndex = 1;
        tcDokumenty.SelectedIndexChanged += tcDokumenty_SelectedIndexChanged;
        tcDokumenty.Deselecting += tcDokumenty_Deselecting;
        tcDokumenty.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageRezerwacje
        // 
        pageRezerwacje.Location = new System.Drawing.Point(4, 22);
        pageRezerwacje.Name = "pageRezerwacje";
        pageRezerwacje.Size = new System.Drawing.Size(1079, 477);
        pageRezerwacje.TabIndex = 12;
        pageRezerwacje.Text = "Rezerwacje";
        pageRezerwacje.UseVisualStyleBackColor = true;
        pageRezerwacje.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageFaktury
        // 
        pageFaktury.Location = new System.Drawing.Point(4, 22);
        pageFaktury.Name = "pageFaktury";
        pageFaktury.Size = new System.Drawing.Size(1079, 477);
        pageFaktury.TabIndex = 17;
        pageFaktury.Text = "Faktury";
        pageFaktury.UseVisualStyleBackColor = true;
        pageFaktury.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageParagony
        // 
        pageParagony.Controls.Add(panLista);
        pageParagony.Location = new System.Drawing.Point(4, 22);
        pageParagony.Name = "pageParagony";
        pageParagony.Size = new System.Drawing.Size(1079, 477);
        pageParagony.TabIndex = 0;
        pageParagony.Text = "Paragony";
        pageParagony.UseVisualStyleBackColor = true;
        // 
        // panLista
        // 
        panLista.Controls.Add(splitContainer1);
        panLista.Dock = System.Windows.Forms.DockStyle.Fill;
        panLista.Location = new System.Drawing.Point(0, 0);
        panLista.Name = "panLista";
        panLista.Size = new System.Drawing.Size(1079, 477);
        panLista.TabIndex = 1;
        // 
        // splitContainer1
        // 
        splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        splitContainer1.Location = new System.Drawing.Point(0, 0);
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer1.Panel1
        // 
        splitContainer1.Panel1.Controls.Add(panel4);
        splitContainer1.Panel1.Controls.Add(panel3);
        // 
        // splitContainer1.Panel2
        // 
        splitContainer1.Panel2.Controls.Add(szczegolyRezerwacjiContainerListView);
        splitContainer1.Size = new System.Drawing.Size(1079, 477);
        splitContainer1.SplitterDistance = 285;
        splitContainer1.SplitterWidth = 3;
        splitContainer1.TabIndex = 0;
        // 
        // panel4
        // 
        panel4.Controls.Add(tvDokumenty);
        panel4.Dock = System.Windows.Forms.DockStyle.Fill;
        panel4.Location = new System.Drawing.Point(0, 32);
        panel4.Name = "panel4";
        panel4.Size = new System.Drawing.Size(1079, 253);
        panel4.TabIndex = 8;
        // 
        // tvDokumenty
        // 
        tvDokumenty.AllowColumnReorder = true;
        tvDokumenty.BackColorAlternating = System.Drawing.Color.AliceBlue;
        tvDokumenty.DefaultItemHeight = 20;
        tvDokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
        tvDokumenty.FilterStronicowanieObslugaWewnetrzna = false;
        tvDokumenty.FilterTextBox = ftBox;
        tvDokumenty.GridLineColor = System.Drawing.Color.Silver;
        tvDokumenty.GridLines = Komponenty.TreeList.GridLines.VerticalAndHorizontal;
        tvDokumenty.InactiveColors = false;
        tvDokumenty.ItemContextMenu = cmDokument;
        tvDokumenty.KonfigurujKolumny = true;
        tvDokumenty.Location = new System.Drawing.Point(0, 0);
        tvDokumenty.Name = "tvDokumenty";
        tvDokumenty.RozmiarStrony = 50;
        tvDokumenty.ScrollPoziomyKlawisz = true;
        tvDokumenty.Size = new System.Drawing.Size(1079, 253);
        tvDokumenty.Stronicowanie = true;
        tvDokumenty.TabIndex = 3;
        tvDokumenty.ToolTipNaCalejKolumnie = false;
        tvDokumenty.VScrollBarValue = 0;
        tvDokumenty.SelectedItemsChanged += OnSelectedDocumentChanged;
        tvDokumenty.ColumnClick += tvDokumenty_ColumnClick;
        tvDokumenty.ZmianaStrony += tvDokumenty_ZmianaStrony;
        tvDokumenty.Click += tvDokumenty_Click;
        tvDokumenty.DoubleClick += tvDokumenty_DoubleClick;
        tvDokumenty.KeyDown += tvDokumenty_KeyDown;
        tvDokumenty.KeyPress += tvDokumenty_KeyPress;
        // 
        // cmDokument
        // 
        cmDokument.ImageScalingSize = new System.Drawing.Size(20, 20);
        cmDokument.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cmiKontekst, cmiSzczegoly, cmiPozycje, cmiZamknijInternet, cmiUsun, cmiFiskalizuj, cmiWydruk, cmiWydrukPdf, cmiFABezDruk, cmiFakturaParagonowa, cmiZmienKontrahenta, cmiKorektyDlaFA, cmiKorektyDostawy, cmiNowaKorekta, cmiDrukujOryg, cmiDrukujOrygPDF, cmiAnuluj, cmiDefiskalizuj, cmiWzNaMagazyn, cmiZwrotCalosci, cmiPokazObrazDokumentu, cmiZrodloZD, cmiPrzeliczCenyNaWZ, cmiRozlicz, drukujOryginalFKZToolStripMenuItem, podgladDokumentuToolStripMenuItem });
        cmDokument.Name = "cmDokument";
        cmDokument.Size = new System.Drawing.Size(212, 576);
        // 
        // cmiKontekst
        // 
        cmiKontekst.Name = "cmiKontekst";
        cmiKontekst.Size = new System.Drawing.Size(211, 22);
        cmiKontekst.Text = "kontekst";
        cmiKontekst.Click += cmiKontekst_Click;
        // 
        // cmiSzczegoly
        // 
        cmiSzczegoly.Name = "cmiSzczegoly";
        cmiSzczegoly.Size = new System.Drawing.Size(211, 22);
        cmiSzczegoly.Text = "szczegoly";
        cmiSzczegoly.Click += btSzczegoly_Click;
        // 
        // cmiPozycje
        // 
        cmiPozycje.Name = "cmiPozycje";
        cmiPozycje.Size = new System.Drawing.Size(211, 22);
        cmiPozycje.Text = "pozycje";
        cmiPozycje.Click += btPozycje_Click;
        // 
        // cmiZamknijInternet
        // 
        cmiZamknijInternet.Name = "cmiZamknijInternet";
        cmiZamknijInternet.Size = new System.Drawing.Size(211, 22);
        cmiZamknijInternet.Text = "zamknij internet";
        cmiZamknijInternet.Click += btZamknijInternet_Click;
        // 
        // cmiUsun
        // 
        cmiUsun.Name = "cmiUsun";
        cmiUsun.Size = new System.Drawing.Size(211, 22);
        cmiUsun.Text = "usun";
        cmiUsun.Click += btUsun_Click;
        // 
        // cmiFiskalizuj
        // 
        cmiFiskalizuj.Name = "cmiFiskalizuj";
        cmiFiskalizuj.Size = new System.Drawing.Size(211, 22);
        cmiFiskalizuj.Text = "fiskalizuj";
        cmiFiskalizuj.Click += btFiskalizuj_Click;
        // 
        // cmiWydruk
        // 
        cmiWydruk.Name = "cmiWydruk";
        cmiWydruk.Size = new System.Drawing.Size(211, 22);
        cmiWydruk.Text = "wydruk";
        cmiWydruk.Click += btWydruk_Click;
        // 
        // cmiWydrukPdf
        // 
        cmiWydrukPdf.Name = "cmiWydrukPdf";
        cmiWydrukPdf.Size = new System.Drawing.Size(211, 22);
        cmiWydrukPdf.Text = "wydruk Pdf";
        cmiWydrukPdf.Click += cmiWydrukPdf_Click;
        // 
        // cmiFABezDruk
        // 
        cmiFABezDruk.Name = "cmiFABezDruk";
        cmiFABezDruk.Size = new System.Drawing.Size(211, 22);
        cmiFABezDruk.Text = "wystaw bez druk";
        cmiFABezDruk.Click += cmiFABezDruk_Click;
        // 
        // cmiFakturaParagonowa
        // 
        cmiFakturaParagonowa.Name = "cmiFakturaParagonowa";
        cmiFakturaParagonowa.Size = new System.Drawing.Size(211, 22);
        cmiFakturaParagonowa.Text = "faktura paragonowa";
        cmiFakturaParagonowa.Click += btFakturaParagonowa_Click;
        // 
        // cmiZmienKontrahenta
        // 
        cmiZmienKontrahenta.Name = "cmiZmienKontrahenta";
        cmiZmienKontrahenta.Size = new System.Drawing.Size(211, 22);
        cmiZmienKontrahenta.Text = "zmien kontrahenta";
        cmiZmienKontrahenta.Click += btZmienKontrahenta_Click;
        // 
        // cmiKorektyDlaFA
        // 
        cmiKorektyDlaFA.Name = "cmiKorektyDlaFA";
        cmiKorektyDlaFA.Size = new System.Drawing.Size(211, 22);
        cmiKorektyDlaFA.Text = "korekty dla fa";
        cmiKorektyDlaFA.Click += btKorektyDlaFA_Click;
        // 
        // cmiKorektyDostawy
        // 
        cmiKorektyDostawy.Name = "cmiKorektyDostawy";
        cmiKorektyDostawy.Size = new System.Drawing.Size(211, 22);
        cmiKorektyDostawy.Text = "korekty dostawy";
        cmiKorektyDostawy.Click += btKorektyDlaDostawy_Click;
        // 
        // cmiNowaKorekta
        // 
        cmiNowaKorekta.Name = "cmiNowaKorekta";
        cmiNowaKorekta.Size = new System.Drawing.Size(211, 22);
        cmiNowaKorekta.Text = "nowa korekta";
        cmiNowaKorekta.Click += btNowaKorekta_Click;
        // 
        // cmiDrukujOryg
        // 
        cmiDrukujOryg.Name = "cmiDrukujOryg";
        cmiDrukujOryg.Size = new System.Drawing.Size(211, 22);
        cmiDrukujOryg.Text = "Drukuj oryginał";
        cmiDrukujOryg.Click += cmiDrukujOryg_Click;
        // 
        // cmiDrukujOrygPDF
        // 
        cmiDrukujOrygPDF.Name = "cmiDrukujOrygPDF";
        cmiDrukujOrygPDF.Size = new System.Drawing.Size(211, 22);
        cmiDrukujOrygPDF.Text = "Drukuj oryginal do PDFa";
        cmiDrukujOrygPDF.Click += cmiDrukujOrygPDF_Click;
        // 
        // cmiAnuluj
        // 
        cmiAnuluj.Name = "cmiAnuluj";
        cmiAnuluj.Size = new System.Drawing.Size(211, 22);
        cmiAnuluj.Text = "Anuluj dokument";
        cmiAnuluj.Click += cmiAnuluj_Click;
        // 
        // cmiDefiskalizuj
        // 
        cmiDefiskalizuj.Name = "cmiDefiskalizuj";
        cmiDefiskalizuj.Size = new System.Drawing.Size(211, 22);
        cmiDefiskalizuj.Text = "Defiskalizuj";
        cmiDefiskalizuj.Click += cmiDefiskalizuj_Click;
        // 
        // cmiWzNaMagazyn
        // 
        cmiWzNaMagazyn.Name = "cmiWzNaMagazyn";
        cmiWzNaMagazyn.Size = new System.Drawing.Size(211, 22);
        cmiWzNaMagazyn.Text = "Wydrukuj na magazyn";
        cmiWzNaMagazyn.Click += wzNaMagazynToolStripMenuItem_Click;
        // 
        // cmiZwrotCalosci
        // 
        cmiZwrotCalosci.Name = "cmiZwrotCalosci";
        cmiZwrotCalosci.Size = new System.Drawing.Size(211, 22);
        cmiZwrotCalosci.Text = "Zwrot całości";
        cmiZwrotCalosci.Click += cmiZwrotCalosci_Click;
        // 
        // cmiPokazObrazDokumentu
        // 
        cmiPokazObrazDokumentu.Name = "cmiPokazObrazDokumentu";
        cmiPokazObrazDokumentu.Size = new System.Drawing.Size(211, 22);
        cmiPokazObrazDokumentu.Text = "Pokaż obraz dokumentu";
        cmiPokazObrazDokumentu.Click += cmiPokazObrazDokumentu_Click;
        // 
        // cmiZrodloZD
        // 
        cmiZrodloZD.Name = "cmiZrodloZD";
        cmiZrodloZD.Size = new System.Drawing.Size(211, 22);
        cmiZrodloZD.Text = "Pokaż źródło zwrotu";
        cmiZrodloZD.Click += cmiZrodloZD_Click;
        // 
        // cmiPrzeliczCenyNaWZ
        // 
        cmiPrzeliczCenyNaWZ.Name = "cmiPrzeliczCenyNaWZ";
        cmiPrzeliczCenyNaWZ.Size = new System.Drawing.Size(211, 22);
        cmiPrzeliczCenyNaWZ.Text = "Przelicz ceny na WZ";
        cmiPrzeliczCenyNaWZ.Click += cmiPrzeliczCenyNaWZ_Click;
        // 
        // cmiRozlicz
        // 
        cmiRozlicz.Name = "cmiRozlicz";
        cmiRozlicz.Size = new System.Drawing.Size(211, 22);
        cmiRozlicz.Text = "Przejdź do rozliczeń";
        cmiRozlicz.Click += cmiRozlicz_Click;
        // 
        // drukujOryginalFKZToolStripMenuItem
        // 
        drukujOryginalFKZToolStripMenuItem.Enabled = false;
        drukujOryginalFKZToolStripMenuItem.Name = "drukujOryginalFKZToolStripMenuItem";
        drukujOryginalFKZToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
        drukujOryginalFKZToolStripMenuItem.Text = "Drukuj ponownie oryginał";
        drukujOryginalFKZToolStripMenuItem.Click += drukujOryginalFKZToolStripMenuItem_Click;
        // 
        // podgladDokumentuToolStripMenuItem
        // 
        podgladDokumentuToolStripMenuItem.Name = "podgladDokumentuToolStripMenuItem";
        podgladDokumentuToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
        podgladDokumentuToolStripMenuItem.Text = "Podgląd dokumentu";
        podgladDokumentuToolStripMenuItem.Click += podgladDokumentuToolStripMenuItem_Click;
        // 
        // panel3
        // 
        panel3.Controls.Add(ftBox);
        panel3.Controls.Add(edNumer);
        panel3.Dock = System.Windows.Forms.DockStyle.Top;
        panel3.Location = new System.Drawing.Point(0, 0);
        panel3.Name = "panel3";
        panel3.Size = new System.Drawing.Size(1079, 32);
        panel3.TabIndex = 7;
        // 
        // ftBox
        // 
        ftBox.Location = new System.Drawing.Point(2, 2);
        ftBox.Name = "ftBox";
        ftBox.SelectionStart = 0;
        ftBox.Size = new System.Drawing.Size(88, 20);
        ftBox.TabIndex = 5;
        ftBox.ToolTipEraseText = null;
        // 
        // edNumer
        // 
        edNumer.Location = new System.Drawing.Point(2, 2);
        edNumer.Name = "edNumer";
        edNumer.Size = new System.Drawing.Size(96, 20);
        edNumer.TabIndex = 4;
        edNumer.TextChanged += edNumer_TextChanged;
        edNumer.KeyDown += edNumer_KeyDown;
        // 
        // szczegolyRezerwacjiContainerListView
        // 
        szczegolyRezerwacjiContainerListView.BackColorAlternating = System.Drawing.Color.Empty;
        szczegolyRezerwacjiContainerListView.DefaultItemHeight = 20;
        szczegolyRezerwacjiContainerListView.Dock = System.Windows.Forms.DockStyle.Fill;
        szczegolyRezerwacjiContainerListView.FilterStronicowanieObslugaWewnetrzna = false;
        szczegolyRezerwacjiContainerListView.FilterTextBox = null;
        szczegolyRezerwacjiContainerListView.InactiveColors = false;
        szczegolyRezerwacjiContainerListView.Location = new System.Drawing.Point(0, 0);
        szczegolyRezerwacjiContainerListView.Name = "szczegolyRezerwacjiContainerListView";
        szczegolyRezerwacjiContainerListView.RozmiarStrony = 50;
        szczegolyRezerwacjiContainerListView.Size = new System.Drawing.Size(1079, 189);
        szczegolyRezerwacjiContainerListView.TabIndex = 0;
        szczegolyRezerwacjiContainerListView.ToolTipNaCalejKolumnie = false;
        szczegolyRezerwacjiContainerListView.VScrollBarValue = 0;
        // 
        // pageWZ
        // 
        pageWZ.Location = new System.Drawing.Point(4, 22);
        pageWZ.Name = "pageWZ";
        pageWZ.Size = new System.Drawing.Size(1079, 477);
        pageWZ.TabIndex = 1;
        pageWZ.Text = "LZ";
        pageWZ.UseVisualStyleBackColor = true;
        pageWZ.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageDostawy
        // 
        pageDostawy.Location = new System.Drawing.Point(4, 22);
        pageDostawy.Name = "pageDostawy";
        pageDostawy.Size = new System.Drawing.Size(1079, 477);
        pageDostawy.TabIndex = 13;
        pageDostawy.Text = "Dostawy";
        pageDostawy.UseVisualStyleBackColor = true;
        pageDostawy.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pagePZ
        // 
        pagePZ.Location = new System.Drawing.Point(4, 22);
        pagePZ.Name = "pagePZ";
        pagePZ.Size = new System.Drawing.Size(1079, 477);
        pagePZ.TabIndex = 2;
        pagePZ.Text = "PZ";
        pagePZ.UseVisualStyleBackColor = true;
        pagePZ.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageZwroty
        // 
        pageZwroty.Location = new System.Drawing.Point(4, 22);
        pageZwroty.Name = "pageZwroty";
        pageZwroty.Size = new System.Drawing.Size(1079, 477);
        pageZwroty.TabIndex = 15;
        pageZwroty.Text = "Zwroty";
        pageZwroty.UseVisualStyleBackColor = true;
        pageZwroty.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageZD
        // 
        pageZD.Location = new System.Drawing.Point(4, 22);
        pageZD.Name = "pageZD";
        pageZD.Size = new System.Drawing.Size(1079, 477);
        pageZD.TabIndex = 7;
        pageZD.Text = "ZD";
        pageZD.UseVisualStyleBackColor = true;
        pageZD.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageWewn
        // 
        pageWewn.Location = new System.Drawing.Point(4, 22);
        pageWewn.Name = "pageWewn";
        pageWewn.Size = new System.Drawing.Size(1079, 477);
        pageWewn.TabIndex = 10;
        pageWewn.Text = "Dokumenty wewnętrzne";
        pageWewn.UseVisualStyleBackColor = true;
        pageWewn.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pageProforma
        // 
        pageProforma.Location = new System.Drawing.Point(4, 22);
        pageProforma.Name = "pageProforma";
        pageProforma.Size = new System.Drawing.Size(1079, 477);
        pageProforma.TabIndex = 16;
        pageProforma.Text = "Proforma";
        pageProforma.UseVisualStyleBackColor = true;
        pageProforma.DoubleClick += tvDokumenty_DoubleClick;
        // 
        // pagePanele
        // 
        pagePanele.Controls.Add(panProforma);
        pagePanele.Controls.Add(panZD);
        pagePanele.Controls.Add(panFaktury);
        pagePanele.Controls.Add(panZwroty);
        pagePanele.Controls.Add(panWewnetrzne);
        pagePanele.Controls.Add(panRezerwacje);
        pagePanele.Controls.Add(panParagony);
        pagePanele.Controls.Add(panKorekty);
        pagePanele.Controls.Add(panDostawy);
        pagePanele.Controls.Add(panWZ);
        pagePanele.Controls.Add(panPZ);
        pagePanele.Location = new System.Drawing.Point(4, 22);
        pagePanele.Name = "pagePanele";
        pagePanele.Size = new System.Drawing.Size(1079, 477);
        pagePanele.TabIndex = 11;
        pagePanele.Text = "tabPage1";
        pagePanele.UseVisualStyleBackColor = true;
        // 
        // panProforma
        // 
        panProforma.Controls.Add(chbTylkoMojeProforma);
        panProforma.Location = new System.Drawing.Point(67, 408);
        panProforma.Name = "panProforma";
        panProforma.Size = new System.Drawing.Size(627, 26);
        panProforma.TabIndex = 18;
        // 
        // chbTylkoMojeProforma
        // 
        chbTylkoMojeProforma.AutoSize = true;
        chbTylkoMojeProforma.Location = new System.Drawing.Point(22, 7);
        chbTylkoMojeProforma.Name = "chbTylkoMojeProforma";
        chbTylkoMojeProforma.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeProforma.TabIndex = 22;
        chbTylkoMojeProforma.Text = "Tylko Moje";
        chbTylkoMojeProforma.UseVisualStyleBackColor = true;
        chbTylkoMojeProforma.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // panZD
        // 
        panZD.Controls.Add(chbTylkoMojeZD);
        panZD.Controls.Add(cbTylkoWPrzygotZD);
        panZD.Location = new System.Drawing.Point(67, 372);
        panZD.Name = "panZD";
        panZD.Size = new System.Drawing.Size(627, 26);
        panZD.TabIndex = 17;
        // 
        // chbTylkoMojeZD
        // 
        chbTylkoMojeZD.AutoSize = true;
        chbTylkoMojeZD.Location = new System.Drawing.Point(120, 4);
        chbTylkoMojeZD.Name = "chbTylkoMojeZD";
        chbTylkoMojeZD.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeZD.TabIndex = 21;
        chbTylkoMojeZD.Text = "Tylko Moje";
        chbTylkoMojeZD.UseVisualStyleBackColor = true;
        chbTylkoMojeZD.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // cbTylkoWPrzygotZD
        // 
        cbTylkoWPrzygotZD.AutoSize = true;
        cbTylkoWPrzygotZD.Location = new System.Drawing.Point(22, 4);
        cbTylkoWPrzygotZD.Name = "cbTylkoWPrzygotZD";
        cbTylkoWPrzygotZD.Size = new System.Drawing.Size(95, 17);
        cbTylkoWPrzygotZD.TabIndex = 6;
        cbTylkoWPrzygotZD.Text = "Przygotowanie";
        cbTylkoWPrzygotZD.UseVisualStyleBackColor = true;
        cbTylkoWPrzygotZD.CheckedChanged += cbTylkoWPrzygotowaniu_CheckedChanged;
        // 
        // panFaktury
        // 
        panFaktury.Controls.Add(chbTylkoMojeFaktury);
        panFaktury.Controls.Add(cbPodtyp);
        panFaktury.Controls.Add(cbTylkoWPrzygotFA);
        panFaktury.Controls.Add(kLiniaFA);
        panFaktury.Controls.Add(rbZbiorcze);
        panFaktury.Controls.Add(rbKorekty);
        panFaktury.Controls.Add(rbFaktury);
        panFaktury.Controls.Add(btProformaFA);
        panFaktury.Location = new System.Drawing.Point(67, 50);
        panFaktury.Name = "panFaktury";
        panFaktury.Size = new System.Drawing.Size(655, 26);
        panFaktury.TabIndex = 16;
        // 
        // chbTylkoMojeFaktury
        // 
        chbTylkoMojeFaktury.AutoSize = true;
        chbTylkoMojeFaktury.Location = new System.Drawing.Point(389, 3);
        chbTylkoMojeFaktury.Name = "chbTylkoMojeFaktury";
        chbTylkoMojeFaktury.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeFaktury.TabIndex = 22;
        chbTylkoMojeFaktury.Text = "Tylko Moje";
        chbTylkoMojeFaktury.UseVisualStyleBackColor = true;
        chbTylkoMojeFaktury.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // cbPodtyp
        // 
        cbPodtyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbPodtyp.FormattingEnabled = true;
        cbPodtyp.Location = new System.Drawing.Point(520, 0);
        cbPodtyp.Name = "cbPodtyp";
        cbPodtyp.Size = new System.Drawing.Size(132, 21);
        cbPodtyp.TabIndex = 15;
        cbPodtyp.SelectedIndexChanged += cbPodtyp_SelectedIndexChanged;
        // 
        // cbTylkoWPrzygotFA
        // 
        cbTylkoWPrzygotFA.AutoSize = true;
        cbTylkoWPrzygotFA.Location = new System.Drawing.Point(298, 4);
        cbTylkoWPrzygotFA.Name = "cbTylkoWPrzygotFA";
        cbTylkoWPrzygotFA.Size = new System.Drawing.Size(95, 17);
        cbTylkoWPrzygotFA.TabIndex = 14;
        cbTylkoWPrzygotFA.Text = "Przygotowanie";
        cbTylkoWPrzygotFA.UseVisualStyleBackColor = true;
        cbTylkoWPrzygotFA.CheckedChanged += cbTylkoWPrzygotowaniu_CheckedChanged;
        // 
        // kLiniaFA
        // 
        kLiniaFA.BackColor = System.Drawing.SystemColors.ControlDark;
        kLiniaFA.Location = new System.Drawing.Point(282, 2);
        kLiniaFA.Name = "kLiniaFA";
        kLiniaFA.Size = new System.Drawing.Size(1, 18);
        kLiniaFA.TabIndex = 13;
        kLiniaFA.TabStop = false;
        kLiniaFA.Text = "kLinia3";
        // 
        // rbZbiorcze
        // 
        rbZbiorcze.AutoSize = true;
        rbZbiorcze.Location = new System.Drawing.Point(162, 4);
        rbZbiorcze.Name = "rbZbiorcze";
        rbZbiorcze.Size = new System.Drawing.Size(103, 17);
        rbZbiorcze.TabIndex = 3;
        rbZbiorcze.TabStop = true;
        rbZbiorcze.Text = "Korekty zbiorcze";
        rbZbiorcze.UseVisualStyleBackColor = true;
        rbZbiorcze.CheckedChanged += rbFaktury_CheckedChanged;
        // 
        // rbKorekty
        // 
        rbKorekty.AutoSize = true;
        rbKorekty.Location = new System.Drawing.Point(89, 4);
        rbKorekty.Name = "rbKorekty";
        rbKorekty.Size = new System.Drawing.Size(61, 17);
        rbKorekty.TabIndex = 2;
        rbKorekty.TabStop = true;
        rbKorekty.Text = "Korekty";
        rbKorekty.UseVisualStyleBackColor = true;
        rbKorekty.CheckedChanged += rbFaktury_CheckedChanged;
        // 
        // rbFaktury
        // 
        rbFaktury.AutoSize = true;
        rbFaktury.Checked = true;
        rbFaktury.Location = new System.Drawing.Point(22, 4);
        rbFaktury.Name = "rbFaktury";
        rbFaktury.Size = new System.Drawing.Size(60, 17);
        rbFaktury.TabIndex = 0;
        rbFaktury.TabStop = true;
        rbFaktury.Text = "Faktury";
        rbFaktury.UseVisualStyleBackColor = true;
        rbFaktury.CheckedChanged += rbFaktury_CheckedChanged;
        // 
        // btProformaFA
        // 
        btProformaFA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btProformaFA.Location = new System.Drawing.Point(300, 2);
        btProformaFA.Name = "btProformaFA";
        btProformaFA.Size = new System.Drawing.Size(63, 20);
        btProformaFA.TabIndex = 21;
        btProformaFA.Text = "Proforma";
        btProformaFA.UseVisualStyleBackColor = true;
        btProformaFA.Click += btProformaFA_Click;
        // 
        // panZwroty
        // 
        panZwroty.Controls.Add(chbTylkoMojeZwroty);
        panZwroty.Controls.Add(chbTylkoNieZwr);
        panZwroty.Controls.Add(rbBraki);
        panZwroty.Controls.Add(rbWZD);
        panZwroty.Location = new System.Drawing.Point(67, 340);
        panZwroty.Name = "panZwroty";
        panZwroty.Size = new System.Drawing.Size(627, 26);
        panZwroty.TabIndex = 15;
        // 
        // chbTylkoMojeZwroty
        // 
        chbTylkoMojeZwroty.AutoSize = true;
        chbTylkoMojeZwroty.Location = new System.Drawing.Point(312, 4);
        chbTylkoMojeZwroty.Name = "chbTylkoMojeZwroty";
        chbTylkoMojeZwroty.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeZwroty.TabIndex = 21;
        chbTylkoMojeZwroty.Text = "Tylko Moje";
        chbTylkoMojeZwroty.UseVisualStyleBackColor = true;
        chbTylkoMojeZwroty.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // chbTylkoNieZwr
        // 
        chbTylkoNieZwr.AutoSize = true;
        chbTylkoNieZwr.Location = new System.Drawing.Point(162, 4);
        chbTylkoNieZwr.Name = "chbTylkoNieZwr";
        chbTylkoNieZwr.Size = new System.Drawing.Size(155, 17);
        chbTylkoNieZwr.TabIndex = 6;
        chbTylkoNieZwr.Text = "Tylko nie przypisane do ZD";
        chbTylkoNieZwr.UseVisualStyleBackColor = true;
        chbTylkoNieZwr.CheckedChanged += chbTylkoNieZwr_CheckedChanged;
        // 
        // rbBraki
        // 
        rbBraki.AutoSize = true;
        rbBraki.Location = new System.Drawing.Point(100, 4);
        rbBraki.Name = "rbBraki";
        rbBraki.Size = new System.Drawing.Size(49, 17);
        rbBraki.TabIndex = 1;
        rbBraki.TabStop = true;
        rbBraki.Text = "Braki";
        rbBraki.UseVisualStyleBackColor = true;
        rbBraki.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // rbWZD
        // 
        rbWZD.AutoSize = true;
        rbWZD.Checked = true;
        rbWZD.Location = new System.Drawing.Point(22, 4);
        rbWZD.Name = "rbWZD";
        rbWZD.Size = new System.Drawing.Size(66, 17);
        rbWZD.TabIndex = 0;
        rbWZD.TabStop = true;
        rbWZD.Text = "LZ zwrot";
        rbWZD.UseVisualStyleBackColor = true;
        rbWZD.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // panWewnetrzne
        // 
        panWewnetrzne.Controls.Add(cbMMNotAccepted);
        panWewnetrzne.Controls.Add(chbTylkoMojeWewnetrzne);
        panWewnetrzne.Controls.Add(cbZTZKPrzygot);
        panWewnetrzne.Controls.Add(kLinia3);
        panWewnetrzne.Controls.Add(rbZT);
        panWewnetrzne.Controls.Add(rbAnulowane);
        panWewnetrzne.Controls.Add(rbRW);
        panWewnetrzne.Controls.Add(rbMM);
        panWewnetrzne.Location = new System.Drawing.Point(67, 304);
        panWewnetrzne.Name = "panWewnetrzne";
        panWewnetrzne.Size = new System.Drawing.Size(672, 26);
        panWewnetrzne.TabIndex = 14;
        // 
        // cbMMNotAccepted
        // 
        cbMMNotAccepted.AutoSize = true;
        cbMMNotAccepted.Location = new System.Drawing.Point(573, 4);
        cbMMNotAccepted.Name = "cbMMNotAccepted";
        cbMMNotAccepted.Size = new System.Drawing.Size(78, 17);
        cbMMNotAccepted.TabIndex = 22;
        cbMMNotAccepted.Text = "Nieprzyjęte";
        cbMMNotAccepted.UseVisualStyleBackColor = true;
        cbMMNotAccepted.CheckedChanged += cbMMNotAccepted_CheckedChanged;
        // 
        // chbTylkoMojeWewnetrzne
        // 
        chbTylkoMojeWewnetrzne.AutoSize = true;
        chbTylkoMojeWewnetrzne.Location = new System.Drawing.Point(491, 4);
        chbTylkoMojeWewnetrzne.Name = "chbTylkoMojeWewnetrzne";
        chbTylkoMojeWewnetrzne.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeWewnetrzne.TabIndex = 21;
        chbTylkoMojeWewnetrzne.Text = "Tylko Moje";
        chbTylkoMojeWewnetrzne.UseVisualStyleBackColor = true;
        chbTylkoMojeWewnetrzne.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // cbZTZKPrzygot
        // 
        cbZTZKPrzygot.AutoSize = true;
        cbZTZKPrzygot.Location = new System.Drawing.Point(392, 5);
        cbZTZKPrzygot.Name = "cbZTZKPrzygot";
        cbZTZKPrzygot.Size = new System.Drawing.Size(95, 17);
        cbZTZKPrzygot.TabIndex = 16;
        cbZTZKPrzygot.Text = "Przygotowanie";
        cbZTZKPrzygot.UseVisualStyleBackColor = true;
        cbZTZKPrzygot.CheckedChanged += cbZTZKPrzygot_CheckedChanged;
        // 
        // kLinia3
        // 
        kLinia3.BackColor = System.Drawing.SystemColors.ControlDark;
        kLinia3.Location = new System.Drawing.Point(376, 2);
        kLinia3.Name = "kLinia3";
        kLinia3.Size = new System.Drawing.Size(1, 18);
        kLinia3.TabIndex = 15;
        kLinia3.TabStop = false;
        kLinia3.Text = "kLinia3";
        // 
        // rbZT
        // 
        rbZT.AutoSize = true;
        rbZT.Location = new System.Drawing.Point(260, 4);
        rbZT.Name = "rbZT";
        rbZT.Size = new System.Drawing.Size(115, 17);
        rbZT.TabIndex = 5;
        rbZT.TabStop = true;
        rbZT.Text = "Zamiana towarowa";
        rbZT.UseVisualStyleBackColor = true;
        rbZT.CheckedChanged += rbMM_CheckedChanged;
        // 
        // rbAnulowane
        // 
        rbAnulowane.AutoSize = true;
        rbAnulowane.Location = new System.Drawing.Point(173, 4);
        rbAnulowane.Name = "rbAnulowane";
        rbAnulowane.Size = new System.Drawing.Size(78, 17);
        rbAnulowane.TabIndex = 4;
        rbAnulowane.TabStop = true;
        rbAnulowane.Text = "Anulowane";
        rbAnulowane.UseVisualStyleBackColor = true;
        rbAnulowane.CheckedChanged += rbMM_CheckedChanged;
        // 
        // rbRW
        // 
        rbRW.AutoSize = true;
        rbRW.Location = new System.Drawing.Point(100, 4);
        rbRW.Name = "rbRW";
        rbRW.Size = new System.Drawing.Size(44, 17);
        rbRW.TabIndex = 1;
        rbRW.TabStop = true;
        rbRW.Text = "RW";
        rbRW.UseVisualStyleBackColor = true;
        rbRW.CheckedChanged += rbMM_CheckedChanged;
        // 
        // rbMM
        // 
        rbMM.AutoSize = true;
        rbMM.Checked = true;
        rbMM.Location = new System.Drawing.Point(22, 4);
        rbMM.Name = "rbMM";
        rbMM.Size = new System.Drawing.Size(43, 17);
        rbMM.TabIndex = 0;
        rbMM.TabStop = true;
        rbMM.Text = "MM";
        rbMM.UseVisualStyleBackColor = true;
        rbMM.CheckedChanged += rbMM_CheckedChanged;
        // 
        // panRezerwacje
        // 
        panRezerwacje.Controls.Add(chbUkryjSystemoweRezerwacje);
        panRezerwacje.Controls.Add(chbTylkoMojeRezerwacje);
        panRezerwacje.Controls.Add(btZamowienie);
        panRezerwacje.Controls.Add(cbTylkoReklamowe);
        panRezerwacje.Controls.Add(btProforma);
        panRezerwacje.Controls.Add(btMail);
        panRezerwacje.Controls.Add(btZrealizowane);
        panRezerwacje.Controls.Add(rbRezSpecjalne);
        panRezerwacje.Controls.Add(rbRezOczekujace);
        panRezerwacje.Controls.Add(rbRezZalozone);
        panRezerwacje.Location = new System.Drawing.Point(67, 268);
        panRezerwacje.Name = "panRezerwacje";
        panRezerwacje.Size = new System.Drawing.Size(950, 26);
        panRezerwacje.TabIndex = 12;
        // 
        // chbUkryjSystemoweRezerwacje
        // 
        chbUkryjSystemoweRezerwacje.AutoSize = true;
        chbUkryjSystemoweRezerwacje.Location = new System.Drawing.Point(842, 4);
        chbUkryjSystemoweRezerwacje.Name = "chbUkryjSystemoweRezerwacje";
        chbUkryjSystemoweRezerwacje.Size = new System.Drawing.Size(85, 17);
        chbUkryjSystemoweRezerwacje.TabIndex = 23;
        chbUkryjSystemoweRezerwacje.Text = "Ukryj system";
        chbUkryjSystemoweRezerwacje.UseVisualStyleBackColor = true;
        chbUkryjSystemoweRezerwacje.CheckedChanged += chbUkryjSystemowe_CheckedChanged;
        // 
        // chbTylkoMojeRezerwacje
        // 
        chbTylkoMojeRezerwacje.AutoSize = true;
        chbTylkoMojeRezerwacje.Location = new System.Drawing.Point(760, 4);
        chbTylkoMojeRezerwacje.Name = "chbTylkoMojeRezerwacje";
        chbTylkoMojeRezerwacje.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeRezerwacje.TabIndex = 22;
        chbTylkoMojeRezerwacje.Text = "Tylko Moje";
        chbTylkoMojeRezerwacje.UseVisualStyleBackColor = true;
        chbTylkoMojeRezerwacje.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // btZamowienie
        // 
        btZamowienie.Location = new System.Drawing.Point(173, 2);
        btZamowienie.Name = "btZamowienie";
        btZamowienie.Size = new System.Drawing.Size(62, 20);
        btZamowienie.TabIndex = 21;
        btZamowienie.Text = "Zamówienie";
        btZamowienie.UseVisualStyleBackColor = true;
        btZamowienie.Click += btZamowienie_Click;
        // 
        // cbTylkoReklamowe
        // 
        cbTylkoReklamowe.AutoSize = true;
        cbTylkoReklamowe.Location = new System.Drawing.Point(463, 4);
        cbTylkoReklamowe.Name = "cbTylkoReklamowe";
        cbTylkoReklamowe.Size = new System.Drawing.Size(106, 17);
        cbTylkoReklamowe.TabIndex = 20;
        cbTylkoReklamowe.Text = "Tylko reklamowe";
        cbTylkoReklamowe.UseVisualStyleBackColor = true;
        cbTylkoReklamowe.CheckedChanged += chbRezReklamacje_CheckedChanged;
        // 
        // btProforma
        // 
        btProforma.Location = new System.Drawing.Point(698, 2);
        btProforma.Name = "btProforma";
        btProforma.Size = new System.Drawing.Size(58, 20);
        btProforma.TabIndex = 19;
        btProforma.Text = "Proforma";
        btProforma.UseVisualStyleBackColor = true;
        btProforma.Click += btProforma_Click;
        // 
        // btMail
        // 
        btMail.Location = new System.Drawing.Point(645, 2);
        btMail.Name = "btMail";
        btMail.Size = new System.Drawing.Size(48, 20);
        btMail.TabIndex = 18;
        btMail.Text = "Mail";
        btMail.UseVisualStyleBackColor = true;
        btMail.Click += btMail_Click;
        // 
        // btZrealizowane
        // 
        btZrealizowane.Location = new System.Drawing.Point(573, 2);
        btZrealizowane.Name = "btZrealizowane";
        btZrealizowane.Size = new System.Drawing.Size(68, 20);
        btZrealizowane.TabIndex = 17;
        btZrealizowane.Text = "Zrealizowane";
        btZrealizowane.UseVisualStyleBackColor = true;
        btZrealizowane.Click += btZrealizowane_Click;
        // 
        // rbRezSpecjalne
        // 
        rbRezSpecjalne.AutoSize = true;
        rbRezSpecjalne.Location = new System.Drawing.Point(382, 4);
        rbRezSpecjalne.Name = "rbRezSpecjalne";
        rbRezSpecjalne.Size = new System.Drawing.Size(72, 17);
        rbRezSpecjalne.TabIndex = 15;
        rbRezSpecjalne.TabStop = true;
        rbRezSpecjalne.Text = "Specjalne";
        rbRezSpecjalne.UseVisualStyleBackColor = true;
        rbRezSpecjalne.CheckedChanged += rbRezSpecjalne_CheckedChanged;
        // 
        // rbRezOczekujace
        // 
        rbRezOczekujace.AutoSize = true;
        rbRezOczekujace.Location = new System.Drawing.Point(96, 4);
        rbRezOczekujace.Name = "rbRezOczekujace";
        rbRezOczekujace.Size = new System.Drawing.Size(82, 17);
        rbRezOczekujace.TabIndex = 4;
        rbRezOczekujace.TabStop = true;
        rbRezOczekujace.Text = "Oczekujące";
        rbRezOczekujace.UseVisualStyleBackColor = true;
        rbRezOczekujace.CheckedChanged += rbRezZalozone_CheckedChanged;
        // 
        // rbRezZalozone
        // 
        rbRezZalozone.AutoSize = true;
        rbRezZalozone.Checked = true;
        rbRezZalozone.Location = new System.Drawing.Point(22, 4);
        rbRezZalozone.Name = "rbRezZalozone";
        rbRezZalozone.Size = new System.Drawing.Size(65, 17);
        rbRezZalozone.TabIndex = 0;
        rbRezZalozone.TabStop = true;
        rbRezZalozone.Text = "Złożone";
        rbRezZalozone.UseVisualStyleBackColor = true;
        rbRezZalozone.CheckedChanged += rbRezZalozone_CheckedChanged;
        // 
        // panParagony
        // 
        panParagony.Controls.Add(chbTylkoMojeParagony);
        panParagony.Controls.Add(cbBezZafakturowanych);
        panParagony.Controls.Add(cbTylkoWPrzygotPG);
        panParagony.Controls.Add(cbTylkoNiefiskalne);
        panParagony.Controls.Add(liniaPar);
        panParagony.Controls.Add(rbKorektyPar);
        panParagony.Controls.Add(rbParagony);
        panParagony.Controls.Add(btProformaPG);
        panParagony.Location = new System.Drawing.Point(67, 235);
        panParagony.Name = "panParagony";
        panParagony.Size = new System.Drawing.Size(845, 26);
        panParagony.TabIndex = 13;
        // 
        // chbTylkoMojeParagony
        // 
        chbTylkoMojeParagony.AutoSize = true;
        chbTylkoMojeParagony.Location = new System.Drawing.Point(678, 4);
        chbTylkoMojeParagony.Name = "chbTylkoMojeParagony";
        chbTylkoMojeParagony.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeParagony.TabIndex = 21;
        chbTylkoMojeParagony.Text = "Tylko Moje";
        chbTylkoMojeParagony.UseVisualStyleBackColor = true;
        chbTylkoMojeParagony.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // cbBezZafakturowanych
        // 
        cbBezZafakturowanych.AutoSize = true;
        cbBezZafakturowanych.Location = new System.Drawing.Point(456, 4);
        cbBezZafakturowanych.Name = "cbBezZafakturowanych";
        cbBezZafakturowanych.Size = new System.Drawing.Size(128, 17);
        cbBezZafakturowanych.TabIndex = 13;
        cbBezZafakturowanych.Text = "Bez zafakturowanych";
        cbBezZafakturowanych.UseVisualStyleBackColor = true;
        cbBezZafakturowanych.CheckedChanged += cbBezZafakturowanych_CheckedChanged;
        // 
        // cbTylkoWPrzygotPG
        // 
        cbTylkoWPrzygotPG.AutoSize = true;
        cbTylkoWPrzygotPG.Location = new System.Drawing.Point(264, 4);
        cbTylkoWPrzygotPG.Name = "cbTylkoWPrzygotPG";
        cbTylkoWPrzygotPG.Size = new System.Drawing.Size(95, 17);
        cbTylkoWPrzygotPG.TabIndex = 12;
        cbTylkoWPrzygotPG.Text = "Przygotowanie";
        cbTylkoWPrzygotPG.UseVisualStyleBackColor = true;
        cbTylkoWPrzygotPG.CheckedChanged += cbTylkoWPrzygotowaniu_CheckedChanged;
        // 
        // cbTylkoNiefiskalne
        // 
        cbTylkoNiefiskalne.AutoSize = true;
        cbTylkoNiefiskalne.Location = new System.Drawing.Point(365, 4);
        cbTylkoNiefiskalne.Name = "cbTylkoNiefiskalne";
        cbTylkoNiefiskalne.Size = new System.Drawing.Size(78, 17);
        cbTylkoNiefiskalne.TabIndex = 11;
        cbTylkoNiefiskalne.Text = "Niefiskalne";
        cbTylkoNiefiskalne.UseVisualStyleBackColor = true;
        cbTylkoNiefiskalne.CheckedChanged += cbTylkoNiefiskalne_CheckedChanged;
        // 
        // liniaPar
        // 
        liniaPar.BackColor = System.Drawing.SystemColors.ControlDark;
        liniaPar.Location = new System.Drawing.Point(235, 1);
        liniaPar.Name = "liniaPar";
        liniaPar.Size = new System.Drawing.Size(1, 18);
        liniaPar.TabIndex = 10;
        liniaPar.TabStop = false;
        liniaPar.Text = "kLinia3";
        // 
        // rbKorektyPar
        // 
        rbKorektyPar.AutoSize = true;
        rbKorektyPar.Location = new System.Drawing.Point(100, 4);
        rbKorektyPar.Name = "rbKorektyPar";
        rbKorektyPar.Size = new System.Drawing.Size(132, 17);
        rbKorektyPar.TabIndex = 3;
        rbKorektyPar.TabStop = true;
        rbKorektyPar.Text = "Korekty do paragonów";
        rbKorektyPar.UseVisualStyleBackColor = true;
        rbKorektyPar.CheckedChanged += rbFaktury_CheckedChanged;
        // 
        // rbParagony
        // 
        rbParagony.AutoSize = true;
        rbParagony.Location = new System.Drawing.Point(22, 4);
        rbParagony.Name = "rbParagony";
        rbParagony.Size = new System.Drawing.Size(70, 17);
        rbParagony.TabIndex = 1;
        rbParagony.TabStop = true;
        rbParagony.Text = "Paragony";
        rbParagony.UseVisualStyleBackColor = true;
        rbParagony.CheckedChanged += rbFaktury_CheckedChanged;
        // 
        // btProformaPG
        // 
        btProformaPG.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btProformaPG.Location = new System.Drawing.Point(600, 2);
        btProformaPG.Name = "btProformaPG";
        btProformaPG.Size = new System.Drawing.Size(63, 20);
        btProformaPG.TabIndex = 21;
        btProformaPG.Text = "Proforma";
        btProformaPG.UseVisualStyleBackColor = true;
        btProformaPG.Click += btProformaPG_Click;
        // 
        // panKorekty
        // 
        panKorekty.Controls.Add(lbKorektyDlaFA);
        panKorekty.Location = new System.Drawing.Point(67, 199);
        panKorekty.Name = "panKorekty";
        panKorekty.Size = new System.Drawing.Size(863, 26);
        panKorekty.TabIndex = 12;
        // 
        // lbKorektyDlaFA
        // 
        lbKorektyDlaFA.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        lbKorektyDlaFA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        lbKorektyDlaFA.ForeColor = System.Drawing.Color.Blue;
        lbKorektyDlaFA.Location = new System.Drawing.Point(7, 0);
        lbKorektyDlaFA.Name = "lbKorektyDlaFA";
        lbKorektyDlaFA.Size = new System.Drawing.Size(838, 26);
        lbKorektyDlaFA.TabIndex = 0;
        lbKorektyDlaFA.Text = "label1";
        lbKorektyDlaFA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panDostawy
        // 
        panDostawy.Controls.Add(chbTylkoMojeDostawy);
        panDostawy.Controls.Add(rbPwM);
        panDostawy.Controls.Add(rbDostSpec);
        panDostawy.Controls.Add(rbDK);
        panDostawy.Controls.Add(liniaDostSprawdzona);
        panDostawy.Controls.Add(chbDostSprawdzona);
        panDostawy.Controls.Add(rbWPrzygotowaniuDost);
        panDostawy.Controls.Add(rbWszystkieDost);
        panDostawy.Location = new System.Drawing.Point(67, 164);
        panDostawy.Name = "panDostawy";
        panDostawy.Size = new System.Drawing.Size(627, 26);
        panDostawy.TabIndex = 11;
        // 
        // chbTylkoMojeDostawy
        // 
        chbTylkoMojeDostawy.AutoSize = true;
        chbTylkoMojeDostawy.Location = new System.Drawing.Point(520, 5);
        chbTylkoMojeDostawy.Name = "chbTylkoMojeDostawy";
        chbTylkoMojeDostawy.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeDostawy.TabIndex = 21;
        chbTylkoMojeDostawy.Text = "Tylko Moje";
        chbTylkoMojeDostawy.UseVisualStyleBackColor = true;
        chbTylkoMojeDostawy.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // rbPwM
        // 
        rbPwM.AutoSize = true;
        rbPwM.Location = new System.Drawing.Point(368, 4);
        rbPwM.Name = "rbPwM";
        rbPwM.Size = new System.Drawing.Size(148, 17);
        rbPwM.TabIndex = 13;
        rbPwM.TabStop = true;
        rbPwM.Text = "przychód wewnętrzny MM";
        rbPwM.UseVisualStyleBackColor = true;
        rbPwM.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // rbDostSpec
        // 
        rbDostSpec.AutoSize = true;
        rbDostSpec.Location = new System.Drawing.Point(208, 4);
        rbDostSpec.Name = "rbDostSpec";
        rbDostSpec.Size = new System.Drawing.Size(72, 17);
        rbDostSpec.TabIndex = 13;
        rbDostSpec.TabStop = true;
        rbDostSpec.Text = "Specjalna";
        rbDostSpec.UseVisualStyleBackColor = true;
        rbDostSpec.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // rbDK
        // 
        rbDK.AutoSize = true;
        rbDK.Location = new System.Drawing.Point(298, 4);
        rbDK.Name = "rbDK";
        rbDK.Size = new System.Drawing.Size(61, 17);
        rbDK.TabIndex = 12;
        rbDK.TabStop = true;
        rbDK.Text = "Korekty";
        rbDK.UseVisualStyleBackColor = true;
        rbDK.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // liniaDostSprawdzona
        // 
        liniaDostSprawdzona.BackColor = System.Drawing.SystemColors.ControlDark;
        liniaDostSprawdzona.Location = new System.Drawing.Point(389, 2);
        liniaDostSprawdzona.Name = "liniaDostSprawdzona";
        liniaDostSprawdzona.Size = new System.Drawing.Size(1, 18);
        liniaDostSprawdzona.TabIndex = 11;
        liniaDostSprawdzona.TabStop = false;
        liniaDostSprawdzona.Text = "kLinia3";
        // 
        // chbDostSprawdzona
        // 
        chbDostSprawdzona.AutoSize = true;
        chbDostSprawdzona.Location = new System.Drawing.Point(398, 5);
        chbDostSprawdzona.Name = "chbDostSprawdzona";
        chbDostSprawdzona.Size = new System.Drawing.Size(112, 17);
        chbDostSprawdzona.TabIndex = 5;
        chbDostSprawdzona.Text = "Tylko sprawdzone";
        chbDostSprawdzona.UseVisualStyleBackColor = true;
        chbDostSprawdzona.CheckedChanged += chbDostSprawdzona_CheckedChanged;
        // 
        // rbWPrzygotowaniuDost
        // 
        rbWPrzygotowaniuDost.AutoSize = true;
        rbWPrzygotowaniuDost.Location = new System.Drawing.Point(96, 4);
        rbWPrzygotowaniuDost.Name = "rbWPrzygotowaniuDost";
        rbWPrzygotowaniuDost.Size = new System.Drawing.Size(107, 17);
        rbWPrzygotowaniuDost.TabIndex = 4;
        rbWPrzygotowaniuDost.TabStop = true;
        rbWPrzygotowaniuDost.Text = "W przygotowaniu";
        rbWPrzygotowaniuDost.UseVisualStyleBackColor = true;
        rbWPrzygotowaniuDost.CheckedChanged += rbWszystkieDost_CheckedChanged;
        // 
        // rbWszystkieDost
        // 
        rbWszystkieDost.AutoSize = true;
        rbWszystkieDost.Checked = true;
        rbWszystkieDost.Location = new System.Drawing.Point(22, 4);
        rbWszystkieDost.Name = "rbWszystkieDost";
        rbWszystkieDost.Size = new System.Drawing.Size(73, 17);
        rbWszystkieDost.TabIndex = 0;
        rbWszystkieDost.TabStop = true;
        rbWszystkieDost.Text = "Wszystkie";
        rbWszystkieDost.UseVisualStyleBackColor = true;
        rbWszystkieDost.CheckedChanged += rbWszystkieDost_CheckedChanged;
        // 
        // panWZ
        // 
        panWZ.Controls.Add(chbUkryjSystemoweWZ);
        panWZ.Controls.Add(chbTylkoMojeWZ);
        panWZ.Controls.Add(btProformaWZ);
        panWZ.Controls.Add(btWzNaMM);
        panWZ.Controls.Add(rbReklamoweWz);
        panWZ.Controls.Add(kLinia1);
        panWZ.Controls.Add(cbTylkoDoFakt);
        panWZ.Controls.Add(rbMieszaneZam);
        panWZ.Controls.Add(rbNieokresloneZam);
        panWZ.Controls.Add(rbNaPrzymiarkeZam);
        panWZ.Controls.Add(rbNaFaktureZam);
        panWZ.Controls.Add(rbWszystkieZam);
        panWZ.Location = new System.Drawing.Point(4, 126);
        panWZ.Name = "panWZ";
        panWZ.Size = new System.Drawing.Size(1156, 26);
        panWZ.TabIndex = 10;
        // 
        // chbUkryjSystemoweWZ
        // 
        chbUkryjSystemoweWZ.AutoSize = true;
        chbUkryjSystemoweWZ.Location = new System.Drawing.Point(1044, 5);
        chbUkryjSystemoweWZ.Name = "chbUkryjSystemoweWZ";
        chbUkryjSystemoweWZ.Size = new System.Drawing.Size(85, 17);
        chbUkryjSystemoweWZ.TabIndex = 24;
        chbUkryjSystemoweWZ.Text = "Ukryj system";
        chbUkryjSystemoweWZ.UseVisualStyleBackColor = true;
        chbUkryjSystemoweWZ.CheckedChanged += chbUkryjSystemowe_CheckedChanged;
        // 
        // chbTylkoMojeWZ
        // 
        chbTylkoMojeWZ.AutoSize = true;
        chbTylkoMojeWZ.Location = new System.Drawing.Point(959, 5);
        chbTylkoMojeWZ.Name = "chbTylkoMojeWZ";
        chbTylkoMojeWZ.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojeWZ.TabIndex = 20;
        chbTylkoMojeWZ.Text = "Tylko Moje";
        chbTylkoMojeWZ.UseVisualStyleBackColor = true;
        chbTylkoMojeWZ.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // btProformaWZ
        // 
        btProformaWZ.Location = new System.Drawing.Point(729, 2);
        btProformaWZ.Name = "btProformaWZ";
        btProformaWZ.Size = new System.Drawing.Size(63, 20);
        btProformaWZ.TabIndex = 21;
        btProformaWZ.Text = "Proforma";
        btProformaWZ.UseVisualStyleBackColor = true;
        btProformaWZ.Click += btProformaWZ_Click;
        // 
        // btWzNaMM
        // 
        btWzNaMM.Location = new System.Drawing.Point(682, 2);
        btWzNaMM.Name = "btWzNaMM";
        btWzNaMM.Size = new System.Drawing.Size(43, 20);
        btWzNaMM.TabIndex = 19;
        btWzNaMM.Text = "MM";
        btWzNaMM.UseVisualStyleBackColor = true;
        btWzNaMM.Click += btWzNaMM_Click;
        // 
        // rbReklamoweWz
        // 
        rbReklamoweWz.AutoSize = true;
        rbReklamoweWz.Location = new System.Drawing.Point(575, 4);
        rbReklamoweWz.Name = "rbReklamoweWz";
        rbReklamoweWz.Size = new System.Drawing.Size(81, 17);
        rbReklamoweWz.TabIndex = 7;
        rbReklamoweWz.TabStop = true;
        rbReklamoweWz.Text = "Reklamowe";
        rbReklamoweWz.UseVisualStyleBackColor = true;
        rbReklamoweWz.CheckedChanged += rbWszystkieZam_CheckedChanged;
        // 
        // kLinia1
        // 
        kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
        kLinia1.Location = new System.Drawing.Point(567, 0);
        kLinia1.Name = "kLinia1";
        kLinia1.Size = new System.Drawing.Size(1, 18);
        kLinia1.TabIndex = 6;
        kLinia1.TabStop = false;
        kLinia1.Text = "kLinia1";
        // 
        // cbTylkoDoFakt
        // 
        cbTylkoDoFakt.AutoSize = true;
        cbTylkoDoFakt.Location = new System.Drawing.Point(464, 4);
        cbTylkoDoFakt.Name = "cbTylkoDoFakt";
        cbTylkoDoFakt.Size = new System.Drawing.Size(119, 17);
        cbTylkoDoFakt.TabIndex = 5;
        cbTylkoDoFakt.Text = "Tylko nieprzypisane";
        cbTylkoDoFakt.UseVisualStyleBackColor = true;
        cbTylkoDoFakt.CheckedChanged += cbTylkoDoFakt_CheckedChanged;
        // 
        // rbMieszaneZam
        // 
        rbMieszaneZam.AutoSize = true;
        rbMieszaneZam.Location = new System.Drawing.Point(281, 4);
        rbMieszaneZam.Name = "rbMieszaneZam";
        rbMieszaneZam.Size = new System.Drawing.Size(70, 17);
        rbMieszaneZam.TabIndex = 4;
        rbMieszaneZam.TabStop = true;
        rbMieszaneZam.Text = "Mieszane";
        rbMieszaneZam.UseVisualStyleBackColor = true;
        rbMieszaneZam.CheckedChanged += rbWszystkieZam_CheckedChanged;
        // 
        // rbNieokresloneZam
        // 
        rbNieokresloneZam.AutoSize = true;
        rbNieokresloneZam.Location = new System.Drawing.Point(356, 4);
        rbNieokresloneZam.Name = "rbNieokresloneZam";
        rbNieokresloneZam.Size = new System.Drawing.Size(87, 17);
        rbNieokresloneZam.TabIndex = 3;
        rbNieokresloneZam.TabStop = true;
        rbNieokresloneZam.Text = "Nieokreślone";
        rbNieokresloneZam.UseVisualStyleBackColor = true;
        rbNieokresloneZam.CheckedChanged += rbWszystkieZam_CheckedChanged;
        // 
        // rbNaPrzymiarkeZam
        // 
        rbNaPrzymiarkeZam.AutoSize = true;
        rbNaPrzymiarkeZam.Location = new System.Drawing.Point(183, 4);
        rbNaPrzymiarkeZam.Name = "rbNaPrzymiarkeZam";
        rbNaPrzymiarkeZam.Size = new System.Drawing.Size(92, 17);
        rbNaPrzymiarkeZam.TabIndex = 2;
        rbNaPrzymiarkeZam.TabStop = true;
        rbNaPrzymiarkeZam.Text = "Na przymiarkę";
        rbNaPrzymiarkeZam.UseVisualStyleBackColor = true;
        rbNaPrzymiarkeZam.CheckedChanged += rbWszystkieZam_CheckedChanged;
        // 
        // rbNaFaktureZam
        // 
        rbNaFaktureZam.AutoSize = true;
        rbNaFaktureZam.Location = new System.Drawing.Point(106, 4);
        rbNaFaktureZam.Name = "rbNaFaktureZam";
        rbNaFaktureZam.Size = new System.Drawing.Size(75, 17);
        rbNaFaktureZam.TabIndex = 1;
        rbNaFaktureZam.TabStop = true;
        rbNaFaktureZam.Text = "Na fakturę";
        rbNaFaktureZam.UseVisualStyleBackColor = true;
        rbNaFaktureZam.CheckedChanged += rbWszystkieZam_CheckedChanged;
        // 
        // rbWszystkieZam
        // 
        rbWszystkieZam.AutoSize = true;
        rbWszystkieZam.Checked = true;
        rbWszystkieZam.Location = new System.Drawing.Point(22, 4);
        rbWszystkieZam.Name = "rbWszystkieZam";
        rbWszystkieZam.Size = new System.Drawing.Size(73, 17);
        rbWszystkieZam.TabIndex = 0;
        rbWszystkieZam.TabStop = true;
        rbWszystkieZam.Text = "Wszystkie";
        rbWszystkieZam.UseVisualStyleBackColor = true;
        rbWszystkieZam.CheckedChanged += rbWszystkieZam_CheckedChanged;
        // 
        // panPZ
        // 
        panPZ.Controls.Add(chbTylkoMojePZ);
        panPZ.Controls.Add(rbReklamowePZ);
        panPZ.Controls.Add(kLinia2);
        panPZ.Controls.Add(rbPrzesuniecia);
        panPZ.Controls.Add(rbZwroty);
        panPZ.Controls.Add(rbDostawy);
        panPZ.Controls.Add(rbWszystkiePZ);
        panPZ.Location = new System.Drawing.Point(67, 84);
        panPZ.Name = "panPZ";
        panPZ.Size = new System.Drawing.Size(627, 26);
        panPZ.TabIndex = 9;
        // 
        // chbTylkoMojePZ
        // 
        chbTylkoMojePZ.AutoSize = true;
        chbTylkoMojePZ.Location = new System.Drawing.Point(460, 3);
        chbTylkoMojePZ.Name = "chbTylkoMojePZ";
        chbTylkoMojePZ.Size = new System.Drawing.Size(78, 17);
        chbTylkoMojePZ.TabIndex = 21;
        chbTylkoMojePZ.Text = "Tylko Moje";
        chbTylkoMojePZ.UseVisualStyleBackColor = true;
        chbTylkoMojePZ.CheckedChanged += chbTylkoMoje_CheckedChanged;
        // 
        // rbReklamowePZ
        // 
        rbReklamowePZ.AutoSize = true;
        rbReklamowePZ.Location = new System.Drawing.Point(355, 4);
        rbReklamowePZ.Name = "rbReklamowePZ";
        rbReklamowePZ.Size = new System.Drawing.Size(81, 17);
        rbReklamowePZ.TabIndex = 9;
        rbReklamowePZ.TabStop = true;
        rbReklamowePZ.Text = "Reklamowe";
        rbReklamowePZ.UseVisualStyleBackColor = true;
        rbReklamowePZ.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // kLinia2
        // 
        kLinia2.BackColor = System.Drawing.SystemColors.ControlDark;
        kLinia2.Location = new System.Drawing.Point(342, 2);
        kLinia2.Name = "kLinia2";
        kLinia2.Size = new System.Drawing.Size(1, 18);
        kLinia2.TabIndex = 8;
        kLinia2.TabStop = false;
        kLinia2.Text = "kLinia2";
        // 
        // rbPrzesuniecia
        // 
        rbPrzesuniecia.AutoSize = true;
        rbPrzesuniecia.Location = new System.Drawing.Point(240, 4);
        rbPrzesuniecia.Name = "rbPrzesuniecia";
        rbPrzesuniecia.Size = new System.Drawing.Size(85, 17);
        rbPrzesuniecia.TabIndex = 3;
        rbPrzesuniecia.TabStop = true;
        rbPrzesuniecia.Text = "Przesunięcia";
        rbPrzesuniecia.UseVisualStyleBackColor = true;
        rbPrzesuniecia.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // rbZwroty
        // 
        rbZwroty.AutoSize = true;
        rbZwroty.Location = new System.Drawing.Point(173, 4);
        rbZwroty.Name = "rbZwroty";
        rbZwroty.Size = new System.Drawing.Size(57, 17);
        rbZwroty.TabIndex = 2;
        rbZwroty.TabStop = true;
        rbZwroty.Text = "Zwroty";
        rbZwroty.UseVisualStyleBackColor = true;
        rbZwroty.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // rbDostawy
        // 
        rbDostawy.AutoSize = true;
        rbDostawy.Location = new System.Drawing.Point(100, 4);
        rbDostawy.Name = "rbDostawy";
        rbDostawy.Size = new System.Drawing.Size(66, 17);
        rbDostawy.TabIndex = 1;
        rbDostawy.TabStop = true;
        rbDostawy.Text = "Dostawy";
        rbDostawy.UseVisualStyleBackColor = true;
        rbDostawy.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // rbWszystkiePZ
        // 
        rbWszystkiePZ.AutoSize = true;
        rbWszystkiePZ.Checked = true;
        rbWszystkiePZ.Location = new System.Drawing.Point(22, 4);
        rbWszystkiePZ.Name = "rbWszystkiePZ";
        rbWszystkiePZ.Size = new System.Drawing.Size(73, 17);
        rbWszystkiePZ.TabIndex = 0;
        rbWszystkiePZ.TabStop = true;
        rbWszystkiePZ.Text = "Wszystkie";
        rbWszystkiePZ.UseVisualStyleBackColor = true;
        rbWszystkiePZ.CheckedChanged += rbWszystkie_CheckedChanged;
        // 
        // btZamknij
        // 
        btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btZamknij.Location = new System.Drawing.Point(277, 3);
        btZamknij.Name = "btZamknij";
        btZamknij.Size = new System.Drawing.Size(56, 20);
        btZamknij.TabIndex = 2;
        btZamknij.Text = "Zamknij";
        btZamknij.UseVisualStyleBackColor = true;
        btZamknij.Click += btZamknij_Click;
        // 
        // btWybierz
        // 
        btWybierz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btWybierz.Location = new System.Drawing.Point(215, 3);
        btWybierz.Name = "btWybierz";
        btWybierz.Size = new System.Drawing.Size(56, 20);
        btWybierz.TabIndex = 5;
        btWybierz.Text = "Wybierz";
        btWybierz.UseVisualStyleBackColor = true;
        btWybierz.Click += btWybierz_Click;
        // 
        // timer1
        // 
        timer1.Interval = 15000;
        timer1.Tick += timer1_Tick;
        // 
        // label1
        // 
        label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(9, 599);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(493, 13);
        label1.TabIndex = 6;
        label1.Text = "CTRL-B (netto/brutto),    CTRL-R (odśwież),   CTRL-Z (rozliczenia), CTRL+ ⬅ lub ➡ (Zmiana zakładki)";
        // 
        // bwOczek
        // 
        bwOczek.DoWork += bwOczek_DoWork;
        bwOczek.RunWorkerCompleted += bwOczek_RunWorkerCompleted;
        // 
        // btEksport
        // 
        btEksport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btEksport.Location = new System.Drawing.Point(153, 3);
        btEksport.Name = "btEksport";
        btEksport.Size = new System.Drawing.Size(56, 20);
        btEksport.TabIndex = 7;
        btEksport.Text = "Eksportuj";
        btEksport.UseVisualStyleBackColor = true;
        btEksport.Click += btEksport_Click;
        // 
        // bwOdswiezWZ
        // 
        bwOdswiezWZ.WorkerSupportsCancellation = true;
        bwOdswiezWZ.DoWork += bwOdswiezWZ_DoWork;
        bwOdswiezWZ.RunWorkerCompleted += bwOdswiezWZ_RunWorkerCompleted;
        // 
        // btNaZbiorczeRwR
        // 
        btNaZbiorczeRwR.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btNaZbiorczeRwR.Location = new System.Drawing.Point(59, 3);
        btNaZbiorczeRwR.Name = "btNaZbiorczeRwR";
        btNaZbiorczeRwR.Size = new System.Drawing.Size(80, 20);
        btNaZbiorczeRwR.TabIndex = 8;
        btNaZbiorczeRwR.Text = "Na zbiorcze RwR";
        btNaZbiorczeRwR.UseVisualStyleBackColor = true;
        btNaZbiorczeRwR.Click += btNaZbiorczeRwR_Click;
        // 
        // flowLayoutPanel1
        // 
        flowLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        flowLayoutPanel1.Controls.Add(btZamknij);
        flowLayoutPanel1.Controls.Add(btWybierz);
        flowLayoutPanel1.Controls.Add(btEksport);
        flowLayoutPanel1.Controls.Add(panel2);
        flowLayoutPanel1.Controls.Add(btNaZbiorczeRwR);
        flowLayoutPanel1.Controls.Add(panel1);
        flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        flowLayoutPanel1.Location = new System.Drawing.Point(765, 592);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new System.Drawing.Size(336, 28);
        flowLayoutPanel1.TabIndex = 0;
        // 
        // panel2
        // 
        panel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        panel2.Location = new System.Drawing.Point(145, 5);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(2, 18);
        panel2.TabIndex = 1;
        // 
        // panel1
        // 
        panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        panel1.Location = new System.Drawing.Point(51, 5);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(2, 18);
        panel1.TabIndex = 11;
        // 
        // panPodsumowanie
        // 
        panPodsumowanie.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panPodsumowanie.BackColor = System.Drawing.Color.LightGray;
        panPodsumowanie.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        panPodsumowanie.Controls.Add(edBruttoPLN);
        panPodsumowanie.Controls.Add(edVatPLN);
        panPodsumowanie.Controls.Add(edNettoPLN);
        panPodsumowanie.Controls.Add(edNettoWal);
        panPodsumowanie.Controls.Add(edLiczbaPozycji);
        panPodsumowanie.Controls.Add(lbNettoPLNOpis);
        panPodsumowanie.Controls.Add(lbBruttoPLNOpis);
        panPodsumowanie.Controls.Add(lbLiczbaPozycjiOpis);
        panPodsumowanie.Controls.Add(lbVatPLNOpis);
        panPodsumowanie.Controls.Add(lbNettoWalOpis);
        panPodsumowanie.Location = new System.Drawing.Point(6, 560);
        panPodsumowanie.Name = "panPodsumowanie";
        panPodsumowanie.Size = new System.Drawing.Size(1090, 30);
        panPodsumowanie.TabIndex = 7;
        // 
        // edBruttoPLN
        // 
        edBruttoPLN.BackColor = System.Drawing.Color.LightGray;
        edBruttoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        edBruttoPLN.ForeColor = System.Drawing.Color.Blue;
        edBruttoPLN.Location = new System.Drawing.Point(608, 5);
        edBruttoPLN.Name = "edBruttoPLN";
        edBruttoPLN.ReadOnly = true;
        edBruttoPLN.Size = new System.Drawing.Size(88, 20);
        edBruttoPLN.TabIndex = 17;
        edBruttoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // edVatPLN
        // 
        edVatPLN.BackColor = System.Drawing.Color.LightGray;
        edVatPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        edVatPLN.ForeColor = System.Drawing.Color.Blue;
        edVatPLN.Location = new System.Drawing.Point(471, 5);
        edVatPLN.Name = "edVatPLN";
        edVatPLN.ReadOnly = true;
        edVatPLN.Size = new System.Drawing.Size(86, 20);
        edVatPLN.TabIndex = 16;
        edVatPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // edNettoPLN
        // 
        edNettoPLN.BackColor = System.Drawing.Color.LightGray;
        edNettoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        edNettoPLN.ForeColor = System.Drawing.Color.Blue;
        edNettoPLN.Location = new System.Drawing.Point(326, 5);
        edNettoPLN.Name = "edNettoPLN";
        edNettoPLN.ReadOnly = true;
        edNettoPLN.Size = new System.Drawing.Size(96, 20);
        edNettoPLN.TabIndex = 15;
        edNettoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // edNettoWal
        // 
        edNettoWal.BackColor = System.Drawing.Color.LightGray;
        edNettoWal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        edNettoWal.ForeColor = System.Drawing.Color.Blue;
        edNettoWal.Location = new System.Drawing.Point(201, 5);
        edNettoWal.Name = "edNettoWal";
        edNettoWal.ReadOnly = true;
        edNettoWal.Size = new System.Drawing.Size(79, 20);
        edNettoWal.TabIndex = 14;
        edNettoWal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // edLiczbaPozycji
        // 
        edLiczbaPozycji.BackColor = System.Drawing.Color.LightGray;
        edLiczbaPozycji.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        edLiczbaPozycji.ForeColor = System.Drawing.Color.Blue;
        edLiczbaPozycji.Location = new System.Drawing.Point(84, 5);
        edLiczbaPozycji.Name = "edLiczbaPozycji";
        edLiczbaPozycji.ReadOnly = true;
        edLiczbaPozycji.Size = new System.Drawing.Size(60, 20);
        edLiczbaPozycji.TabIndex = 12;
        edLiczbaPozycji.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lbNettoPLNOpis
        // 
        lbNettoPLNOpis.AutoSize = true;
        lbNettoPLNOpis.Location = new System.Drawing.Point(284, 8);
        lbNettoPLNOpis.Name = "lbNettoPLNOpis";
        lbNettoPLNOpis.Size = new System.Drawing.Size(60, 13);
        lbNettoPLNOpis.TabIndex = 4;
        lbNettoPLNOpis.Text = "Netto PLN:";
        // 
        // lbBruttoPLNOpis
        // 
        lbBruttoPLNOpis.AutoSize = true;
        lbBruttoPLNOpis.Location = new System.Drawing.Point(563, 7);
        lbBruttoPLNOpis.Name = "lbBruttoPLNOpis";
        lbBruttoPLNOpis.Size = new System.Drawing.Size(62, 13);
        lbBruttoPLNOpis.TabIndex = 10;
        lbBruttoPLNOpis.Text = "Brutto PLN:";
        // 
        // lbLiczbaPozycjiOpis
        // 
        lbLiczbaPozycjiOpis.AutoSize = true;
        lbLiczbaPozycjiOpis.Location = new System.Drawing.Point(5, 8);
        lbLiczbaPozycjiOpis.Name = "lbLiczbaPozycjiOpis";
        lbLiczbaPozycjiOpis.Size = new System.Drawing.Size(76, 13);
        lbLiczbaPozycjiOpis.TabIndex = 0;
        lbLiczbaPozycjiOpis.Text = "Liczba pozycji:";
        // 
        // lbVatPLNOpis
        // 
        lbVatPLNOpis.AutoSize = true;
        lbVatPLNOpis.Location = new System.Drawing.Point(435, 7);
        lbVatPLNOpis.Name = "lbVatPLNOpis";
        lbVatPLNOpis.Size = new System.Drawing.Size(50, 13);
        lbVatPLNOpis.TabIndex = 8;
        lbVatPLNOpis.Text = "Vat PLN:";
        // 
        // lbNettoWalOpis
        // 
        lbNettoWalOpis.AutoSize = true;
        lbNettoWalOpis.Location = new System.Drawing.Point(160, 7);
        lbNettoWalOpis.Name = "lbNettoWalOpis";
        lbNettoWalOpis.Size = new System.Drawing.Size(49, 13);
        lbNettoWalOpis.TabIndex = 6;
        lbNettoWalOpis.Text = "netto eur";
        // 
        // pnlTabControl
        // 
        pnlTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        pnlTabControl.Controls.Add(tcDokumenty);
        pnlTabControl.Controls.Add(splInfo);
        pnlTabControl.Controls.Add(pnlInfo);
        pnlTabControl.Location = new System.Drawing.Point(6, 35);
        pnlTabControl.Name = "pnlTabControl";
        pnlTabControl.Size = new System.Drawing.Size(1087, 525);
        pnlTabControl.TabIndex = 8;
        // 
        // splInfo
        // 
        splInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
        splInfo.Enabled = false;
        splInfo.Location = new System.Drawing.Point(0, 503);
        splInfo.Name = "splInfo";
        splInfo.Size = new System.Drawing.Size(1087, 4);
        splInfo.TabIndex = 2;
        splInfo.TabStop = false;
        // 
        // pnlInfo
        // 
        pnlInfo.Controls.Add(lbOpisDokumentu);
        pnlInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
        pnlInfo.Location = new System.Drawing.Point(0, 507);
        pnlInfo.Name = "pnlInfo";
        pnlInfo.Size = new System.Drawing.Size(1087, 18);
        pnlInfo.TabIndex = 3;
        // 
        // lbOpisDokumentu
        // 
        lbOpisDokumentu.AutoSize = true;
        lbOpisDokumentu.Location = new System.Drawing.Point(7, 3);
        lbOpisDokumentu.Name = "lbOpisDokumentu";
        lbOpisDokumentu.Size = new System.Drawing.Size(91, 13);
        lbOpisDokumentu.TabIndex = 0;
        lbOpisDokumentu.Text = "lbOpisDokumentu";
        // 
        // bwUsunPdfMail
        // 
        bwUsunPdfMail.DoWork += bwUsunPdfMail_DoWork;
        // 
        // toolStripMenuItem1
        // 
        toolStripMenuItem1.Name = "toolStripMenuItem1";
        toolStripMenuItem1.Size = new System.Drawing.Size(202, 22);
        // 
        // btWyslijDoKsef
        // 
        btWyslijDoKsef.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btWyslijDoKsef.Location = new System.Drawing.Point(532, 596);
        btWyslijDoKsef.Name = "btWyslijDoKsef";
        btWyslijDoKsef.Size = new System.Drawing.Size(101, 23);
        btWyslijDoKsef.TabIndex = 9;
        btWyslijDoKsef.Text = "Wyślij do KSeF";
        btWyslijDoKsef.UseVisualStyleBackColor = true;
        btWyslijDoKsef.Click += button1_Click;
        // 
        // FmDokumenty
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1101, 622);
        Controls.Add(pnlTabControl);
        Controls.Add(panPodsumowanie);
        Controls.Add(label1);
        Controls.Add(flowLayoutPanel1);
        Controls.Add(toolStrip1);
        Controls.Add(btWyslijDoKsef);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        Instalacja = true;
        Name = "FmDokumenty";
        Nazwa = "Dokumenty";
        Opis = "Kartoteka dokumentów";
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        SkrotKlawiszowy = System.Windows.Forms.Keys.F5;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "FmDokumenty";
        TypModulu = "Menu";
        Wersja = "1.0";
        Activated += FmDokumenty_Activated;
        Deactivate += FmDokumenty_Deactivate;
        FormClosing += FmDokumenty_FormClosing;
        Shown += FmDokumenty_Shown;
        KeyDown += FmDokumenty_KeyDown;
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        tcDokumenty.ResumeLayout(false);
        pageParagony.ResumeLayout(false);
        panLista.ResumeLayout(false);
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        panel4.ResumeLayout(false);
        cmDokument.ResumeLayout(false);
        panel3.ResumeLayout(false);
        panel3.PerformLayout();
        pagePanele.ResumeLayout(false);
        panProforma.ResumeLayout(false);
        panProforma.PerformLayout();
        panZD.ResumeLayout(false);
        panZD.PerformLayout();
        panFaktury.ResumeLayout(false);
        panFaktury.PerformLayout();
        panZwroty.ResumeLayout(false);
        panZwroty.PerformLayout();
        panWewnetrzne.ResumeLayout(false);
        panWewnetrzne.PerformLayout();
        panRezerwacje.ResumeLayout(false);
        panRezerwacje.PerformLayout();
        panParagony.ResumeLayout(false);
        panParagony.PerformLayout();
        panKorekty.ResumeLayout(false);
        panDostawy.ResumeLayout(false);
        panDostawy.PerformLayout();
        panWZ.ResumeLayout(false);
        panWZ.PerformLayout();
        panPZ.ResumeLayout(false);
        panPZ.PerformLayout();
        flowLayoutPanel1.ResumeLayout(false);
        panPodsumowanie.ResumeLayout(false);
        panPodsumowanie.PerformLayout();
        pnlTabControl.ResumeLayout(false);
        pnlInfo.ResumeLayout(false);
        pnlInfo.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
