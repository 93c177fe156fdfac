namespace SelroTro.Dokumenty
{
  partial class FmProforma
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FmProforma ) );
      this.btAnuluj = new System.Windows.Forms.Button();
      this.btZapisz = new System.Windows.Forms.Button();
      this.panel3 = new System.Windows.Forms.Panel();
      this.edDetalCalosc = new System.Windows.Forms.TextBox();
      this.lbDetalCaloscOpis = new System.Windows.Forms.Label();
      this.edDetalZaznaczone = new System.Windows.Forms.TextBox();
      this.lbDetalZaznaczoneOpis = new System.Windows.Forms.Label();
      this.lbWszystkiePozycje = new System.Windows.Forms.Label();
      this.lbZaznaczonePozycje = new System.Windows.Forms.Label();
      this.edRabatCalosc = new System.Windows.Forms.TextBox();
      this.lbRabatCaloscOpis = new System.Windows.Forms.Label();
      this.edBruttoPLNCalosc = new System.Windows.Forms.TextBox();
      this.edNettoPLNCalosc = new System.Windows.Forms.TextBox();
      this.edNettoWalCalosc = new System.Windows.Forms.TextBox();
      this.edIloscCalosc = new System.Windows.Forms.TextBox();
      this.edLiczbaPozycjiCalosc = new System.Windows.Forms.TextBox();
      this.lbNettoPLNCaloscOpis = new System.Windows.Forms.Label();
      this.lbBruttoPLNCaloscOpis = new System.Windows.Forms.Label();
      this.lbLiczbaPozycjiCaloscOpis = new System.Windows.Forms.Label();
      this.lbIloscCaloscOpis = new System.Windows.Forms.Label();
      this.lbNettoWalCaloscOpis = new System.Windows.Forms.Label();
      this.edRabatZaznaczonych = new System.Windows.Forms.TextBox();
      this.lbRabatZaznaczonychOpis = new System.Windows.Forms.Label();
      this.edBruttoPLNZaznaczonych = new System.Windows.Forms.TextBox();
      this.edNettoPLNZaznaczonych = new System.Windows.Forms.TextBox();
      this.edNettoWalZaznaczonych = new System.Windows.Forms.TextBox();
      this.edIloscZaznaczona = new System.Windows.Forms.TextBox();
      this.edLiczbaPozycjiZaznaczonych = new System.Windows.Forms.TextBox();
      this.lbNettoPLNZaznaczonychOpis = new System.Windows.Forms.Label();
      this.lbBruttoPLNZaznaczonychOpis = new System.Windows.Forms.Label();
      this.lbLiczbaPozycjiZaznaczonychOpis = new System.Windows.Forms.Label();
      this.lbIloscZaznaczonychOpis = new System.Windows.Forms.Label();
      this.lbNettoWalZaznaczonychOpis = new System.Windows.Forms.Label();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.btKontrahent = new System.Windows.Forms.ToolStripButton();
      this.btNowaPozycja = new System.Windows.Forms.ToolStripButton();
      this.btDodajWZ = new System.Windows.Forms.ToolStripButton();
      this.btImport = new System.Windows.Forms.ToolStripButton();
      this.btEksport = new System.Windows.Forms.ToolStripButton();
      this.btRZ = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.btUsun = new System.Windows.Forms.ToolStripButton();
      this.btEdytuj = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.btSkonto = new System.Windows.Forms.ToolStripButton();
      this.btArtykul = new System.Windows.Forms.ToolStripButton();
      this.edUwagi = new System.Windows.Forms.TextBox();
      this.cbDrukowanie = new System.Windows.Forms.CheckBox();
      this.lbUwagi = new System.Windows.Forms.Label();
      this.lbSkonto = new System.Windows.Forms.Label();
      this.lbKontrahent = new System.Windows.Forms.Label();
      this.lbWalutaOpis = new System.Windows.Forms.Label();
      this.lbWaluta = new System.Windows.Forms.Label();
      this.cmPozycje = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.cmiUsun = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiEdytuj = new System.Windows.Forms.ToolStripMenuItem();
      this.edSkonto = new System.Windows.Forms.NumericUpDown();
      this.btHistoria = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.btZaznacz = new System.Windows.Forms.ToolStripButton();
      this.btOdznacz = new System.Windows.Forms.ToolStripButton();
      this.kLinia1 = new SelroTro.Komponenty.kLinia();
      this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
      this.tvPozycje = new SelroTro.Komponenty.TreeList.ContainerListView();
      this.panel3.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.cmPozycje.SuspendLayout();
      ( ( System.ComponentModel.ISupportInitialize )( this.edSkonto ) ).BeginInit();
      this.panel1.SuspendLayout();
      this.toolStrip2.SuspendLayout();
      this.SuspendLayout();
      // 
      // btAnuluj
      // 
      this.btAnuluj.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btAnuluj.Location = new System.Drawing.Point( 882, 547 );
      this.btAnuluj.Name = "btAnuluj";
      this.btAnuluj.Size = new System.Drawing.Size( 75, 23 );
      this.btAnuluj.TabIndex = 0;
      this.btAnuluj.Text = "anuluj";
      this.btAnuluj.UseVisualStyleBackColor = true;
      this.btAnuluj.Click += new System.EventHandler( this.btAnuluj_Click );
      // 
      // btZapisz
      // 
      this.btZapisz.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btZapisz.Location = new System.Drawing.Point( 801, 547 );
      this.btZapisz.Name = "btZapisz";
      this.btZapisz.Size = new System.Drawing.Size( 75, 23 );
      this.btZapisz.TabIndex = 2;
      this.btZapisz.Text = "zapisz";
      this.btZapisz.UseVisualStyleBackColor = true;
      this.btZapisz.Click += new System.EventHandler( this.btZapisz_Click );
      // 
      // panel3
      // 
      this.panel3.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.panel3.AutoScroll = true;
      this.panel3.BackColor = System.Drawing.Color.LightGray;
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel3.Controls.Add( this.edDetalCalosc );
      this.panel3.Controls.Add( this.lbDetalCaloscOpis );
      this.panel3.Controls.Add( this.edDetalZaznaczone );
      this.panel3.Controls.Add( this.lbDetalZaznaczoneOpis );
      this.panel3.Controls.Add( this.lbWszystkiePozycje );
      this.panel3.Controls.Add( this.lbZaznaczonePozycje );
      this.panel3.Controls.Add( this.edRabatCalosc );
      this.panel3.Controls.Add( this.lbRabatCaloscOpis );
      this.panel3.Controls.Add( this.edBruttoPLNCalosc );
      this.panel3.Controls.Add( this.edNettoPLNCalosc );
      this.panel3.Controls.Add( this.edNettoWalCalosc );
      this.panel3.Controls.Add( this.edIloscCalosc );
      this.panel3.Controls.Add( this.edLiczbaPozycjiCalosc );
      this.panel3.Controls.Add( this.lbNettoPLNCaloscOpis );
      this.panel3.Controls.Add( this.lbBruttoPLNCaloscOpis );
      this.panel3.Controls.Add( this.lbLiczbaPozycjiCaloscOpis );
      this.panel3.Controls.Add( this.lbIloscCaloscOpis );
      this.panel3.Controls.Add( this.lbNettoWalCaloscOpis );
      this.panel3.Controls.Add( this.edRabatZaznaczonych );
      this.panel3.Controls.Add( this.lbRabatZaznaczonychOpis );
      this.panel3.Controls.Add( this.edBruttoPLNZaznaczonych );
      this.panel3.Controls.Add( this.edNettoPLNZaznaczonych );
      this.panel3.Controls.Add( this.edNettoWalZaznaczonych );
      this.panel3.Controls.Add( this.edIloscZaznaczona );
      this.panel3.Controls.Add( this.edLiczbaPozycjiZaznaczonych );
      this.panel3.Controls.Add( this.lbNettoPLNZaznaczonychOpis );
      this.panel3.Controls.Add( this.lbBruttoPLNZaznaczonychOpis );
      this.panel3.Controls.Add( this.lbLiczbaPozycjiZaznaczonychOpis );
      this.panel3.Controls.Add( this.lbIloscZaznaczonychOpis );
      this.panel3.Controls.Add( this.lbNettoWalZaznaczonychOpis );
      this.panel3.Location = new System.Drawing.Point( 12, 461 );
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size( 945, 80 );
      this.panel3.TabIndex = 9;
      // 
      // edDetalCalosc
      // 
      this.edDetalCalosc.BackColor = System.Drawing.Color.LightGray;
      this.edDetalCalosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edDetalCalosc.ForeColor = System.Drawing.Color.Blue;
      this.edDetalCalosc.Location = new System.Drawing.Point( 904, 5 );
      this.edDetalCalosc.Name = "edDetalCalosc";
      this.edDetalCalosc.ReadOnly = true;
      this.edDetalCalosc.Size = new System.Drawing.Size( 89, 20 );
      this.edDetalCalosc.TabIndex = 54;
      this.edDetalCalosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbDetalCaloscOpis
      // 
      this.lbDetalCaloscOpis.AutoSize = true;
      this.lbDetalCaloscOpis.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.lbDetalCaloscOpis.Location = new System.Drawing.Point( 830, 7 );
      this.lbDetalCaloscOpis.Name = "lbDetalCaloscOpis";
      this.lbDetalCaloscOpis.Size = new System.Drawing.Size( 66, 13 );
      this.lbDetalCaloscOpis.TabIndex = 53;
      this.lbDetalCaloscOpis.Text = "Detal pln :";
      // 
      // edDetalZaznaczone
      // 
      this.edDetalZaznaczone.BackColor = System.Drawing.Color.LightGray;
      this.edDetalZaznaczone.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edDetalZaznaczone.ForeColor = System.Drawing.Color.Blue;
      this.edDetalZaznaczone.Location = new System.Drawing.Point( 904, 30 );
      this.edDetalZaznaczone.Name = "edDetalZaznaczone";
      this.edDetalZaznaczone.ReadOnly = true;
      this.edDetalZaznaczone.Size = new System.Drawing.Size( 89, 20 );
      this.edDetalZaznaczone.TabIndex = 52;
      this.edDetalZaznaczone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbDetalZaznaczoneOpis
      // 
      this.lbDetalZaznaczoneOpis.AutoSize = true;
      this.lbDetalZaznaczoneOpis.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.lbDetalZaznaczoneOpis.Location = new System.Drawing.Point( 830, 32 );
      this.lbDetalZaznaczoneOpis.Name = "lbDetalZaznaczoneOpis";
      this.lbDetalZaznaczoneOpis.Size = new System.Drawing.Size( 66, 13 );
      this.lbDetalZaznaczoneOpis.TabIndex = 51;
      this.lbDetalZaznaczoneOpis.Text = "Detal pln :";
      // 
      // lbWszystkiePozycje
      // 
      this.lbWszystkiePozycje.AutoSize = true;
      this.lbWszystkiePozycje.Location = new System.Drawing.Point( 6, 7 );
      this.lbWszystkiePozycje.Name = "lbWszystkiePozycje";
      this.lbWszystkiePozycje.Size = new System.Drawing.Size( 97, 13 );
      this.lbWszystkiePozycje.TabIndex = 45;
      this.lbWszystkiePozycje.Text = "Wszystkie pozycje:";
      // 
      // lbZaznaczonePozycje
      // 
      this.lbZaznaczonePozycje.AutoSize = true;
      this.lbZaznaczonePozycje.Location = new System.Drawing.Point( 6, 32 );
      this.lbZaznaczonePozycje.Name = "lbZaznaczonePozycje";
      this.lbZaznaczonePozycje.Size = new System.Drawing.Size( 108, 13 );
      this.lbZaznaczonePozycje.TabIndex = 44;
      this.lbZaznaczonePozycje.Text = "Zaznaczone pozycje:";
      // 
      // edRabatCalosc
      // 
      this.edRabatCalosc.BackColor = System.Drawing.Color.LightGray;
      this.edRabatCalosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edRabatCalosc.ForeColor = System.Drawing.Color.Blue;
      this.edRabatCalosc.Location = new System.Drawing.Point( 766, 5 );
      this.edRabatCalosc.Name = "edRabatCalosc";
      this.edRabatCalosc.ReadOnly = true;
      this.edRabatCalosc.Size = new System.Drawing.Size( 55, 20 );
      this.edRabatCalosc.TabIndex = 43;
      this.edRabatCalosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbRabatCaloscOpis
      // 
      this.lbRabatCaloscOpis.AutoSize = true;
      this.lbRabatCaloscOpis.Location = new System.Drawing.Point( 726, 7 );
      this.lbRabatCaloscOpis.Name = "lbRabatCaloscOpis";
      this.lbRabatCaloscOpis.Size = new System.Drawing.Size( 34, 13 );
      this.lbRabatCaloscOpis.TabIndex = 42;
      this.lbRabatCaloscOpis.Text = "rabat:";
      // 
      // edBruttoPLNCalosc
      // 
      this.edBruttoPLNCalosc.BackColor = System.Drawing.Color.LightGray;
      this.edBruttoPLNCalosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edBruttoPLNCalosc.ForeColor = System.Drawing.Color.Blue;
      this.edBruttoPLNCalosc.Location = new System.Drawing.Point( 644, 5 );
      this.edBruttoPLNCalosc.Name = "edBruttoPLNCalosc";
      this.edBruttoPLNCalosc.ReadOnly = true;
      this.edBruttoPLNCalosc.Size = new System.Drawing.Size( 80, 20 );
      this.edBruttoPLNCalosc.TabIndex = 41;
      this.edBruttoPLNCalosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edNettoPLNCalosc
      // 
      this.edNettoPLNCalosc.BackColor = System.Drawing.Color.LightGray;
      this.edNettoPLNCalosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edNettoPLNCalosc.ForeColor = System.Drawing.Color.Blue;
      this.edNettoPLNCalosc.Location = new System.Drawing.Point( 506, 5 );
      this.edNettoPLNCalosc.Name = "edNettoPLNCalosc";
      this.edNettoPLNCalosc.ReadOnly = true;
      this.edNettoPLNCalosc.Size = new System.Drawing.Size( 74, 20 );
      this.edNettoPLNCalosc.TabIndex = 40;
      this.edNettoPLNCalosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edNettoWalCalosc
      // 
      this.edNettoWalCalosc.BackColor = System.Drawing.Color.LightGray;
      this.edNettoWalCalosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edNettoWalCalosc.ForeColor = System.Drawing.Color.Blue;
      this.edNettoWalCalosc.Location = new System.Drawing.Point( 374, 5 );
      this.edNettoWalCalosc.Name = "edNettoWalCalosc";
      this.edNettoWalCalosc.ReadOnly = true;
      this.edNettoWalCalosc.Size = new System.Drawing.Size( 74, 20 );
      this.edNettoWalCalosc.TabIndex = 39;
      this.edNettoWalCalosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edIloscCalosc
      // 
      this.edIloscCalosc.BackColor = System.Drawing.Color.LightGray;
      this.edIloscCalosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edIloscCalosc.ForeColor = System.Drawing.Color.Blue;
      this.edIloscCalosc.Location = new System.Drawing.Point( 263, 5 );
      this.edIloscCalosc.Name = "edIloscCalosc";
      this.edIloscCalosc.ReadOnly = true;
      this.edIloscCalosc.Size = new System.Drawing.Size( 54, 20 );
      this.edIloscCalosc.TabIndex = 38;
      this.edIloscCalosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edLiczbaPozycjiCalosc
      // 
      this.edLiczbaPozycjiCalosc.BackColor = System.Drawing.Color.LightGray;
      this.edLiczbaPozycjiCalosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edLiczbaPozycjiCalosc.ForeColor = System.Drawing.Color.Blue;
      this.edLiczbaPozycjiCalosc.Location = new System.Drawing.Point( 195, 5 );
      this.edLiczbaPozycjiCalosc.Name = "edLiczbaPozycjiCalosc";
      this.edLiczbaPozycjiCalosc.ReadOnly = true;
      this.edLiczbaPozycjiCalosc.Size = new System.Drawing.Size( 33, 20 );
      this.edLiczbaPozycjiCalosc.TabIndex = 37;
      this.edLiczbaPozycjiCalosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbNettoPLNCaloscOpis
      // 
      this.lbNettoPLNCaloscOpis.AutoSize = true;
      this.lbNettoPLNCaloscOpis.Location = new System.Drawing.Point( 449, 7 );
      this.lbNettoPLNCaloscOpis.Name = "lbNettoPLNCaloscOpis";
      this.lbNettoPLNCaloscOpis.Size = new System.Drawing.Size( 51, 13 );
      this.lbNettoPLNCaloscOpis.TabIndex = 34;
      this.lbNettoPLNCaloscOpis.Text = "netto pln:";
      // 
      // lbBruttoPLNCaloscOpis
      // 
      this.lbBruttoPLNCaloscOpis.AutoSize = true;
      this.lbBruttoPLNCaloscOpis.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.lbBruttoPLNCaloscOpis.Location = new System.Drawing.Point( 584, 7 );
      this.lbBruttoPLNCaloscOpis.Name = "lbBruttoPLNCaloscOpis";
      this.lbBruttoPLNCaloscOpis.Size = new System.Drawing.Size( 65, 13 );
      this.lbBruttoPLNCaloscOpis.TabIndex = 36;
      this.lbBruttoPLNCaloscOpis.Text = "brutto pln:";
      // 
      // lbLiczbaPozycjiCaloscOpis
      // 
      this.lbLiczbaPozycjiCaloscOpis.AutoSize = true;
      this.lbLiczbaPozycjiCaloscOpis.Location = new System.Drawing.Point( 117, 7 );
      this.lbLiczbaPozycjiCaloscOpis.Name = "lbLiczbaPozycjiCaloscOpis";
      this.lbLiczbaPozycjiCaloscOpis.Size = new System.Drawing.Size( 72, 13 );
      this.lbLiczbaPozycjiCaloscOpis.TabIndex = 32;
      this.lbLiczbaPozycjiCaloscOpis.Text = "liczba pozycji:";
      // 
      // lbIloscCaloscOpis
      // 
      this.lbIloscCaloscOpis.AutoSize = true;
      this.lbIloscCaloscOpis.Location = new System.Drawing.Point( 235, 7 );
      this.lbIloscCaloscOpis.Name = "lbIloscCaloscOpis";
      this.lbIloscCaloscOpis.Size = new System.Drawing.Size( 32, 13 );
      this.lbIloscCaloscOpis.TabIndex = 33;
      this.lbIloscCaloscOpis.Text = "Ilość:";
      // 
      // lbNettoWalCaloscOpis
      // 
      this.lbNettoWalCaloscOpis.AutoSize = true;
      this.lbNettoWalCaloscOpis.Location = new System.Drawing.Point( 319, 7 );
      this.lbNettoWalCaloscOpis.Name = "lbNettoWalCaloscOpis";
      this.lbNettoWalCaloscOpis.Size = new System.Drawing.Size( 49, 13 );
      this.lbNettoWalCaloscOpis.TabIndex = 35;
      this.lbNettoWalCaloscOpis.Text = "netto eur";
      // 
      // edRabatZaznaczonych
      // 
      this.edRabatZaznaczonych.BackColor = System.Drawing.Color.LightGray;
      this.edRabatZaznaczonych.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edRabatZaznaczonych.ForeColor = System.Drawing.Color.Blue;
      this.edRabatZaznaczonych.Location = new System.Drawing.Point( 766, 30 );
      this.edRabatZaznaczonych.Name = "edRabatZaznaczonych";
      this.edRabatZaznaczonych.ReadOnly = true;
      this.edRabatZaznaczonych.Size = new System.Drawing.Size( 55, 20 );
      this.edRabatZaznaczonych.TabIndex = 31;
      this.edRabatZaznaczonych.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbRabatZaznaczonychOpis
      // 
      this.lbRabatZaznaczonychOpis.AutoSize = true;
      this.lbRabatZaznaczonychOpis.Location = new System.Drawing.Point( 726, 32 );
      this.lbRabatZaznaczonychOpis.Name = "lbRabatZaznaczonychOpis";
      this.lbRabatZaznaczonychOpis.Size = new System.Drawing.Size( 34, 13 );
      this.lbRabatZaznaczonychOpis.TabIndex = 30;
      this.lbRabatZaznaczonychOpis.Text = "rabat:";
      // 
      // edBruttoPLNZaznaczonych
      // 
      this.edBruttoPLNZaznaczonych.BackColor = System.Drawing.Color.LightGray;
      this.edBruttoPLNZaznaczonych.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edBruttoPLNZaznaczonych.ForeColor = System.Drawing.Color.Blue;
      this.edBruttoPLNZaznaczonych.Location = new System.Drawing.Point( 644, 30 );
      this.edBruttoPLNZaznaczonych.Name = "edBruttoPLNZaznaczonych";
      this.edBruttoPLNZaznaczonych.ReadOnly = true;
      this.edBruttoPLNZaznaczonych.Size = new System.Drawing.Size( 80, 20 );
      this.edBruttoPLNZaznaczonych.TabIndex = 29;
      this.edBruttoPLNZaznaczonych.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edNettoPLNZaznaczonych
      // 
      this.edNettoPLNZaznaczonych.BackColor = System.Drawing.Color.LightGray;
      this.edNettoPLNZaznaczonych.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edNettoPLNZaznaczonych.ForeColor = System.Drawing.Color.Blue;
      this.edNettoPLNZaznaczonych.Location = new System.Drawing.Point( 506, 30 );
      this.edNettoPLNZaznaczonych.Name = "edNettoPLNZaznaczonych";
      this.edNettoPLNZaznaczonych.ReadOnly = true;
      this.edNettoPLNZaznaczonych.Size = new System.Drawing.Size( 74, 20 );
      this.edNettoPLNZaznaczonych.TabIndex = 27;
      this.edNettoPLNZaznaczonych.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edNettoWalZaznaczonych
      // 
      this.edNettoWalZaznaczonych.BackColor = System.Drawing.Color.LightGray;
      this.edNettoWalZaznaczonych.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edNettoWalZaznaczonych.ForeColor = System.Drawing.Color.Blue;
      this.edNettoWalZaznaczonych.Location = new System.Drawing.Point( 374, 30 );
      this.edNettoWalZaznaczonych.Name = "edNettoWalZaznaczonych";
      this.edNettoWalZaznaczonych.ReadOnly = true;
      this.edNettoWalZaznaczonych.Size = new System.Drawing.Size( 74, 20 );
      this.edNettoWalZaznaczonych.TabIndex = 26;
      this.edNettoWalZaznaczonych.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edIloscZaznaczona
      // 
      this.edIloscZaznaczona.BackColor = System.Drawing.Color.LightGray;
      this.edIloscZaznaczona.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edIloscZaznaczona.ForeColor = System.Drawing.Color.Blue;
      this.edIloscZaznaczona.Location = new System.Drawing.Point( 263, 30 );
      this.edIloscZaznaczona.Name = "edIloscZaznaczona";
      this.edIloscZaznaczona.ReadOnly = true;
      this.edIloscZaznaczona.Size = new System.Drawing.Size( 54, 20 );
      this.edIloscZaznaczona.TabIndex = 25;
      this.edIloscZaznaczona.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // edLiczbaPozycjiZaznaczonych
      // 
      this.edLiczbaPozycjiZaznaczonych.BackColor = System.Drawing.Color.LightGray;
      this.edLiczbaPozycjiZaznaczonych.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.edLiczbaPozycjiZaznaczonych.ForeColor = System.Drawing.Color.Blue;
      this.edLiczbaPozycjiZaznaczonych.Location = new System.Drawing.Point( 195, 30 );
      this.edLiczbaPozycjiZaznaczonych.Name = "edLiczbaPozycjiZaznaczonych";
      this.edLiczbaPozycjiZaznaczonych.ReadOnly = true;
      this.edLiczbaPozycjiZaznaczonych.Size = new System.Drawing.Size( 33, 20 );
      this.edLiczbaPozycjiZaznaczonych.TabIndex = 24;
      this.edLiczbaPozycjiZaznaczonych.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbNettoPLNZaznaczonychOpis
      // 
      this.lbNettoPLNZaznaczonychOpis.AutoSize = true;
      this.lbNettoPLNZaznaczonychOpis.Location = new System.Drawing.Point( 449, 32 );
      this.lbNettoPLNZaznaczonychOpis.Name = "lbNettoPLNZaznaczonychOpis";
      this.lbNettoPLNZaznaczonychOpis.Size = new System.Drawing.Size( 51, 13 );
      this.lbNettoPLNZaznaczonychOpis.TabIndex = 20;
      this.lbNettoPLNZaznaczonychOpis.Text = "netto pln:";
      // 
      // lbBruttoPLNZaznaczonychOpis
      // 
      this.lbBruttoPLNZaznaczonychOpis.AutoSize = true;
      this.lbBruttoPLNZaznaczonychOpis.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.lbBruttoPLNZaznaczonychOpis.Location = new System.Drawing.Point( 584, 32 );
      this.lbBruttoPLNZaznaczonychOpis.Name = "lbBruttoPLNZaznaczonychOpis";
      this.lbBruttoPLNZaznaczonychOpis.Size = new System.Drawing.Size( 65, 13 );
      this.lbBruttoPLNZaznaczonychOpis.TabIndex = 23;
      this.lbBruttoPLNZaznaczonychOpis.Text = "brutto pln:";
      // 
      // lbLiczbaPozycjiZaznaczonychOpis
      // 
      this.lbLiczbaPozycjiZaznaczonychOpis.AutoSize = true;
      this.lbLiczbaPozycjiZaznaczonychOpis.Location = new System.Drawing.Point( 117, 32 );
      this.lbLiczbaPozycjiZaznaczonychOpis.Name = "lbLiczbaPozycjiZaznaczonychOpis";
      this.lbLiczbaPozycjiZaznaczonychOpis.Size = new System.Drawing.Size( 72, 13 );
      this.lbLiczbaPozycjiZaznaczonychOpis.TabIndex = 18;
      this.lbLiczbaPozycjiZaznaczonychOpis.Text = "liczba pozycji:";
      // 
      // lbIloscZaznaczonychOpis
      // 
      this.lbIloscZaznaczonychOpis.AutoSize = true;
      this.lbIloscZaznaczonychOpis.Location = new System.Drawing.Point( 235, 32 );
      this.lbIloscZaznaczonychOpis.Name = "lbIloscZaznaczonychOpis";
      this.lbIloscZaznaczonychOpis.Size = new System.Drawing.Size( 32, 13 );
      this.lbIloscZaznaczonychOpis.TabIndex = 19;
      this.lbIloscZaznaczonychOpis.Text = "Ilość:";
      // 
      // lbNettoWalZaznaczonychOpis
      // 
      this.lbNettoWalZaznaczonychOpis.AutoSize = true;
      this.lbNettoWalZaznaczonychOpis.Location = new System.Drawing.Point( 319, 32 );
      this.lbNettoWalZaznaczonychOpis.Name = "lbNettoWalZaznaczonychOpis";
      this.lbNettoWalZaznaczonychOpis.Size = new System.Drawing.Size( 49, 13 );
      this.lbNettoWalZaznaczonychOpis.TabIndex = 21;
      this.lbNettoWalZaznaczonychOpis.Text = "netto eur";
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.btKontrahent,
            this.btNowaPozycja,
            this.btDodajWZ,
            this.btImport,
            this.btEksport,
            this.btRZ,
            this.toolStripSeparator1,
            this.btUsun,
            this.btEdytuj,
            this.toolStripSeparator2,
            this.btSkonto,
            this.btArtykul} );
      this.toolStrip1.Location = new System.Drawing.Point( 0, 0 );
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size( 969, 33 );
      this.toolStrip1.TabIndex = 10;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // btKontrahent
      // 
      this.btKontrahent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btKontrahent.Image = ( ( System.Drawing.Image )( resources.GetObject( "btKontrahent.Image" ) ) );
      this.btKontrahent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btKontrahent.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btKontrahent.Name = "btKontrahent";
      this.btKontrahent.Size = new System.Drawing.Size( 26, 30 );
      this.btKontrahent.Text = "toolStripButton1";
      this.btKontrahent.Visible = false;
      this.btKontrahent.Click += new System.EventHandler( this.btKontrahent_Click );
      // 
      // btNowaPozycja
      // 
      this.btNowaPozycja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btNowaPozycja.Image = ( ( System.Drawing.Image )( resources.GetObject( "btNowaPozycja.Image" ) ) );
      this.btNowaPozycja.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btNowaPozycja.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btNowaPozycja.Name = "btNowaPozycja";
      this.btNowaPozycja.Size = new System.Drawing.Size( 28, 30 );
      this.btNowaPozycja.Text = "toolStripButton1";
      this.btNowaPozycja.Click += new System.EventHandler( this.btNowaPozycja_Click );
      // 
      // btDodajWZ
      // 
      this.btDodajWZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btDodajWZ.Image = ( ( System.Drawing.Image )( resources.GetObject( "btDodajWZ.Image" ) ) );
      this.btDodajWZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btDodajWZ.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btDodajWZ.Name = "btDodajWZ";
      this.btDodajWZ.Size = new System.Drawing.Size( 30, 30 );
      this.btDodajWZ.Text = "toolStripButton1";
      this.btDodajWZ.Click += new System.EventHandler( this.btDodajWZ_Click );
      // 
      // btImport
      // 
      this.btImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btImport.Image = ( ( System.Drawing.Image )( resources.GetObject( "btImport.Image" ) ) );
      this.btImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btImport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btImport.Name = "btImport";
      this.btImport.Size = new System.Drawing.Size( 33, 30 );
      this.btImport.Text = "toolStripButton1";
      this.btImport.Click += new System.EventHandler( this.btImport_Click );
      // 
      // btEksport
      // 
      this.btEksport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btEksport.Image = ( ( System.Drawing.Image )( resources.GetObject( "btEksport.Image" ) ) );
      this.btEksport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btEksport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btEksport.Name = "btEksport";
      this.btEksport.Size = new System.Drawing.Size( 30, 30 );
      this.btEksport.Text = "toolStripButton1";
      this.btEksport.Click += new System.EventHandler( this.btEksport_Click );
      // 
      // btRZ
      // 
      this.btRZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btRZ.Image = ( ( System.Drawing.Image )( resources.GetObject( "btRZ.Image" ) ) );
      this.btRZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btRZ.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btRZ.Name = "btRZ";
      this.btRZ.Size = new System.Drawing.Size( 30, 30 );
      this.btRZ.Text = "toolStripButton1";
      this.btRZ.Click += new System.EventHandler( this.btRZ_Click );
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 33 );
      // 
      // btUsun
      // 
      this.btUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btUsun.Image = ( ( System.Drawing.Image )( resources.GetObject( "btUsun.Image" ) ) );
      this.btUsun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btUsun.Name = "btUsun";
      this.btUsun.Size = new System.Drawing.Size( 25, 30 );
      this.btUsun.Text = "toolStripButton1";
      this.btUsun.Click += new System.EventHandler( this.btUsun_Click );
      // 
      // btEdytuj
      // 
      this.btEdytuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btEdytuj.Image = ( ( System.Drawing.Image )( resources.GetObject( "btEdytuj.Image" ) ) );
      this.btEdytuj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btEdytuj.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btEdytuj.Name = "btEdytuj";
      this.btEdytuj.Size = new System.Drawing.Size( 23, 30 );
      this.btEdytuj.Text = "toolStripButton1";
      this.btEdytuj.Click += new System.EventHandler( this.btEdytuj_Click );
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 33 );
      // 
      // btSkonto
      // 
      this.btSkonto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btSkonto.Image = ( ( System.Drawing.Image )( resources.GetObject( "btSkonto.Image" ) ) );
      this.btSkonto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btSkonto.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btSkonto.Name = "btSkonto";
      this.btSkonto.Size = new System.Drawing.Size( 24, 30 );
      this.btSkonto.Text = "toolStripButton1";
      this.btSkonto.Click += new System.EventHandler( this.btSkonto_Click );
      // 
      // btArtykul
      // 
      this.btArtykul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btArtykul.Image = ( ( System.Drawing.Image )( resources.GetObject( "btArtykul.Image" ) ) );
      this.btArtykul.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btArtykul.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btArtykul.Name = "btArtykul";
      this.btArtykul.Size = new System.Drawing.Size( 30, 30 );
      this.btArtykul.Text = "Artykuł";
      this.btArtykul.Click += new System.EventHandler( this.btArtykul_Click );
      // 
      // edUwagi
      // 
      this.edUwagi.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.edUwagi.Location = new System.Drawing.Point( 413, 63 );
      this.edUwagi.Multiline = true;
      this.edUwagi.Name = "edUwagi";
      this.edUwagi.Size = new System.Drawing.Size( 542, 49 );
      this.edUwagi.TabIndex = 12;
      this.edUwagi.TextChanged += new System.EventHandler( this.edUwagi_TextChanged );
      // 
      // cbDrukowanie
      // 
      this.cbDrukowanie.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.cbDrukowanie.AutoSize = true;
      this.cbDrukowanie.Location = new System.Drawing.Point( 839, 40 );
      this.cbDrukowanie.Name = "cbDrukowanie";
      this.cbDrukowanie.Size = new System.Drawing.Size( 110, 17 );
      this.cbDrukowanie.TabIndex = 13;
      this.cbDrukowanie.Text = "drukowanie uwag";
      this.cbDrukowanie.UseVisualStyleBackColor = true;
      // 
      // lbUwagi
      // 
      this.lbUwagi.AutoSize = true;
      this.lbUwagi.Location = new System.Drawing.Point( 410, 40 );
      this.lbUwagi.Name = "lbUwagi";
      this.lbUwagi.Size = new System.Drawing.Size( 35, 13 );
      this.lbUwagi.TabIndex = 14;
      this.lbUwagi.Text = "uwagi";
      // 
      // lbSkonto
      // 
      this.lbSkonto.AutoSize = true;
      this.lbSkonto.Location = new System.Drawing.Point( 153, 95 );
      this.lbSkonto.Name = "lbSkonto";
      this.lbSkonto.Size = new System.Drawing.Size( 39, 13 );
      this.lbSkonto.TabIndex = 15;
      this.lbSkonto.Text = "skonto";
      // 
      // lbKontrahent
      // 
      this.lbKontrahent.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.lbKontrahent.ForeColor = System.Drawing.Color.Maroon;
      this.lbKontrahent.Location = new System.Drawing.Point( 85, 41 );
      this.lbKontrahent.Name = "lbKontrahent";
      this.lbKontrahent.Size = new System.Drawing.Size( 307, 38 );
      this.lbKontrahent.TabIndex = 17;
      this.lbKontrahent.Text = "kontrahent";
      this.lbKontrahent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbWalutaOpis
      // 
      this.lbWalutaOpis.AutoSize = true;
      this.lbWalutaOpis.Location = new System.Drawing.Point( 317, 94 );
      this.lbWalutaOpis.Name = "lbWalutaOpis";
      this.lbWalutaOpis.Size = new System.Drawing.Size( 38, 13 );
      this.lbWalutaOpis.TabIndex = 19;
      this.lbWalutaOpis.Text = "waluta";
      // 
      // lbWaluta
      // 
      this.lbWaluta.AutoSize = true;
      this.lbWaluta.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
      this.lbWaluta.ForeColor = System.Drawing.Color.Maroon;
      this.lbWaluta.Location = new System.Drawing.Point( 363, 94 );
      this.lbWaluta.Name = "lbWaluta";
      this.lbWaluta.Size = new System.Drawing.Size( 31, 13 );
      this.lbWaluta.TabIndex = 20;
      this.lbWaluta.Text = "PLN";
      // 
      // cmPozycje
      // 
      this.cmPozycje.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.cmiUsun,
            this.cmiEdytuj} );
      this.cmPozycje.Name = "cmPozycje";
      this.cmPozycje.Size = new System.Drawing.Size( 108, 48 );
      // 
      // cmiUsun
      // 
      this.cmiUsun.Name = "cmiUsun";
      this.cmiUsun.Size = new System.Drawing.Size( 107, 22 );
      this.cmiUsun.Text = "usun";
      this.cmiUsun.Click += new System.EventHandler( this.btUsun_Click );
      // 
      // cmiEdytuj
      // 
      this.cmiEdytuj.Name = "cmiEdytuj";
      this.cmiEdytuj.Size = new System.Drawing.Size( 107, 22 );
      this.cmiEdytuj.Text = "edytuj";
      this.cmiEdytuj.Click += new System.EventHandler( this.btEdytuj_Click );
      // 
      // edSkonto
      // 
      this.edSkonto.DecimalPlaces = 2;
      this.edSkonto.Location = new System.Drawing.Point( 209, 92 );
      this.edSkonto.Name = "edSkonto";
      this.edSkonto.Size = new System.Drawing.Size( 80, 20 );
      this.edSkonto.TabIndex = 22;
      this.edSkonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // btHistoria
      // 
      this.btHistoria.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.btHistoria.Location = new System.Drawing.Point( 10, 547 );
      this.btHistoria.Name = "btHistoria";
      this.btHistoria.Size = new System.Drawing.Size( 97, 23 );
      this.btHistoria.TabIndex = 23;
      this.btHistoria.Text = "dziennik zmian";
      this.btHistoria.UseVisualStyleBackColor = true;
      this.btHistoria.Click += new System.EventHandler( this.btHistoria_Click );
      // 
      // panel1
      // 
      this.panel1.Controls.Add( this.toolStrip2 );
      this.panel1.Location = new System.Drawing.Point( 12, 49 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 70, 30 );
      this.panel1.TabIndex = 24;
      // 
      // toolStrip2
      // 
      this.toolStrip2.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.btZaznacz,
            this.btOdznacz} );
      this.toolStrip2.Location = new System.Drawing.Point( 0, 0 );
      this.toolStrip2.Name = "toolStrip2";
      this.toolStrip2.Size = new System.Drawing.Size( 70, 33 );
      this.toolStrip2.TabIndex = 0;
      this.toolStrip2.Text = "toolStrip2";
      // 
      // btZaznacz
      // 
      this.btZaznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btZaznacz.Image = ( ( System.Drawing.Image )( resources.GetObject( "btZaznacz.Image" ) ) );
      this.btZaznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btZaznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btZaznacz.Name = "btZaznacz";
      this.btZaznacz.Size = new System.Drawing.Size( 30, 30 );
      this.btZaznacz.Text = "Zaznacz";
      this.btZaznacz.Click += new System.EventHandler( this.btZaznacz_Click );
      // 
      // btOdznacz
      // 
      this.btOdznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btOdznacz.Image = ( ( System.Drawing.Image )( resources.GetObject( "btOdznacz.Image" ) ) );
      this.btOdznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.btOdznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btOdznacz.Name = "btOdznacz";
      this.btOdznacz.Size = new System.Drawing.Size( 30, 30 );
      this.btOdznacz.Text = "Odznacz";
      this.btOdznacz.Click += new System.EventHandler( this.btOdznacz_Click );
      // 
      // kLinia1
      // 
      this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.kLinia1.Location = new System.Drawing.Point( 10, 84 );
      this.kLinia1.Name = "kLinia1";
      this.kLinia1.Size = new System.Drawing.Size( 382, 1 );
      this.kLinia1.TabIndex = 18;
      this.kLinia1.TabStop = false;
      this.kLinia1.Text = "kLinia1";
      // 
      // filterTextBox1
      // 
      this.filterTextBox1.Location = new System.Drawing.Point( 12, 92 );
      this.filterTextBox1.Name = "filterTextBox1";
      this.filterTextBox1.SelectionStart = 0;
      this.filterTextBox1.Size = new System.Drawing.Size( 120, 20 );
      this.filterTextBox1.TabIndex = 11;
      this.filterTextBox1.ToolTipEraseText = null;
      // 
      // tvPozycje
      // 
      this.tvPozycje.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.tvPozycje.BackColorAlternating = System.Drawing.Color.AliceBlue;
      this.tvPozycje.CheckedListView = true;
      this.tvPozycje.DefaultItemHeight = 20;
      this.tvPozycje.FilterStronicowanieObslugaWewnetrzna = false;
      this.tvPozycje.FilterTextBox = this.filterTextBox1;
      this.tvPozycje.GridLineColor = System.Drawing.Color.Silver;
      this.tvPozycje.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
      this.tvPozycje.InactiveColors = false;
      this.tvPozycje.Location = new System.Drawing.Point( 12, 118 );
      this.tvPozycje.Name = "tvPozycje";
      this.tvPozycje.RozmiarStrony = 50;
      this.tvPozycje.Size = new System.Drawing.Size( 945, 337 );
      this.tvPozycje.TabIndex = 1;
      this.tvPozycje.ToolTipNaCalejKolumnie = false;
      this.tvPozycje.VScrollBarValue = 0;
      this.tvPozycje.ItemCheckedChange += new SelroTro.Komponenty.TreeList.ContainerListViewEventHandler( this.tvPozycje_ItemCheckedChange );
      this.tvPozycje.SelectedItemsChanged += new System.EventHandler( this.tvPozycje_SelectedItemsChanged );
      this.tvPozycje.DoubleClick += new System.EventHandler( this.tvPozycje_DoubleClick );
      this.tvPozycje.KeyDown += new System.Windows.Forms.KeyEventHandler( this.tvPozycje_KeyDown );
      // 
      // FmProforma
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 969, 582 );
      this.Controls.Add( this.panel1 );
      this.Controls.Add( this.btHistoria );
      this.Controls.Add( this.edSkonto );
      this.Controls.Add( this.lbWaluta );
      this.Controls.Add( this.kLinia1 );
      this.Controls.Add( this.lbWalutaOpis );
      this.Controls.Add( this.lbKontrahent );
      this.Controls.Add( this.lbSkonto );
      this.Controls.Add( this.cbDrukowanie );
      this.Controls.Add( this.lbUwagi );
      this.Controls.Add( this.edUwagi );
      this.Controls.Add( this.filterTextBox1 );
      this.Controls.Add( this.toolStrip1 );
      this.Controls.Add( this.panel3 );
      this.Controls.Add( this.btZapisz );
      this.Controls.Add( this.tvPozycje );
      this.Controls.Add( this.btAnuluj );
      this.KeyPreview = true;
      this.Name = "FmProforma";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FmProforma";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FmProforma_FormClosed );
      this.Load += new System.EventHandler( this.FmProforma_Load );
      this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FmProforma_KeyDown );
      this.panel3.ResumeLayout( false );
      this.panel3.PerformLayout();
      this.toolStrip1.ResumeLayout( false );
      this.toolStrip1.PerformLayout();
      this.cmPozycje.ResumeLayout( false );
      ( ( System.ComponentModel.ISupportInitialize )( this.edSkonto ) ).EndInit();
      this.panel1.ResumeLayout( false );
      this.panel1.PerformLayout();
      this.toolStrip2.ResumeLayout( false );
      this.toolStrip2.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button btAnuluj;
    private SelroTro.Komponenty.TreeList.ContainerListView tvPozycje;
    private System.Windows.Forms.Button btZapisz;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.TextBox edRabatZaznaczonych;
    private System.Windows.Forms.Label lbRabatZaznaczonychOpis;
    private System.Windows.Forms.TextBox edBruttoPLNZaznaczonych;
    private System.Windows.Forms.TextBox edNettoPLNZaznaczonych;
    private System.Windows.Forms.TextBox edNettoWalZaznaczonych;
    private System.Windows.Forms.TextBox edIloscZaznaczona;
    private System.Windows.Forms.TextBox edLiczbaPozycjiZaznaczonych;
    private System.Windows.Forms.Label lbNettoPLNZaznaczonychOpis;
    private System.Windows.Forms.Label lbBruttoPLNZaznaczonychOpis;
    private System.Windows.Forms.Label lbLiczbaPozycjiZaznaczonychOpis;
    private System.Windows.Forms.Label lbIloscZaznaczonychOpis;
    private System.Windows.Forms.Label lbNettoWalZaznaczonychOpis;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
    private System.Windows.Forms.TextBox edUwagi;
    private System.Windows.Forms.CheckBox cbDrukowanie;
    private System.Windows.Forms.ToolStripButton btKontrahent;
    private System.Windows.Forms.ToolStripButton btNowaPozycja;
    private System.Windows.Forms.Label lbUwagi;
    private System.Windows.Forms.Label lbSkonto;
    private System.Windows.Forms.Label lbKontrahent;
    private SelroTro.Komponenty.kLinia kLinia1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton btSkonto;
    private System.Windows.Forms.Label lbWalutaOpis;
    private System.Windows.Forms.Label lbWaluta;
    private System.Windows.Forms.ToolStripButton btUsun;
    private System.Windows.Forms.ToolStripButton btEdytuj;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ContextMenuStrip cmPozycje;
    private System.Windows.Forms.ToolStripMenuItem cmiEdytuj;
    private System.Windows.Forms.ToolStripMenuItem cmiUsun;
    private System.Windows.Forms.NumericUpDown edSkonto;
    private System.Windows.Forms.Button btHistoria;
    private System.Windows.Forms.ToolStripButton btDodajWZ;
    private System.Windows.Forms.ToolStripButton btImport;
    private System.Windows.Forms.ToolStripButton btEksport;
    private System.Windows.Forms.ToolStripButton btRZ;
    private System.Windows.Forms.ToolStripButton btArtykul;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton btZaznacz;
    private System.Windows.Forms.ToolStripButton btOdznacz;
    private System.Windows.Forms.TextBox edRabatCalosc;
    private System.Windows.Forms.Label lbRabatCaloscOpis;
    private System.Windows.Forms.TextBox edBruttoPLNCalosc;
    private System.Windows.Forms.TextBox edNettoPLNCalosc;
    private System.Windows.Forms.TextBox edNettoWalCalosc;
    private System.Windows.Forms.TextBox edIloscCalosc;
    private System.Windows.Forms.TextBox edLiczbaPozycjiCalosc;
    private System.Windows.Forms.Label lbNettoPLNCaloscOpis;
    private System.Windows.Forms.Label lbBruttoPLNCaloscOpis;
    private System.Windows.Forms.Label lbLiczbaPozycjiCaloscOpis;
    private System.Windows.Forms.Label lbIloscCaloscOpis;
    private System.Windows.Forms.Label lbNettoWalCaloscOpis;
    private System.Windows.Forms.Label lbWszystkiePozycje;
    private System.Windows.Forms.Label lbZaznaczonePozycje;
    private System.Windows.Forms.TextBox edDetalCalosc;
    private System.Windows.Forms.Label lbDetalCaloscOpis;
    private System.Windows.Forms.TextBox edDetalZaznaczone;
    private System.Windows.Forms.Label lbDetalZaznaczoneOpis;
  }
}
