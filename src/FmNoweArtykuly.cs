/*
 * Lists articles added during a document import and lets the user open each one for editing. The
 * constructor turns each pipe-separated string into a row whose Tag holds the article number.
 * Double-click or Enter opens the edit dialog for the first selected row, against the main
 * warehouse of the current branch.
 */
namespace SelroTro.Dokumenty
{
    using SelroTro.Artykuly;
    using SelroTro.Komponenty.TreeList;
    using SelroTro.ObiektyDanych;
    using SelroTro.Ogolne;
    using SelroTro.Zwrotnica;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FmNoweArtykuly : Form
    {
        private CLKomunikaty Teksty;

        public FmNoweArtykuly(List<string> artykuly)
        {
            this.InitializeComponent();
            this.Teksty = new CLKomunikaty();
            base.Text = this.Teksty.ZwrocTekst(0x350);
            this.lbOpis1.Text = this.Teksty.ZwrocTekst(0x351);
            this.lbOpis2.Text = this.Teksty.ZwrocTekst(850);
            this.btZamknij.Text = this.Teksty.ZwrocTekst(0x6d);
            this.tvArtykuly.Columns.Add(this.Teksty.ZwrocTekst(140), 80);
            this.tvArtykuly.Columns.Add(this.Teksty.ZwrocTekst(0x8d), 100);
            this.tvArtykuly.Columns.Add(ProfiResource.Nazwa, 250);
            this.tvArtykuly.Columns[0].SortDataType = SortDataType.String;
            this.tvArtykuly.Columns[1].SortDataType = SortDataType.String;
            this.tvArtykuly.Columns[2].SortDataType = SortDataType.String;
            foreach (string artykul in artykuly)
            {
                // Each entry needs at least four fields: "17|A|B|C" gives row text A, columns B
                // and C, and Tag 17, and a non-numeric first field makes int.Parse throw.
                string[] pola = artykul.Split(new char[] { '|' });
                ContainerListViewItem item = this.tvArtykuly.Items.Add(pola[1]);
                item.SubItems[1].Text = pola[2];
                item.SubItems[2].Text = pola[3];
                item.Tag = int.Parse(pola[0]);
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void FmNoweArtykuly_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches this handler even while the list has focus.
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void tvArtykuly_DoubleClick(object sender, EventArgs e)
        {
            if (this.tvArtykuly.SelectedItems.Count != 0)
            {
                int nrArtykulu = (int)this.tvArtykuly.SelectedItems[0].Tag;
                // The main warehouse of the currently selected branch is used both to load the
                // article and to open the edit dialog.
                int nrMagazynu = new ZWMagazyn().ZwrocGlownyMagazynFilii(CLOgolne.AktualnieWybranaFilia);
                using (FmDodajEdytujArtykul fm = new FmDodajEdytujArtykul(CLArtykul.ZwrocArtykul(nrArtykulu, 0, CLOgolne.WalutaDomyslna, false, nrMagazynu), 0, nrMagazynu, CLOgolne.AktualnieWybranaFilia, 'B', CLArtykul.Tryb.EdycjaWTabeliArtykulow, CLArtykul.TrybKopiowania.BezKopiowania, "", 0, 0))
                {
                    fm.ShowDialog();
                }
            }
        }

        private void tvArtykuly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the double-click path, so both act on the first selected row and do
                // nothing when no row is selected.
                this.tvArtykuly_DoubleClick(null, null);
            }
        }
    }
}
