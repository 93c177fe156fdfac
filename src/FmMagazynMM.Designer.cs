namespace SelroTro.Dokumenty
{
    partial class FmMagazynMM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbMD = new System.Windows.Forms.ComboBox();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.lbMD = new System.Windows.Forms.Label();
            this.lbFilia = new System.Windows.Forms.Label();
            this.lbMZ = new System.Windows.Forms.Label();
            this.lbMZOpis = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(306, 157);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 0;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(225, 157);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 1;
            this.btZapisz.Text = "zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cbMD);
            this.groupBox1.Controls.Add(this.cbFilia);
            this.groupBox1.Controls.Add(this.lbMD);
            this.groupBox1.Controls.Add(this.lbFilia);
            this.groupBox1.Controls.Add(this.lbMZ);
            this.groupBox1.Controls.Add(this.lbMZOpis);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 139);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // cbMD
            // 
            this.cbMD.FormattingEnabled = true;
            this.cbMD.Location = new System.Drawing.Point(179, 100);
            this.cbMD.Name = "cbMD";
            this.cbMD.Size = new System.Drawing.Size(181, 21);
            this.cbMD.TabIndex = 5;
            // 
            // cbFilia
            // 
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(179, 73);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(181, 21);
            this.cbFilia.TabIndex = 4;
            this.cbFilia.SelectedIndexChanged += new System.EventHandler(this.cbFilia_SelectedIndexChanged);
            // 
            // lbMD
            // 
            this.lbMD.AutoSize = true;
            this.lbMD.Location = new System.Drawing.Point(24, 105);
            this.lbMD.Name = "lbMD";
            this.lbMD.Size = new System.Drawing.Size(98, 13);
            this.lbMD.TabIndex = 3;
            this.lbMD.Text = "magazyn docelowa";
            // 
            // lbFilia
            // 
            this.lbFilia.AutoSize = true;
            this.lbFilia.Location = new System.Drawing.Point(24, 76);
            this.lbFilia.Name = "lbFilia";
            this.lbFilia.Size = new System.Drawing.Size(71, 13);
            this.lbFilia.TabIndex = 2;
            this.lbFilia.Text = "filia docelowa";
            // 
            // lbMZ
            // 
            this.lbMZ.AutoSize = true;
            this.lbMZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMZ.ForeColor = System.Drawing.Color.Blue;
            this.lbMZ.Location = new System.Drawing.Point(176, 29);
            this.lbMZ.Name = "lbMZ";
            this.lbMZ.Size = new System.Drawing.Size(111, 13);
            this.lbMZ.TabIndex = 1;
            this.lbMZ.Text = "magazyn źródłowy";
            // 
            // lbMZOpis
            // 
            this.lbMZOpis.AutoSize = true;
            this.lbMZOpis.Location = new System.Drawing.Point(24, 29);
            this.lbMZOpis.Name = "lbMZOpis";
            this.lbMZOpis.Size = new System.Drawing.Size(95, 13);
            this.lbMZOpis.TabIndex = 0;
            this.lbMZOpis.Text = "magazyn źródłowy";
            // 
            // FmMagazynMM
            // 
            this.AcceptButton = this.btZapisz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(393, 192);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmMagazynMM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FmMagazynMM";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbMZOpis;
        private System.Windows.Forms.Label lbMD;
        private System.Windows.Forms.Label lbFilia;
        private System.Windows.Forms.Label lbMZ;
        private System.Windows.Forms.ComboBox cbMD;
        private System.Windows.Forms.ComboBox cbFilia;
    }
}
