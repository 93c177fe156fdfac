/*
 * Validates and saves the fields of a document-details dialog, and reads each field from the group
 * of controls that belongs to the document kind. The kind code in rodzaj is matched letter by
 * letter, so the Zwroc getters take the first group that matches in a fixed order. When nothing
 * matches they return a default such as -1, 0, "", 'N' or DateTime.MinValue. btZapisz_Click drives
 * the save: it validates input, checks the cash register, runs the edit call for each kind family,
 * records split payments, annotations and GTU codes, then closes with OK. Settlement text, the
 * annotation list and the key shortcuts share the form state obj, dok_id, kontrahent and rodzaj.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Ogolne;
using System.Linq;

namespace SelroTro.Dokumenty
{
  public partial class FmDokSzczegoly : Form
  {
    /// <summary>
    /// Builds the settlement label text and, along the way, sets dokument_rozliczony and the label
    /// colour. Card, intermediary-payer and cash payment methods return at once as settled, in
    /// green. Otherwise the settlement record is split on '|' into five fields: the date the delay
    /// counts from, the payment date, a status T/N/C, the amount and the paid amount.
    /// </summary>
    private string SprawdzRozlicznieDokumentu()
    {
      dokument_rozliczony = true;
      ZWWierzytelnosc zw = new ZWWierzytelnosc();

      lbRozliczenieF.ForeColor = Color.DarkGreen;

      if (SposobPlatnosci.ZwrocSposobPlatnosci()[((CLDokumentSp)obj).NrSposobuPlatnosci].KartaPlatnicza == 'T')
        return "Zapłacono kartą";

      if (SposobPlatnosci.ZwrocSposobPlatnosci()[((CLDokumentSp)obj).NrSposobuPlatnosci].Rozliczenia == 'F')
        return "Płatnik pośredni";

      if (SposobPlatnosci.ZwrocSposobPlatnosci()[((CLDokumentSp)obj).NrSposobuPlatnosci].Gotowka == 'T')
        return "Zapłacono gotówką";

      dokument_rozliczony = false;

      String[] dane = zw.ZwrocInformacjeRozliczenie(dok_id).Split('|');
      // Any other field count gives an empty text with dokument_rozliczony left false.
      if (dane.Length != 5)
        return "";

      DateTime dataSplaty = DateTime.MinValue;
      if (dane[1] != "")
        dataSplaty = DateTime.Parse(dane[1]).Date;

      // For unpaid or partly paid documents the delay runs up to today; for status T it runs up to
      // the payment date instead.
      DateTime dataSprawdzenia = DateTime.Now.Date;
      if (dane[2] == "T")
      {
        dataSprawdzenia = dataSplaty;
        dokument_rozliczony = true;
      }

      TimeSpan timespan = dataSprawdzenia - DateTime.Parse(dane[0]).Date;
      // Negative spans are clamped to zero, so early payment shows no delay. Example: counting
      // from the 10th and paid on the 14th gives 4 and the suffix "\nzwłoka: 4 dni".
      int difference = Math.Max((int)timespan.TotalDays, 0);
      string zwloka = "";
      if (difference > 0)
        zwloka = "\nzwłoka: " + difference.ToString() + " dni";

      // With status T and an empty payment date, dataSplaty stays MinValue, so no date is printed
      // and the negative span is clamped to no delay.
      if (dane[2] == "T")
        return "Zapłacono " + (dataSplaty == DateTime.MinValue ? "" : dataSplaty.ToShortDateString()) + zwloka;
      else
        lbRozliczenieF.ForeColor = Color.Maroon;
      // Reached only for statuses other than T, after the label has turned maroon.
      if (dane[2] == "N")
        return "Niezapłacono" + zwloka;

      decimal kwota = dane[3].ToDecimal();
      // Paid share as a whole percentage, e.g. amount 200 and paid 50 gives 25.
      decimal procentZaplaty = Math.Round(dane[4].ToDecimal() / kwota * 100M, 0);

      if (dane[2] == "C")
        return "Zapłacono częściowo (" + procentZaplaty.ToString() + "%)" + zwloka;

      // An unknown status letter gives an empty text while the label stays maroon.
      return "";
    }

    public DateTime WyznaczDatePlatnosci(DateTime data_wyst, char rodzaj,
      int o_miesiac, int dzien_miesiaca, int odroczenie)
    {
      return CLOgolne.WyznaczDatePlatnosci(data_wyst, rodzaj, o_miesiac, dzien_miesiaca, odroczenie);
    }

    private void btAnuluj_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void FmDokSzczegoly_KeyDown(object sender, KeyEventArgs e)
    {
      // Escape cancels through the button handler, which does not use its arguments.
      if (e.KeyCode == Keys.Escape)
        btAnuluj_Click(null, null);

      // Ctrl+Shift+P toggles the contractor details for kinds G and T, but only with a contractor
      // loaded and the KPR right granted. The details are refilled for the document's issue date,
      // or for today when obj is not set.
      if (e.KeyCode == Keys.P && e.Control && e.Shift && (rodzaj == "G" || rodzaj == "T")
        && kontrahent != null)
      {
        if (!CLAkcja.SprawdzPrawo("KPR"))
          return;
        kontr_widoczny = !kontr_widoczny;
        WypelnijDaneKontrahenta(kontrahent.Kontr_id, obj == null ? DateTime.Now : obj.DataWystawienia);
      }

      // Ctrl+S and Ctrl+F act only while their controls are enabled, so the shortcuts respect the
      // permissions applied to the form.
      if (e.Control && e.KeyCode == Keys.S && cbSposobPlatnosciFA.Enabled)
      {
        cbSposobPlatnosciFA.DroppedDown = true;
      }

      if (e.Control && e.KeyCode == Keys.F && btFiskalizuj.Enabled)
      {
        btFiskalizuj.PerformClick();
      }
    }

    /// <summary>
    /// A document not yet saved (dok_id 0) is offered catalog annotations for its kind, while a
    /// saved document shows the annotations stored with it. Tag 1 marks term-discount annotations.
    /// </summary>
    private void WypelnijAdnotacje()
    {
      ZWDokument zwDok = new ZWDokument();
      var lista = new Dictionary<int, CLAdnotacja>();
      if (dok_id == 0)
      {
        string rodzajAdnotacji = rodzaj;
        // F invoices to a contractor whose Rodzaj_kraj is not "K" use the "FE" annotation set
        // instead.
        if (kontrahent != null && kontrahent.Rodzaj_kraj != "K" && rodzaj == "F")
          rodzajAdnotacji = "FE";
        lista = Adnotacje.ZwrocAdnotacjeRodzaj(rodzajAdnotacji);
        if (lista != null)
          foreach (CLAdnotacja a in lista.Values)
        {
          // Annotations whose name contains the split-payment phrase are never offered here.
          if (a.Nazwa.ToUpper().Contains("MECHANIZM PODZIELONEJ"))
            continue;
          // Kept when the annotation has neither currency nor contractor, when no contractor is
          // loaded, or when it matches the contractor's id or currency.
          if ((a.NrWaluty == 0 && a.KontrId == 0)
            || kontrahent == null
            || (kontrahent != null && (a.KontrId == kontrahent.Kontr_id
            || (kontrahent != null && a.NrWaluty == kontrahent.Nr_waluty))))
          {
            var item = tvAdnotacje.Items.Add("");
            item.SubItems[0].Text = a.Nazwa;
            item.SubItems[1].Text = a.Tekst.Replace("\n", "").Replace("\r", " ");
            item.Id = a.Adn_id;
            item.Tag = 0;
          }
        }
      }
      else
      {
        // The negated MagSp flag is passed the same way ZapiszAdnotacjeDokumentu receives it on
        // save.
        foreach (DataRow row in zwDok.ZaladujAdnotacjeDokumentu(dok_id, !obj.MagSp).Rows)
        {
          CLAdnotacja a = new CLAdnotacja(row);
          var item = tvAdnotacje.Items.Add("");
          item.SubItems[0].Text = a.Nazwa;
          item.SubItems[1].Text = a.Tekst.Replace("\n", "").Replace("\r", " ");
          item.Id = a.Adn_id;
          item.Tag = a.SkontoTerminowe == "T" ? 1 : 0;
        }
      }
    }

    /// <summary>
    /// Adds "FST" term-discount annotations with Tag 1 and marks annotations as changed. If one is
    /// bound to the current contractor, only that one is added and the method returns. Otherwise
    /// every FST entry in the catalog is added.
    /// </summary>
    private void WstawAdnotacjeSkontoTerminowe()
    {
      var lista = Adnotacje.ZwrocAdnotacjeRodzaj("FST");

      if (lista != null)
      {
        if (kontrahent != null)
          foreach (CLAdnotacja a in lista.Values)
          {
            if (a.KontrId == kontrahent.Kontr_id && a.KontrId != 0)
            {
              var item = tvAdnotacje.Items.Add("");
              item.SubItems[0].Text = a.Nazwa;
              item.SubItems[1].Text = a.Tekst.Replace("\n", "").Replace("\r", " ");
              item.Id = a.Adn_id;
              item.Tag = 1;
              zmienione_adnotacje = true;
              return;
            }
          }
        foreach (CLAdnotacja a in lista.Values)
        {
          var item = tvAdnotacje.Items.Add("");
          item.SubItems[0].Text = a.Nazwa;
          item.SubItems[1].Text = a.Tekst.Replace("\n", "").Replace("\r", " ");
          item.Id = a.Adn_id;
          item.Tag = 1;
          zmienione_adnotacje = true;
        }
      }
    }

    private void btZapisz_Click(object sender, EventArgs e)
    {
      ZWDokument zwDok = new ZWDokument();
      // Clears errors left from an earlier attempt so only current problems are shown.
      _errorProvider.SetError(edInnaPlatnoscKwota, string.Empty);
      _errorProvider.SetError(cbSposobPlatnosciInny, string.Empty);
      // A ticked second payment method must differ from the main one by displayed text and carry a
      // nonzero amount.
      if (cbInnaPlatnosc.Checked)
      {
        if (cbSposobPlatnosciInny.Text == cbSposobPlatnosciFA.Text)
        {
          _errorProvider.SetError(cbSposobPlatnosciInny, "Nie można wybrać tych samych sposobów płatności !");
          return;
        }
        if (edInnaPlatnoscKwota.Value == decimal.Zero)
        {
          _errorProvider.SetError(edInnaPlatnoscKwota, "Wartość płatności nie może być zerowa !");
          return;
        }
      }

      // Remarks must not contain '|', '<', '>' or '&'; otherwise message 1011 is shown and nothing
      // is saved.
      if (!SprawdzUwagi())
      {
        Teksty.Uwaga(1011);
        return;
      }

      // For a new document nothing is written here. The dialog closes with OK, and for kind G it
      // first stores the ParagonNIP setting.
      if (nowy_dok)
      {
        if (rodzaj == "G")
        {
          CLConfig.ZapiszKlucz("ParagonNIP", cbParagonNIP.Checked ? "T" : "N");
        }
        this.DialogResult = DialogResult.OK;
        Close();
        return;
      }

      int nrSposobuPlatnosci = ZwrocSposobPlatnosci(rodzaj);

      // For an issued document (status W) of these kinds whose method differs from
      // poprzedniRodzajPlatnosci, the cash register must accept the new method, and also the
      // second method when it is ticked. A rejection shows message 1411 and aborts.
      if (rodzaj.ContainsAny("F|K|P|G|T") && obj.Status == "W"
        && poprzedniRodzajPlatnosci != nrSposobuPlatnosci)
      {
        CLKasaKomunikat komunikatKasy = CLKasa.SprawdzCzyMoznaWystawicDokGotowkowy(nrSposobuPlatnosci);
        if (!komunikatKasy.Status)
        {
          Teksty.Blad(String.Format(Teksty.ZwrocTekst(1411), komunikatKasy.Komunikat));
          return;
        }
        if (cbInnaPlatnosc.Checked)
        {
          if (cbSposobPlatnosciInny.SelectedValue != null)
          {
            // With no second method selected, the passed result of the main check is kept.
            komunikatKasy = CLKasa.SprawdzCzyMoznaWystawicDokGotowkowy((int)cbSposobPlatnosciInny.SelectedValue);
          }
          if (!komunikatKasy.Status)
          {
            Teksty.Blad(String.Format(Teksty.ZwrocTekst(1411), komunikatKasy.Komunikat));
            return;
          }
        }
      }

      bool zmianaSposobuPlatnosci = false;
      // zmianaSposobuPlatnosci becomes true only when the stored method was cash and the document
      // was issued today. Any other change on an issued document only shows notice 994, and the
      // save goes on.
      if ((obj.Status == "W") && (ZwrocSposobPlatnosci(rodzaj) != sposob_platnosci_source))
      {
        if (SposobPlatnosci.GotowkaID == sposob_platnosci_source)
        {
          if (obj.DataWystawienia.Date == DateTime.Now.Date)
            zmianaSposobuPlatnosci = true;
          else
            Teksty.Informacja(994);
        }
        else
          Teksty.Informacja(994);
      }

      // Result -1 shows error 644 and 0 shows warning 2039; both abort before the later writes.
      if (rodzaj.ContainsAny("F|G|T|K|Z|D|M|R|5|N|{"))
      {
        int wynik = zwDok.EdytujDokumentSp(dok_id, ZwrocSkonto(), ZwrocSposobPlatnosci(rodzaj), ZwrocTerminPlatnosci(rodzaj),
          ZwrocUwagi(rodzaj), ZwrocDrukowanieUwag(rodzaj), CLUzytkownik.Uzytkownik.Uzyt_id, ZwrocNrFaktora(rodzaj), ZwrocTytulKorektyId(),
          ZwrocNrFakDostawcy(), ZwrocDateTransakcji(), ZwrocPomijanyRotacja(), ZwrocTytulKorekty(), ZwrocPochodzenieKorekty(),
          zmianaSposobuPlatnosci, ((CLDokumentSp)obj).FakturaParagonowa);
        if (wynik == -1)
        {
          new CLKomunikaty().Blad(644);
          return;
        }
        else if (wynik == 0)
        {
          new CLKomunikaty().Uwaga(2039);
          return;
        }
        // The transport number is written only when it is visible and differs from numer_old. It
        // goes to the document when there is no receivable (wierz_id 0), otherwise to that single
        // receivable.
        if (edNumerPrzewozowy.Visible && numer_old != edNumerPrzewozowy.Text)
        {
          if (wierz_id == 0)
          {
            new ZWDokument().AktualizujNumerPrzewozowy(dok_id, edNumerPrzewozowy.Text);
          }
          else
          {
            ZWWierzytelnosc zwWierz = new ZWWierzytelnosc();
            int[] wierzytelnosc = new int[] { wierz_id };
            zwWierz.ZapiszNumerPrzewozowy(wierzytelnosc, edNumerPrzewozowy.Text);
          }
        }
        ClDokumentDodSpPlatnosci sposobDodatkowy =
          new ClDokumentDodSpPlatnosci()
          {
            DokspId = dok_id,
            NrSposobuPlatnosci = cbSposobPlatnosciInny.SelectedValue.ToInt(),
            Wartosc = cbInnaPlatnosc.Checked ? edInnaPlatnoscKwota.Value : 0.0M
          };
        if (obj.Status == "W")
        {
          CLDokumentSp dok = obj as CLDokumentSp;

          // On an issued document, a changed second method or amount, or a newly added nonzero
          // one, creates part payments. A failure there only warns, and the save continues.
          if ((dok.DodatkowySposobPlatnosc != null && (dok.DodatkowySposobPlatnosc.NrSposobuPlatnosci != sposobDodatkowy.NrSposobuPlatnosci
              || dok.DodatkowySposobPlatnosc.Wartosc != sposobDodatkowy.Wartosc))
            || (dok.DodatkowySposobPlatnosc == null && sposobDodatkowy.Wartosc != 0.0M))
          {
            Teksty.Informacja(994);
            if (!UtworzSplatyCzesciowe())
              Teksty.Informacja("Wystąpił błąd podczas tworzenia spłat częściowych. Sprawdź rozliczenia.");
          }
        }
        sposobDodatkowy.ZapiszDodatkowaFormePlatnosci();
        // Kinds D and Z take their KSeF number from their own fields.
        if (rodzaj == "D")
          new ZWDokument().ZapiszNumerKsefNaDoksp(dok_id, edKsefDostawa.Text);
        if (rodzaj == "Z")
          new ZWDokument().ZapiszNumerKsefNaDoksp(dok_id, edKsefZD.Text);
      }

      // Kinds A, B, 4, Y and V, C pass fixed "B" values and -1. Kinds W and 3 pass the destination
      // from ZwrocDocelowoWZ, the personal-pickup box and the selected priority.
      if (rodzaj.ContainsAny("A|B|4|Y") && !zwDok.EdytujDokumentWZ(dok_id, ZwrocUwagi(rodzaj), ZwrocDrukowanieUwag(rodzaj),
        CLUzytkownik.Uzytkownik.Uzyt_id, "B", 'B', "B", "B", -1))
      {
        new CLKomunikaty().Blad(644);
        return;
      }

      if (rodzaj.ContainsAny("W|3") && !zwDok.EdytujDokumentWZ(dok_id, ZwrocUwagi(rodzaj), ZwrocDrukowanieUwag(rodzaj),
        CLUzytkownik.Uzytkownik.Uzyt_id, ZwrocDocelowoWZ(), 'B', "N", cbOdbiorOsobisty.Checked, "N", (int)cbPriorytety.SelectedValue))
      {
        new CLKomunikaty().Blad(644); return;
      }

      if (rodzaj == "@" && !zwDok.EdytujDokumentKorektaZbiorcza(dok_id, ZwrocUwagi(rodzaj), ZwrocDrukowanieUwag(rodzaj),
        CLUzytkownik.Uzytkownik.Uzyt_id))
      {
        new CLKomunikaty().Blad(644); return;
      }

      if (rodzaj.ContainsAny("V|C") && !zwDok.EdytujDokumentWZ(dok_id, ZwrocUwagi(rodzaj), ZwrocDrukowanieUwag(rodzaj),
        CLUzytkownik.Uzytkownik.Uzyt_id, "B", 'B', "B", "B", -1))
      {
        new CLKomunikaty().Blad(644); return;
      }

      // Kind P is not in the EdytujDokumentSp list above, so it is edited only here. Its KSeF
      // number goes to objspdlapz's document only when the text is not empty.
      if (rodzaj.Contains("P"))
      {
        CLDokumentMag dokMag = this.obj as CLDokumentMag;
        zwDok.EdytujDokumentPZ(dokMag.DokId, ZwrocSposobPlatnosci("P"), ZwrocTerminPlatnosci("P"), ZwrocUwagi("P"),
          ZwrocDrukowanieUwag("P"), ZwrocNrFakDostawcy(), ZwrocDateTransakcji(), CLUzytkownik.Uzytkownik.Uzyt_id);

        if (!string.IsNullOrEmpty(edKsefPz.Text) && objspdlapz != null)
        {
          new ZWDokument().ZapiszNumerKsefNaDoksp(objspdlapz.DokId, edKsefPz.Text);
        }
      }

      // Annotations are written only when the list changed, as all item ids in display order. A
      // failure shows 1046 and keeps the dialog open, but the earlier writes stay.
      if (zmienione_adnotacje)
      {
        List<int> adn_ids = new List<int>();
        foreach (ContainerListViewItem item in tvAdnotacje.Items)
        {
          adn_ids.Add(item.Id);
        }
        if (!zwDok.ZapiszAdnotacjeDokumentu(dok_id, !obj.MagSp, adn_ids.ToArray()))
        {
          Teksty.Blad(1046);
          return;
        }
      }

      // GTU codes are stored for F and P; P also stores its extra VAT procedures.
      if (rodzaj.ContainsAny("F|P"))
      {
        ZWSlowniki zwSl = new ZWSlowniki();
        zwSl.SetDocumentGTUValues(ZwrocWybraneKodyGTU(), dok_id, rodzaj, CLUzytkownik.Uzytkownik.Uzyt_id);
        if (rodzaj.Contains("P"))
          zwSl.ZapiszDodatkoweProceduryDokumentZak(dok_id, ZwrocDodatkoweProceduryVATPz(),
            CLUzytkownik.Uzytkownik.Uzyt_id);
      }
      this.DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Records a payment and a cash receipt for the main method and amount, then again for the
    /// second method while it is ticked. All the steps run even if one fails, so a false result
    /// may leave part of them stored.
    /// </summary>
    private bool UtworzSplatyCzesciowe()
    {
      // SelectedItem is cast to KeyValuePair<int, string>, so both combos must be bound to such
      // pairs.
      int sposobPlatnosciId = ((KeyValuePair<int, string>)cbSposobPlatnosciFA.SelectedItem).Key;
      decimal kwota = edSposobPlatnosciKwota.Value;
      bool czySplata = new CLSplata(kwota, 'N', DateTime.Now).ZapiszSplate(wierz_id, kurs, true, sposobPlatnosciId);
      bool czyDokKP = ((CLDokumentSp)this.obj).WystawDokumentKp(this.obj.FiliaId, kwota, sposobPlatnosciId);
      if (!cbInnaPlatnosc.Checked)
        return czySplata && czyDokKP;
      sposobPlatnosciId = ((KeyValuePair<int, string>)cbSposobPlatnosciInny.SelectedItem).Key;
      kwota = edInnaPlatnoscKwota.Value;
      bool czySplataDodatkowa = new CLSplata(kwota, 'N', DateTime.Now).ZapiszSplate(wierz_id, kurs, true, sposobPlatnosciId);
      bool czyDokKPDodatkowy = ((CLDokumentSp)this.obj).WystawDokumentKp(this.obj.FiliaId, kwota, sposobPlatnosciId);
      return czySplata && czySplataDodatkowa && czyDokKP && czyDokKPDodatkowy;
    }

    /// <summary>
    /// All remark boxes are joined, so a forbidden character in any of them, even one for another
    /// kind, blocks saving.
    /// </summary>
    private bool SprawdzUwagi()
    {
      return (edUwagiDost.Text + edUwagiFA.Text +
      edUwagiK.Text + edUwagiM.Text + edUwagiPZ.Text + edUwagiRem.Text +
      edUwagiRW.Text + edUwagiWZ.Text + edUwagiZD.Text + edUwagiZwrot.Text + edUwagiDK.Text).IndexOfAny(new char[] { '|', '<', '>', '&' }) == -1;
    }

    /// <summary>
    /// The contractor is reloaded to read its current discount. With cash selected the cash
    /// discount is added, e.g. 2 plus 1 gives 3.
    /// </summary>
    private void btPobierzSkontoFA_Click(object sender, EventArgs e)
    {
      if (kontrahent == null)
        return;

      if (Teksty.Pytanie(598) != DialogResult.Yes)
        return;

      kontrahent = CLKontrahent.ZaladujKontrahenta(kontrahent.Kontr_id);
      decimal skonto = kontrahent.Skonto;
      if ((int)cbSposobPlatnosciFA.SelectedValue == SposobPlatnosci.GotowkaID)
        skonto += kontrahent.Skonto_gotowka;
      edSkontoFA.Text = skonto.ToString();
    }

    /// <summary>
    /// Any exception from the conversion, or an absolute value of 100 or more, shows warning 553
    /// and moves focus back to the field.
    /// </summary>
    private void edSkontoFA_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Math.Abs(edSkontoFA.Text.ToDecimal()) >= 100)
          throw new Exception();
      }
      catch
      {
        Teksty.Uwaga(553);
        this.ActiveControl = edSkontoFA;
      }
    }

    /// <summary>
    /// The checks run in order, so a code holding several letters takes the first group that
    /// matches; F or G wins over Z, for example.
    /// </summary>
    public DateTime ZwrocTerminPlatnosci(string rodzaj)
    {
      if (rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1)
        return edTPDataFA.Value;
      if (rodzaj.IndexOfAny(new char[] { 'T', 'K' }) != -1)
        return edTPDataFK.Value;
      if (rodzaj.IndexOf('Z') != -1)
        return edTPDataZD.Value;
      if (rodzaj.IndexOf('P') != -1)
        return edTPDataPZ.Value;
      if (rodzaj.Contains("{"))
        return edTPDataDK.Value;
      return DateTime.MinValue;
    }

    /// <summary>
    /// For F and G the text box is read, falling back to 0 when conversion fails. For K and T the
    /// discount stored on the document is kept.
    /// </summary>
    public decimal ZwrocSkonto()
    {
      decimal skonto;
      if (rodzaj.ContainsAny("F|G"))
      {
        try
        {
          skonto = edSkontoFA.Text.ToDecimal();
        }
        catch
        {
          skonto = 0;
        }
        return skonto;
      }
      else if (rodzaj.ContainsAny("K|T") && this.obj != null)
      {
        return (this.obj as CLDokumentSp).Skonto;
      }

      return 0;
    }

    /// <summary>
    /// Returns -1 when no group applies or the matching combo has no selection; the P group tests
    /// SelectedIndex instead of SelectedValue.
    /// </summary>
    public int ZwrocSposobPlatnosci(string rodzaj)
    {
      if (rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1 && cbSposobPlatnosciFA.SelectedValue != null)
        return (int)cbSposobPlatnosciFA.SelectedValue;

      if (rodzaj.IndexOfAny(new char[] { 'K', 'T' }) != -1 && cbSposobPlatnosciFK.SelectedValue != null)
        return (int)cbSposobPlatnosciFK.SelectedValue;

      if (rodzaj.IndexOf('Z') != -1)
        return (int)cbSposobPlatnosciZD.SelectedValue;

      if (rodzaj.IndexOf('P') != -1 && cbSposobPlatnosciPZ.SelectedIndex > -1)
        return (int)cbSposobPlatnosciPZ.SelectedValue;

      if (rodzaj.Contains("{") && cbSposobPlatnosciDK.SelectedValue != null)
        return (int)cbSposobPlatnosciDK.SelectedValue;

      return -1;
    }

    /// <summary>
    /// Returns 'T' when the print box of the matching group is ticked, and 'N' otherwise. Kinds N
    /// and Y match no group here and always get 'N'.
    /// </summary>
    public char ZwrocDrukowanieUwag(string rodzaj)
    {
      if (rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1)
      {
        if (!cbDrukowanieUwagFA.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOfAny(new char[] { 'W', '3' }) != -1)
      {
        if (!cbDrukowanieUwagWZ.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOfAny(new char[] { 'K', 'T', '@' }) != -1)
      {
        if (!cbDrukowanieUwagK.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOfAny(new char[] { 'R', '5' }) != -1)
      {
        if (!cbDrukowanieUwagRW.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOf('Z') != -1)
      {
        if (!cbDrukowanieUwagZD.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOf('M') != -1)
      {
        if (!cbDrukowanieUwagM.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOfAny(new char[] { 'V', 'C' }) != -1)
      {
        if (!cbDrukowanieUwagZwrot.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOf('D') != -1)
      {
        if (!cbDrukowanieUwagDost.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.IndexOfAny(new char[] { 'P', 'B', 'A', '4' }) != -1)
      {
        if (!cbDrukowanieUwagPZ.Checked)
          return 'N';
        return 'T';
      }
      if (rodzaj.Contains("{"))
      {
        if (!cbDrukowanieUwagDK.Checked)
          return 'N';
        return 'T';
      }
      return 'N';
    }

    public string ZwrocNumerPrzewozowy()
    {
      return this.edNumerPrzewozowy.Text;
    }

    /// <summary>
    /// Same order as ZwrocDrukowanieUwag, plus N and Y, which share edUwagiRem.
    /// </summary>
    public string ZwrocUwagi(string rodzaj)
    {
      if (rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1)
        return edUwagiFA.Text;
      if (rodzaj.IndexOfAny(new char[] { 'W', '3' }) != -1)
        return edUwagiWZ.Text;
      if (rodzaj.IndexOfAny(new char[] { 'K', 'T', '@' }) != -1)
        return edUwagiK.Text;
      if (rodzaj.IndexOfAny(new char[] { 'R', '5' }) != -1)
        return edUwagiRW.Text;
      if (rodzaj.IndexOf('Z') != -1)
        return edUwagiZD.Text;
      if (rodzaj.IndexOf('M') != -1)
        return edUwagiM.Text;
      if (rodzaj.IndexOfAny(new char[] { 'V', 'C' }) != -1)
        return edUwagiZwrot.Text;
      if (rodzaj.IndexOfAny(new char[] { 'N', 'Y' }) != -1)
        return edUwagiRem.Text;
      if (rodzaj.IndexOf('D') != -1)
        return edUwagiDost.Text;
      if (rodzaj.IndexOfAny(new char[] { 'P', 'B', 'A', '4' }) != -1)
        return edUwagiPZ.Text;
      if (rodzaj.Contains("{"))
        return edUwagiDK.Text;
      return "";
    }

    /// <summary>
    /// Index 0 counts as no factor, like no selection, and gives 0.
    /// </summary>
    public int ZwrocNrFaktora(string rodzaj)
    {
      if (rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1)
      {
        if (cbFaktorFA.SelectedIndex > 0)
          return (int)cbFaktorFA.SelectedValue;
        return 0;
      }
      if (rodzaj.IndexOfAny(new char[] { 'K', 'T' }) != -1)
      {
        if (cbFaktorFK.SelectedIndex > 0)
          return (int)cbFaktorFK.SelectedValue;
        return 0;
      }
      return 0;
    }

    /// <summary>
    /// For K and T the combo index plus one is returned, so the first entry is 1 and no selection
    /// gives 0. For "{" it is always 2, and -1 otherwise.
    /// </summary>
    public int ZwrocTytulKorektyId()
    {
      if (rodzaj.IndexOfAny(new char[] { 'K', 'T' }) != -1)
        return cbRodzajKorekty.SelectedIndex + 1;
      if (rodzaj.Contains("{"))
        return 2;
      return -1;
    }

    /// <summary>
    /// Z, P and "{" read their own boxes. The other listed kinds keep the supplier number stored on
    /// the document, and "" is returned without a document.
    /// </summary>
    public string ZwrocNrFakDostawcy()
    {
      if (rodzaj.Contains("Z"))
        return edNumerKorekty.Text;
      else if (rodzaj.Contains("P"))
        return edNumerFakDostPZ.Text;
      else if (rodzaj.Contains("{"))
        return edDokDostawcyDK.Text;
      else if (this.obj != null && rodzaj.IndexOfAny(new char[] { 'F', 'G', 'T', 'K', 'Z', 'D', 'M', 'R', '5', 'N' }) != -1)
        return (this.obj as CLDokumentSp).NrFaktDostawcy;
      return "";
    }

    /// <summary>
    /// 'T' only for F or G with the box ticked.
    /// </summary>
    public char ZwrocPomijanyRotacja()
    {
      return rodzaj.IndexOfAny(new char[] { 'F', 'G' }) != -1 && cbPomijany.Checked ? 'T' : 'N';
    }

    public bool ZwrocAktualizacjaCenBazowychPZ()
    {
      return chbAktualizacjaCenBazowych.Checked;
    }

    /// <summary>
    /// 'N' when updating is off, 'S' for special orders, and 'B' for anything else.
    /// </summary>
    public char ZwrocAktualizacjaZamowienPZ()
    {
      if (!chbAktualizacjaZamowien.Checked)
        return 'N';
      if (rbZamSpecjalne.Checked)
        return 'S';
      return 'B';
    }

    public int ZwrocNumerMagazynuPZ()
    {
      return (int)cbMagazynPZ.SelectedValue;
    }

    /// <summary>
    /// Without a contractor this is always "B"; otherwise it is the code of the checked option, or
    /// "" if none is checked.
    /// </summary>
    public string ZwrocDocelowoWZ()
    {
      if (kontrahent == null)
        return "B";
      if (rbNaFaktureWZ.Checked)
        return "F";
      if (rbNaPrzymiarkeWZ.Checked)
        return "G";
      if (rbNieokresloneWZ.Checked)
        return "N";
      if (rbBezZmianWZ.Checked)
        return "B";
      if (rbReklama.Checked)
        return "3";
      return "";
    }

    public bool ZwrocDostawaImportowa()
    {
      return cbImportowa.Checked;
    }

    /// <summary>
    /// For F, a date is returned only while the field is enabled and, on an existing document,
    /// differs from the stored transaction date. Otherwise the result is MinValue.
    /// </summary>
    public DateTime ZwrocDateTransakcji()
    {
      if (rodzaj.Contains("Z"))
        return edDataZDKor.Value;
      else if (rodzaj.Contains("P"))
        return edDataWystDostPZ.Value;
      else if (rodzaj.Contains("{"))
        return edDataWystDostDK.Value;
      else if (rodzaj.Contains("F") && edDataTransFA.Enabled)
      {
        if (this.obj == null)
          return this.edDataTransFA.Value.Date;
        else if ((this.obj as CLDokumentSp).DataTransakcji.Date != this.edDataTransFA.Value.Date)
          return this.edDataTransFA.Value.Date;
      }
      return DateTime.MinValue;
    }


    private void cmiKopiuj_Click(object sender, EventArgs e)
    {
      // Copies the text of the label the context menu was opened on; SourceControl is cast to
      // Label.
      Clipboard.SetText(((Label)cmSchowek.SourceControl).Text);
    }

    private void FmDokSzczegoly_Shown(object sender, EventArgs e)
    {
      // Clears the result before UstawUprawnienia applies the user's rights to the controls.
      this.DialogResult = System.Windows.Forms.DialogResult.None;
      UstawUprawnienia();
    }

  }
}
