namespace SelroTro.Dokumenty
{
    partial class FmZbiorczeRyn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmZbiorczeRyn));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btKontrahent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btFKZ = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvFK = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.tvPoz = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btZamknij = new System.Windows.Forms.Button();
            this.lbKontrahent = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btKontrahent,
            this.toolStripSeparator1,
            this.btFKZ});
            this.toolStrip1.Location = new System.Drawing.Point(9, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(78, 33);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btKontrahent
            // 
            this.btKontrahent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btKontrahent.Image = ((System.Drawing.Image)(resources.GetObject("btKontrahent.Image")));
            this.btKontrahent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btKontrahent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btKontrahent.Name = "btKontrahent";
            this.btKontrahent.Size = new System.Drawing.Size(30, 30);
            this.btKontrahent.Text = "toolStripButton1";
            this.btKontrahent.Click += new System.EventHandler(this.btKontrahent_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // btFKZ
            // 
            this.btFKZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btFKZ.Image = ((System.Drawing.Image)(resources.GetObject("btFKZ.Image")));
            this.btFKZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btFKZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btFKZ.Name = "btFKZ";
            this.btFKZ.Size = new System.Drawing.Size(30, 30);
            this.btFKZ.Text = "toolStripButton1";
            this.btFKZ.Click += new System.EventHandler(this.btFKZ_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 36);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvFK);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tvPoz);
            this.splitContainer1.Size = new System.Drawing.Size(823, 630);
            this.splitContainer1.SplitterDistance = 447;
            this.splitContainer1.TabIndex = 2;
            // 
            // tvFK
            // 
            this.tvFK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvFK.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvFK.CheckedListView = true;
            this.tvFK.DefaultItemHeight = 20;
            this.tvFK.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvFK.FilterTextBox = null;
            this.tvFK.GridLineColor = System.Drawing.Color.Silver;
            this.tvFK.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvFK.InactiveColors = false;
            this.tvFK.Location = new System.Drawing.Point(3, 3);
            this.tvFK.Name = "tvFK";
            this.tvFK.RozmiarStrony = 50;
            this.tvFK.Size = new System.Drawing.Size(817, 441);
            this.tvFK.TabIndex = 0;
            this.tvFK.ToolTipNaCalejKolumnie = false;
            this.tvFK.VScrollBarValue = 0;
            this.tvFK.SelectedItemsChanged += new System.EventHandler(this.tvFK_SelectedItemsChanged);
            // 
            // tvPoz
            // 
            this.tvPoz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvPoz.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvPoz.DefaultItemHeight = 20;
            this.tvPoz.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvPoz.FilterTextBox = null;
            this.tvPoz.GridLineColor = System.Drawing.Color.Silver;
            this.tvPoz.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvPoz.InactiveColors = false;
            this.tvPoz.Location = new System.Drawing.Point(3, 3);
            this.tvPoz.Name = "tvPoz";
            this.tvPoz.RozmiarStrony = 50;
            this.tvPoz.Size = new System.Drawing.Size(817, 173);
            this.tvPoz.TabIndex = 1;
            this.tvPoz.ToolTipNaCalejKolumnie = false;
            this.tvPoz.VScrollBarValue = 0;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(760, 672);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 3;
            this.btZamknij.Text = "zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // lbKontrahent
            // 
            this.lbKontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbKontrahent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbKontrahent.ForeColor = System.Drawing.Color.Blue;
            this.lbKontrahent.Location = new System.Drawing.Point(102, 8);
            this.lbKontrahent.Name = "lbKontrahent";
            this.lbKontrahent.Size = new System.Drawing.Size(730, 23);
            this.lbKontrahent.TabIndex = 4;
            this.lbKontrahent.Text = "label1";
            this.lbKontrahent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FmZbiorczeRyn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 707);
            this.Controls.Add(this.lbKontrahent);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FmZbiorczeRyn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FmZbiorczeRyn";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SelroTro.Komponenty.TreeList.ContainerListView tvFK;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.ToolStripButton btKontrahent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btFKZ;
        private SelroTro.Komponenty.TreeList.ContainerListView tvPoz;
        private System.Windows.Forms.Label lbKontrahent;
    }
}
