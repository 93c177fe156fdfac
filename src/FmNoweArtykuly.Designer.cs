namespace SelroTro.Dokumenty
{
    partial class FmNoweArtykuly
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
            this.btZamknij = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbOpis2 = new System.Windows.Forms.Label();
            this.lbOpis1 = new System.Windows.Forms.Label();
            this.tvArtykuly = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(521, 400);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 2;
            this.btZamknij.Text = "OK";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel1.Controls.Add(this.lbOpis2);
            this.panel1.Controls.Add(this.lbOpis1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 61);
            this.panel1.TabIndex = 3;
            // 
            // lbOpis2
            // 
            this.lbOpis2.AutoSize = true;
            this.lbOpis2.Location = new System.Drawing.Point(17, 33);
            this.lbOpis2.Name = "lbOpis2";
            this.lbOpis2.Size = new System.Drawing.Size(438, 13);
            this.lbOpis2.TabIndex = 1;
            this.lbOpis2.Text = "Proszę zweryfikować i uzupełnić dane artykułów (Enter lub podwójny klik - edycja " +
                "artykułu)";
            // 
            // lbOpis1
            // 
            this.lbOpis1.AutoSize = true;
            this.lbOpis1.Location = new System.Drawing.Point(17, 13);
            this.lbOpis1.Name = "lbOpis1";
            this.lbOpis1.Size = new System.Drawing.Size(259, 13);
            this.lbOpis1.TabIndex = 0;
            this.lbOpis1.Text = "Nowe artykuły dodane podczas importu dokumentów";
            // 
            // tvArtykuly
            // 
            this.tvArtykuly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvArtykuly.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvArtykuly.DefaultItemHeight = 20;
            this.tvArtykuly.FilterTextBox = null;
            this.tvArtykuly.GridLineColor = System.Drawing.Color.Silver;
            this.tvArtykuly.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvArtykuly.InactiveColors = false;
            this.tvArtykuly.Location = new System.Drawing.Point(12, 79);
            this.tvArtykuly.Name = "tvArtykuly";
            this.tvArtykuly.RozmiarStrony = 50;
            this.tvArtykuly.Size = new System.Drawing.Size(584, 312);
            this.tvArtykuly.TabIndex = 4;
            this.tvArtykuly.VScrollBarValue = 0;
            this.tvArtykuly.DoubleClick += new System.EventHandler(this.tvArtykuly_DoubleClick);
            this.tvArtykuly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvArtykuly_KeyDown);
            // 
            // FmNoweArtykuly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 432);
            this.Controls.Add(this.tvArtykuly);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btZamknij);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmNoweArtykuly";
            this.ShowIcon = false;
            this.Text = "Nowe artykuły";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmNoweArtykuly_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbOpis1;
        private System.Windows.Forms.Label lbOpis2;
        private Komponenty.TreeList.ContainerListView tvArtykuly;
    }
}
