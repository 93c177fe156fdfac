/*
 * Modal dialog for typing or scanning a barcode. Zatwierdź copies the text into KodKreskowy and
 * closes with OK through its DialogResult; as AcceptButton it also fires on Enter in the box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace SelroTro.Dokumenty
{
	public class FmDialogSkanowaniaKodow : Form
	{
		private IContainer components;
		private TextBox kodKreskowyTextbox;
		private Button ZatwierdzButton;
		private Button wyczyscButton;
		private Label label1;
		public string KodKreskowy { get; set; }
		public FmDialogSkanowaniaKodow()
		{
			InitializeComponent();
			kodKreskowyTextbox.Focus();
			CenterToParent();
		}
		private void wyczyscButton_Click(object sender, EventArgs e)
		{
			// Clearing leaves KodKreskowy untouched; only confirming sets it.
			kodKreskowyTextbox.Text = string.Empty;
			kodKreskowyTextbox.Focus();
		}
		private void ZatwierdzButton_Click(object sender, EventArgs e)
		{
			KodKreskowy = kodKreskowyTextbox.Text;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			kodKreskowyTextbox = new TextBox();
			ZatwierdzButton = new Button();
			wyczyscButton = new Button();
			label1 = new Label();
			SuspendLayout();
			kodKreskowyTextbox.Location = new System.Drawing.Point(107, 28);
			kodKreskowyTextbox.Name = "kodKreskowyTextbox";
			kodKreskowyTextbox.Size = new System.Drawing.Size(182, 20);
			kodKreskowyTextbox.TabIndex = 0;
			ZatwierdzButton.DialogResult = DialogResult.OK;
			ZatwierdzButton.Location = new System.Drawing.Point(387, 26);
			ZatwierdzButton.Name = "ZatwierdzButton";
			ZatwierdzButton.Size = new System.Drawing.Size(75, 23);
			ZatwierdzButton.TabIndex = 1;
			ZatwierdzButton.Text = "Zatwierdź";
			ZatwierdzButton.UseVisualStyleBackColor = true;
			ZatwierdzButton.Click += ZatwierdzButton_Click;
			wyczyscButton.Location = new System.Drawing.Point(306, 26);
			wyczyscButton.Name = "wyczyscButton";
			wyczyscButton.Size = new System.Drawing.Size(75, 23);
			wyczyscButton.TabIndex = 2;
			wyczyscButton.Text = "Wyczyść";
			wyczyscButton.UseVisualStyleBackColor = true;
			wyczyscButton.Click += wyczyscButton_Click;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(24, 31);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(77, 13);
			label1.TabIndex = 3;
			label1.Text = "Kod kreskowy:";
			AcceptButton = ZatwierdzButton;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(477, 70);
			base.Controls.Add(label1);
			base.Controls.Add(wyczyscButton);
			base.Controls.Add(ZatwierdzButton);
			base.Controls.Add(kodKreskowyTextbox);
			base.Name = "FmDialogSkanowaniaKodow";
			base.ShowIcon = false;
			Text = "Skanowanie kodów kreskowych";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
