/*
 * Builds the export of the document selected in the documents list, in two ways: a
 * semicolon-separated text file written straight to disk, and DataSets handed back to the base
 * module for its own spreadsheet export. Both read the document's positions from ZWDokument, skip
 * positions with status "S" or with an id_powiazanej, and can add net prices and a net total when
 * the user has the "PRS" right and agrees. The same partial class also creates pro forma invoices
 * from reservations, WZ documents, invoices and receipts, moves an undetermined WZ onto an MM
 * document, issues collective RwR documents and handles some filter and checkbox events. Most
 * actions work on tvDokumenty.SelectedItems[0] and read the document object from its Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Ogolne;
using SelroTro.Kontrahenci;
using SelroTro.ModulBazowy;
using Microsoft.Reporting.WinForms;
using SelroTro.FormatkiOgolne;
using SelroTro.Artykuly.Models;
using SelroTro.Artykuly.Services;
using SelroTro.Dokumenty.Proforma;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Dokumenty
{
    /// <summary>
    /// Formatka wykorzystywana przy wystawianiu dokumentów.
    /// </summary>
    public partial class FmDokumenty : FmModulBazowy
    {
        /// <summary>
        /// Writes the selected document's positions to a CSV file chosen through CLExport. When
        /// pb_mb is true, a header row is written and the text fields are wrapped in double quotes.
        /// When it is false, there is no header, nothing is quoted, and documents whose kind
        /// contains "R" get three extra columns. The total row and the closing information message
        /// only appear once the file has been written.
        /// </summary>
        private void Eksport(bool pb_mb)
        {
            // Export rights depend on the tab and radio button that are active, so this check runs
            // before any question is asked or any file dialog is shown.
            if (!SprawdzPrawaEksportu())
            {
                return;
            }
            // With the Cyrolia setting on, the quoted layout with a header is forced whatever the
            // caller asked for, and the customs tariff and country code columns are added below.
            if (CLOgolne.Cyrolia) pb_mb = true;

            bool z_cenami = false;

            // Price columns are offered only to users with the "PRS" right, and only after a yes
            // to the question. Without the right, the question is never shown.
            if (CLAkcja.SprawdzPrawo("PRS"))
            {
                if (Teksty.Pytanie(1136) == DialogResult.Yes)
                {
                    z_cenami = true;
                }
            }

            // Assumes a row is selected; the Tag of the first selected row is the document object.
            var doc = tvDokumenty.SelectedItems[0].Tag as CLDokumentBase;

            // The kind string sent to ZaladujPozycjeDokumentu can get "|A" appended twice: once
            // for a sales-warehouse document whose Docelowo is "A", and once for any kind
            // containing the letter 'M'. When both hold, the result ends in "|A|A".
            string rodzaj = doc.Rodzaj;
            if (doc.MagSp && ((CLDokumentMag)doc).Docelowo == "A") rodzaj += "|A";
            if (doc.Rodzaj.IndexOf('M') != -1) rodzaj += "|A";

            // The default file name is the document number with slashes replaced by underscores,
            // followed by the contractor's short name. For example, number "FA/7/1" and short name
            // "ABC" give "FA_7_1_ABC". The second argument is passed to the path dialog helper as
            // is.
            string plik = doc.Numer.Replace("/", "_") + "_" + doc.KontrSkrot;
            plik = new CLExport().Export_SciezkaCSV(plik, true);

            // An empty path means the dialog was cancelled, so nothing is loaded or written.
            if (string.IsNullOrEmpty(plik)) return;

            // Positions are loaded only after a path is known, so cancelling the dialog costs no
            // query.
            var dtTowary = new ZWDokument().ZaladujPozycjeDokumentu(doc.DokId, rodzaj, "");

            using var sw = new System.IO.StreamWriter(plik, false, Encoding.Default);

            // The header always starts with the four base columns. The price and Cyrolia columns
            // are added in the same order as the row fields that follow.
            if (pb_mb)
            {
                string linia = "PREFIKS;INDEKS;NAZWA;ILOŚĆ";
                if (z_cenami)
                    linia += ";CENA NETTO;WARTOŚĆ NETTO";
                if (CLOgolne.Cyrolia) linia += ";TARYFA CELNA;KOD KRAJU";
                sw.WriteLine(linia);
            }

            // Running net total of the exported rows. It is summed from values already rounded per
            // row, so it matches the printed values exactly.
            decimal sumaZakup = 0;

            foreach (DataRow row in dtTowary.Rows)
            {
                // Positions with status "S" are left out of the file and out of the total. Here
                // the match is case-sensitive.
                if (row["status"].ToString() == "S") continue;

                // Positions that point to another position through id_powiazanej are skipped, so
                // only top-level positions are exported.
                if (!row.IsNull("id_powiazanej")) continue;

                decimal cena = decimal.Parse(row["cena"].ToString());
                // A positive document discount (Skonto, in percent) lowers the unit price before
                // the value is computed. For example, price 10.00 with Skonto 5 gives 10.00 × 0.95
                // = 9.50. Halves round away from zero to two places.
                if (doc.Skonto > 0)
                {
                    cena = Math.Round(cena * (1 - doc.Skonto / 100), 2, MidpointRounding.AwayFromZero);
                }

                decimal ilo = decimal.Parse(row["ilosc"].ToString());
                // The row value is unit price times quantity, rounded to two places with halves
                // going away from zero. For example, 9.50 × 3 = 28.50, and 2.345 would become
                // 2.35.
                decimal wart = Math.Round(cena * ilo, 2, MidpointRounding.AwayFromZero);
                sumaZakup += wart;

                string linia = "";
                // Both layouts write the same fields in the same order; they differ only in
                // quoting and in the extra "R" columns.
                if (pb_mb)
                {
                    // In the quoted layout, prefix, index and name are wrapped in double quotes
                    // while the quantity is left bare. Numbers are formatted with the current
                    // culture.
                    linia = "\"" + row["prefiks"].ToString() + "\";\"" + row["indeks"].ToString() + "\";\"" + row["nazwa"].ToString() + "\";" + ilo.ToString();
                    if (z_cenami)
                    {
                        linia += ";" + cena.ToString() + ";" + wart.ToString();
                    }
                    if (CLOgolne.Cyrolia)
                    {
                        string taryfaCelna = "";
                        if (!row.IsNull("taryfa_celna"))
                        {
                            taryfaCelna = row["taryfa_celna"].ToString();
                        }
                        string kodKraju = "";
                        if (!row.IsNull("kod_kraju"))
                        {
                            kodKraju = row["kod_kraju"].ToString();
                        }

                        linia += ";\"" + taryfaCelna + "\";\"" + kodKraju + "\"";
                    }
                }
                else
                {
                    // The unquoted layout writes the raw text of each field, joined by semicolons.
                    linia = row["prefiks"].ToString() + ";" + row["indeks"].ToString() + ";" + row["nazwa"].ToString() + ";" + ilo.ToString();
                    if (z_cenami)
                    {
                        linia += ";" + cena.ToString() + ";" + wart.ToString();
                    }
                    if (CLOgolne.Cyrolia)
                    {
                        string taryfaCelna = "";
                        if (!row.IsNull("taryfa_celna"))
                        {
                            taryfaCelna = row["taryfa_celna"].ToString();
                        }
                        string kodKraju = "";
                        if (!row.IsNull("kod_kraju"))
                        {
                            kodKraju = row["kod_kraju"].ToString();
                        }
                        linia += ";" + taryfaCelna + ";" + kodKraju;
                    }

                    // For kinds containing "R", three more columns are added: the unit of measure
                    // name, the original number, and the base selling price converted with the
                    // retail rate of the selling currency.
                    if (rodzaj.Contains("R"))
                    {
                        decimal cena2 = PBExtensions.ToDecimal(row["podstawowa_cena_zbytu"]);
                        // The base selling price is multiplied by the retail rate looked up under
                        // the row's selling currency number, then rounded to two places. For
                        // example, 12.00 at a rate of 4.50 gives 54.00.
                        cena2 = Math.Round(cena2 * KursDetaliczny.ZwrocKursyDetaliczne()[PBExtensions.ToDecimal(row["nr_waluty_zbytu"])], 2, MidpointRounding.AwayFromZero);
                        linia += ";" +
                                 JednostkiMiary.ZwrocJednMiar()[PBExtensions.ToInt(row["nr_jednostki_miary"])] + ";" +
                                 row["nr_oryginalu"].ToString() + ";" + cena2.ToString();
                    }
                }

                sw.WriteLine(linia);
            }

            // The total row is only written when prices were exported.
            if (z_cenami)
            {
                // The five leading semicolons leave five empty fields, so the label and the amount
                // share the sixth field, which is the net value column in the base header.
                sw.WriteLine(";;;;;Suma netto: " + sumaZakup.ToString());
            }

            sw.Close();

            Teksty.Informacja(894);
        }

        /// <summary>
        /// Tells the base module to block exporting whenever the rights check for the current tab
        /// fails. That check may show the missing-rights message as a side effect.
        /// </summary>
        public override bool BlokowacEksport()
        {
            return !SprawdzPrawaEksportu();
        }

        /// <summary>
        /// Fills the shared ExportDane sets for the base module's export and returns them. On the
        /// pending-reservations view it exports the visible list and never asks about prices. In
        /// every other case it exports the selected document's positions, with prices if the user
        /// has "PRS" and agrees.
        /// </summary>
        public override List<DataSet> DajDaneExportu()
        {
            bool z_cenami = false;

            // Runs before either filler, because both of them read ExportDane[0] and the shared
            // tables that it prepares.
            KonfigurujEksportXLS();

            // Pending reservations are not one document, so they are taken from the rows currently
            // shown in the list.
            if (tcDokumenty.SelectedTab == pageRezerwacje && rbRezOczekujace.Checked)
            {
                DajDanePozOczekujace();
            }
            else
            {
                if (CLAkcja.SprawdzPrawo("PRS"))
                {
                    if (Teksty.Pytanie(1136) == DialogResult.Yes)
                    {
                        z_cenami = true;
                    }
                }

                DajDaneDokument(z_cenami);
            }

            return ExportDane;
        }

        /// <summary>
        /// Copies every row of the list into dtPozOczekujace and names the file and the DataSet
        /// after pending reservations and today's date in yyyyMMdd form. It then takes the document
        /// positions table and the footer table out of the first DataSet, so only pending
        /// reservations are exported.
        /// </summary>
        private void DajDanePozOczekujace()
        {
            dtPozOczekujace.Clear();
            dtStopka.Clear();

            // Only the first DataSet of ExportDane is renamed and pruned.
            DataSet ds = ExportDane[0];
            ExportNazwaPliku = "rez_oczekujace_" + DateTime.Now.ToString("yyyyMMdd");
            ds.DataSetName = "Rezerwacje oczekujące";

            // The list's subitems are read by fixed position, so this mapping relies on the column
            // order of the pending-reservations view. For example, subitem 3 is the quantity and
            // subitem 4 is the price.
            foreach (ContainerListViewItem wiersz in tvDokumenty.Items)
            {
                DataRow row = dtPozOczekujace.NewRow();
                dtPozOczekujace.Rows.Add(row);
                row["Prefiks"] = wiersz.SubItems[0].ToString();
                row["Indeks"] = wiersz.SubItems[1].ToString();
                row["Nazwa"] = wiersz.SubItems[2].ToString();
                // Price and quantity are parsed from the displayed text with the current culture,
                // so a cell that does not hold a number throws here.
                row["Cena"] = decimal.Parse(wiersz.SubItems[4].ToString());
                row["Ilość"] = decimal.Parse(wiersz.SubItems[3].ToString());
                row["Status"] = wiersz.SubItems[8].ToString();
                row["Kontrahent"] = wiersz.SubItems[5].ToString();
                row["Filia"] = wiersz.SubItems[9].ToString();
                row["Data utworzenia"] = wiersz.SubItems[7].ToString();
                row["Uwagi"] = wiersz.SubItems[10].ToString();
            }
            // The tables are removed only if present, so repeated exports do not fail on a table
            // that is already gone.
            if (ds.Tables.Contains(dtPozycje.TableName))
            {
                ds.Tables.Remove(dtPozycje);
            }

            if (ds.Tables.Contains(dtStopka.TableName))
            {
                ds.Tables.Remove(dtStopka);
            }
        }

        /// <summary>
        /// Fills dtPozycje with the selected document's positions and, when prices are included,
        /// fills dtStopka with one net-total row. It uses the same kind string and the same skip
        /// rules as the CSV export, but the prices are taken as stored, with no Skonto adjustment.
        /// At the end it removes the pending-reservations table, so only this document's data is
        /// exported.
        /// </summary>
        private void DajDaneDokument(bool z_cenami)
        {
            var obj = tvDokumenty.SelectedItems[0].Tag as CLDokumentBase;

            string rodzaj = obj.Rodzaj;
            if (obj.MagSp && ((CLDokumentMag)obj).Docelowo == "A")
            {
                rodzaj += "|A";
            }

            if (obj.Rodzaj.IndexOf('M') != -1)
            {
                rodzaj += "|A";
            }

            var dtTowary = new ZWDokument().ZaladujPozycjeDokumentu(obj.DokId, rodzaj, "");

            // The price columns are added only when missing, so the column set is ready before any
            // row is written by index.
            if (z_cenami)
            {
                if (!dtPozycje.Columns.Contains("Cena netto"))
                    dtPozycje.Columns.Add("Cena netto", typeof(decimal));
                if (!dtPozycje.Columns.Contains("Wartość netto"))
                    dtPozycje.Columns.Add("Wartość netto", typeof(decimal));
            }

            decimal sumaZakup = 0M;
            dtPozycje.Clear();

            dtStopka.Clear();

            // File and DataSet names are set on the shared first DataSet, as in the
            // pending-reservations path.
            DataSet ds = ExportDane[0];

            ExportNazwaPliku = obj.Numer.Replace("/", "_") + "_" + obj.KontrSkrot;
            ds.DataSetName = "Dokument " + obj.Numer.Replace("/", "_");
            // Index of the net price column. The net value column always sits right after it. It
            // moves from 4 to 5 when a customs tariff column occupies index 4.
            int kolumnaCeny = 4;
            foreach (DataRow row in dtTowary.Rows)
            {
                // Here the status check ignores case, so both "s" and "S" are skipped.
                if (row["status"].ToString().ToUpper() == "S")
                    continue;

                if (!row.IsNull("id_powiazanej")) continue;

                // Row values are rounded per position and summed, as in the CSV export. For
                // example, 4.335 × 2 = 8.67.
                decimal cena = decimal.Parse(row["cena"].ToString());
                decimal ilosc = decimal.Parse(row["ilosc"].ToString());
                decimal wart = Math.Round(cena * ilosc, 2, MidpointRounding.AwayFromZero);
                sumaZakup += wart;

                DataRow row2 = dtPozycje.NewRow();
                dtPozycje.Rows.Add(row2);
                row2[0] = row["prefiks"]; // prefiks
                row2[1] = row["indeks"]; // indeks
                row2[2] = row["nazwa"]; // nazwa
                row2[3] = ilosc; // ilosc
                // With Cyrolia on, the customs tariff goes into index 4 and the prices shift one
                // column to the right.
                if (CLOgolne.Cyrolia)
                {
                    row2[4] = row["taryfa_celna"]; // TARYFA_CELNA
                    kolumnaCeny = 5;
                }
                
                // Price and value are written into the columns found through kolumnaCeny, right
                // after the base or tariff columns.
                if (z_cenami)
                {
                    row2[kolumnaCeny] = cena;
                    row2[kolumnaCeny + 1] = wart;
                }
                else
                {
                    // Without prices, any price columns left over from an earlier export are
                    // dropped, so the table shows only the base columns.
                    if (dtPozycje.Columns.Contains("Cena netto"))
                        dtPozycje.Columns.Remove("Cena netto");
                    if (dtPozycje.Columns.Contains("Wartość netto"))
                        dtPozycje.Columns.Remove("Wartość netto");
                }
            }

            // The footer table is added to the DataSet only when prices are exported, and removed
            // otherwise.
            if (z_cenami)
            {
                if (!ds.Tables.Contains(dtStopka.TableName))
                {
                    ds.Tables.Add(dtStopka);
                }

                DataRow sum = dtStopka.NewRow();

                // The label is placed in the price column and the total in the value column, so
                // the total lines up under the row values.
                sum[kolumnaCeny] = "Suma netto : ";
                sum[kolumnaCeny + 1] = sumaZakup;
                dtStopka.Rows.Add(sum);
            }
            else
            {
                if (ds.Tables.Contains(dtStopka.TableName))
                    ds.Tables.Remove(dtStopka);
            }

            // Removing the pending-reservations table keeps an earlier export of the other view
            // from leaking into this one.
            if (ds.Tables.Contains(dtPozOczekujace.TableName))
            {
                ds.Tables.Remove(dtPozOczekujace);
            }
        }

        /// <summary>
        /// Collects the export right codes that match the active tab and radio button, then checks
        /// each one. On the first missing right it shows the missing-rights message and returns
        /// false. If no condition matches, the list stays empty and the method returns true.
        /// </summary>
        private bool SprawdzPrawaEksportu()
        {
            List<string> prawa = new List<string>();

            if (tcDokumenty.SelectedTab == pageRezerwacje) prawa.Add("RZP");
            if (tcDokumenty.SelectedTab == pageFaktury && rbFaktury.Checked) prawa.Add("FAP");
            if (tcDokumenty.SelectedTab == pageFaktury && rbKorekty.Checked) prawa.Add("KFP");
            if (tcDokumenty.SelectedTab == pageParagony && rbKorektyPar.Checked) prawa.Add("KPP");
            if (tcDokumenty.SelectedTab == pageParagony && rbParagony.Checked) prawa.Add("PAP");
            // The WZ tab is recognised through IsWzTabSelected and not by comparing it with a
            // single page.
            if (IsWzTabSelected) prawa.Add("WZP");
            if (tcDokumenty.SelectedTab == pageDostawy) prawa.Add("DOP");
            if (tcDokumenty.SelectedTab == pagePZ) prawa.Add("PZP");
            if (tcDokumenty.SelectedTab == pageZwroty) prawa.Add("ZWP");
            if (tcDokumenty.SelectedTab == pageZD) prawa.Add("ZDP");
            if (tcDokumenty.SelectedTab == pageWewn && rbMM.Checked) prawa.Add("MMP");
            if (tcDokumenty.SelectedTab == pageWewn && rbRW.Checked) prawa.Add("RWP");
            if (tcDokumenty.SelectedTab == pageProforma) prawa.Add("FPP");

            foreach (string prawo in prawa)
            {
                if (!CLAkcja.SprawdzPrawo(prawo))
                {
                    Teksty.BrakUprawnien();
                    return false;
                }
            }

            return true;
        }

        private void btProforma_Click(object sender, EventArgs e)
        {
            UtworzProforme(true);
        }

        /// <summary>
        /// Creates a pro forma invoice from the selected invoice or receipt. If the form has no
        /// contractor set, one is loaded from the document or chosen by the user, and cancelling
        /// that choice stops the action. Any other Proform value does nothing.
        /// </summary>
        private void UtworzProforme(Proform rodzaj)
        {
            if (tvDokumenty.SelectedItems.Count == 0) { return; }

            ContainerListViewItem item = tvDokumenty.SelectedItems[0];

            switch (rodzaj)
            {
                case Proform.Faktura:
                    {
                        CLDokumentSp obj = (CLDokumentSp)item.Tag;

                        // A contractor already set on the form takes priority over the document's
                        // own contractor.
                        CLKontrahent kontrprof = kontrahent;
                        if (kontrprof == null)
                        {
                            kontrprof = ZaladujKontrahenta(obj);
                            if (kontrprof == null)
                                return;
                        }

                        UtworzProformeZFaktury(obj, kontrprof);
                    }
                    break;
                case Proform.Paragon:
                    {
                        CLDokumentSp obj = (CLDokumentSp)item.Tag;

                        CLKontrahent kontrprof = kontrahent;
                        if (kontrprof == null)
                        {
                            kontrprof = ZaladujKontrahenta(obj);
                            if (kontrprof == null)
                                return;
                        }

                        UtworzProformeZParagonu(obj, kontrprof);
                    }
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Returns the document's contractor when it has an id. If the id is 0, it opens the
        /// contractor picker with retail contractors blocked and returns null when the picker is
        /// not confirmed.
        /// </summary>
        private CLKontrahent ZaladujKontrahenta(CLDokumentSp obj)
        {
            CLKontrahent kontr;
            if (obj.KontrId == 0)
            {
                FmWyborKontr wyb = new FmWyborKontr(0);
                wyb.ZablokujDetal();
                if (wyb.ShowDialog() != DialogResult.OK)
                    return null;
                kontr = wyb.ZwrocWybranegoKontrahentaCalosc();
            }
            else
            {
                kontr = CLKontrahent.ZaladujKontrahenta(obj.KontrId);
            }

            return kontr;
        }

        /// <summary>
        /// Asks for confirmation and closes an internet reservation (status "I") through the
        /// existing button handler. It then converts with today's NBP rate for the contractor's
        /// currency and asks ZWSprzedaz to build the pro forma. The progress window is closed on
        /// both the success and the failure path.
        /// </summary>
        private void UtworzProformeZParagonu(CLDokumentSp obj, CLKontrahent kontrprof)
        {
            if (Teksty.Pytanie("Czy chcesz wystawić fakturę proforma do paragonu: " + obj.Numer + "?") != DialogResult.Yes) { return; }

            ZWSprzedaz zwsprzedaz = new ZWSprzedaz();

            // Progressbar
            FmProgressMaly wpokaz = new FmProgressMaly();
            wpokaz.Pokaz();

            // Passing null arguments reuses the close-internet handler without any real click
            // event.
            if (obj.Status == "I") { btZamknijInternet_Click(null, null); }
            // The rate table is taken for the current moment, and its id is sent with the rate so
            // the server records which table was used.
            KursNBP tabelaKursow = new KursNBP(DateTime.Now);
            decimal kurswaluty = tabelaKursow.SlownikKursyNBP[kontrprof.Nr_waluty];
            // A false result means the server did not create the document; the user gets an error
            // and no success message.
            if (!zwsprzedaz.UtworzProformeZParagonu(obj.DokId, kontrprof.Kontr_id, kontrprof.Nr_waluty, kurswaluty, tabelaKursow.TabelaId, obj.Numer, CLUzytkownik.Uzytkownik.Uzyt_id))
            {
                wpokaz.Zamknij();
                Teksty.Blad("Wystąpił błąd podczas tworzenia faktury proforma."); return;
            }

            wpokaz.Zamknij();
            return;
        }

        private void UtworzProformeZFaktury(CLDokumentSp obj, CLKontrahent kontrprof)
        {
            if (Teksty.Pytanie("Czy chcesz wystawić fakturę proforma do faktury: " + obj.Numer + "?") != DialogResult.Yes) { return; }

            ZWSprzedaz zwsprzedaz = new ZWSprzedaz();

            // Progressbar
            FmProgressMaly wpokaz = new FmProgressMaly();
            wpokaz.Pokaz();

            if (obj.Status == "I") { btZamknijInternet_Click(null, null); }
            KursNBP tabelaKursow = new KursNBP(DateTime.Now);
            decimal kurswaluty = tabelaKursow.SlownikKursyNBP[kontrprof.Nr_waluty];
            if (!zwsprzedaz.UtworzProformeZFaktury(obj.DokId, kontrprof.Kontr_id, kontrprof.Nr_waluty, kurswaluty, tabelaKursow.TabelaId, obj.Numer, CLUzytkownik.Uzytkownik.Uzyt_id))
            {
                wpokaz.Zamknij();
                Teksty.Blad("Wystąpił błąd podczas tworzenia faktury proforma."); return;
            }

            wpokaz.Zamknij();
            return;
        }


        /// <summary>
        /// Creates a pro forma from a reservation (Rz_Wz true) or from a WZ document (false). A WZ,
        /// or a reservation when the form has no contractor, takes the single-document path. A
        /// reservation when the form has a contractor takes the batch path over all checked
        /// reservations and then unchecks the visible rows. The success message is shown only after
        /// one of the two paths finishes.
        /// </summary>
        private void UtworzProforme(bool Rz_Wz)
        {
            if (tvDokumenty.SelectedItems.Count == 0) { return; }

            ContainerListViewItem item = tvDokumenty.SelectedItems[0];
            CLDokumentMag obj = (CLDokumentMag)item.Tag;

            ZWSprzedaz zwsprzedaz = new ZWSprzedaz();

            // The batch path is used only for reservations when base.KontrId is non-zero; every WZ
            // goes through the single-document path.
            if (base.KontrId == 0 || !Rz_Wz)
            {
                // Rezerwacja nie ma przypisanego kontrahenta
                if (Rz_Wz)
                {
                    if (Teksty.Pytanie("Czy chcesz wystawić fakturę proforma do rezerwacji: " + obj.Numer + "?") != DialogResult.Yes) { return; }
                }
                else
                {
                    if (Teksty.Pytanie("Czy chcesz wystawić fakturę proforma do WZ: " + obj.Numer + "?") != DialogResult.Yes) { return; }
                }

                // Same contractor choice as ZaladujKontrahenta: the form's contractor first, then
                // the document's, then the picker with retail blocked.
                CLKontrahent kontrprof = kontrahent;

                if (kontrahent == null)
                {
                    if (obj.KontrId == 0)
                    {
                        FmWyborKontr wyb = new FmWyborKontr(0);
                        wyb.ZablokujDetal();
                        if (wyb.ShowDialog() != DialogResult.OK)
                            return;
                        kontrprof = wyb.ZwrocWybranegoKontrahentaCalosc();
                    }
                    else
                    {
                        kontrprof = CLKontrahent.ZaladujKontrahenta(obj.KontrId);
                    }
                }

                // Progressbar
                FmProgressMaly wpokaz = new FmProgressMaly();
                wpokaz.Pokaz();

                // Checked items are cleared before an internet reservation is closed, so the batch
                // checks do not carry over.
                if (obj.Status == "I") { tvDokumenty.ClearCheckedItems(); btZamknijInternet_Click(null, null); }
                KursNBP tabelaKursow = new KursNBP(DateTime.Now);
                decimal kurswaluty = tabelaKursow.SlownikKursyNBP[kontrprof.Nr_waluty];
                // The single document id is wrapped in an array because the server call also
                // serves the batch path.
                if (!zwsprzedaz.UtworzProformeZRezerwacji(new int[] {obj.DokId}, kontrprof.Kontr_id, kontrprof.Nr_waluty, kurswaluty, tabelaKursow.TabelaId, obj.Numer, CLUzytkownik.Uzytkownik.Uzyt_id))
                {
                    wpokaz.Zamknij();
                    Teksty.Blad("Wystąpił błąd podczas tworzenia faktury proforma."); return;
                }
                wpokaz.Zamknij();
            }
            else
            {
                // Rezerwacja ma przypisanego kontrahenta
                if (Teksty.Pytanie("Czy chcesz wystawić fakturę proforma do zaznaczonych rezerwacji?") != DialogResult.Yes) { return; }

                // When nothing is checked, the clicked reservation is checked automatically, so
                // the batch has at least that one document.
                if (tvDokumenty.CheckedItems.Count == 0)
                {
                    // Zaznacz automatycznie rezerwację klikniętą przez uzytkownika
                    item.CheckBoxState = CheckState.Checked;
                }
            
                // Progressbar
                FmProgressMaly wpokaz = new FmProgressMaly();
                wpokaz.Pokaz();

                KursNBP tabelaKursow = new KursNBP(DateTime.Now);
                // The batch path uses the form's contractor currency for the rate; it does not
                // look at each document.
                decimal kurswaluty = tabelaKursow.SlownikKursyNBP[kontrahent.Nr_waluty];
                // Wykonanie na serwerze
                List<int> dok_idlist = new List<int>();
                // Each checked reservation closes its internet reservation before its id is
                // collected for the single server call.
                foreach (ContainerListViewItem ci in tvDokumenty.CheckedItems)
                {
                    obj = (CLDokumentMag)ci.Tag;
                    obj.ZamknijRezerwacjeInternetowa();
                    dok_idlist.Add(obj.DokId);
                }
                // The batch call passes an empty number, so the server gets no single source
                // number.
                if (!zwsprzedaz.UtworzProformeZRezerwacji(dok_idlist.ToArray(), base.KontrId, kontrahent.Nr_waluty, kurswaluty, tabelaKursow.TabelaId, "", CLUzytkownik.Uzytkownik.Uzyt_id))
                {
                    wpokaz.Zamknij();
                    Teksty.Blad("Wystąpił błąd podczas tworzenia faktury proforma."); return;
                }

                // Czyszczenie 
                for (ContainerListViewItem cli = tvDokumenty.FirstVisibleItem; cli != null; cli = cli.NextVisibleItem)
                {
                    // After success, only the visible rows are unchecked; on failure the checks
                    // stay for another try.
                    cli.CheckBoxState = CheckState.Unchecked;
                }

                wpokaz.Zamknij();
            }
            Teksty.Informacja("Faktura proforma została utworzona.");
            return;
        }

        /// <summary>
        /// Moves a WZ whose Docelowo is "N" onto an MM document to another warehouse or branch. The
        /// source warehouse is the document's, and the source branch is the branch selected in the
        /// application.
        /// </summary>
        private void btWzNaMM_Click(object sender, EventArgs e)
        {
            ContainerListViewItem obj_item = tvDokumenty.SelectedItems[0];
            CLDokumentMag dok = obj_item.Tag as CLDokumentMag;
            // Only undetermined WZ documents (Docelowo "N") can be moved; anything else gets a
            // warning.
            if (dok.Docelowo != "N")
            {
                Teksty.Uwaga("Na MM można przenieść tylko Wz nieokreśloną.");
                return;
            }

            int nr_mag_z = dok.NrMagazynu;
            int nr_filii_z = CLOgolne.AktualnieWybranaFilia;
            
            int nr_mag_do, nr_filii_do;
            // These defaults are always replaced by the dialog's answer once it is confirmed.
            nr_mag_do = 1;
            nr_filii_do = 1;
            if (nr_mag_z == 1) { nr_mag_do = 2; }

            if (Teksty.Pytanie(1757) != DialogResult.Yes) { return; }

            FmMagazynMM fmMM = new FmMagazynMM(dok.NrMagazynu);
            fmMM.ShowDialog();
            if (fmMM.DialogResult != DialogResult.OK)
                return;

            nr_mag_do = fmMM.ZwrocNrMagazynu();
            nr_filii_do = fmMM.ZwrocNrFilii();
            // If the target branch and warehouse are the same as the source, the move is refused
            // with a warning.
            if (nr_filii_z == nr_filii_do && nr_mag_z == nr_mag_do) { Teksty.Uwaga(711); return; }

            ZWDokument zdok = new ZWDokument();
            // The target warehouse and both branches go to the server, which issues the MM.
            if (!zdok.WystawMM_Z_WZ(dok.DokId, CLUzytkownik.Uzytkownik.Uzyt_id, nr_mag_do, nr_filii_z, nr_filii_do))
            {
                Teksty.Blad(702);
                return;
            }

            // On success, the WZ row is removed from the list without a full refresh.
            tvDokumenty.Items.Remove(obj_item);
            Teksty.Informacja("Dokument MM został wygenerowany");
        }

        /// <summary>
        /// Issues collective RwR documents for a date range and a contractor, using the
        /// contractor's payment method. Either dialog can cancel the action.
        /// </summary>
        private void btNaZbiorczeRwR_Click(object sender, EventArgs e)
        {
            FmZakresDat zakres = new FmZakresDat();
            if (zakres.ShowDialog(this) != DialogResult.OK)
                return;

            FmWyborKontr wyb = new FmWyborKontr(0);
            if (wyb.ShowDialog(this) != DialogResult.OK)
                return;

            CLKontrahent kontr = wyb.ZwrocWybranegoKontrahentaCalosc();

            ZWSprzedaz zs = new ZWSprzedaz();
            FmProgressMaly pm = new FmProgressMaly();
            pm.Pokaz();
            int wynik = zs.WystawZbiorczeRwR(zakres.ZwrocDateOd(), zakres.ZwrocDateDo(), kontr.Kontr_id, kontr.Nr_sposobu_platnosci, CLUzytkownik.Uzytkownik.Uzyt_id);
            pm.Zamknij();
            // The result code means: 0 is an error, -1 gives warning 1166, and any other value
            // means success, shown with message 1167.
            if (wynik == 0)
            {
                Teksty.Blad(702); return;
            }
            if (wynik == -1)
            {
                Teksty.Uwaga(1166);
            }
            else
            {
                Teksty.Informacja(1167);
            }
        }

        private void chbFakturowanieDzienne_CheckedChanged(object sender, EventArgs e)
        {
            ZmianaListyWZ();
        }

        /// <summary>
        /// Starts a full-return correction of the selected sales document, unless the correction
        /// time window check fails.
        /// </summary>
        private void cmiZwrotCalosci_Click(object sender, EventArgs e)
        {
            CLDokumentSp item = (CLDokumentSp)tvDokumenty.SelectedItems[0].Tag;
            // A null Tag gives the same time-window warning as a failed permission check.
            if (item == null || !CheckCorrectionPermission(item.DataWystawienia))
            {
                MessageBox.Show("Upłynął czas umożliwiający wystawienie korekty", "ProfiBiznes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            NowaKorekta(true);
        }

        /// <summary>
        /// Decides whether a correction can be issued for a document with the given issue date. It
        /// passes the user, the "SWK" right, the correction settings and their day count, the
        /// document date and the current time to CorrectionPermission.
        /// </summary>
        private bool CheckCorrectionPermission(DateTime selectedDocument)
        {
            var permission = CLAkcja.SprawdzPrawo("SWK");
            var permissionService = new CorrectionPermission();
            return permissionService.CanBeCorrectionIssued(
                new CorrectionDTO(CLUzytkownik.Uzytkownik, permission, CLOgolne.WystawianieKorekt,
                    CLOgolne.WystawianieKorektDni, selectedDocument, DateTime.Now));
        }

        private void btProformaWZ_Click(object sender, EventArgs e)
        {
            UtworzProforme(false);
        }

        private void btProformaFA_Click(object sender, EventArgs e)
        {
            UtworzProforme(Proform.Faktura);
        }

        private void btProformaPG_Click(object sender, EventArgs e)
        {
            UtworzProforme(Proform.Paragon);
        }

        /// <summary>
        /// Toggles the remarks filter. If the filter is on, it is cleared and the list refreshed.
        /// If it is off, the filter dialog is shown and the new filter applied. Cancelling the
        /// dialog leaves the filter off and skips the refresh.
        /// </summary>
        private void btFiltrUwagi_Click(object sender, EventArgs e)
        {
            if (btFiltrUwagi.Checked)
            {
                filtr_uwagi = "";
                btFiltrUwagi.Checked = false;
                btFiltrUwagi.Image = Dokumenty.Properties.Resources.filtr2;
                Odswiez();
            }
            else
            {
                FmFiltrUwagi fm = new FmFiltrUwagi();
                if (fm.ShowDialog() != DialogResult.OK)
                {
                    btFiltrUwagi.Checked = false;
                    btFiltrUwagi.Image = Dokumenty.Properties.Resources.filtr2;
                    return;
                }
                filtr_uwagi = fm.ZwrocFiltr();
                btFiltrUwagi.Checked = true;
                btFiltrUwagi.Image = Dokumenty.Properties.Resources.filtr3;
                Odswiez();
            }
            // The summary panel is updated on every path except a cancelled dialog.
            UstawPanelPodsumowanie();
        }

        /// <summary>
        /// Rebuilding the list layout before loading the first page lets the reservations view
        /// reflect the complaints checkbox.
        /// </summary>
        private void chbRezReklamacje_CheckedChanged(object sender, EventArgs e)
        {
            ZbudujListe();
            WypelnijListe(ZapytanieStrona.STRONA_FIRST, "");
            tvDokumenty.Focus();
        }

        /// <summary>
        /// Switching the "only mine" checkbox changes the user context and reloads the documents.
        /// </summary>
        private void chbTylkoMoje_CheckedChanged(object sender, EventArgs e)
        {
            ZmienKontekstUzytkownikaIOdsiwezDokumenty();
        }
    }

}
