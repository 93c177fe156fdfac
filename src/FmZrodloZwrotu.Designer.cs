namespace SelroTro.Dokumenty
{
    partial class FmZrodloZwrotu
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPodsumowanie = new System.Windows.Forms.Label();
            this.lvPodsumowanie = new System.Windows.Forms.ListView();
            this.kolSumaWaluta = new System.Windows.Forms.ColumnHeader();
            this.kolSumaWartosc = new System.Windows.Forms.ColumnHeader();
            this.clvDane = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.kolPrefiks = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolIndeks = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolWaluta = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolIlosc = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolCena = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolWartosc = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolKurs = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolFaktDost = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.kolDokPZ = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btnEksportuj = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblPodsumowanie);
            this.groupBox1.Controls.Add(this.lvPodsumowanie);
            this.groupBox1.Controls.Add(this.clvDane);
            this.groupBox1.Location = new System.Drawing.Point(12, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(903, 470);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblPodsumowanie
            // 
            this.lblPodsumowanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPodsumowanie.AutoSize = true;
            this.lblPodsumowanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodsumowanie.Location = new System.Drawing.Point(486, 376);
            this.lblPodsumowanie.Name = "lblPodsumowanie";
            this.lblPodsumowanie.Size = new System.Drawing.Size(114, 17);
            this.lblPodsumowanie.TabIndex = 2;
            this.lblPodsumowanie.Text = "_podsumowanie:";
            // 
            // lvPodsumowanie
            // 
            this.lvPodsumowanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPodsumowanie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.kolSumaWaluta,
            this.kolSumaWartosc});
            this.lvPodsumowanie.FullRowSelect = true;
            this.lvPodsumowanie.Location = new System.Drawing.Point(615, 367);
            this.lvPodsumowanie.Name = "lvPodsumowanie";
            this.lvPodsumowanie.Size = new System.Drawing.Size(282, 94);
            this.lvPodsumowanie.TabIndex = 1;
            this.lvPodsumowanie.UseCompatibleStateImageBehavior = false;
            this.lvPodsumowanie.View = System.Windows.Forms.View.Details;
            // 
            // kolSumaWaluta
            // 
            this.kolSumaWaluta.Text = "_waluta";
            // 
            // kolSumaWartosc
            // 
            this.kolSumaWartosc.Text = "_wartość";
            this.kolSumaWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kolSumaWartosc.Width = 120;
            // 
            // clvDane
            // 
            this.clvDane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvDane.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvDane.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.kolPrefiks,
            this.kolIndeks,
            this.kolWaluta,
            this.kolIlosc,
            this.kolCena,
            this.kolWartosc,
            this.kolKurs,
            this.kolFaktDost,
            this.kolDokPZ});
            this.clvDane.DefaultItemHeight = 20;
            this.clvDane.FilterTextBox = null;
            this.clvDane.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvDane.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvDane.InactiveColors = false;
            this.clvDane.Location = new System.Drawing.Point(6, 19);
            this.clvDane.Name = "clvDane";
            this.clvDane.RozmiarStrony = 50;
            this.clvDane.Size = new System.Drawing.Size(891, 342);
            this.clvDane.TabIndex = 0;
            this.clvDane.ToolTipNaCalejKolumnie = false;
            this.clvDane.VScrollBarValue = 0;
            // 
            // kolPrefiks
            // 
            this.kolPrefiks.CustomSortTag = null;
            this.kolPrefiks.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolPrefiks.OmitDefaultSortColumnClick = false;
            this.kolPrefiks.OmitFixedSortColumn = false;
            this.kolPrefiks.Tag = null;
            this.kolPrefiks.Text = "_prefiks";
            this.kolPrefiks.Width = 60;
            // 
            // kolIndeks
            // 
            this.kolIndeks.CustomSortTag = null;
            this.kolIndeks.DisplayIndex = 1;
            this.kolIndeks.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolIndeks.OmitDefaultSortColumnClick = false;
            this.kolIndeks.OmitFixedSortColumn = false;
            this.kolIndeks.Tag = null;
            this.kolIndeks.Text = "_indeks";
            this.kolIndeks.Width = 120;
            // 
            // kolWaluta
            // 
            this.kolWaluta.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.kolWaluta.CustomSortTag = null;
            this.kolWaluta.DisplayIndex = 2;
            this.kolWaluta.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolWaluta.OmitDefaultSortColumnClick = false;
            this.kolWaluta.OmitFixedSortColumn = false;
            this.kolWaluta.Tag = null;
            this.kolWaluta.Text = "_waluta";
            this.kolWaluta.Width = 50;
            // 
            // kolIlosc
            // 
            this.kolIlosc.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.kolIlosc.CustomSortTag = null;
            this.kolIlosc.DisplayIndex = 3;
            this.kolIlosc.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolIlosc.OmitDefaultSortColumnClick = false;
            this.kolIlosc.OmitFixedSortColumn = false;
            this.kolIlosc.Tag = null;
            this.kolIlosc.Text = "_ilosc";
            this.kolIlosc.Width = 50;
            // 
            // kolCena
            // 
            this.kolCena.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.kolCena.CustomSortTag = null;
            this.kolCena.DisplayIndex = 4;
            this.kolCena.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolCena.OmitDefaultSortColumnClick = false;
            this.kolCena.OmitFixedSortColumn = false;
            this.kolCena.Tag = null;
            this.kolCena.Text = "_cena";
            // 
            // kolWartosc
            // 
            this.kolWartosc.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.kolWartosc.CustomSortTag = null;
            this.kolWartosc.DisplayIndex = 5;
            this.kolWartosc.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolWartosc.OmitDefaultSortColumnClick = false;
            this.kolWartosc.OmitFixedSortColumn = false;
            this.kolWartosc.Tag = null;
            this.kolWartosc.Text = "_wartość";
            this.kolWartosc.Width = 120;
            // 
            // kolKurs
            // 
            this.kolKurs.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.kolKurs.CustomSortTag = null;
            this.kolKurs.DisplayIndex = 6;
            this.kolKurs.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolKurs.OmitDefaultSortColumnClick = false;
            this.kolKurs.OmitFixedSortColumn = false;
            this.kolKurs.Tag = null;
            this.kolKurs.Text = "_kurs";
            this.kolKurs.Width = 60;
            // 
            // kolFaktDost
            // 
            this.kolFaktDost.CustomSortTag = null;
            this.kolFaktDost.DisplayIndex = 7;
            this.kolFaktDost.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolFaktDost.OmitDefaultSortColumnClick = false;
            this.kolFaktDost.OmitFixedSortColumn = false;
            this.kolFaktDost.Tag = null;
            this.kolFaktDost.Text = "_nr_fakt_dostawcy";
            this.kolFaktDost.Width = 120;
            // 
            // kolDokPZ
            // 
            this.kolDokPZ.CustomSortTag = null;
            this.kolDokPZ.DisplayIndex = 8;
            this.kolDokPZ.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.kolDokPZ.OmitDefaultSortColumnClick = false;
            this.kolDokPZ.OmitFixedSortColumn = false;
            this.kolDokPZ.Tag = null;
            this.kolDokPZ.Text = "_nr_dok._PZ";
            this.kolDokPZ.Width = 120;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(840, 480);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "_zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btnEksportuj
            // 
            this.btnEksportuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEksportuj.Location = new System.Drawing.Point(12, 480);
            this.btnEksportuj.Name = "btnEksportuj";
            this.btnEksportuj.Size = new System.Drawing.Size(75, 23);
            this.btnEksportuj.TabIndex = 2;
            this.btnEksportuj.Text = "_eksportuj";
            this.btnEksportuj.UseVisualStyleBackColor = true;
            this.btnEksportuj.Click += new System.EventHandler(this.btnEksportuj_Click);
            // 
            // FmZrodloZwrotu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(927, 515);
            this.Controls.Add(this.btnEksportuj);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FmZrodloZwrotu";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Źródło_Zwrotu";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPodsumowanie;
        private System.Windows.Forms.ListView lvPodsumowanie;
        private SelroTro.Komponenty.TreeList.ContainerListView clvDane;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolPrefiks;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolIndeks;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolIlosc;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolCena;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolWaluta;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolKurs;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolFaktDost;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolDokPZ;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader kolWartosc;
        private System.Windows.Forms.ColumnHeader kolSumaWaluta;
        private System.Windows.Forms.ColumnHeader kolSumaWartosc;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btnEksportuj;
    }
}
