namespace SelroTro.Dokumenty {
    partial class FmRezerwacje {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRezerwacje));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btZamknij = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.lbMagazyn = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btRZLZaznacz = new System.Windows.Forms.ToolStripButton();
            this.btRZLOdznacz = new System.Windows.Forms.ToolStripButton();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvRZLewo = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.ucOpcjePodgladuArtykulu1 = new SelroTro.FormatkiOgolne.UcOpcjePodgladuArtykulu();
            this.tsbArtykul = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btPozZaznacz = new System.Windows.Forms.ToolStripButton();
            this.btPozOdznacz = new System.Windows.Forms.ToolStripButton();
            this.filterTextBox2 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvPoz = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.filterTextBox3 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvRZPrawo = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.ucOpcjePodgladuArtykulu1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btZamknij);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 691);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1124, 41);
            this.panel2.TabIndex = 1;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(1037, 6);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 0;
            this.btZamknij.Text = "button1";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.filterTextBox3);
            this.splitContainer1.Panel2.Controls.Add(this.tvRZPrawo);
            this.splitContainer1.Size = new System.Drawing.Size(1124, 691);
            this.splitContainer1.SplitterDistance = 621;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.cbMagazyn);
            this.splitContainer2.Panel1.Controls.Add(this.lbMagazyn);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip2);
            this.splitContainer2.Panel1.Controls.Add(this.filterTextBox1);
            this.splitContainer2.Panel1.Controls.Add(this.tvRZLewo);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ucOpcjePodgladuArtykulu1);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel2.Controls.Add(this.filterTextBox2);
            this.splitContainer2.Panel2.Controls.Add(this.tvPoz);
            this.splitContainer2.Size = new System.Drawing.Size(621, 691);
            this.splitContainer2.SplitterDistance = 348;
            this.splitContainer2.TabIndex = 0;
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(325, 6);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(158, 21);
            this.cbMagazyn.TabIndex = 9;
            this.cbMagazyn.SelectedIndexChanged += new System.EventHandler(this.cbMagazyn_SelectedIndexChanged);
            // 
            // lbMagazyn
            // 
            this.lbMagazyn.AutoSize = true;
            this.lbMagazyn.Location = new System.Drawing.Point(260, 10);
            this.lbMagazyn.Name = "lbMagazyn";
            this.lbMagazyn.Size = new System.Drawing.Size(49, 13);
            this.lbMagazyn.TabIndex = 8;
            this.lbMagazyn.Text = "magazyn";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btRZLZaznacz,
            this.btRZLOdznacz});
            this.toolStrip2.Location = new System.Drawing.Point(135, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(483, 27);
            this.toolStrip2.TabIndex = 7;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btRZLZaznacz
            // 
            this.btRZLZaznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btRZLZaznacz.Image = ((System.Drawing.Image)(resources.GetObject("btRZLZaznacz.Image")));
            this.btRZLZaznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btRZLZaznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btRZLZaznacz.Name = "btRZLZaznacz";
            this.btRZLZaznacz.Size = new System.Drawing.Size(23, 24);
            this.btRZLZaznacz.Text = "toolStripButton1";
            this.btRZLZaznacz.Click += new System.EventHandler(this.btRZLZaznacz_Click);
            // 
            // btRZLOdznacz
            // 
            this.btRZLOdznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btRZLOdznacz.Image = ((System.Drawing.Image)(resources.GetObject("btRZLOdznacz.Image")));
            this.btRZLOdznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btRZLOdznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btRZLOdznacz.Name = "btRZLOdznacz";
            this.btRZLOdznacz.Size = new System.Drawing.Size(23, 24);
            this.btRZLOdznacz.Text = "toolStripButton1";
            this.btRZLOdznacz.Click += new System.EventHandler(this.btRZLOdznacz_Click);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(3, 6);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(126, 20);
            this.filterTextBox1.TabIndex = 1;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // tvRZLewo
            // 
            this.tvRZLewo.AllowColumnReorder = true;
            this.tvRZLewo.AllowDrop = true;
            this.tvRZLewo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRZLewo.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvRZLewo.CheckedListView = true;
            this.tvRZLewo.DefaultItemHeight = 20;
            this.tvRZLewo.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvRZLewo.FilterTextBox = this.filterTextBox1;
            this.tvRZLewo.GridLineColor = System.Drawing.Color.Silver;
            this.tvRZLewo.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvRZLewo.InactiveColors = false;
            this.tvRZLewo.KonfigurujKolumny = true;
            this.tvRZLewo.Location = new System.Drawing.Point(3, 33);
            this.tvRZLewo.Name = "tvRZLewo";
            this.tvRZLewo.RozmiarStrony = 50;
            this.tvRZLewo.Size = new System.Drawing.Size(615, 312);
            this.tvRZLewo.TabIndex = 0;
            this.tvRZLewo.ToolTipNaCalejKolumnie = false;
            this.tvRZLewo.VScrollBarValue = 0;
            this.tvRZLewo.SelectedItemsChanged += new System.EventHandler(this.tvRZLewo_SelectedItemsChanged);
            this.tvRZLewo.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvRZLewo_ItemDrag);
            // 
            // ucOpcjePodgladuArtykulu1
            // 
            this.ucOpcjePodgladuArtykulu1.Dock = System.Windows.Forms.DockStyle.None;
            this.ucOpcjePodgladuArtykulu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbArtykul});
            this.ucOpcjePodgladuArtykulu1.Location = new System.Drawing.Point(195, 7);
            this.ucOpcjePodgladuArtykulu1.Name = "ucOpcjePodgladuArtykulu1";
            this.ucOpcjePodgladuArtykulu1.Size = new System.Drawing.Size(137, 33);
            this.ucOpcjePodgladuArtykulu1.TabIndex = 11;
            this.ucOpcjePodgladuArtykulu1.Text = "ucOpcjePodgladuArtykulu1";
            // 
            // tsbArtykul
            // 
            this.tsbArtykul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbArtykul.Image = ((System.Drawing.Image)(resources.GetObject("tsbArtykul.Image")));
            this.tsbArtykul.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbArtykul.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbArtykul.Name = "tsbArtykul";
            this.tsbArtykul.Size = new System.Drawing.Size(30, 30);
            this.tsbArtykul.Text = "Artykuł";
            this.tsbArtykul.Click += new System.EventHandler(this.tsbArtykul_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btPozZaznacz,
            this.btPozOdznacz});
            this.toolStrip1.Location = new System.Drawing.Point(135, 7);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(77, 33);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btPozZaznacz
            // 
            this.btPozZaznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btPozZaznacz.Image = ((System.Drawing.Image)(resources.GetObject("btPozZaznacz.Image")));
            this.btPozZaznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btPozZaznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPozZaznacz.Name = "btPozZaznacz";
            this.btPozZaznacz.Size = new System.Drawing.Size(23, 30);
            this.btPozZaznacz.Text = "toolStripButton1";
            this.btPozZaznacz.Click += new System.EventHandler(this.btPozZaznacz_Click);
            // 
            // btPozOdznacz
            // 
            this.btPozOdznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btPozOdznacz.Image = ((System.Drawing.Image)(resources.GetObject("btPozOdznacz.Image")));
            this.btPozOdznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btPozOdznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPozOdznacz.Name = "btPozOdznacz";
            this.btPozOdznacz.Size = new System.Drawing.Size(23, 30);
            this.btPozOdznacz.Text = "toolStripButton1";
            this.btPozOdznacz.Click += new System.EventHandler(this.btPozOdznacz_Click);
            // 
            // filterTextBox2
            // 
            this.filterTextBox2.Location = new System.Drawing.Point(6, 12);
            this.filterTextBox2.Name = "filterTextBox2";
            this.filterTextBox2.SelectionStart = 0;
            this.filterTextBox2.Size = new System.Drawing.Size(126, 20);
            this.filterTextBox2.TabIndex = 9;
            this.filterTextBox2.ToolTipEraseText = null;
            // 
            // tvPoz
            // 
            this.tvPoz.AllowColumnReorder = true;
            this.tvPoz.AllowDrop = true;
            this.tvPoz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tvPoz.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvPoz.CheckedListView = true;
            this.tvPoz.DefaultItemHeight = 20;
            this.tvPoz.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvPoz.FilterTextBox = this.filterTextBox2;
            this.tvPoz.GridLineColor = System.Drawing.Color.Silver;
            this.tvPoz.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvPoz.InactiveColors = false;
            this.tvPoz.KonfigurujKolumny = true;
            this.tvPoz.Location = new System.Drawing.Point(3, 43);
            this.tvPoz.Name = "tvPoz";
            this.tvPoz.RozmiarStrony = 50;
            this.tvPoz.Size = new System.Drawing.Size(615, 293);
            this.tvPoz.TabIndex = 8;
            this.tvPoz.ToolTipNaCalejKolumnie = false;
            this.tvPoz.VScrollBarValue = 0;
            this.tvPoz.SelectedItemsChanged += new System.EventHandler(this.tvPoz_SelectedItemsChanged);
            this.tvPoz.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPoz_ItemDrag);
            // 
            // filterTextBox3
            // 
            this.filterTextBox3.Location = new System.Drawing.Point(3, 6);
            this.filterTextBox3.Name = "filterTextBox3";
            this.filterTextBox3.SelectionStart = 0;
            this.filterTextBox3.Size = new System.Drawing.Size(126, 20);
            this.filterTextBox3.TabIndex = 3;
            this.filterTextBox3.ToolTipEraseText = null;
            // 
            // tvRZPrawo
            // 
            this.tvRZPrawo.AllowColumnReorder = true;
            this.tvRZPrawo.AllowDrop = true;
            this.tvRZPrawo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRZPrawo.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvRZPrawo.DefaultItemHeight = 20;
            this.tvRZPrawo.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvRZPrawo.FilterTextBox = this.filterTextBox3;
            this.tvRZPrawo.GridLineColor = System.Drawing.Color.Silver;
            this.tvRZPrawo.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvRZPrawo.HoverSelection = true;
            this.tvRZPrawo.InactiveColors = false;
            this.tvRZPrawo.KonfigurujKolumny = true;
            this.tvRZPrawo.Location = new System.Drawing.Point(3, 33);
            this.tvRZPrawo.Name = "tvRZPrawo";
            this.tvRZPrawo.RozmiarStrony = 50;
            this.tvRZPrawo.Size = new System.Drawing.Size(493, 655);
            this.tvRZPrawo.TabIndex = 2;
            this.tvRZPrawo.ToolTipNaCalejKolumnie = false;
            this.tvRZPrawo.VScrollBarValue = 0;
            this.tvRZPrawo.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvRZPrawo_DragDrop);
            this.tvRZPrawo.DragOver += new System.Windows.Forms.DragEventHandler(this.tvRZPrawo_DragOver);
            // 
            // FmRezerwacje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 732);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.KeyPreview = true;
            this.Name = "FmRezerwacje";
            this.Text = "FmRezerwacje";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmRezerwacje_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmRezerwacje_KeyDown);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ucOpcjePodgladuArtykulu1.ResumeLayout(false);
            this.ucOpcjePodgladuArtykulu1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private SelroTro.Komponenty.TreeList.ContainerListView tvRZLewo;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btRZLZaznacz;
        private System.Windows.Forms.ToolStripButton btRZLOdznacz;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox2;
        private SelroTro.Komponenty.TreeList.ContainerListView tvPoz;
        private SelroTro.Komponenty.TreeList.ContainerListView tvRZPrawo;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox3;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Label lbMagazyn;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btPozZaznacz;
        private System.Windows.Forms.ToolStripButton btPozOdznacz;
        private SelroTro.FormatkiOgolne.UcOpcjePodgladuArtykulu ucOpcjePodgladuArtykulu1;
        private System.Windows.Forms.ToolStripButton tsbArtykul;
    }
}
