namespace SelroTro.Dokumenty
{
	partial class FmPozycje
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPozycje));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btZaznaczWidoczne = new System.Windows.Forms.ToolStripButton();
			this.btOdznaczWidoczne = new System.Windows.Forms.ToolStripButton();
			this.btDocelowo = new System.Windows.Forms.ToolStripDropDownButton();
			this.cmiNaFakture = new System.Windows.Forms.ToolStripMenuItem();
			this.cmiNaPrzymiarke = new System.Windows.Forms.ToolStripMenuItem();
			this.cmiNieokreslone = new System.Windows.Forms.ToolStripMenuItem();
			this.btUsun = new System.Windows.Forms.ToolStripButton();
			this.btEdycjaPozycji = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btSkonto = new System.Windows.Forms.ToolStripButton();
			this.btSzczegoly = new System.Windows.Forms.ToolStripButton();
			this.btEksport = new System.Windows.Forms.ToolStripDropDownButton();
			this.cmiFormatPB = new System.Windows.Forms.ToolStripMenuItem();
			this.cmiFormatMB = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiWszyskieKolumny = new System.Windows.Forms.ToolStripMenuItem();
			this.btArtykul = new System.Windows.Forms.ToolStripButton();
			this.btZwrotKaucji = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btRozchody = new System.Windows.Forms.ToolStripButton();
			this.btHistoriaPozycji = new System.Windows.Forms.ToolStripButton();
			this.kodKreskowyButton = new System.Windows.Forms.ToolStripButton();
			this.btSkanujWZ = new System.Windows.Forms.ToolStripButton();
			this.btZamknij = new System.Windows.Forms.Button();
			this.lbBruttoPLNOpis = new System.Windows.Forms.Label();
			this.lbVatPLNOpis = new System.Windows.Forms.Label();
			this.lbNettoWalOpis = new System.Windows.Forms.Label();
			this.lbNettoPLNOpis = new System.Windows.Forms.Label();
			this.lbIloscOpis = new System.Windows.Forms.Label();
			this.lbLiczbaPozycjiOpis = new System.Windows.Forms.Label();
			this.infoPanel = new System.Windows.Forms.Panel();
			this.edPozostaloBrutto = new System.Windows.Forms.TextBox();
			this.lbPozostaloBrutto = new System.Windows.Forms.Label();
			this.edBruttoPLN = new System.Windows.Forms.TextBox();
			this.edVatPLN = new System.Windows.Forms.TextBox();
			this.edNettoPLN = new System.Windows.Forms.TextBox();
			this.edNettoWal = new System.Windows.Forms.TextBox();
			this.edIlosc = new System.Windows.Forms.TextBox();
			this.edLiczbaPozycji = new System.Windows.Forms.TextBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmiKopiujIndeks = new System.Windows.Forms.ToolStripMenuItem();
			this.cmiOdepnijWZ = new System.Windows.Forms.ToolStripMenuItem();
			this.cmiEdytujSkanowanaIlosc = new System.Windows.Forms.ToolStripMenuItem();
			this.btHistoria = new System.Windows.Forms.Button();
			this.cbUkryjSkasowane = new System.Windows.Forms.CheckBox();
			this.btWybierz = new System.Windows.Forms.Button();
			this.panelSkan = new System.Windows.Forms.Panel();
			this.btZatwierdzSkanowanie = new System.Windows.Forms.Button();
			this.btZatwierdzKod = new System.Windows.Forms.Button();
			this.btWyczyscKod = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.edKod = new System.Windows.Forms.TextBox();
			this.edIloscSkan = new System.Windows.Forms.NumericUpDown();
			this.buttonsPanel = new System.Windows.Forms.Panel();
			this.mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.btOznaczZeskanowana = new System.Windows.Forms.Button();
			this.lbOpis = new System.Windows.Forms.Label();
			this.menuItemsPanel = new System.Windows.Forms.Panel();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.kopiujIndeksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rodzielPozycjeRegeneracjiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btOdblokujNaTerm = new System.Windows.Forms.Button();
			this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
			this.tvPozycje = new SelroTro.Komponenty.TreeList.ContainerListView();
			this.toolStrip1.SuspendLayout();
			this.infoPanel.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.panelSkan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edIloscSkan)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			this.mainTableLayout.SuspendLayout();
			this.titlePanel.SuspendLayout();
			this.menuItemsPanel.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btZaznaczWidoczne,
			this.btOdznaczWidoczne,
			this.btDocelowo,
			this.btUsun,
			this.btEdycjaPozycji,
			this.toolStripSeparator1,
			this.btSkonto,
			this.btSzczegoly,
			this.btEksport,
			this.btArtykul,
			this.btZwrotKaucji,
			this.toolStripSeparator2,
			this.btRozchody,
			this.btHistoriaPozycji,
			this.kodKreskowyButton,
			this.btSkanujWZ});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1135, 32);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btZaznaczWidoczne
			// 
			this.btZaznaczWidoczne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btZaznaczWidoczne.Image = ((System.Drawing.Image)(resources.GetObject("btZaznaczWidoczne.Image")));
			this.btZaznaczWidoczne.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btZaznaczWidoczne.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btZaznaczWidoczne.Name = "btZaznaczWidoczne";
			this.btZaznaczWidoczne.Size = new System.Drawing.Size(30, 29);
			this.btZaznaczWidoczne.Text = "toolStripButton1";
			this.btZaznaczWidoczne.Click += new System.EventHandler(this.btZaznaczWidoczne_Click);
			// 
			// btOdznaczWidoczne
			// 
			this.btOdznaczWidoczne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btOdznaczWidoczne.Image = ((System.Drawing.Image)(resources.GetObject("btOdznaczWidoczne.Image")));
			this.btOdznaczWidoczne.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btOdznaczWidoczne.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btOdznaczWidoczne.Name = "btOdznaczWidoczne";
			this.btOdznaczWidoczne.Size = new System.Drawing.Size(30, 29);
			this.btOdznaczWidoczne.Text = "toolStripButton1";
			this.btOdznaczWidoczne.Click += new System.EventHandler(this.btOdznaczWidoczne_Click);
			// 
			// btDocelowo
			// 
			this.btDocelowo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btDocelowo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmiNaFakture,
			this.cmiNaPrzymiarke,
			this.cmiNieokreslone});
			this.btDocelowo.Image = ((System.Drawing.Image)(resources.GetObject("btDocelowo.Image")));
			this.btDocelowo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btDocelowo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btDocelowo.Name = "btDocelowo";
			this.btDocelowo.Size = new System.Drawing.Size(39, 29);
			this.btDocelowo.Text = "toolStripDropDownButton1";
			// 
			// cmiNaFakture
			// 
			this.cmiNaFakture.Name = "cmiNaFakture";
			this.cmiNaFakture.Size = new System.Drawing.Size(141, 22);
			this.cmiNaFakture.Text = "faktura";
			this.cmiNaFakture.Click += new System.EventHandler(this.cmiNaFakture_Click);
			// 
			// cmiNaPrzymiarke
			// 
			this.cmiNaPrzymiarke.Name = "cmiNaPrzymiarke";
			this.cmiNaPrzymiarke.Size = new System.Drawing.Size(141, 22);
			this.cmiNaPrzymiarke.Text = "przymiarka";
			this.cmiNaPrzymiarke.Click += new System.EventHandler(this.cmiNaPrzymiarke_Click);
			// 
			// cmiNieokreslone
			// 
			this.cmiNieokreslone.Name = "cmiNieokreslone";
			this.cmiNieokreslone.Size = new System.Drawing.Size(141, 22);
			this.cmiNieokreslone.Text = "nieokreslone";
			this.cmiNieokreslone.Click += new System.EventHandler(this.cmiNieokreslone_Click);
			// 
			// btUsun
			// 
			this.btUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btUsun.Image = ((System.Drawing.Image)(resources.GetObject("btUsun.Image")));
			this.btUsun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btUsun.Name = "btUsun";
			this.btUsun.Size = new System.Drawing.Size(30, 29);
			this.btUsun.Text = "toolStripButton1";
			this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
			// 
			// btEdycjaPozycji
			// 
			this.btEdycjaPozycji.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btEdycjaPozycji.Image = ((System.Drawing.Image)(resources.GetObject("btEdycjaPozycji.Image")));
			this.btEdycjaPozycji.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btEdycjaPozycji.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btEdycjaPozycji.Name = "btEdycjaPozycji";
			this.btEdycjaPozycji.Size = new System.Drawing.Size(23, 29);
			this.btEdycjaPozycji.Text = "toolStripButton1";
			this.btEdycjaPozycji.Click += new System.EventHandler(this.btEdycjaPozycji_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
			// 
			// btSkonto
			// 
			this.btSkonto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSkonto.Image = ((System.Drawing.Image)(resources.GetObject("btSkonto.Image")));
			this.btSkonto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btSkonto.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSkonto.Name = "btSkonto";
			this.btSkonto.Size = new System.Drawing.Size(24, 29);
			this.btSkonto.Text = "toolStripButton1";
			this.btSkonto.Click += new System.EventHandler(this.btSkonto_Click);
			// 
			// btSzczegoly
			// 
			this.btSzczegoly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSzczegoly.Image = ((System.Drawing.Image)(resources.GetObject("btSzczegoly.Image")));
			this.btSzczegoly.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btSzczegoly.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSzczegoly.Name = "btSzczegoly";
			this.btSzczegoly.Size = new System.Drawing.Size(30, 29);
			this.btSzczegoly.Text = "toolStripButton1";
			this.btSzczegoly.Click += new System.EventHandler(this.btSzczegoly_Click);
			// 
			// btEksport
			// 
			this.btEksport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btEksport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmiFormatPB,
			this.cmiFormatMB,
			this.toolStripSeparator3,
			this.tsmiWszyskieKolumny});
			this.btEksport.Image = ((System.Drawing.Image)(resources.GetObject("btEksport.Image")));
			this.btEksport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btEksport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btEksport.Name = "btEksport";
			this.btEksport.Size = new System.Drawing.Size(39, 29);
			this.btEksport.Text = "toolStripButton1";
			// 
			// cmiFormatPB
			// 
			this.cmiFormatPB.Name = "cmiFormatPB";
			this.cmiFormatPB.Size = new System.Drawing.Size(223, 22);
			this.cmiFormatPB.Text = "format Pelsalin Biznes";
			this.cmiFormatPB.Click += new System.EventHandler(this.cmiFormatPB_Click);
			// 
			// cmiFormatMB
			// 
			this.cmiFormatMB.Name = "cmiFormatMB";
			this.cmiFormatMB.Size = new System.Drawing.Size(223, 22);
			this.cmiFormatMB.Text = "format Moto Biznes";
			this.cmiFormatMB.Click += new System.EventHandler(this.cmiFormatMB_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(220, 6);
			// 
			// tsmiWszyskieKolumny
			// 
			this.tsmiWszyskieKolumny.Name = "tsmiWszyskieKolumny";
			this.tsmiWszyskieKolumny.Size = new System.Drawing.Size(223, 22);
			this.tsmiWszyskieKolumny.Text = "Eksport widocznych kolumn";
			this.tsmiWszyskieKolumny.Click += new System.EventHandler(this.wszystkieKolumnyToolStripMenuItem_Click);
			// 
			// btArtykul
			// 
			this.btArtykul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btArtykul.Image = ((System.Drawing.Image)(resources.GetObject("btArtykul.Image")));
			this.btArtykul.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btArtykul.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btArtykul.Name = "btArtykul";
			this.btArtykul.Size = new System.Drawing.Size(28, 29);
			this.btArtykul.Text = "toolStripButton1";
			this.btArtykul.Click += new System.EventHandler(this.btArtykul_Click);
			// 
			// btZwrotKaucji
			// 
			this.btZwrotKaucji.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btZwrotKaucji.Image = ((System.Drawing.Image)(resources.GetObject("btZwrotKaucji.Image")));
			this.btZwrotKaucji.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btZwrotKaucji.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btZwrotKaucji.Name = "btZwrotKaucji";
			this.btZwrotKaucji.Size = new System.Drawing.Size(30, 29);
			this.btZwrotKaucji.Text = "toolStripButton1";
			this.btZwrotKaucji.Click += new System.EventHandler(this.btZwrocKaucje_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
			// 
			// btRozchody
			// 
			this.btRozchody.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btRozchody.Image = ((System.Drawing.Image)(resources.GetObject("btRozchody.Image")));
			this.btRozchody.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btRozchody.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btRozchody.Name = "btRozchody";
			this.btRozchody.Size = new System.Drawing.Size(30, 29);
			this.btRozchody.Text = "Rozchody";
			this.btRozchody.Click += new System.EventHandler(this.btRozchody_Click);
			// 
			// btHistoriaPozycji
			// 
			this.btHistoriaPozycji.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btHistoriaPozycji.Image = ((System.Drawing.Image)(resources.GetObject("btHistoriaPozycji.Image")));
			this.btHistoriaPozycji.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btHistoriaPozycji.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btHistoriaPozycji.Name = "btHistoriaPozycji";
			this.btHistoriaPozycji.Size = new System.Drawing.Size(30, 29);
			this.btHistoriaPozycji.Text = "toolStripButton1";
			this.btHistoriaPozycji.Click += new System.EventHandler(this.btHistoriaPozycji_Click);
			// 
			// kodKreskowyButton
			// 
			this.kodKreskowyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.kodKreskowyButton.Image = ((System.Drawing.Image)(resources.GetObject("kodKreskowyButton.Image")));
			this.kodKreskowyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.kodKreskowyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.kodKreskowyButton.Name = "kodKreskowyButton";
			this.kodKreskowyButton.Size = new System.Drawing.Size(30, 29);
			this.kodKreskowyButton.Text = "Dodaj na podstawie kodu kreskowego";
			this.kodKreskowyButton.Click += new System.EventHandler(this.kodKreskowyButton_Click);
			// 
			// btSkanujWZ
			// 
			this.btSkanujWZ.BackColor = System.Drawing.Color.LemonChiffon;
			this.btSkanujWZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSkanujWZ.Image = ((System.Drawing.Image)(resources.GetObject("btSkanujWZ.Image")));
			this.btSkanujWZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btSkanujWZ.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSkanujWZ.Name = "btSkanujWZ";
			this.btSkanujWZ.Size = new System.Drawing.Size(30, 29);
			this.btSkanujWZ.Text = "Sprawdź skanując pozycje";
			this.btSkanujWZ.Click += new System.EventHandler(this.btSkanujWZ_Click);
			// 
			// btZamknij
			// 
			this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btZamknij.Location = new System.Drawing.Point(1057, 6);
			this.btZamknij.Name = "btZamknij";
			this.btZamknij.Size = new System.Drawing.Size(75, 23);
			this.btZamknij.TabIndex = 4;
			this.btZamknij.Text = "zamknij";
			this.btZamknij.UseVisualStyleBackColor = true;
			this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
			// 
			// lbBruttoPLNOpis
			// 
			this.lbBruttoPLNOpis.AutoSize = true;
			this.lbBruttoPLNOpis.Location = new System.Drawing.Point(731, 9);
			this.lbBruttoPLNOpis.Name = "lbBruttoPLNOpis";
			this.lbBruttoPLNOpis.Size = new System.Drawing.Size(54, 13);
			this.lbBruttoPLNOpis.TabIndex = 10;
			this.lbBruttoPLNOpis.Text = "brutto pln:";
			// 
			// lbVatPLNOpis
			// 
			this.lbVatPLNOpis.AutoSize = true;
			this.lbVatPLNOpis.Location = new System.Drawing.Point(584, 9);
			this.lbVatPLNOpis.Name = "lbVatPLNOpis";
			this.lbVatPLNOpis.Size = new System.Drawing.Size(42, 13);
			this.lbVatPLNOpis.TabIndex = 8;
			this.lbVatPLNOpis.Text = "vat pln:";
			// 
			// lbNettoWalOpis
			// 
			this.lbNettoWalOpis.AutoSize = true;
			this.lbNettoWalOpis.Location = new System.Drawing.Point(264, 9);
			this.lbNettoWalOpis.Name = "lbNettoWalOpis";
			this.lbNettoWalOpis.Size = new System.Drawing.Size(49, 13);
			this.lbNettoWalOpis.TabIndex = 6;
			this.lbNettoWalOpis.Text = "netto eur";
			// 
			// lbNettoPLNOpis
			// 
			this.lbNettoPLNOpis.AutoSize = true;
			this.lbNettoPLNOpis.Location = new System.Drawing.Point(418, 10);
			this.lbNettoPLNOpis.Name = "lbNettoPLNOpis";
			this.lbNettoPLNOpis.Size = new System.Drawing.Size(51, 13);
			this.lbNettoPLNOpis.TabIndex = 4;
			this.lbNettoPLNOpis.Text = "netto pln:";
			// 
			// lbIloscOpis
			// 
			this.lbIloscOpis.AutoSize = true;
			this.lbIloscOpis.Location = new System.Drawing.Point(163, 9);
			this.lbIloscOpis.Name = "lbIloscOpis";
			this.lbIloscOpis.Size = new System.Drawing.Size(32, 13);
			this.lbIloscOpis.TabIndex = 2;
			this.lbIloscOpis.Text = "Ilość:";
			// 
			// lbLiczbaPozycjiOpis
			// 
			this.lbLiczbaPozycjiOpis.AutoSize = true;
			this.lbLiczbaPozycjiOpis.Location = new System.Drawing.Point(7, 9);
			this.lbLiczbaPozycjiOpis.Name = "lbLiczbaPozycjiOpis";
			this.lbLiczbaPozycjiOpis.Size = new System.Drawing.Size(72, 13);
			this.lbLiczbaPozycjiOpis.TabIndex = 0;
			this.lbLiczbaPozycjiOpis.Text = "liczba pozycji:";
			// 
			// infoPanel
			// 
			this.infoPanel.BackColor = System.Drawing.Color.LightGray;
			this.infoPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.infoPanel.Controls.Add(this.edPozostaloBrutto);
			this.infoPanel.Controls.Add(this.lbPozostaloBrutto);
			this.infoPanel.Controls.Add(this.edBruttoPLN);
			this.infoPanel.Controls.Add(this.edVatPLN);
			this.infoPanel.Controls.Add(this.edNettoPLN);
			this.infoPanel.Controls.Add(this.edNettoWal);
			this.infoPanel.Controls.Add(this.edIlosc);
			this.infoPanel.Controls.Add(this.edLiczbaPozycji);
			this.infoPanel.Controls.Add(this.lbNettoPLNOpis);
			this.infoPanel.Controls.Add(this.lbBruttoPLNOpis);
			this.infoPanel.Controls.Add(this.lbLiczbaPozycjiOpis);
			this.infoPanel.Controls.Add(this.lbVatPLNOpis);
			this.infoPanel.Controls.Add(this.lbIloscOpis);
			this.infoPanel.Controls.Add(this.lbNettoWalOpis);
			this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoPanel.Location = new System.Drawing.Point(0, 512);
			this.infoPanel.Margin = new System.Windows.Forms.Padding(0);
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.Size = new System.Drawing.Size(1135, 37);
			this.infoPanel.TabIndex = 6;
			// 
			// edPozostaloBrutto
			// 
			this.edPozostaloBrutto.BackColor = System.Drawing.Color.LightGray;
			this.edPozostaloBrutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edPozostaloBrutto.ForeColor = System.Drawing.Color.Blue;
			this.edPozostaloBrutto.Location = new System.Drawing.Point(983, 7);
			this.edPozostaloBrutto.Name = "edPozostaloBrutto";
			this.edPozostaloBrutto.ReadOnly = true;
			this.edPozostaloBrutto.Size = new System.Drawing.Size(80, 20);
			this.edPozostaloBrutto.TabIndex = 19;
			this.edPozostaloBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbPozostaloBrutto
			// 
			this.lbPozostaloBrutto.AutoSize = true;
			this.lbPozostaloBrutto.Location = new System.Drawing.Point(890, 10);
			this.lbPozostaloBrutto.Name = "lbPozostaloBrutto";
			this.lbPozostaloBrutto.Size = new System.Drawing.Size(87, 13);
			this.lbPozostaloBrutto.TabIndex = 18;
			this.lbPozostaloBrutto.Text = "pozostało brutto:";
			// 
			// edBruttoPLN
			// 
			this.edBruttoPLN.BackColor = System.Drawing.Color.LightGray;
			this.edBruttoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edBruttoPLN.ForeColor = System.Drawing.Color.Blue;
			this.edBruttoPLN.Location = new System.Drawing.Point(791, 6);
			this.edBruttoPLN.Name = "edBruttoPLN";
			this.edBruttoPLN.ReadOnly = true;
			this.edBruttoPLN.Size = new System.Drawing.Size(80, 20);
			this.edBruttoPLN.TabIndex = 17;
			this.edBruttoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edVatPLN
			// 
			this.edVatPLN.BackColor = System.Drawing.Color.LightGray;
			this.edVatPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edVatPLN.ForeColor = System.Drawing.Color.Blue;
			this.edVatPLN.Location = new System.Drawing.Point(632, 6);
			this.edVatPLN.Name = "edVatPLN";
			this.edVatPLN.ReadOnly = true;
			this.edVatPLN.Size = new System.Drawing.Size(80, 20);
			this.edVatPLN.TabIndex = 16;
			this.edVatPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edNettoPLN
			// 
			this.edNettoPLN.BackColor = System.Drawing.Color.LightGray;
			this.edNettoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edNettoPLN.ForeColor = System.Drawing.Color.Blue;
			this.edNettoPLN.Location = new System.Drawing.Point(475, 6);
			this.edNettoPLN.Name = "edNettoPLN";
			this.edNettoPLN.ReadOnly = true;
			this.edNettoPLN.Size = new System.Drawing.Size(80, 20);
			this.edNettoPLN.TabIndex = 15;
			this.edNettoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edNettoWal
			// 
			this.edNettoWal.BackColor = System.Drawing.Color.LightGray;
			this.edNettoWal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edNettoWal.ForeColor = System.Drawing.Color.Blue;
			this.edNettoWal.Location = new System.Drawing.Point(319, 6);
			this.edNettoWal.Name = "edNettoWal";
			this.edNettoWal.ReadOnly = true;
			this.edNettoWal.Size = new System.Drawing.Size(80, 20);
			this.edNettoWal.TabIndex = 14;
			this.edNettoWal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edIlosc
			// 
			this.edIlosc.BackColor = System.Drawing.Color.LightGray;
			this.edIlosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edIlosc.ForeColor = System.Drawing.Color.Blue;
			this.edIlosc.Location = new System.Drawing.Point(201, 6);
			this.edIlosc.Name = "edIlosc";
			this.edIlosc.ReadOnly = true;
			this.edIlosc.Size = new System.Drawing.Size(54, 20);
			this.edIlosc.TabIndex = 13;
			this.edIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// edLiczbaPozycji
			// 
			this.edLiczbaPozycji.BackColor = System.Drawing.Color.LightGray;
			this.edLiczbaPozycji.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edLiczbaPozycji.ForeColor = System.Drawing.Color.Blue;
			this.edLiczbaPozycji.Location = new System.Drawing.Point(85, 7);
			this.edLiczbaPozycji.Name = "edLiczbaPozycji";
			this.edLiczbaPozycji.ReadOnly = true;
			this.edLiczbaPozycji.Size = new System.Drawing.Size(54, 20);
			this.edLiczbaPozycji.TabIndex = 12;
			this.edLiczbaPozycji.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmiKopiujIndeks,
			this.cmiOdepnijWZ,
			this.cmiEdytujSkanowanaIlosc});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(234, 70);
			// 
			// cmiKopiujIndeks
			// 
			this.cmiKopiujIndeks.Name = "cmiKopiujIndeks";
			this.cmiKopiujIndeks.Size = new System.Drawing.Size(233, 22);
			this.cmiKopiujIndeks.Text = "kopiuj indeks";
			this.cmiKopiujIndeks.Click += new System.EventHandler(this.cmiKopiujIndeks_Click);
			// 
			// cmiOdepnijWZ
			// 
			this.cmiOdepnijWZ.Name = "cmiOdepnijWZ";
			this.cmiOdepnijWZ.Size = new System.Drawing.Size(233, 22);
			this.cmiOdepnijWZ.Text = "odepnij WZ od przygotowania";
			this.cmiOdepnijWZ.Click += new System.EventHandler(this.cmiOdepnijWZ_Click);
			// 
			// cmiEdytujSkanowanaIlosc
			// 
			this.cmiEdytujSkanowanaIlosc.Name = "cmiEdytujSkanowanaIlosc";
			this.cmiEdytujSkanowanaIlosc.Size = new System.Drawing.Size(233, 22);
			this.cmiEdytujSkanowanaIlosc.Text = "Edytuj ilość zeskanowanych";
			this.cmiEdytujSkanowanaIlosc.Click += new System.EventHandler(this.cmiEdytujSkanowanaIlosc_Click);
			// 
			// btHistoria
			// 
			this.btHistoria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btHistoria.Location = new System.Drawing.Point(5, 6);
			this.btHistoria.Name = "btHistoria";
			this.btHistoria.Size = new System.Drawing.Size(102, 23);
			this.btHistoria.TabIndex = 10;
			this.btHistoria.Text = "dziennik zmian";
			this.btHistoria.UseVisualStyleBackColor = true;
			this.btHistoria.Click += new System.EventHandler(this.btHistoria_Click);
			// 
			// cbUkryjSkasowane
			// 
			this.cbUkryjSkasowane.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbUkryjSkasowane.AutoSize = true;
			this.cbUkryjSkasowane.Location = new System.Drawing.Point(1023, 5);
			this.cbUkryjSkasowane.Margin = new System.Windows.Forms.Padding(0);
			this.cbUkryjSkasowane.Name = "cbUkryjSkasowane";
			this.cbUkryjSkasowane.Size = new System.Drawing.Size(107, 17);
			this.cbUkryjSkasowane.TabIndex = 1;
			this.cbUkryjSkasowane.Text = "Ukryj skasowane";
			this.cbUkryjSkasowane.UseVisualStyleBackColor = true;
			this.cbUkryjSkasowane.CheckedChanged += new System.EventHandler(this.cbUkryjSkasowane_CheckedChanged);
			// 
			// btWybierz
			// 
			this.btWybierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btWybierz.Location = new System.Drawing.Point(975, 6);
			this.btWybierz.Name = "btWybierz";
			this.btWybierz.Size = new System.Drawing.Size(75, 23);
			this.btWybierz.TabIndex = 9;
			this.btWybierz.Text = "wybierz";
			this.btWybierz.UseVisualStyleBackColor = true;
			this.btWybierz.Click += new System.EventHandler(this.btWybierz_Click);
			// 
			// panelSkan
			// 
			this.panelSkan.BackColor = System.Drawing.Color.LemonChiffon;
			this.panelSkan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSkan.Controls.Add(this.btZatwierdzSkanowanie);
			this.panelSkan.Controls.Add(this.btZatwierdzKod);
			this.panelSkan.Controls.Add(this.btWyczyscKod);
			this.panelSkan.Controls.Add(this.label1);
			this.panelSkan.Controls.Add(this.edKod);
			this.panelSkan.Controls.Add(this.edIloscSkan);
			this.panelSkan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSkan.Location = new System.Drawing.Point(0, 69);
			this.panelSkan.Margin = new System.Windows.Forms.Padding(0);
			this.panelSkan.Name = "panelSkan";
			this.panelSkan.Size = new System.Drawing.Size(1135, 74);
			this.panelSkan.TabIndex = 13;
			// 
			// btZatwierdzSkanowanie
			// 
			this.btZatwierdzSkanowanie.Location = new System.Drawing.Point(959, 15);
			this.btZatwierdzSkanowanie.Margin = new System.Windows.Forms.Padding(2);
			this.btZatwierdzSkanowanie.Name = "btZatwierdzSkanowanie";
			this.btZatwierdzSkanowanie.Size = new System.Drawing.Size(150, 43);
			this.btZatwierdzSkanowanie.TabIndex = 7;
			this.btZatwierdzSkanowanie.Text = "Zatwierdz skanowanie dokumentu";
			this.btZatwierdzSkanowanie.UseVisualStyleBackColor = true;
			this.btZatwierdzSkanowanie.Click += new System.EventHandler(this.btZatwierdzSkanowanie_Click);
			// 
			// btZatwierdzKod
			// 
			this.btZatwierdzKod.Location = new System.Drawing.Point(778, 36);
			this.btZatwierdzKod.Margin = new System.Windows.Forms.Padding(2);
			this.btZatwierdzKod.Name = "btZatwierdzKod";
			this.btZatwierdzKod.Size = new System.Drawing.Size(75, 23);
			this.btZatwierdzKod.TabIndex = 6;
			this.btZatwierdzKod.Text = "Zatwierdź";
			this.btZatwierdzKod.UseVisualStyleBackColor = true;
			this.btZatwierdzKod.Click += new System.EventHandler(this.btZatwierdzKod_Click);
			// 
			// btWyczyscKod
			// 
			this.btWyczyscKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btWyczyscKod.Location = new System.Drawing.Point(858, 36);
			this.btWyczyscKod.Margin = new System.Windows.Forms.Padding(2);
			this.btWyczyscKod.Name = "btWyczyscKod";
			this.btWyczyscKod.Size = new System.Drawing.Size(75, 23);
			this.btWyczyscKod.TabIndex = 5;
			this.btWyczyscKod.Text = "Wyczyść";
			this.btWyczyscKod.UseVisualStyleBackColor = true;
			this.btWyczyscKod.Click += new System.EventHandler(this.btWyczyscKod_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(143, 15);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 39);
			this.label1.TabIndex = 3;
			this.label1.Text = "x";
			// 
			// edKod
			// 
			this.edKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edKod.Location = new System.Drawing.Point(177, 15);
			this.edKod.Name = "edKod";
			this.edKod.Size = new System.Drawing.Size(597, 44);
			this.edKod.TabIndex = 2;
			this.edKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edKod_KeyPress);
			// 
			// edIloscSkan
			// 
			this.edIloscSkan.DecimalPlaces = 2;
			this.edIloscSkan.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.edIloscSkan.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.edIloscSkan.Location = new System.Drawing.Point(56, 15);
			this.edIloscSkan.Margin = new System.Windows.Forms.Padding(2);
			this.edIloscSkan.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.edIloscSkan.Name = "edIloscSkan";
			this.edIloscSkan.Size = new System.Drawing.Size(82, 44);
			this.edIloscSkan.TabIndex = 1;
			this.edIloscSkan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edIloscSkan.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.btHistoria);
			this.buttonsPanel.Controls.Add(this.btWybierz);
			this.buttonsPanel.Controls.Add(this.btZamknij);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonsPanel.Location = new System.Drawing.Point(0, 549);
			this.buttonsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(1135, 32);
			this.buttonsPanel.TabIndex = 15;
			// 
			// mainTableLayout
			// 
			this.mainTableLayout.ColumnCount = 1;
			this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayout.Controls.Add(this.titlePanel, 0, 1);
			this.mainTableLayout.Controls.Add(this.panelSkan, 0, 2);
			this.mainTableLayout.Controls.Add(this.tvPozycje, 0, 3);
			this.mainTableLayout.Controls.Add(this.buttonsPanel, 0, 5);
			this.mainTableLayout.Controls.Add(this.infoPanel, 0, 4);
			this.mainTableLayout.Controls.Add(this.menuItemsPanel, 0, 0);
			this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
			this.mainTableLayout.Margin = new System.Windows.Forms.Padding(2);
			this.mainTableLayout.Name = "mainTableLayout";
			this.mainTableLayout.RowCount = 6;
			this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
			this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
			this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.mainTableLayout.Size = new System.Drawing.Size(1135, 581);
			this.mainTableLayout.TabIndex = 16;
			// 
			// titlePanel
			// 
			this.titlePanel.Controls.Add(this.filterTextBox1);
			this.titlePanel.Controls.Add(this.btOznaczZeskanowana);
			this.titlePanel.Controls.Add(this.lbOpis);
			this.titlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titlePanel.Location = new System.Drawing.Point(2, 34);
			this.titlePanel.Margin = new System.Windows.Forms.Padding(2);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(1131, 33);
			this.titlePanel.TabIndex = 8;
			// 
			// btOznaczZeskanowana
			// 
			this.btOznaczZeskanowana.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btOznaczZeskanowana.Location = new System.Drawing.Point(905, 0);
			this.btOznaczZeskanowana.Margin = new System.Windows.Forms.Padding(0);
			this.btOznaczZeskanowana.Name = "btOznaczZeskanowana";
			this.btOznaczZeskanowana.Size = new System.Drawing.Size(225, 33);
			this.btOznaczZeskanowana.TabIndex = 12;
			this.btOznaczZeskanowana.Text = "Oznacz skanowana terminalem";
			this.btOznaczZeskanowana.UseVisualStyleBackColor = true;
			this.btOznaczZeskanowana.Click += new System.EventHandler(this.btOznaczZeskanowana_Click);
			// 
			// lbOpis
			// 
			this.lbOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbOpis.ForeColor = System.Drawing.Color.Blue;
			this.lbOpis.Location = new System.Drawing.Point(390, 0);
			this.lbOpis.Margin = new System.Windows.Forms.Padding(0);
			this.lbOpis.Name = "lbOpis";
			this.lbOpis.Size = new System.Drawing.Size(376, 33);
			this.lbOpis.TabIndex = 8;
			this.lbOpis.Text = "label1";
			this.lbOpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// menuItemsPanel
			// 
			this.menuItemsPanel.Controls.Add(this.cbUkryjSkasowane);
			this.menuItemsPanel.Controls.Add(this.toolStrip1);
			this.menuItemsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.menuItemsPanel.Location = new System.Drawing.Point(0, 0);
			this.menuItemsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.menuItemsPanel.Name = "menuItemsPanel";
			this.menuItemsPanel.Size = new System.Drawing.Size(1135, 32);
			this.menuItemsPanel.TabIndex = 11;
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.kopiujIndeksToolStripMenuItem,
			this.rodzielPozycjeRegeneracjiToolStripMenuItem});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(214, 48);
			// 
			// kopiujIndeksToolStripMenuItem
			// 
			this.kopiujIndeksToolStripMenuItem.Name = "kopiujIndeksToolStripMenuItem";
			this.kopiujIndeksToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.kopiujIndeksToolStripMenuItem.Text = "kopiuj indeks";
			this.kopiujIndeksToolStripMenuItem.Click += new System.EventHandler(this.cmiKopiujIndeks_Click);
			// 
			// rodzielPozycjeRegeneracjiToolStripMenuItem
			// 
			this.rodzielPozycjeRegeneracjiToolStripMenuItem.Name = "rodzielPozycjeRegeneracjiToolStripMenuItem";
			this.rodzielPozycjeRegeneracjiToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.rodzielPozycjeRegeneracjiToolStripMenuItem.Text = "rodziel pozycje regeneracji";
			this.rodzielPozycjeRegeneracjiToolStripMenuItem.Click += new System.EventHandler(this.rodzielPozycjeRegeneracjiToolStripMenuItem_Click);
			// 
			// btOdblokujNaTerm
			// 
			this.btOdblokujNaTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btOdblokujNaTerm.Location = new System.Drawing.Point(113, 555);
			this.btOdblokujNaTerm.Name = "btOdblokujNaTerm";
			this.btOdblokujNaTerm.Size = new System.Drawing.Size(128, 23);
			this.btOdblokujNaTerm.TabIndex = 11;
			this.btOdblokujNaTerm.Text = "Odblokuj na terminal";
			this.btOdblokujNaTerm.UseVisualStyleBackColor = true;
			this.btOdblokujNaTerm.Click += new System.EventHandler(this.btOdblokujNaTerm_Click);
			// 
			// filterTextBox1
			// 
			this.filterTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.filterTextBox1.Location = new System.Drawing.Point(0, 0);
			this.filterTextBox1.Margin = new System.Windows.Forms.Padding(0);
			this.filterTextBox1.Name = "filterTextBox1";
			this.filterTextBox1.SelectionStart = 0;
			this.filterTextBox1.Size = new System.Drawing.Size(225, 33);
			this.filterTextBox1.TabIndex = 13;
			this.filterTextBox1.ToolTipEraseText = null;
			// 
			// tvPozycje
			// 
			this.tvPozycje.AllowColumnReorder = true;
			this.tvPozycje.BackColorAlternating = System.Drawing.Color.AliceBlue;
			this.tvPozycje.CheckedListView = true;
			this.tvPozycje.DefaultItemHeight = 20;
			this.tvPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvPozycje.FilterStronicowanieObslugaWewnetrzna = false;
			this.tvPozycje.FilterTextBox = this.filterTextBox1;
			this.tvPozycje.GridLineColor = System.Drawing.Color.Silver;
			this.tvPozycje.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
			this.tvPozycje.InactiveColors = false;
			this.tvPozycje.ItemContextMenu = this.contextMenuStrip1;
			this.tvPozycje.KonfigurujKolumny = true;
			this.tvPozycje.Location = new System.Drawing.Point(0, 143);
			this.tvPozycje.Margin = new System.Windows.Forms.Padding(0);
			this.tvPozycje.Name = "tvPozycje";
			this.tvPozycje.RozmiarStrony = 50;
			this.tvPozycje.ScrollPoziomyKlawisz = true;
			this.tvPozycje.Size = new System.Drawing.Size(1135, 369);
			this.tvPozycje.TabIndex = 2;
			this.tvPozycje.ToolTipNaCalejKolumnie = false;
			this.tvPozycje.VScrollBarValue = 0;
			this.tvPozycje.SelectedItemsChanged += new System.EventHandler(this.tvPozycje_SelectedItemsChanged);
			this.tvPozycje.DoubleClick += new System.EventHandler(this.tvPozycje_DoubleClick);
			this.tvPozycje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvPozycje_KeyDown);
			// 
			// FmPozycje
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1135, 581);
			this.Controls.Add(this.btOdblokujNaTerm);
			this.Controls.Add(this.mainTableLayout);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(980, 372);
			this.Name = "FmPozycje";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FmPozycje";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmPozycje_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmPozycje_KeyDown);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.infoPanel.ResumeLayout(false);
			this.infoPanel.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panelSkan.ResumeLayout(false);
			this.panelSkan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edIloscSkan)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			this.mainTableLayout.ResumeLayout(false);
			this.titlePanel.ResumeLayout(false);
			this.menuItemsPanel.ResumeLayout(false);
			this.menuItemsPanel.PerformLayout();
			this.contextMenuStrip2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private SelroTro.Komponenty.TreeList.ContainerListView tvPozycje;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.Button btZamknij;
		private System.Windows.Forms.Label lbIloscOpis;
		private System.Windows.Forms.Label lbLiczbaPozycjiOpis;
		private System.Windows.Forms.Label lbBruttoPLNOpis;
		private System.Windows.Forms.Label lbVatPLNOpis;
		private System.Windows.Forms.Label lbNettoWalOpis;
		private System.Windows.Forms.Label lbNettoPLNOpis;
		private System.Windows.Forms.Panel infoPanel;
		private System.Windows.Forms.ToolStripButton btSkonto;
		private System.Windows.Forms.TextBox edLiczbaPozycji;
		private System.Windows.Forms.TextBox edBruttoPLN;
		private System.Windows.Forms.TextBox edVatPLN;
		private System.Windows.Forms.TextBox edNettoPLN;
		private System.Windows.Forms.TextBox edNettoWal;
		private System.Windows.Forms.TextBox edIlosc;
		private System.Windows.Forms.ToolStripButton btSzczegoly;
		private System.Windows.Forms.ToolStripButton btZaznaczWidoczne;
		private System.Windows.Forms.ToolStripButton btOdznaczWidoczne;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripDropDownButton btDocelowo;
		private System.Windows.Forms.ToolStripMenuItem cmiNaFakture;
		private System.Windows.Forms.ToolStripMenuItem cmiNaPrzymiarke;
		private System.Windows.Forms.ToolStripButton btUsun;
		private System.Windows.Forms.ToolStripMenuItem cmiNieokreslone;
		private System.Windows.Forms.ToolStripButton btEdycjaPozycji;
		private System.Windows.Forms.Button btHistoria;
		private System.Windows.Forms.ToolStripButton btArtykul;
		private System.Windows.Forms.ToolStripButton btZwrotKaucji;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btRozchody;
		private System.Windows.Forms.ToolStripMenuItem cmiKopiujIndeks;
		private System.Windows.Forms.ToolStripMenuItem cmiOdepnijWZ;
		private System.Windows.Forms.CheckBox cbUkryjSkasowane;
		private System.Windows.Forms.TextBox edPozostaloBrutto;
		private System.Windows.Forms.Label lbPozostaloBrutto;
		private System.Windows.Forms.ToolStripButton btHistoriaPozycji;
		private System.Windows.Forms.ToolStripDropDownButton btEksport;
		private System.Windows.Forms.ToolStripMenuItem cmiFormatPB;
		private System.Windows.Forms.ToolStripMenuItem cmiFormatMB;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsmiWszyskieKolumny;
		private System.Windows.Forms.Button btWybierz;
		private System.Windows.Forms.ToolStripButton kodKreskowyButton;
		private System.Windows.Forms.ToolStripButton btSkanujWZ;
		private System.Windows.Forms.Panel panelSkan;
		private System.Windows.Forms.NumericUpDown edIloscSkan;
		private System.Windows.Forms.TextBox edKod;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btWyczyscKod;
		private System.Windows.Forms.Button btZatwierdzKod;
		private System.Windows.Forms.Panel buttonsPanel;
		private System.Windows.Forms.Button btZatwierdzSkanowanie;
		private System.Windows.Forms.TableLayoutPanel mainTableLayout;
		private System.Windows.Forms.Panel titlePanel;
		private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
		private System.Windows.Forms.Button btOznaczZeskanowana;
		private System.Windows.Forms.Label lbOpis;
		private System.Windows.Forms.Panel menuItemsPanel;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem kopiujIndeksToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rodzielPozycjeRegeneracjiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cmiEdytujSkanowanaIlosc;
		private System.Windows.Forms.Button btOdblokujNaTerm;
	}
}
