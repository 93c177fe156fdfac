/*
 * Turns one delimited text line into either the summary totals boxes or one row of the tvDokumenty
 * list. A line starting with "ZLICZ" fills the five total fields, either by summing the rows
 * already in the list or by reading ready totals from the line. Any other line is cut at "{<->}"
 * into document fields and, when KontrId is 0, contractor fields. These fields fill the row's
 * cells and colours and build a CLDokumentMag or CLDokumentSp, which is stored in the row's Tag.
 * The status texts collected on the way go into OpisDokumentu. SetMinLogisticValue and
 * ZwrocStatusWydanieMag are called from this row building, and any exception raised while building
 * is shown in a message box.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.ModulBazowy;
using SelroTro.MotoDB.LogisticMinimum.Models;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Dokumenty
{
    public partial class FmDokumenty : FmModulBazowy
    {
        #region page-builder-functions

        /// <summary>
        /// lvi is an existing row to refill, or null to create one according to itemCreateType.
        /// statusRealizacji gathers one text per status rule that matches, in the order the rules
        /// run.
        /// </summary>
        private void ZbudujWiersz(string linia, NewItemCreateType itemCreateType, ContainerListViewItem lvi)
        {
            var statusRealizacji = "";

            try
            {
                // A line shorter than five characters makes Substring throw, and the catch below
                // shows that message.
                if (linia.Substring(0, 5) == "ZLICZ")
                {
                    var liczbaPozycji = 0;
                    var nettoWal = 0.00M;
                    var nettoPLN = 0.00M;
                    var vatPLN = 0.00M;

                    // On the reservations tab, or on the WZ tab with cbTylkoDoFakt checked, the
                    // totals come from the rows already listed and not from the line's own fields.
                    if (tcDokumenty.SelectedTab == pageRezerwacje ||
                        (IsWzTabSelected && cbTylkoDoFakt.Checked))
                    {
                        // On the reservations tab with rbRezOczekujace checked, and without the WZ
                        // case, nothing is summed and all totals stay at zero.
                        if (!rbRezOczekujace.Checked ||
                            (IsWzTabSelected && cbTylkoDoFakt.Checked))
                        {
                            // Reads back the objects stored in each row's Tag by the row-building
                            // branch. Each PLN amount is rounded per row before it is added, so
                            // for Netto 3.333 and Kurs 4.5 the row adds 15.00 (from 14.9985) and
                            // not the unrounded product.
                            foreach (ContainerListViewItem listViewItem in tvDokumenty.Items)
                            {
                                var objekt = listViewItem.Tag as CLDokumentMag;
                                liczbaPozycji++;
                                nettoWal += objekt.Netto;
                                nettoPLN += Math.Round(objekt.Netto * objekt.Kurs, 2, MidpointRounding.AwayFromZero);
                                vatPLN += Math.Round(objekt.Vat * objekt.Kurs, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                    else
                    {
                        // Totals line layout: field 1 is the count, fields 2 to 4 are foreign net,
                        // PLN net and PLN VAT. Field 0 holds the "ZLICZ" marker.
                        var liniaArr = linia.Split('|');
                        liczbaPozycji = liniaArr[1].ToInt();
                        nettoWal = liniaArr[2].ToDecimal();
                        nettoPLN = liniaArr[3].ToDecimal();
                        vatPLN = liniaArr[4].ToDecimal();
                    }

                    // Gross is never sent in the line; it is always derived, for example 100.00
                    // net plus 23.00 VAT gives 123.00.
                    var bruttoPLN = nettoPLN + vatPLN;

                    // The spaces in these custom formats are literal characters that group the
                    // digits in threes.
                    edLiczbaPozycji.Text = liczbaPozycji.ToString("# ### ### ##0");
                    edNettoWal.Text = nettoWal.ToString("# ### ### ##0.00");
                    edNettoPLN.Text = nettoPLN.ToString("# ### ### ##0.00");
                    edVatPLN.Text = vatPLN.ToString("# ### ### ##0.00");
                    edBruttoPLN.Text = bruttoPLN.ToString("# ### ### ##0.00");
                }
                else
                {
                    // Part 0 holds the document fields separated by '|'. Part 1 holds contractor
                    // fields and is read only when KontrId is 0.
                    var liniaArr = linia.Split(new[] { "{<->}" }, StringSplitOptions.None);
                    var zwrotnicaDane = liniaArr[0].Split('|');
                    string[] kontrDane = null;
                    CLDokumentBase objekt;

                    if (lvi is null)
                    {
                        // ADD appends the new row at the end, and INSERT puts it at the top of the
                        // list.
                        if (itemCreateType == NewItemCreateType.ADD)
                        {
                            lvi = tvDokumenty.Items.Add("");
                        }
                        else if (itemCreateType == NewItemCreateType.INSERT)
                        {
                            lvi = tvDokumenty.Items.Insert(0, "");
                        }
                    }

                    // A refilled row loses the colours of its earlier record first.
                    lvi.BackColor = lvi.ForeColor = lvi.SubItems[0].ForeColor = lvi.SubItems[14].ForeColor = Color.Empty;

                    // Taken after the reset, so a later comparison can tell whether any status
                    // rule has coloured the number cell.
                    var defaultForeColor = lvi.SubItems[0].ForeColor;

                    // A KontrId of 0 means the list is not limited to one contractor, so each line
                    // carries its own contractor data.
                    if (KontrId == 0)
                    {
                        kontrDane = liniaArr[1].Split('|');
                    }

                    var netto = zwrotnicaDane[2].ToDecimal();
                    var vat = zwrotnicaDane[3].ToDecimal();
                    var kurs = zwrotnicaDane[4].ToDecimal();
                    var skonto = zwrotnicaDane[13].ToDecimal();
                    var nettoPLN = zwrotnicaDane[29].ToDecimal();
                    var vatPLN = zwrotnicaDane[30].ToDecimal();
                    // Date fields arrive as tick counts. A value of 0 gives DateTime.MinValue,
                    // which means no receipt date, and column 13 is then left unchanged.
                    var dataOdbioruOdbiorcy = new DateTime(long.Parse(zwrotnicaDane[5]));
                    var rodzaj = zwrotnicaDane[18];

                    lvi.SubItems[0].Text = zwrotnicaDane[0];
                    lvi.SubItems[1].Text = zwrotnicaDane[14];
                    lvi.SubItems[3].Text = zwrotnicaDane[11];
                    lvi.SubItems[4].Text = zwrotnicaDane[23];
                    lvi.SubItems[18].Text = CLListaFilii.ZwrocSlownikIdSkrot()[int.Parse(zwrotnicaDane[24])];
                    lvi.SubItems[8].Text = new DateTime(long.Parse(zwrotnicaDane[1])).ToString();

                    if (dataOdbioruOdbiorcy != DateTime.MinValue)
                    {
                        lvi.SubItems[13].Text = dataOdbioruOdbiorcy.ToShortDateString();
                    }

                    // Column 14 shows the destination text for field 15 by default. When field 16
                    // is "T" and field 14 is not empty, the linked number in field 14 replaces it.
                    lvi.SubItems[14].Text = ZwrocDocelowo(zwrotnicaDane[15]);

                    if (zwrotnicaDane[16] == "T" &&
                        zwrotnicaDane[14] != "")
                    {
                        lvi.SubItems[14].Text = zwrotnicaDane[14];
                    }

                    if (zwrotnicaDane[16] == "N")
                    {
                        if (zwrotnicaDane[15] == "G")
                        {
                            lvi.SubItems[14].ForeColor = Color.Red;
                        }
                        else
                        {
                            // lvi.ForeColor was reset to Color.Empty above, unless a caller set it
                            // in between.
                            lvi.SubItems[14].ForeColor = lvi.ForeColor;
                        }
                    }

                    // The combined number in field 14 is split at '-'. For "A-B", column 1 gets
                    // "A" and column 3 gets "B". For "A" or "A-B-C", only column 1 changes and
                    // column 3 keeps field 11.
                    if (tcDokumenty.SelectedTab == pageWewn &&
                        rbMM.Checked)
                    {
                        var numeracja = zwrotnicaDane[14].Split('-');

                        lvi.SubItems[1].Text = numeracja[0];

                        if (numeracja.Length == 2)
                        {
                            lvi.SubItems[3].Text = numeracja[1];
                        }
                    }

                    // Same split as above, but the second part goes to column 2.
                    if (tcDokumenty.SelectedTab == pageZwroty &&
                        rbBraki.Checked)
                    {
                        var numeracja = zwrotnicaDane[14].Split('-');

                        lvi.SubItems[1].Text = numeracja[0];

                        if (numeracja.Length == 2)
                        {
                            lvi.SubItems[2].Text = numeracja[1];
                        }
                    }

                    // Only the first character of the status and print-state fields is used for
                    // the display text.
                    lvi.SubItems[15].Text = ZwrocStatus(zwrotnicaDane[6][0]);
                    lvi.SubItems[16].Text = CLOgolne.ZwrocStatusWydrukowany(zwrotnicaDane[7][0], Teksty);
                    // Line breaks are replaced so that a multi-line remark fits in a single cell.
                    lvi.SubItems[21].Text = zwrotnicaDane[8].Replace("\n", " ");
                    lvi.SubItems[12].Text = Waluty.ZwrocNazwyWalut()[int.Parse(zwrotnicaDane[12])];
                    lvi.SubItems[17].Text = zwrotnicaDane[22] == "T" ? "X" : "";

                    if (tcDokumenty.SelectedTab == pageDostawy &&
                        rbPwM.Checked)
                    {
                        // Column 26 is filled again in the CLDokumentMag branch below, from the
                        // same warehouse field.
                        string magName = string.Empty;
                        slownikMagazynow.TryGetValue(int.Parse(zwrotnicaDane[31]), out magName);
                        lvi.SubItems[26].Text = magName;
                    }

                    // The kind in field 18 decides which document class is built. The class then
                    // decides which flag rules and fields apply.
                    if (CLOgolne.SprawdzMagSp(rodzaj))
                    {
                        var dokumentMag = new CLDokumentMag(CLOgolne.AktualnieWybranaFilia);
                        objekt = dokumentMag;
                        dokumentMag.DokSprzedazy = zwrotnicaDane[16];
                        dokumentMag.Docelowo = zwrotnicaDane[15];
                        dokumentMag.Znacznik = int.Parse(zwrotnicaDane[17]);
                        dokumentMag.Trasa = zwrotnicaDane[42];
                        dokumentMag.ExternalId = zwrotnicaDane[43];
                        dokumentMag.NrMagazynu = int.Parse(zwrotnicaDane[31]);
                        dokumentMag.AnalizujCzyOdbiorOsobisty();

                        // These flag checks are independent, so several can match at once. Each
                        // match adds its text, but the last matching colour wins: with both 0x40
                        // and 0x0004 set, the number shows red and both texts are kept.
                        if (dokumentMag.SprawdzZnacznik(0x40))
                        {
                            lvi.SubItems[0].ForeColor = Color.Green;
                            statusRealizacji += Teksty.ZwrocTekst(2081);
                        }

                        // The colour is always applied, but the status text is added only when
                        // column 14 is visible.
                        if (dokumentMag.DokSprzedazy == "A")
                        {
                            lvi.SubItems[14].ForeColor = Color.DarkRed;

                            if (lvi.ListView.Columns[14].Visible)
                            {
                                statusRealizacji += Teksty.ZwrocTekst(2082);
                            }
                        }

                        // On the returns tab the marker image replaces the text in column 1. On
                        // other tabs it replaces the text in column 14, and the image is set there
                        // even when the column is hidden.
                        if (dokumentMag.DokSprzedazy == "R")
                        {
                            if (tcDokumenty.SelectedTab == pageZwroty)
                            {
                                lvi.SubItems[1].Text = "";
                                if (lvi.ListView.Columns[1].Visible)
                                {
                                    lvi.SubItems[1].ItemImage = zafakturowany;
                                }
                            }
                            else
                            {
                                lvi.SubItems[14].Text = "";
                                lvi.SubItems[14].ItemImage = zafakturowany;
                                if (lvi.ListView.Columns[14].Visible)
                                {
                                    statusRealizacji += Teksty.ZwrocTekst(2080);
                                }
                            }
                        }

                        // Column 31 always gets "T" or "N", so a refilled row never keeps the
                        // earlier value.
                        if (dokumentMag.SprawdzZnacznik(0x200))
                        {
                            lvi.SubItems[31].Text = "T";
                        }
                        else
                        {
                            lvi.SubItems[31].Text = "N";
                        }

                        if (dokumentMag.SprawdzZnacznik(0x0004))
                        {
                            lvi.SubItems[0].ForeColor = Color.Red;
                            statusRealizacji += Teksty.ZwrocTekst(2084);
                        }

                        if (dokumentMag.SprawdzZnacznik(0x0010))
                        {
                            lvi.SubItems[0].ForeColor = Color.DarkBlue;
                            statusRealizacji += Teksty.ZwrocTekst(2085);
                        }

                        if (dokumentMag.SprawdzZnacznik(0x0020))
                        {
                            lvi.ForeColor = Color.Brown;
                            statusRealizacji += Teksty.ZwrocTekst(2086);
                        }

                        // MaZwrot is written in both cases, so a refilled row does not carry over
                        // the earlier record's value.
                        if (dokumentMag.SprawdzZnacznik(0x0100))
                        {
                            lvi.SubItems[0].ForeColor = Color.DarkRed;
                            dokumentMag.MaZwrot = true;
                            statusRealizacji += Teksty.ZwrocTekst(2087);
                        }
                        else
                        {
                            dokumentMag.MaZwrot = false;
                        }

                        if (tcDokumenty.SelectedTab == pageZwroty &&
                            rbBraki.Checked)
                        {
                            lvi.SubItems[25].ForeColor = Color.Red;
                        }

                        string magName = string.Empty;
                        slownikMagazynow.TryGetValue(int.Parse(zwrotnicaDane[31]), out magName);
                        lvi.SubItems[26].Text = magName;

                        // A value of "-1" in field 37 leaves column 27 and StatusMagazynowy
                        // unchanged.
                        if (zwrotnicaDane[37] != "-1")
                        {
                            lvi.SubItems[27].Text = ZwrocStatusWydanieMag(zwrotnicaDane[37].ToInt(), dokumentMag.NrMagazynu);

                            // Enum.TryParse also accepts a numeric string that matches no named
                            // member. The IsNotEmpty check then decides whether that value is
                            // stored or whether null is stored.
                            Enum.TryParse(zwrotnicaDane[37], out StatusWydania result);
                            if (result.IsNotEmpty())
                            {
                                dokumentMag.StatusMagazynowy = result;
                            }
                            else
                            {
                                dokumentMag.StatusMagazynowy = null;
                            }
                        }

                        // On the reservations tab the counts come from fields 38 and 39. Column 28
                        // shows the small X image only when nothing is waiting, and otherwise its
                        // image is cleared.
                        if (tcDokumenty.SelectedTab == pageRezerwacje)
                        {
                            dokumentMag.IloscZlozonych = zwrotnicaDane[38].ToInt();
                            dokumentMag.IloscOczekujacych = zwrotnicaDane[39].ToInt();

                            lvi.SubItems[28].ItemImage = dokumentMag.IloscOczekujacych == 0 ? Properties.Resources.maly_X_mini : null;
                        }
                    }
                    else
                    {
                        var dokumentSp = new CLDokumentSp(CLOgolne.AktualnieWybranaFilia);
                        objekt = dokumentSp;
                        dokumentSp.Znacznik = int.Parse(zwrotnicaDane[17]);
                        dokumentSp.PochodzenieKorekty = zwrotnicaDane[28];

                        // Each of these three flags sets its property to true or to false, so a
                        // reused object or row never keeps an old value.
                        if (dokumentSp.SprawdzZnacznik(0x0001))
                        {
                            lvi.SubItems[0].ForeColor = Color.Red;
                            dokumentSp.MaKorekty = true;
                            statusRealizacji += Teksty.ZwrocTekst(2088);
                        }
                        else
                        {
                            dokumentSp.MaKorekty = false;
                        }

                        if (dokumentSp.SprawdzZnacznik(0x0002))
                        {
                            lvi.SubItems[0].ForeColor = Color.DarkRed;
                            dokumentSp.FakturaParagonowa = true;
                            statusRealizacji += Teksty.ZwrocTekst(2089);
                        }
                        else
                        {
                            dokumentSp.FakturaParagonowa = false;
                        }

                        if (dokumentSp.SprawdzZnacznik(0x0004))
                        {
                            lvi.SubItems[0].ForeColor = Color.DarkRed;
                            dokumentSp.MaBraki = true;
                            statusRealizacji += Teksty.ZwrocTekst(2090);
                        }
                        else
                        {
                            dokumentSp.MaBraki = false;
                        }

                        // Status "W" skips these three colour rules. Any other status needs field
                        // 36 to have at least two characters.
                        if (zwrotnicaDane[6] != "W")
                        {
                            if (dokumentSp.SprawdzZnacznik(0x0080))
                            {
                                lvi.SubItems[0].ForeColor = Color.LimeGreen;
                                statusRealizacji += Teksty.ZwrocTekst(2091);
                            }

                            // The 'M' check runs after the 'S' check, so when both match the
                            // number shows LimeGreen and both texts are added.
                            if (zwrotnicaDane[36][1] == 'S')
                            {
                                lvi.SubItems[0].ForeColor = Color.Chocolate;
                                statusRealizacji += Teksty.ZwrocTekst(2092);
                            }

                            if (zwrotnicaDane[36][0] == 'M')
                            {
                                lvi.SubItems[0].ForeColor = Color.LimeGreen;
                                statusRealizacji += Teksty.ZwrocTekst(2093);
                            }
                        }

                        dokumentSp.IdPowiazanego = int.Parse(zwrotnicaDane[20]);
                        dokumentSp.NrKorygowanej = zwrotnicaDane[11];
                        dokumentSp.Zafiskalizowany = zwrotnicaDane[22];
                        dokumentSp.NrFaktDostawcy = zwrotnicaDane[23];

                        // An empty payment-method field is stored as 0 and not parsed.
                        if (zwrotnicaDane[21] != "")
                        {
                            dokumentSp.NrSposobuPlatnosci = int.Parse(zwrotnicaDane[21]);
                        }
                        else
                        {
                            dokumentSp.NrSposobuPlatnosci = 0;
                        }

                        if (dokumentSp.SprawdzZnacznik(0x0040) || zwrotnicaDane[32] == "T")
                        {
                            lvi.ForeColor = Color.BlueViolet;
                            statusRealizacji += Teksty.ZwrocTekst(2094);
                        }

                        // Checked after the 0x0040 rule, so Violet overrides BlueViolet when both
                        // apply.
                        if (dokumentSp.SprawdzZnacznik(0x0100))
                        {
                            lvi.ForeColor = Color.Violet;
                            statusRealizacji += Teksty.ZwrocTekst(2171);
                        }

                        dokumentSp.NumerKsef = zwrotnicaDane[44];
                    }

                    objekt.Rodzaj = rodzaj;

                    // Status "S", or flag 0x0020 on a document whose MagSp is false, greys the
                    // whole row. It also resets the number cell to black, overriding the flag
                    // colours set above. Later rules can still change the colours again.
                    if (zwrotnicaDane[6] == "S" ||
                        (!objekt.MagSp && objekt.SprawdzZnacznik(0x0020)))
                    {
                        lvi.BackColor = Color.LightGray;
                        lvi.ForeColor = Color.Gray;
                        lvi.SubItems[14].ForeColor = Color.Gray;
                        lvi.SubItems[0].ForeColor = Color.Black;
                        statusRealizacji += Teksty.ZwrocTekst(2095);
                    }

                    // Defaults to "K" and is replaced by the contractor's value. It is used only
                    // by the colour rule further down.
                    var rodzajKraj = "K";

                    if (KontrId == 0)
                    {
                        lvi.SubItems[19].Text = kontrDane[6];

                        // For kinds "W" and "X", column 20 shows the route taken from the object
                        // and not the contractor field.
                        if (rodzaj == "W" || rodzaj == "X")
                        {
                            lvi.SubItems[20].Text = ((CLDokumentMag)objekt).Trasa;
                        }
                        else
                        {
                            lvi.SubItems[20].Text = kontrDane[2];
                        }

                        // The contractor columns are left empty only when all three hold:
                        // paragon_widoczny is false, field 16 is "T" and field 15 is "G".
                        if (paragon_widoczny ||
                            zwrotnicaDane[16] != "T" ||
                            zwrotnicaDane[15] != "G")
                        {
                            lvi.SubItems[5].Text = kontrDane[0];
                            lvi.SubItems[7].Text = kontrDane[4];
                            lvi.SubItems[6].Text = kontrDane[7];
                        }

                        objekt.KontrId = int.Parse(kontrDane[1]);

                        // An empty currency field falls back to CLOgolne.WalutaDomyslna.
                        if (kontrDane[3] != "")
                        {
                            objekt.NrWaluty = int.Parse(kontrDane[3]);
                        }
                        else
                        {
                            objekt.NrWaluty = CLOgolne.WalutaDomyslna;
                        }

                        rodzajKraj = kontrDane[5];
                    }
                    else
                    {
                        // With one contractor selected, currency, id and country kind come from
                        // the form's kontrahent and not from the line.
                        objekt.NrWaluty = kontrahent.Nr_waluty;
                        objekt.KontrId = kontrahent.Kontr_id;
                        rodzajKraj = kontrahent.Rodzaj_kraj;

                        if (rodzaj == "X" || rodzaj == "W")
                        {
                            lvi.SubItems[20].Text = ((CLDokumentMag)objekt).Trasa;
                        }
                    }

                    objekt.Numer = zwrotnicaDane[0];
                    objekt.DokId = int.Parse(zwrotnicaDane[10]);
                    objekt.Skonto = skonto;
                    objekt.StanWydrukowania = zwrotnicaDane[7];
                    objekt.EdycjaId = int.Parse(zwrotnicaDane[19]);
                    objekt.Status = zwrotnicaDane[6];
                    objekt.Netto = netto;
                    objekt.Vat = vat;
                    objekt.NettoPLN = nettoPLN;
                    objekt.VatPLN = vatPLN;
                    objekt.Kurs = kurs;
                    // Reads the same tick field that column 8 shows.
                    objekt.DataWystawienia = new DateTime(long.Parse(zwrotnicaDane[1]));
                    objekt.Uwagi = zwrotnicaDane[8];
                    objekt.NrDokPowiazanego = zwrotnicaDane[14];
                    objekt.Splacone = zwrotnicaDane[40];
                    objekt.Rownumber = int.Parse(zwrotnicaDane[41]);
                    objekt.UzytId = Convert.ToInt32(zwrotnicaDane[34]);

                    if (KontrId == 0)
                    {
                        objekt.KontrSkrot = kontrDane[0];
                    }
                    else
                    {
                        objekt.KontrSkrot = kontrahent.Skrot;
                    }

                    var userName = "";
                    slownikUzytkownicy.TryGetValue(Convert.ToInt32(zwrotnicaDane[34]), out userName);
                    lvi.SubItems[24].Text = userName;

                    // Called only after all the amounts have been set on objekt above.
                    lvi.SubItems[9].Text = objekt.ZwrocWartoscTekstPLN();
                    lvi.SubItems[22].Text = objekt.ZwrocWartoscTekst();
                    lvi.SubItems[25].Text = zwrotnicaDane[35];
                    lvi.SubItems[29].Text = zwrotnicaDane[40];

                    if (!string.IsNullOrEmpty(zwrotnicaDane[44]))
                    {
                        var ksefValue = zwrotnicaDane[44];
                        lvi.SubItems[33].Text = ksefValue;

                        // A value containing "Code" overrides any background set earlier,
                        // including the grey from the status rule.
                        if (ksefValue.Contains("Code"))
                            lvi.BackColor = Color.PaleVioletRed;
                    }

                    // Runs only for reservations, with the feature active and field 45 not "0". It
                    // reads column 20, so it has to come after column 20 is filled.
                    if (tcDokumenty.SelectedTab == pageRezerwacje &&
                        CLOgolne.IsActiveMinLogic &&
                        zwrotnicaDane[45] != "0")
                    {
                        SetMinLogisticValue(ref lvi, objekt.KontrId);
                    }

                    // Applies only when no earlier rule has changed the number cell's colour from
                    // the value captured at the start.
                    if (objekt.Rodzaj.ContainsAny("P|D") &&
                        rodzajKraj == "N" &&
                        lvi.SubItems[0].ForeColor == defaultForeColor)
                    {
                        lvi.SubItems[0].ForeColor = Color.DarkViolet;
                        statusRealizacji += Teksty.ZwrocTekst(2096);
                    }

                    // Uses field 33, not field 21. A value of 0 or less leaves columns 23 and 30
                    // as they were.
                    var nrSposobuPlatnosci = Convert.ToInt32(zwrotnicaDane[33]);

                    if (nrSposobuPlatnosci > 0)
                    {
                        lvi.SubItems[23].Text = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci].Nazwa;
                        lvi.SubItems[30].Text = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci].Rozliczenia.ToString();
                    }

                    var marza = "-";
                    var narzut = "-";

                    // A zero margin, sent as "0", "0.00" or "0,00", is shown as "-". Any other
                    // value is shown with a decimal comma, so "12.50" becomes "12,50".
                    if (zwrotnicaDane[25].Replace('.', ',') !=
                        "0,00" &&
                        zwrotnicaDane[25] != "0")
                    {
                        marza = zwrotnicaDane[25].Replace('.', ',');
                    }

                    if (zwrotnicaDane[26].Replace('.', ',') !=
                        "0,00" &&
                        zwrotnicaDane[26] != "0")
                    {
                        narzut = zwrotnicaDane[26].Replace('.', ',');
                    }

                    lvi.SubItems[10].Text = marza;
                    lvi.SubItems[11].Text = narzut;

                    // The Blue for an edited document is set before the status "I" rule, so Green
                    // wins when both apply.
                    if (objekt.EdycjaId != 0)
                    {
                        lvi.ForeColor = Color.Blue;
                    }

                    if (objekt.Status == "I")
                    {
                        lvi.ForeColor = Color.Green;
                        statusRealizacji += Teksty.ZwrocTekst(2097);

                        if (objekt.SprawdzZnacznik(0x0004))
                        {
                            lvi.SubItems[0].ForeColor = Color.Red;
                            statusRealizacji += Teksty.ZwrocTekst(2098);
                        }
                    }


                    // The ZLICZ branch later reads Netto, Vat and Kurs back from this Tag.
                    lvi.Tag = objekt;
                    lvi.Id = int.Parse(zwrotnicaDane[10]);
                    objekt.OpisDokumentu = statusRealizacji.ToString();
                }
            }
            catch (Exception e)
            {
                // The exception ends building at the failing field. A row already added stays in
                // the list, partly filled.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Marks column 32 of a reservation row with the logistics-minimum result for the row's
        /// contractor. The same result is also kept in MinLogicDictionary under the document
        /// number.
        /// </summary>
        private void SetMinLogisticValue(ref ContainerListViewItem clvi, int contractorId)
        {
            string docNumber = clvi.Text;

            var placeInfo = clvi.SubItems[20].Text;
            // Rows with no place text, or whose place reads "ODBIÓR OSOBISTY" in any letter case,
            // are skipped and their column 32 is left unchanged.
            if (!string.IsNullOrEmpty(placeInfo) && placeInfo.ToUpper() != "ODBIÓR OSOBISTY")
            {
                // The check uses the current time, so the same document can get a different result
                // on a later refill.
                var resultLogic = _zwdos.CheckLogiticsMinimum(new MinLogicInput { ContractorId = contractorId, CurrentDate = DateTime.Now, DocumentNumber = docNumber });
                switch (resultLogic)
                {
                    case MinLogicResponse.EXCEEDED:

                        // The Tag "1" or "2" stores the result on the cell next to its image.
                        clvi.SubItems[32].ItemImage = Properties.Resources.LM_ok;
                        clvi.SubItems[32].Tag = "1";
                        // Removing first lets Add store the fresh result for a document number
                        // that is already in MinLogicDictionary.
                        MinLogicDictionary.Remove(docNumber);
                        MinLogicDictionary.Add(docNumber, true);

                        break;

                    // Any response other than these two leaves the cell and MinLogicDictionary
                    // unchanged.
                    case MinLogicResponse.NOT_EXCEEDED:

                        clvi.SubItems[32].ItemImage = Properties.Resources.LM_nok;
                        clvi.SubItems[32].Tag = "2";
                        MinLogicDictionary.Remove(docNumber);
                        MinLogicDictionary.Add(docNumber, false);

                        break;
                }
            }
        }

        /// <summary>
        /// Maps the warehouse release code from field 37 to display text. For codes 0 and Analiza,
        /// the text depends on whether scanning is on for nrMagazynu or on the form as a whole.
        /// </summary>
        private string ZwrocStatusWydanieMag(int kodStatusu, int nrMagazynu)
        {
            string status_wydania = "";
            // nrMagazynu must be a valid index into CLOgolne.ObslugaTerminaliMagazyn.
            var skanowanieWlaczone = CLOgolne.ObslugaTerminaliMagazyn[nrMagazynu] || SkanowaniePozycjiWlaczone;

            switch (kodStatusu)
            {
                case 0:
                    status_wydania = skanowanieWlaczone ? ProfiResource.StatusMagazynowyDoSkanowania : ProfiResource.StatusMagazynowyDoWydruku;
                    break;
                case (int)StatusWydania.Analiza:
                    status_wydania = skanowanieWlaczone ? ProfiResource.StatusMagazynowySkanowanie : ProfiResource.StatusMagazynowyWPrzygotowaniu;
                    break;
                case (int)StatusWydania.Wydanie:
                    status_wydania = Teksty.ZwrocTekst(2208);
                    break;
                case (int)StatusWydania.WydanieWstrzym:
                    status_wydania = Teksty.ZwrocTekst(842);
                    break;
                case (int)StatusWydania.Wydany:
                    status_wydania = Teksty.ZwrocTekst(865);
                    break;
                // Both difference states show the same text.
                case (int)StatusWydania.Roznica:
                    status_wydania = Teksty.ZwrocTekst(666);
                    break;
                case (int)StatusWydania.RoznicaNieskorygow:
                    status_wydania = Teksty.ZwrocTekst(666);
                    break;
                case 7:
                    status_wydania = Teksty.ZwrocTekst(2234);
                    break;
            }

            return status_wydania;
        }

        #endregion

        /// <summary>
        /// Turns a destination code into text, using the form's Teksty.
        /// </summary>
        private string ZwrocDocelowo(string docelowo)
        {
            return CLOgolne.ZwrocDocelowoTekst(docelowo, Teksty);
        }

        #region simple-buttons-event

        private void btZamknij_Click(object sender, EventArgs e)
        {
            // Setting Cancel before Close lets a caller that opened the form as a dialog see
            // Cancel as the result.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
