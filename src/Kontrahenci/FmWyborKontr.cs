/*
 * Picks one contractor from a list refilled from ZWKontrahent.ZwrocKontrahentow on load and on
 * every change of the search text. Each item keeps its source DataRow in Tag, and the Zwroc
 * methods read the choice back from it after the dialog closes. OK closes only with a row
 * selected, and Up and Down in the search box move that selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Kontrahenci
{
	/// <summary>
	/// Picks a contractor from a list filtered as one types. OK returns the chosen one, Ignore "no contractor",
	/// Cancel nothing.
	/// </summary>
	public class FmWyborKontr : Form
	{
		private TextBox edSzukaj;
		private ListView lvKontrahenci;
		private Button btOK;
		private Button btBezKontrahenta;
		private Button btAnuluj;
		/// <summary>
		/// Only the first fill, at Load, selects this contractor; later refills pass 0.
		/// </summary>
		private readonly int kontrNaPoczatek;
		/// <summary>
		/// Read on every fill, so ZablokujDetal must be called before the form loads to affect the
		/// list.
		/// </summary>
		private bool bezDetalu;

		/// <param name="kontr_id">The contractor the list starts on; 0 the first.</param>
		/// <param name="pokazujPoleNIP">Shows the contractors' NIP in the list.</param>
		public FmWyborKontr(int kontr_id, bool pokazujPoleNIP = false)
		{
			// Creates the ListView first, so the NIP column lands after its three designer
			// columns.
			InitializeComponent();
			kontrNaPoczatek = kontr_id;
			if (pokazujPoleNIP)
				lvKontrahenci.Columns.Add("NIP", 110);
		}

		/// <summary>
		/// Leaves the retail customer out of the list.
		/// </summary>
		public void ZablokujDetal()
		{
			bezDetalu = true;
		}

		/// <summary>
		/// The chosen contractor as the list shows it: Kontr_id, Skrot, Nazwa, Fiks, Nip.
		/// </summary>
		public CLKontrahent ZwrocWybranegoKontrahenta()
		{
			if (lvKontrahenci.SelectedItems.Count == 0)
				return null;
			// The values are those stored by the last fill, not a fresh read.
			var wiersz = (DataRow)lvKontrahenci.SelectedItems[0].Tag;
			return new CLKontrahent
			{
				Kontr_id = Convert.ToInt32(wiersz["kontr_id"]),
				Skrot = wiersz["skrot"].ToString(),
				Nazwa = wiersz["nazwa"].ToString(),
				Fiks = wiersz["fiks"].ToString(),
				Nip = wiersz["nip"].ToString()
			};
		}

		/// <summary>
		/// The chosen contractor with all its data read from the database.
		/// </summary>
		public CLKontrahent ZwrocWybranegoKontrahentaCalosc()
		{
			CLKontrahent wybrany = ZwrocWybranegoKontrahenta();
			// Only the listed row's id is used; everything else comes from a new database load.
			return wybrany == null ? null : CLKontrahent.ZaladujKontrahenta(wybrany.Kontr_id);
		}

		private void WypelnijListe(int kontr_id)
		{
			lvKontrahenci.BeginUpdate();
			lvKontrahenci.Items.Clear();
			foreach (DataRow wiersz in new ZWKontrahent().ZwrocKontrahentow(edSzukaj.Text, bezDetalu).Rows)
			{
				ListViewItem lvi = lvKontrahenci.Items.Add(wiersz["skrot"].ToString());
				lvi.SubItems.Add(wiersz["nazwa"].ToString());
				lvi.SubItems.Add(wiersz["fiks"].ToString());
				lvi.SubItems.Add(wiersz["nip"].ToString());
				lvi.Tag = wiersz;
				if (Convert.ToInt32(wiersz["kontr_id"]) == kontr_id)
					lvi.Selected = true;
			}
			// With no id match, for example after typing (id 0), the first row is selected so OK
			// stays usable while results exist.
			if (lvKontrahenci.SelectedItems.Count == 0 && lvKontrahenci.Items.Count > 0)
				lvKontrahenci.Items[0].Selected = true;
			lvKontrahenci.EndUpdate();
			btOK.Enabled = lvKontrahenci.SelectedItems.Count > 0;
		}

		private void FmWyborKontr_Load(object sender, EventArgs e)
		{
			WypelnijListe(kontrNaPoczatek);
		}

		private void edSzukaj_TextChanged(object sender, EventArgs e)
		{
			WypelnijListe(0);
		}

		private void edSzukaj_KeyDown(object sender, KeyEventArgs e)
		{
			// The arrows move through the list while the cursor stays in the search box.
			if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && lvKontrahenci.Items.Count > 0)
			{
				int indeks = lvKontrahenci.SelectedIndices.Count > 0 ? lvKontrahenci.SelectedIndices[0] : 0;
				// Clamped to the list: with 5 rows, Down at index 4 gives min(4, 5) = 4, and Up at
				// index 0 gives max(0, -1) = 0.
				indeks = Math.Max(0, Math.Min(lvKontrahenci.Items.Count - 1, indeks + (e.KeyCode == Keys.Down ? 1 : -1)));
				lvKontrahenci.SelectedItems.Clear();
				lvKontrahenci.Items[indeks].Selected = true;
				lvKontrahenci.EnsureVisible(indeks);
				e.Handled = true;
			}
		}

		private void lvKontrahenci_SelectedIndexChanged(object sender, EventArgs e)
		{
			btOK.Enabled = lvKontrahenci.SelectedItems.Count > 0;
		}

		private void lvKontrahenci_DoubleClick(object sender, EventArgs e)
		{
			btOK.PerformClick();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			// Keeps the dialog open when nothing is selected, since ZwrocWybranegoKontrahenta
			// would then return null.
			if (lvKontrahenci.SelectedItems.Count == 0)
				return;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			edSzukaj = new TextBox();
			lvKontrahenci = new ListView();
			btOK = new Button();
			btBezKontrahenta = new Button();
			btAnuluj = new Button();
			SuspendLayout();
			edSzukaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			edSzukaj.Location = new System.Drawing.Point(12, 12);
			edSzukaj.Name = "edSzukaj";
			edSzukaj.Size = new System.Drawing.Size(560, 20);
			edSzukaj.TabIndex = 0;
			edSzukaj.TextChanged += edSzukaj_TextChanged;
			edSzukaj.KeyDown += edSzukaj_KeyDown;
			lvKontrahenci.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvKontrahenci.Columns.Add("Skrót", 120);
			lvKontrahenci.Columns.Add("Nazwa", 280);
			lvKontrahenci.Columns.Add("Fiks", 80);
			lvKontrahenci.FullRowSelect = true;
			lvKontrahenci.HideSelection = false;
			lvKontrahenci.Location = new System.Drawing.Point(12, 38);
			lvKontrahenci.MultiSelect = false;
			lvKontrahenci.Name = "lvKontrahenci";
			lvKontrahenci.Size = new System.Drawing.Size(560, 320);
			lvKontrahenci.TabIndex = 1;
			lvKontrahenci.View = View.Details;
			lvKontrahenci.SelectedIndexChanged += lvKontrahenci_SelectedIndexChanged;
			lvKontrahenci.DoubleClick += lvKontrahenci_DoubleClick;
			btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btOK.Location = new System.Drawing.Point(282, 366);
			btOK.Name = "btOK";
			btOK.Size = new System.Drawing.Size(90, 23);
			btOK.TabIndex = 2;
			btOK.Text = "OK";
			btOK.Click += btOK_Click;
			btBezKontrahenta.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btBezKontrahenta.DialogResult = DialogResult.Ignore;
			btBezKontrahenta.Location = new System.Drawing.Point(378, 366);
			btBezKontrahenta.Name = "btBezKontrahenta";
			btBezKontrahenta.Size = new System.Drawing.Size(100, 23);
			btBezKontrahenta.TabIndex = 3;
			btBezKontrahenta.Text = "Bez kontrahenta";
			btAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btAnuluj.DialogResult = DialogResult.Cancel;
			btAnuluj.Location = new System.Drawing.Point(484, 366);
			btAnuluj.Name = "btAnuluj";
			btAnuluj.Size = new System.Drawing.Size(88, 23);
			btAnuluj.TabIndex = 4;
			btAnuluj.Text = "Anuluj";
			AcceptButton = btOK;
			CancelButton = btAnuluj;
			ClientSize = new System.Drawing.Size(584, 401);
			Controls.Add(edSzukaj);
			Controls.Add(lvKontrahenci);
			Controls.Add(btOK);
			Controls.Add(btBezKontrahenta);
			Controls.Add(btAnuluj);
			MinimizeBox = false;
			Name = "FmWyborKontr";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Wybór kontrahenta";
			Load += FmWyborKontr_Load;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
