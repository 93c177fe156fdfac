using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.FormatkiOgolne
{
	/// <summary>
	/// The changes recorded for a document line, and what the warehouse terminal scanned of it.
	/// </summary>
	public class FmHistoriaPozycji : Form
	{
		private ListView lvZmiany;
		private Button btZamknij;

		/// <param name="zTerminala">Shows the terminal's scans too (warehouses served by terminals).</param>
		public FmHistoriaPozycji(int poz_id, bool zTerminala)
		{
			InitializeComponent();
			// The rows come from the shared PokazZmiany, so this view's columns must keep its
			// order: date, user, field, before, after.
			FmHistoria.PokazZmiany(lvZmiany, new ZWHistoria().ZaladujHistoriePozycji(poz_id, zTerminala));
		}

		private void InitializeComponent()
		{
			lvZmiany = new ListView();
			btZamknij = new Button();
			SuspendLayout();
			lvZmiany.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvZmiany.Columns.Add("Data", 130);
			lvZmiany.Columns.Add("Użytkownik", 120);
			lvZmiany.Columns.Add("Pole", 150);
			lvZmiany.Columns.Add("Przed", 90);
			lvZmiany.Columns.Add("Po", 90);
			lvZmiany.FullRowSelect = true;
			lvZmiany.Location = new System.Drawing.Point(12, 12);
			lvZmiany.Name = "lvZmiany";
			lvZmiany.Size = new System.Drawing.Size(600, 300);
			lvZmiany.View = View.Details;
			btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btZamknij.DialogResult = DialogResult.Cancel;
			btZamknij.Location = new System.Drawing.Point(522, 320);
			btZamknij.Name = "btZamknij";
			btZamknij.Size = new System.Drawing.Size(90, 23);
			btZamknij.Text = "Zamknij";
			CancelButton = btZamknij;
			ClientSize = new System.Drawing.Size(624, 355);
			Controls.Add(lvZmiany);
			Controls.Add(btZamknij);
			MinimizeBox = false;
			Name = "FmHistoriaPozycji";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Historia pozycji";
			ResumeLayout(false);
		}
	}
}
