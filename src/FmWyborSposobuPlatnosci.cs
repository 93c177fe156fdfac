/*
 * Modal dialog for picking a payment method, preselected from the contractor's
 * Nr_sposobu_platnosci. Dalej closes with OK and Anuluj with Cancel; the caller then reads the
 * chosen key through ZwrocWybranaFormePlatnosci.
 */
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using System.ComponentModel;
using System.Windows.Forms;
namespace SelroTro.Dokumenty
{
	public class FmWyborSposobuPlatnosci : Form
	{
		private IContainer components;
		private Button btDalej;
		private ComboBox cbSposobPlatnosciFK;
		private Label lbSposobPlatnosciOpisFK;
		private Button btAnuluj;
		public FmWyborSposobuPlatnosci(CLKontrahent kontrahent)
		{
			InitializeComponent();
			new CLKomunikaty();
			lbSposobPlatnosciOpisFK.Text = ProfiResource.SposobPlatnosci + ":";
			UstawSposobPlatnosciKorekta(kontrahent);
		}
		private void UstawSposobPlatnosciKorekta(CLKontrahent kontrahent)
		{
			// Binding a dictionary this way exposes its KeyValuePair entries, hence the Key and
			// Value member names below.
			cbSposobPlatnosciFK.DataSource = new BindingSource(SposobPlatnosci.ZwrocSlownikKorektaFA(), null);
			cbSposobPlatnosciFK.DisplayMember = "Value";
			cbSposobPlatnosciFK.ValueMember = "Key";
			cbSposobPlatnosciFK.SelectedValue = kontrahent.Nr_sposobu_platnosci;
		}
		public int ZwrocWybranaFormePlatnosci()
		{
			// Returns the Key of the selected entry, converted by PBExtensions.ToInt.
			return PBExtensions.ToInt(cbSposobPlatnosciFK.SelectedValue);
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
			btDalej = new System.Windows.Forms.Button();
			cbSposobPlatnosciFK = new System.Windows.Forms.ComboBox();
			lbSposobPlatnosciOpisFK = new System.Windows.Forms.Label();
			btAnuluj = new System.Windows.Forms.Button();
			SuspendLayout();
			btDalej.DialogResult = System.Windows.Forms.DialogResult.OK;
			btDalej.Location = new System.Drawing.Point(133, 74);
			btDalej.Name = "btDalej";
			btDalej.Size = new System.Drawing.Size(100, 23);
			btDalej.TabIndex = 11;
			btDalej.Text = "Dalej";
			btDalej.UseVisualStyleBackColor = true;
			cbSposobPlatnosciFK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbSposobPlatnosciFK.FormattingEnabled = true;
			cbSposobPlatnosciFK.Location = new System.Drawing.Point(114, 31);
			cbSposobPlatnosciFK.Name = "cbSposobPlatnosciFK";
			cbSposobPlatnosciFK.Size = new System.Drawing.Size(226, 21);
			cbSposobPlatnosciFK.TabIndex = 25;
			lbSposobPlatnosciOpisFK.AutoSize = true;
			lbSposobPlatnosciOpisFK.Location = new System.Drawing.Point(9, 34);
			lbSposobPlatnosciOpisFK.Name = "lbSposobPlatnosciOpisFK";
			lbSposobPlatnosciOpisFK.Size = new System.Drawing.Size(86, 13);
			lbSposobPlatnosciOpisFK.TabIndex = 24;
			lbSposobPlatnosciOpisFK.Text = "sposob platnosci";
			btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btAnuluj.Location = new System.Drawing.Point(240, 74);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(100, 23);
			btAnuluj.TabIndex = 26;
			btAnuluj.Text = "Anuluj";
			btAnuluj.UseVisualStyleBackColor = true;
			AcceptButton = btDalej;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btAnuluj;
			ClientSize = new System.Drawing.Size(358, 109);
			Controls.Add(btAnuluj);
			Controls.Add(cbSposobPlatnosciFK);
			Controls.Add(lbSposobPlatnosciOpisFK);
			Controls.Add(btDalej);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FmWyborSposobuPlatnosci";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Wybór sposobu płatności";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
