using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
	/// <summary>
	/// The articles module: the articles of a warehouse with their free stock and retail price (in the currency of
	/// the contractor it is narrowed to), filtered as one types. Opened with a parameter it picks one (OK returns it
	/// through ZwrocWybranyArtykul); with null it only shows them.
	/// </summary>
	public class FmArtykuly : FmModulBazowy
	{
		private TextBox edSzukaj;
		private ListView lvArtykuly;
		private Label lbMagazyn;
		private Button btOK;
		private Button btZamknij;
		private int nrWaluty;

		/// <summary>The warehouse whose stock is shown and in which the article is picked.</summary>
		public int AktualnieWybranyMagazyn { get; set; }

		/// <summary>Prefix and index (joined) of the article the list starts on.</summary>
		public string ArtNaPoczatek { get; set; } = "";

		/// <summary>Enter in the list picks the article as OK does.</summary>
		public bool Wybor_Enter { get; set; }

		/// <summary>
		/// Only describes the module, for the modules' registry.
		/// </summary>
		public FmArtykuly()
		{
			Nazwa = "Artykuly";
		}

		/// <param name="parametr">Non-null: the window picks an article.</param>
		public FmArtykuly(object parametr) : this()
		{
			InitializeComponent();
			btOK.Visible = parametr != null;
			nrWaluty = CLOgolne.WalutaDomyslna;
			AktualnieWybranyMagazyn = new ZWMagazyn().ZwrocGlownyMagazynFilii(CLOgolne.AktualnieWybranaFilia);
		}

		/// <summary>
		/// Shows the warehouse; 0 the branch's main one.
		/// </summary>
		public void UstawMagazynFilie(int filia_id, int nr_magazynu)
		{
			AktualnieWybranyMagazyn = nr_magazynu != 0 ? nr_magazynu : new ZWMagazyn().ZwrocGlownyMagazynFilii(filia_id);
		}

		/// <summary>
		/// The chosen article priced for the contractor, with its stock; null when none is chosen.
		/// </summary>
		public CLArtykul ZwrocWybranyArtykul()
		{
			if (lvArtykuly.SelectedItems.Count == 0)
				return null;
			return CLArtykul.ZwrocArtykul((int)lvArtykuly.SelectedItems[0].Tag, KontrId, nrWaluty, true, AktualnieWybranyMagazyn);
		}

		private void WypelnijListe()
		{
			lvArtykuly.BeginUpdate();
			lvArtykuly.Items.Clear();
			foreach (DataRow wiersz in new ZWArtykul().ZwrocArtykuly(edSzukaj.Text, AktualnieWybranyMagazyn, nrWaluty).Rows)
			{
				ListViewItem lvi = lvArtykuly.Items.Add(wiersz["prefiks"].ToString());
				lvi.SubItems.Add(wiersz["indeks"].ToString());
				lvi.SubItems.Add(wiersz["nazwa"].ToString());
				lvi.SubItems.Add(Convert.ToDecimal(wiersz["stan"]).ToString("0.##"));
				lvi.SubItems.Add(Convert.ToDecimal(wiersz["cena"]).ToString("N2"));
				lvi.Tag = Convert.ToInt32(wiersz["art_id"]);
			}
			if (lvArtykuly.Items.Count > 0)
				lvArtykuly.Items[0].Selected = true;
			lvArtykuly.EndUpdate();
			btOK.Enabled = lvArtykuly.SelectedItems.Count > 0;
		}

		private void FmArtykuly_Load(object sender, EventArgs e)
		{
			CLKontrahent kontrahent = CLKontrahent.ZaladujKontrahenta(KontrId);
			if (kontrahent != null)
			{
				nrWaluty = kontrahent.Nr_waluty;
				Text = "Artykuły - " + kontrahent.Skrot;
			}
			lbMagazyn.Text = "Magazyn: " + AktualnieWybranyMagazyn;
			edSzukaj.Text = ArtNaPoczatek;
			WypelnijListe();
		}

		private void edSzukaj_TextChanged(object sender, EventArgs e)
		{
			WypelnijListe();
		}

		private void lvArtykuly_SelectedIndexChanged(object sender, EventArgs e)
		{
			btOK.Enabled = lvArtykuly.SelectedItems.Count > 0;
		}

		private void lvArtykuly_DoubleClick(object sender, EventArgs e)
		{
			if (btOK.Visible)
				btOK.PerformClick();
		}

		private void lvArtykuly_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && Wybor_Enter && btOK.Visible)
				btOK.PerformClick();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			if (lvArtykuly.SelectedItems.Count > 0)
				DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			edSzukaj = new TextBox();
			lvArtykuly = new ListView();
			lbMagazyn = new Label();
			btOK = new Button();
			btZamknij = new Button();
			SuspendLayout();
			edSzukaj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			edSzukaj.Location = new System.Drawing.Point(12, 12);
			edSzukaj.Name = "edSzukaj";
			edSzukaj.Size = new System.Drawing.Size(500, 20);
			edSzukaj.TabIndex = 0;
			edSzukaj.TextChanged += edSzukaj_TextChanged;
			lbMagazyn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lbMagazyn.Location = new System.Drawing.Point(520, 15);
			lbMagazyn.Name = "lbMagazyn";
			lbMagazyn.Size = new System.Drawing.Size(112, 13);
			lvArtykuly.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvArtykuly.Columns.Add("Prefiks", 70);
			lvArtykuly.Columns.Add("Indeks", 120);
			lvArtykuly.Columns.Add("Nazwa", 260);
			lvArtykuly.Columns.Add("Stan", 70, HorizontalAlignment.Right);
			lvArtykuly.Columns.Add("Cena", 80, HorizontalAlignment.Right);
			lvArtykuly.FullRowSelect = true;
			lvArtykuly.HideSelection = false;
			lvArtykuly.Location = new System.Drawing.Point(12, 38);
			lvArtykuly.MultiSelect = false;
			lvArtykuly.Name = "lvArtykuly";
			lvArtykuly.Size = new System.Drawing.Size(620, 340);
			lvArtykuly.TabIndex = 1;
			lvArtykuly.View = View.Details;
			lvArtykuly.SelectedIndexChanged += lvArtykuly_SelectedIndexChanged;
			lvArtykuly.DoubleClick += lvArtykuly_DoubleClick;
			lvArtykuly.KeyDown += lvArtykuly_KeyDown;
			btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btOK.Location = new System.Drawing.Point(446, 386);
			btOK.Name = "btOK";
			btOK.Size = new System.Drawing.Size(90, 23);
			btOK.TabIndex = 2;
			btOK.Text = "Wybierz";
			btOK.Click += btOK_Click;
			btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btZamknij.DialogResult = DialogResult.Cancel;
			btZamknij.Location = new System.Drawing.Point(542, 386);
			btZamknij.Name = "btZamknij";
			btZamknij.Size = new System.Drawing.Size(90, 23);
			btZamknij.TabIndex = 3;
			btZamknij.Text = "Zamknij";
			CancelButton = btZamknij;
			ClientSize = new System.Drawing.Size(644, 421);
			Controls.Add(edSzukaj);
			Controls.Add(lbMagazyn);
			Controls.Add(lvArtykuly);
			Controls.Add(btOK);
			Controls.Add(btZamknij);
			MinimizeBox = false;
			Name = "FmArtykuly";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Artykuły";
			Load += FmArtykuly_Load;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
