using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.FormatkiOgolne
{
	/// <summary>
	/// A record's present values and the changes recorded for it.
	/// </summary>
	public class FmHistoria : Form
	{
		private ListView lvWartosci;
		private ListView lvZmiany;
		private Button btZamknij;

		/// <param name="tabela">The record's table as the history names it.</param>
		/// <param name="id">The record's id.</param>
		/// <param name="poleWartosc">The record's fields and their present values.</param>
		public FmHistoria(string tabela, int id, Dictionary<string, string> poleWartosc)
		{
			// Creates the list views, so it must run before anything is added to them.
			InitializeComponent();
			foreach (KeyValuePair<string, string> pole in poleWartosc)
				lvWartosci.Items.Add(pole.Key).SubItems.Add(pole.Value);
			PokazZmiany(lvZmiany, new ZWHistoria().ZaladujHistorie(tabela, id));
		}

		/// <summary>
		/// Lists the recorded changes: when, who, which field, before and after.
		/// </summary>
		internal static void PokazZmiany(ListView lista, DataTable zmiany)
		{
			// Each row needs the columns data, uzytkownik, pole, wartosc_przed and wartosc_po, or
			// the indexer throws; a DBNull cell shows as empty text. Sub-items are added in the
			// column order of both forms' lvZmiany.
			foreach (DataRow zmiana in zmiany.Rows)
			{
				ListViewItem lvi = lista.Items.Add(zmiana["data"].ToString());
				lvi.SubItems.Add(zmiana["uzytkownik"].ToString());
				lvi.SubItems.Add(zmiana["pole"].ToString());
				lvi.SubItems.Add(zmiana["wartosc_przed"].ToString());
				lvi.SubItems.Add(zmiana["wartosc_po"].ToString());
			}
		}

		private void InitializeComponent()
		{
			lvWartosci = new ListView();
			lvZmiany = new ListView();
			btZamknij = new Button();
			SuspendLayout();
			lvWartosci.Columns.Add("Pole", 150);
			lvWartosci.Columns.Add("Wartość", 200);
			lvWartosci.FullRowSelect = true;
			lvWartosci.Location = new System.Drawing.Point(12, 12);
			lvWartosci.Name = "lvWartosci";
			lvWartosci.Size = new System.Drawing.Size(600, 150);
			lvWartosci.View = View.Details;
			lvZmiany.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvZmiany.Columns.Add("Data", 130);
			lvZmiany.Columns.Add("Użytkownik", 120);
			lvZmiany.Columns.Add("Pole", 110);
			lvZmiany.Columns.Add("Przed", 110);
			lvZmiany.Columns.Add("Po", 110);
			lvZmiany.FullRowSelect = true;
			lvZmiany.Location = new System.Drawing.Point(12, 170);
			lvZmiany.Name = "lvZmiany";
			lvZmiany.Size = new System.Drawing.Size(600, 230);
			lvZmiany.View = View.Details;
			btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btZamknij.DialogResult = DialogResult.Cancel;
			btZamknij.Location = new System.Drawing.Point(522, 408);
			btZamknij.Name = "btZamknij";
			btZamknij.Size = new System.Drawing.Size(90, 23);
			btZamknij.Text = "Zamknij";
			CancelButton = btZamknij;
			ClientSize = new System.Drawing.Size(624, 443);
			Controls.Add(lvWartosci);
			Controls.Add(lvZmiany);
			Controls.Add(btZamknij);
			MinimizeBox = false;
			Name = "FmHistoria";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Historia";
			ResumeLayout(false);
		}
	}
}
