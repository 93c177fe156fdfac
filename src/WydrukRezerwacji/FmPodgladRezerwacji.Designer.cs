namespace SelroTro.Dokumenty.WydrukRezerwacji
{
    partial class FmPodgladRezerwacji
    {
        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource RezerwacjaBindingSource;
        private System.Windows.Forms.BindingSource RezerwacjaNaglowekBindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox cbDostawa;
        private System.Windows.Forms.CheckBox cbLokalizacja;
        private System.Windows.Forms.CheckBox cbCena;
        private System.Windows.Forms.CheckBox cbZOczekujacej;
        private System.Windows.Forms.CheckBox cbUwagi;
        private System.Windows.Forms.BindingSource UstawieniaRaportuSource;
        private System.Windows.Forms.CheckBox cbDetal;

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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.RezerwacjaNaglowekBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbLokalizacja = new System.Windows.Forms.CheckBox();
            this.cbDostawa = new System.Windows.Forms.CheckBox();
            this.cbCena = new System.Windows.Forms.CheckBox();
            this.cbZOczekujacej = new System.Windows.Forms.CheckBox();
            this.cbUwagi = new System.Windows.Forms.CheckBox();
            this.cbDetal = new System.Windows.Forms.CheckBox();
            this.RezerwacjaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.UstawieniaRaportuSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.RezerwacjaNaglowekBindingSource)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RezerwacjaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UstawieniaRaportuSource)).BeginInit();
            this.SuspendLayout();
            // 
            // RezerwacjaNaglowekBindingSource
            // 
            this.RezerwacjaNaglowekBindingSource.DataSource = typeof(RezerwacjaNaglowek);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.RezerwacjaNaglowekBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "SelroTro.Dokumenty.WydrukRezerwacji.PodgladRezerwacjiRaport.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(768, 550);
            this.reportViewer1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.cbLokalizacja);
            this.flowLayoutPanel1.Controls.Add(this.cbDostawa);
            this.flowLayoutPanel1.Controls.Add(this.cbCena);
            this.flowLayoutPanel1.Controls.Add(this.cbDetal);
            this.flowLayoutPanel1.Controls.Add(this.cbZOczekujacej);
            this.flowLayoutPanel1.Controls.Add(this.cbUwagi);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 527);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(768, 23);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // cbLokalizacja
            // 
            this.cbLokalizacja.AutoSize = true;
            this.cbLokalizacja.Checked = true;
            this.cbLokalizacja.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLokalizacja.Location = new System.Drawing.Point(3, 3);
            this.cbLokalizacja.Name = "cbLokalizacja";
            this.cbLokalizacja.Size = new System.Drawing.Size(79, 17);
            this.cbLokalizacja.TabIndex = 1;
            this.cbLokalizacja.Text = "Lokalizacja";
            this.cbLokalizacja.UseVisualStyleBackColor = true;
            this.cbLokalizacja.CheckedChanged += new System.EventHandler(this.cbLokalizacja_CheckedChanged);
            // 
            // cbDostawa
            // 
            this.cbDostawa.AutoSize = true;
            this.cbDostawa.Checked = true;
            this.cbDostawa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDostawa.Location = new System.Drawing.Point(88, 3);
            this.cbDostawa.Name = "cbDostawa";
            this.cbDostawa.Size = new System.Drawing.Size(68, 17);
            this.cbDostawa.TabIndex = 0;
            this.cbDostawa.Text = "Dostawa";
            this.cbDostawa.UseVisualStyleBackColor = true;
            this.cbDostawa.CheckedChanged += new System.EventHandler(this.cbDostawa_CheckedChanged);
            // 
            // cbCena
            // 
            this.cbCena.AutoSize = true;
            this.cbCena.Checked = true;
            this.cbCena.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCena.Location = new System.Drawing.Point(162, 3);
            this.cbCena.Name = "cbCena";
            this.cbCena.Size = new System.Drawing.Size(51, 17);
            this.cbCena.TabIndex = 2;
            this.cbCena.Text = "Cena";
            this.cbCena.UseVisualStyleBackColor = true;
            this.cbCena.CheckedChanged += new System.EventHandler(this.cbCena_CheckedChanged);
            // 
            // cbZOczekujacej
            // 
            this.cbZOczekujacej.AutoSize = true;
            this.cbZOczekujacej.Checked = true;
            this.cbZOczekujacej.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbZOczekujacej.Location = new System.Drawing.Point(327, 3);
            this.cbZOczekujacej.Name = "cbZOczekujacej";
            this.cbZOczekujacej.Size = new System.Drawing.Size(93, 17);
            this.cbZOczekujacej.TabIndex = 3;
            this.cbZOczekujacej.Text = "Z oczekujacej";
            this.cbZOczekujacej.UseVisualStyleBackColor = true;
            this.cbZOczekujacej.CheckedChanged += new System.EventHandler(this.cbZOczekujacej_CheckedChanged);
            // 
            // cbUwagi
            // 
            this.cbUwagi.AutoSize = true;
            this.cbUwagi.Checked = true;
            this.cbUwagi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUwagi.Location = new System.Drawing.Point(426, 3);
            this.cbUwagi.Name = "cbUwagi";
            this.cbUwagi.Size = new System.Drawing.Size(56, 17);
            this.cbUwagi.TabIndex = 4;
            this.cbUwagi.Text = "Uwagi";
            this.cbUwagi.UseVisualStyleBackColor = true;
            this.cbUwagi.CheckedChanged += new System.EventHandler(this.cbUwagi_CheckedChanged);
            // 
            // cbDetal
            // 
            this.cbDetal.AutoSize = true;
            this.cbDetal.Checked = true;
            this.cbDetal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDetal.Location = new System.Drawing.Point(219, 3);
            this.cbDetal.Name = "cbDetal";
            this.cbDetal.Size = new System.Drawing.Size(102, 17);
            this.cbDetal.TabIndex = 5;
            this.cbDetal.Text = "Cena detaliczna";
            this.cbDetal.UseVisualStyleBackColor = true;
            this.cbDetal.CheckedChanged += new System.EventHandler(this.cbDetal_CheckedChanged);
            // 
            // RezerwacjaBindingSource
            // 
            this.RezerwacjaBindingSource.DataSource = typeof(PozycjaRezerwacji);
            // 
            // UstawieniaRaportuSource
            // 
            this.UstawieniaRaportuSource.DataSource = typeof(UstawieniaRaportuWydrukuRezerwacji);
            // 
            // FmPodgladRezerwacji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 550);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.reportViewer1);
            this.Name = "FmPodgladRezerwacji";
            this.Text = "FmPodgladRezerwacji";
            this.Load += new System.EventHandler(this.FmPodgladRezerwacji_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RezerwacjaNaglowekBindingSource)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RezerwacjaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UstawieniaRaportuSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
