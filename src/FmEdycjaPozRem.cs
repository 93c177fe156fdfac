/*
 * A dialog for entering or changing one document position: quantity, net and gross purchase price,
 * and a fixed-price flag. The constructor takes the position's identifiers and starting values,
 * fills the labels from message texts, looks up the VAT rate and derives the gross price from the
 * net one. Saving picks a path by rodzaj: "N" goes through the proforma position calls, any other
 * value through the remanent and stock-taking calls. Within each path, nowy chooses insert or
 * update, and an existing position whose quantity drops to zero or below is deleted.
 */
using System;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.ObiektyDanych;
using SelroTro.FormatkiOgolne;

namespace SelroTro.Dokumenty
{
public partial class FmEdycjaPozRem : Form
{
    public FmEdycjaPozRem(int _poz_id, int _art_id, int _nr_vat, string _nazwa, 
        string _prefiks, string _indeks, int _dok_id, string _rodzaj, int _nr_magazynu,  decimal cena, decimal ilosc, int _filia_id, string _sztywna_cena )
    {
        InitializeComponent();

        // Teksty must exist before the edNetto_Leave call below, because that handler reports
        // parse errors through it.
        Teksty = new CLKomunikaty();
           btZapisz.Text = SelroTro.Ogolne.ProfiResource.Zapisz;
       btAnuluj.Text = SelroTro.Ogolne.ProfiResource.Anuluj;

        lbCenaNetto.Text = Teksty.ZwrocTekst(918);
        lbCenaBrutto.Text = Teksty.ZwrocTekst(919);
        lbIlosc.Text = Teksty.ZwrocTekst(234);
        cbSztywnaCena.Text = Teksty.ZwrocTekst(552);
        btHistoria.Text = Teksty.ZwrocTekst(134);
        this.Text = Teksty.ZwrocTekst(710);

        poz_id = _poz_id;
        dok_id = _dok_id;
        nr_magazynu = _nr_magazynu;
        art_id = _art_id;
        nr_stawki_vat = _nr_vat;
        nazwa = _nazwa;
        rodzaj = _rodzaj;
        ilosc_przed = ilosc;
        prefiks = _prefiks;
        FiliaId = _filia_id;

        // A zero position id marks a new position, so saving inserts rather than updates.
        if (poz_id == 0) nowy = true;

        // This must be set before edNetto_Leave runs a few lines down, since the gross price is
        // derived from it.
        stawka_vat = StawkiVat.ZwrocWartoscVat()[_nr_vat];

        lbPrefiksIndeks.Text = _prefiks + " " + _indeks + " "+ nazwa;

        // The format puts literal spaces between digit groups, which is why every parse strips
        // spaces first; calling the Leave handler directly fills the gross box.
        edNetto.Text = cena.ToString("# ### ##0.00");
        edNetto_Leave(null, null);
        // Setting Value throws if ilosc lies outside the control's Minimum and Maximum.
        edIlosc.Value = ilosc;

        if (_sztywna_cena == "T")
            cbSztywnaCena.Checked = true;

        // Without the "REC" right only the quantity stays editable.
        if (!CLAkcja.SprawdzPrawo("REC"))
        {
            edNetto.Enabled = false;
            edBrutto.Enabled = false;
            cbSztywnaCena.Enabled = false;
        }
    }

    private CLKomunikaty Teksty;

    private int poz_id;
    private int dok_id;
    private int nr_magazynu;
    private int art_id;

    private string nazwa="";
    private string rodzaj="";
    private string prefiks="";

    decimal stawka_vat;
    int nr_stawki_vat;
    private bool nowy=false;

    /// <summary>
    /// The quantity at opening, handed to the stock update and removal calls together with the new
    /// quantity.
    /// </summary>
    decimal ilosc_przed;

    int FiliaId;

