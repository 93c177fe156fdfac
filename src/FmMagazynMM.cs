/*
 * Lets the user pick a target branch and one of its active warehouses for a transfer out of a
 * given source warehouse. The constructor shows the source warehouse name, binds the branch list
 * and loads the warehouses of the first branch. Each later branch change reloads the warehouse
 * list through cbFilia_SelectedIndexChanged and WczytajMagazynyFili. The dialog returns OK only
 * when a warehouse is selected, and callers then read ZwrocNrFilii and ZwrocNrMagazynu.
 */
namespace SelroTro.Dokumenty
{
    using SelroTro.ObiektyDanych;
    using SelroTro.Ogolne;
    using SelroTro.Zwrotnica;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class FmMagazynMM : Form
    {
        private CLKomunikaty Teksty;

        public FmMagazynMM(int nr_mag_zr)
        {
            this.InitializeComponent();
            this.Teksty = new CLKomunikaty();
            base.Text = this.Teksty.ZwrocTekst(0x4f5);
            this.lbMZOpis.Text = this.Teksty.ZwrocTekst(0x1b7);
            this.lbMD.Text = this.Teksty.ZwrocTekst(440);
            this.lbFilia.Text = this.Teksty.ZwrocTekst(0x4f4);
            this.btZapisz.Text = ProfiResource.Zapisz;
            this.btAnuluj.Text = ProfiResource.Anuluj;
            // Cancel is the default, so closing by the window frame or by Anuluj reports no
            // choice; only btZapisz_Click changes it to OK.
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // nr_mag_zr is used directly to look up the name, so it must exist in the collection
            // ZwrocMagazynyNazwa returns.
            this.lbMZ.Text = Magazyny.ZwrocMagazynyNazwa()[nr_mag_zr];
            if (CLListaFilii.ZwrocSlownikIdSkrot().Count != 0)
            {
                this.cbFilia.DataSource = new BindingSource(CLListaFilii.ZwrocSlownikIdSkrot(), null);
                this.cbFilia.DisplayMember = "Value";
                this.cbFilia.ValueMember = "Key";
                // Binding can raise the handler while ValueMember is still unset, when
                // SelectedValue is the whole key-value pair and its text does not parse, so this
                // explicit call loads the first branch's warehouses once Key is the value.
                this.cbFilia_SelectedIndexChanged(null, null);
            }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // A branch without active warehouses leaves no target warehouse to return.
            if (this.cbMD.SelectedValue == null)
            {
                return;
            }
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        private void cbFilia_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nrFilii = 0;
            if (int.TryParse(this.cbFilia.SelectedValue.ToString(), out nrFilii))
            {
                this.WczytajMagazynyFili(new ZWMagazyn().ZwrocDaneMagazynow(CLUzytkownik.Uzytkownik.UzytIdLubAdmin, nrFilii, true, MagazynyDostepne.UprawnienieMagazyn.PrzyjecieWWewnetrzne.ToString()));
            }
        }

        private void WczytajMagazynyFili(DataTable dane)
        {
            this.cbMD.DataSource = null;
            Dictionary<int, string> magazyny = new Dictionary<int, string>();
            foreach (DataRow row in dane.Rows)
            {
                CLMagazyn magazyn = new CLMagazyn(row);
                if (magazyn.Aktywny)
                {
                    magazyny[magazyn.NrMagazynu] = magazyn.Nazwa;
                }
            }
            // With no active warehouse, cbMD keeps no data source, so its SelectedValue stays null
            // and saving is refused.
            if (magazyny.Count != 0)
            {
                this.cbMD.DataSource = new BindingSource(magazyny, null);
                this.cbMD.DisplayMember = "Value";
                this.cbMD.ValueMember = "Key";
            }
        }

        public int ZwrocNrFilii()
        {
            return (int)this.cbFilia.SelectedValue;
        }

        public int ZwrocNrMagazynu()
        {
            return (int)this.cbMD.SelectedValue;
        }
    }
}
