namespace SelroTro.Dokumenty
{
    partial class FmEdycjaPozRem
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbPrefiksIndeks = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbSztywnaCena = new System.Windows.Forms.CheckBox();
            this.edBrutto = new System.Windows.Forms.TextBox();
            this.edNetto = new System.Windows.Forms.TextBox();
            this.lbCenaBrutto = new System.Windows.Forms.Label();
            this.lbCenaNetto = new System.Windows.Forms.Label();
            this.edIlosc = new System.Windows.Forms.NumericUpDown();
            this.lbIlosc = new System.Windows.Forms.Label();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btHistoria = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIlosc)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel1.Controls.Add(this.lbPrefiksIndeks);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 61);
            this.panel1.TabIndex = 0;
            // 
            // lbPrefiksIndeks
            // 
            this.lbPrefiksIndeks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrefiksIndeks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPrefiksIndeks.ForeColor = System.Drawing.Color.Maroon;
            this.lbPrefiksIndeks.Location = new System.Drawing.Point(17, 5);
            this.lbPrefiksIndeks.Name = "lbPrefiksIndeks";
            this.lbPrefiksIndeks.Size = new System.Drawing.Size(359, 51);
            this.lbPrefiksIndeks.TabIndex = 0;
            this.lbPrefiksIndeks.Text = "label1";
            this.lbPrefiksIndeks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cbSztywnaCena);
            this.groupBox1.Controls.Add(this.edBrutto);
            this.groupBox1.Controls.Add(this.edNetto);
            this.groupBox1.Controls.Add(this.lbCenaBrutto);
            this.groupBox1.Controls.Add(this.lbCenaNetto);
            this.groupBox1.Controls.Add(this.edIlosc);
            this.groupBox1.Controls.Add(this.lbIlosc);
            this.groupBox1.Location = new System.Drawing.Point(12, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 154);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cbSztywnaCena
            // 
            this.cbSztywnaCena.AutoSize = true;
            this.cbSztywnaCena.Location = new System.Drawing.Point(157, 104);
            this.cbSztywnaCena.Name = "cbSztywnaCena";
            this.cbSztywnaCena.Size = new System.Drawing.Size(80, 17);
            this.cbSztywnaCena.TabIndex = 6;
            this.cbSztywnaCena.Text = "checkBox1";
            this.cbSztywnaCena.UseVisualStyleBackColor = true;
            // 
            // edBrutto
            // 
            this.edBrutto.Location = new System.Drawing.Point(157, 78);
            this.edBrutto.Name = "edBrutto";
            this.edBrutto.Size = new System.Drawing.Size(100, 20);
            this.edBrutto.TabIndex = 5;
            this.edBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edBrutto.Leave += new System.EventHandler(this.edBrutto_Leave);
            // 
            // edNetto
            // 
            this.edNetto.Location = new System.Drawing.Point(157, 51);
            this.edNetto.Name = "edNetto";
            this.edNetto.Size = new System.Drawing.Size(100, 20);
            this.edNetto.TabIndex = 4;
            this.edNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edNetto.Leave += new System.EventHandler(this.edNetto_Leave);
            // 
            // lbCenaBrutto
            // 
            this.lbCenaBrutto.AutoSize = true;
            this.lbCenaBrutto.Location = new System.Drawing.Point(40, 81);
            this.lbCenaBrutto.Name = "lbCenaBrutto";
            this.lbCenaBrutto.Size = new System.Drawing.Size(99, 13);
            this.lbCenaBrutto.TabIndex = 3;
            this.lbCenaBrutto.Text = "cena zakupu brutto";
            // 
            // lbCenaNetto
            // 
            this.lbCenaNetto.AutoSize = true;
            this.lbCenaNetto.Location = new System.Drawing.Point(40, 54);
            this.lbCenaNetto.Name = "lbCenaNetto";
            this.lbCenaNetto.Size = new System.Drawing.Size(96, 13);
            this.lbCenaNetto.TabIndex = 2;
            this.lbCenaNetto.Text = "cena zakupu netto";
            // 
            // edIlosc
            // 
            this.edIlosc.Location = new System.Drawing.Point(157, 23);
            this.edIlosc.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.edIlosc.Name = "edIlosc";
            this.edIlosc.Size = new System.Drawing.Size(100, 20);
            this.edIlosc.TabIndex = 1;
            // 
            // lbIlosc
            // 
            this.lbIlosc.AutoSize = true;
            this.lbIlosc.Location = new System.Drawing.Point(40, 30);
            this.lbIlosc.Name = "lbIlosc";
            this.lbIlosc.Size = new System.Drawing.Size(29, 13);
            this.lbIlosc.TabIndex = 0;
            this.lbIlosc.Text = "Ilość";
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(329, 242);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "button1";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(248, 242);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 3;
            this.btZapisz.Text = "button1";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btHistoria
            // 
            this.btHistoria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btHistoria.Location = new System.Drawing.Point(12, 242);
            this.btHistoria.Name = "btHistoria";
            this.btHistoria.Size = new System.Drawing.Size(96, 23);
            this.btHistoria.TabIndex = 4;
            this.btHistoria.Text = "dziennik zmian";
            this.btHistoria.UseVisualStyleBackColor = true;
            this.btHistoria.Click += new System.EventHandler(this.btHistoria_Click);
            // 
            // FmEdycjaPozRem
            // 
            this.AcceptButton = this.btZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(416, 277);
            this.Controls.Add(this.btHistoria);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEdycjaPozRem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FmEdycjaPozRem";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmEdycjaPozRem_KeyDown);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIlosc)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbPrefiksIndeks;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbCenaBrutto;
        private System.Windows.Forms.Label lbCenaNetto;
        private System.Windows.Forms.NumericUpDown edIlosc;
        private System.Windows.Forms.Label lbIlosc;
        private System.Windows.Forms.TextBox edBrutto;
        private System.Windows.Forms.TextBox edNetto;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.CheckBox cbSztywnaCena;
        private System.Windows.Forms.Button btHistoria;
    }
}