    private void btZapisz_Click(object sender, EventArgs e)
    {
        ZWPozycje pozycje = new ZWPozycje();
        ZWSprzedaz sprzedaz = new ZWSprzedaz();
        ZWRemanent remanent = new ZWRemanent();

        // Spaces are removed because the display format puts them between digit groups. An
        // unreadable price is reported and nothing is saved.
        decimal netto;
        try
        {
            netto = PBExtensions.ToDecimal(edNetto.Text.Replace(" ", ""));
        }
        catch
        {
            Teksty.Blad(553);
            this.ActiveControl = edNetto;
            return;
        }
        // VAT for the whole line, rounded to two places away from zero, e.g. 10.00 × 3 × 23 / 100
        // = 6.90; only the proforma update uses it.
        decimal vat = Math.Round(netto * edIlosc.Value * stawka_vat / 100, 2, MidpointRounding.AwayFromZero);

        // The flag travels as a char, 'T' or 'N', the same letters the constructor accepts as a
        // string.
        char sztywna = 'N';
        if (cbSztywnaCena.Checked)
            sztywna = 'T';

        if (rodzaj == "N")
        {
            if (nowy)
            {
                // A new position needs a positive quantity; a warning is shown and nothing is
                // saved.
                if (edIlosc.Value <= 0)
                {
                    Teksty.Uwaga(826);
                    return;
                }

                poz_id = sprzedaz.NowaPozycjaProformyPlus(dok_id, art_id, 0, CLUzytkownik.Uzytkownik.Uzyt_id, edIlosc.Value, netto, 0, nr_stawki_vat,
                    CLOgolne.WalutaDomyslna, nr_magazynu, nazwa, sztywna, true, 'F');

                // A returned id of zero means the insert failed.
                if (poz_id == 0)
                {
                    Teksty.Blad(700);
                    return;
                }
            }
            else
            {
                if (edIlosc.Value > 0)
                {
                    if (!pozycje.UpdatePozycjiNaProformiePlus(poz_id, netto, vat, 0, edIlosc.Value, nazwa, CLUzytkownik.Uzytkownik.Uzyt_id, sztywna))
                    {
                        Teksty.Blad(700);
                        return;
                    }
                }
                else
                {
                    if (!sprzedaz.SkasujPozycjeProformyPlus(new string[] { poz_id.ToString() }, dok_id, CLUzytkownik.Uzytkownik.Uzyt_id))
                    {
                        Teksty.Blad(644);
                        return;
                    }
                }
            }
        }
        else
        {
            if (nowy)
            {
                if (!remanent.NowaPozycjaMinusR(art_id, nr_magazynu, edIlosc.Value, netto, dok_id, CLOgolne.WalutaDomyslna, sztywna, CLUzytkownik.Uzytkownik.Uzyt_id, nazwa, FiliaId))
                {
                    Teksty.Blad(700);
                    return;
                }
            }
            else
            {
                if (edIlosc.Value > 0)
                {
                    // The call returns strings; a 'B' anywhere in the first one is treated as
                    // failure.
                    if (sprzedaz.UpdateStockTakingDocumentEntryStocks(art_id, poz_id, nr_magazynu, ilosc_przed, edIlosc.Value, netto, CLUzytkownik.Uzytkownik.Uzyt_id, FiliaId, dok_id, CLOgolne.WalutaDomyslna, sztywna, nazwa)[0].IndexOf('B') != -1)
                    {
                        Teksty.Blad(700);
                        return;
                    }
                }
                else
                {
                    if (!sprzedaz.UsunPozycjeZMinusR(art_id, poz_id, nr_magazynu, ilosc_przed, CLUzytkownik.Uzytkownik.Uzyt_id, dok_id))
                    {
                        Teksty.Blad(644);
                        return;
                    }
                }
            }
        }

        // Reached only when the chosen call succeeded; each failure returns earlier and leaves the
        // dialog open for correction.
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Gross = net × (1 + rate / 100), rounded to two places, e.g. 100.00 at 23 gives 123.00; bad
    /// input is reported and focus returns to the net box.
    /// </summary>
    private void edNetto_Leave(object sender, EventArgs e)
    {
        try
        {
            decimal netto = decimal.Parse(edNetto.Text.Replace(" ", ""));
            decimal brutto = Math.Round(netto *(1+ stawka_vat / 100), 2, MidpointRounding.AwayFromZero);
            edBrutto.Text = brutto.ToString("# ### ##0.00");
        }
        catch
        {
            Teksty.Blad(553);
            this.ActiveControl = edNetto;
        }
    }

    /// <summary>
    /// The reverse of edNetto_Leave, e.g. 123.00 / 1.23 gives 100.00; going back and forth can
    /// shift the net price by a cent.
    /// </summary>
    private void edBrutto_Leave(object sender, EventArgs e)
    {
        try
        {
            decimal brutto = decimal.Parse(edBrutto.Text.Replace(" ", ""));
            decimal netto = Math.Round(brutto / (1+ stawka_vat / 100), 2, MidpointRounding.AwayFromZero);
            edNetto.Text = netto.ToString("# ### ##0.00");
        }
        catch
        {
            Teksty.Blad(553);
            this.ActiveControl = edBrutto;
        }
    }

   private void btAnuluj_Click(object sender, EventArgs e)
   {
       DialogResult = DialogResult.Cancel;
       Close();
   }

   /// <summary>
   /// KeyPreview lets the form see these keys before the focused control does.
   /// </summary>
   private void FmEdycjaPozRem_KeyDown(object sender, KeyEventArgs e)
   {
       if (e.KeyCode == Keys.Return) btZapisz_Click(null, null);
       if (e.KeyCode == Keys.Escape) btAnuluj_Click(null, null);
   }



   private void btHistoria_Click(object sender, EventArgs e)
   {
       // The change log is loaded for the current poz_id and shown modally; the form is disposed
       // once it closes.
       CLPozycja pozycja = CLPozycja.ZaladujPozycje(poz_id);
       FmHistoria fmHistoria = new FmHistoria("POZYCJA", poz_id, pozycja.ZwrocSlownikPoleWartosc());
       fmHistoria.ShowDialog();
       fmHistoria.Dispose();
   }

}
}
