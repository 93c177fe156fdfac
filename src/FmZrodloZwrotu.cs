 /*
  * Shows the source rows behind a return document, looked up by document id. The constructor fills
  * captions from numbered texts, fixes the column order and loads data. Loading turns each
  * pipe-delimited row into a grid line and keeps a running total per currency for the summary
  * list. Exporting rebuilds two DataTables from the grids as they stand on screen and hands them,
  * in one DataSet, to CLEksport for an Excel file. numerDokumentu is set once in the constructor
  * and reused for the export DataSet name.
  */
 using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Dokumenty
{
    public partial class FmZrodloZwrotu : Form
    {
        /// <summary>
        /// Each value is used both as a column DisplayIndex and as the subitem index when rows are
        /// filled. The values must follow the order of clvDane.Columns, or cell text lands under
        /// the wrong header.
        /// </summary>
        private enum ZrodloZwrotuColumnOrder
        {
            Prefiks = 0,
            Indeks = 1,
            Waluta = 2,
            Ilosc = 3,
            Cena = 4,
            Wartosc = 5,
            Kurs = 6,
            NrFaktDostawcy = 7,
            NrDokPZ = 8
        }

        CLKomunikaty teksty = new CLKomunikaty();

        private DataSet dane;
        private DataTable tabelaDane;
        private DataTable tabelaPodsumowanie;
        private const string nazwa_pliku = "zrodlo_zwrotu.xlsx";
        string numerDokumentu;

        public FmZrodloZwrotu(int dok_id, string nrDokumentu)
        {
            InitializeComponent();

            numerDokumentu = nrDokumentu;
            // The caption is the looked-up text, a space, then the document number.
            this.Text = teksty.ZwrocTekst(1599) + " " + numerDokumentu;
            btnEksportuj.Text = teksty.ZwrocTekst(254);
            btZamknij.Text = teksty.ZwrocTekst(109);
            lblPodsumowanie.Text = teksty.ZwrocTekst(956) + ": ";

            UstawKolumny();
            WczytajDane(dok_id);
        }

        private void UstawKolumny()
        {
            kolPrefiks.DisplayIndex = (int)ZrodloZwrotuColumnOrder.Prefiks;
            kolPrefiks.Text = teksty.ZwrocTekst(140);
            kolIndeks.DisplayIndex = (int)ZrodloZwrotuColumnOrder.Indeks;
            kolIndeks.Text = teksty.ZwrocTekst(141);
            kolWaluta.DisplayIndex = (int)ZrodloZwrotuColumnOrder.Waluta;
            kolWaluta.Text = teksty.ZwrocTekst(236);
            kolIlosc.DisplayIndex = (int)ZrodloZwrotuColumnOrder.Ilosc;
            kolIlosc.Text = teksty.ZwrocTekst(234);
            kolCena.DisplayIndex = (int)ZrodloZwrotuColumnOrder.Cena;
            kolCena.Text = teksty.ZwrocTekst(1598);
            kolWartosc.DisplayIndex = (int)ZrodloZwrotuColumnOrder.Wartosc;
            kolWartosc.Text = teksty.ZwrocTekst(136);
            kolKurs.DisplayIndex = (int)ZrodloZwrotuColumnOrder.Kurs;
            kolKurs.Text = teksty.ZwrocTekst(237);
            kolFaktDost.DisplayIndex = (int)ZrodloZwrotuColumnOrder.NrFaktDostawcy;
            kolFaktDost.Text = teksty.ZwrocTekst(1168);
            kolDokPZ.DisplayIndex = (int)ZrodloZwrotuColumnOrder.NrDokPZ;
            kolDokPZ.Text = teksty.ZwrocTekst(1169);

            kolSumaWaluta.Text = teksty.ZwrocTekst(236);
            kolSumaWartosc.Text = teksty.ZwrocTekst(136);
        }

        /// <summary>
        /// Rows whose field 10 is empty keep the placeholder texts and add nothing to the totals.
        /// Otherwise the value is quantity times price, for example 3 × 12.50 = 37.50, and it is
        /// added under the currency code in field 13. Fields 7 to 9 are read on every row, and
        /// fields 12 to 15 only when a price is present.
        /// </summary>
        private void WczytajDane(int dok_id)
        {
            // słownik przechowujący wartości w poszczególnych walutach
            Dictionary<string, decimal> wartWaluta = new Dictionary<string, decimal>();
            // The progress window is shown before the data is fetched and closed only after the
            // summary is filled.
            FmProgressMaly fmp = new FmProgressMaly();
            fmp.Pokaz();
            var wiersze = new SelroTro.Zwrotnica.ZWDokument().ZwrocDaneZrodloweDokumentuZD(dok_id);
            // BeginUpdate and EndUpdate bracket the loop so the grid is not redrawn for each added
            // row.
            clvDane.BeginUpdate();
            foreach (var wiersz in wiersze)
            {
                var pole = wiersz.Split('|');
                string prefiks = pole[7];
                string indeks = pole[8];
                // int.Parse throws on a quantity that is not a plain integer, which stops the load
                // partway through.
                int ilosc = int.Parse(pole[9]);
                string waluta = "brak danych";
                string cena = "brak danych";
                string wartosc = "brak danych";
                string kurs = "bd";
                string nr_fakt_dostawcy = "brak danych";
                string nr_dok_pz = "brak danych";
                if (pole[10] != "")
                {
                    waluta = pole[13];
                    decimal decCena = pole[10].ToDecimal();
                    decimal decWart = ilosc * decCena;

                    // The pattern keeps two decimal places, and the separators come from the
                    // current culture.
                    cena = decCena.ToString("### ##0.00");
                    wartosc = decWart.ToString("### ##0.00");
                    kurs = pole[12];
                    nr_fakt_dostawcy = pole[14];
                    nr_dok_pz = pole[15];

                    // dodawanie wartosci w podsumowaniu
                    if (!wartWaluta.ContainsKey(pole[13]))
                    {
                        wartWaluta.Add(pole[13], decWart);
                    }
                    else
                    { 
                        wartWaluta[pole[13]] += decWart;
                    }
                }
                var cli = clvDane.Items.Add("");
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.Prefiks].Text = prefiks;
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.Indeks].Text = indeks;
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.Waluta].Text = waluta;
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.Ilosc].Text = ilosc.ToString();
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.Cena].Text = cena;
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.Wartosc].Text = wartosc;
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.Kurs].Text = kurs;
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.NrFaktDostawcy].Text = nr_fakt_dostawcy;
                cli.SubItems[(int)ZrodloZwrotuColumnOrder.NrDokPZ].Text = nr_dok_pz;

                // Any row whose rate text is "bd" is drawn in brown. That means every row without
                // a price, and also a priced row whose field 12 holds that text.
                if (kurs == "bd")
                {
                    cli.ForeColor = Color.Brown;
                }

            }
            clvDane.EndUpdate();

            WypelnijPodsumowanie(wartWaluta);
            fmp.Zamknij();
        }

        /// <summary>
        /// Adds one line per currency, in the dictionary's enumeration order, with the total
        /// formatted like the grid values.
        /// </summary>
        private void WypelnijPodsumowanie(Dictionary<string, decimal> wartWaluta)
        {
            foreach (KeyValuePair<string, decimal> kw in wartWaluta)
            {
                lvPodsumowanie.Items.Add(kw.Key).SubItems.Add(kw.Value.ToString("### ##0.00"));
            }
        }

        private void EksportujDane()
        {
            CLEksport ek = new CLEksport();
            // A new DataSet is created on every export, and '/' in the number becomes '_'; for
            // example "ZD/12" gives "ZD_12". It must exist before PrzygotujDaneDoEksportu runs,
            // because that method adds its tables to dane.
            dane = new DataSet(teksty.ZwrocTekst(1599) + " " + numerDokumentu.Replace('/','_'));

            PrzygotujDaneDoEksportu();
            ek.EksportujDoExcela(new DataSet[] { dane }, nazwa_pliku, true);

        }

        /// <summary>
        /// For each grid, column names are taken from the first item: each subitem gets the header
        /// at the same index. An empty grid gives a table with no columns and no rows. Both tables
        /// are created anew on each call.
        /// </summary>
        private void PrzygotujDaneDoEksportu()
        {
            tabelaDane = new DataTable();
            // The table Prefix takes the name of the TypDanychExport member. The summary table is
            // given B.
            tabelaDane.Prefix = TypDanychExport.A.ToString();
            foreach (ContainerListViewItem item in clvDane.Items)
            {
                if (tabelaDane.Columns.Count == 0)
                {
                    foreach (ContainerListViewSubItem kol in item.SubItems)
                    {
                        tabelaDane.Columns.Add(clvDane.Columns[item.SubItems.IndexOf(kol)].Text);
                    }
                }
                var dr = tabelaDane.NewRow();
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    dr[i] = item.SubItems[i];
                }
                tabelaDane.Rows.Add(dr);
            }

            tabelaPodsumowanie = new DataTable(teksty.ZwrocTekst(956));
            tabelaPodsumowanie.Prefix = TypDanychExport.B.ToString();
            foreach (ListViewItem item in lvPodsumowanie.Items)
            {
                if (tabelaPodsumowanie.Columns.Count == 0)
                {
                    foreach (ListViewItem.ListViewSubItem kol in item.SubItems)
                    {
                        tabelaPodsumowanie.Columns.Add(lvPodsumowanie.Columns[item.SubItems.IndexOf(kol)].Text);
                    }
                }
                var dr = tabelaPodsumowanie.NewRow();
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    dr[i] = item.SubItems[i].Text;
                }
                tabelaPodsumowanie.Rows.Add(dr);
            }
            // Details come first and the summary second in the exported DataSet.
            dane.Tables.AddRange(new DataTable[]{ tabelaDane, tabelaPodsumowanie });
        }

        // -------------------------------------------------------------------
        //                               REAKCJE
        // -------------------------------------------------------------------

        private void btZamknij_Click(object sender, EventArgs e)
        {
            // The same button is the form's CancelButton, so Escape also closes the form.
            this.Close();
        }

        private void btnEksportuj_Click(object sender, EventArgs e)
        {
            EksportujDane();
        }
    }
}
