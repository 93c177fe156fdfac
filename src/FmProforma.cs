/*
 * Edits one proforma for one customer. Positions are shown in a checkable list, and each row's Tag
 * holds its CLArtykulWKoszyku. Adding, editing, deleting and importing go through the position
 * editor or through ZWSprzedaz/ZWDokument calls; afterwards the list is either patched in place or
 * rebuilt from the database by WypelnijListe, and PrzeliczKoszyk then recomputes both summary rows
 * and lays them out again. doksp_id is the shared document id: it is 0 until a document is loaded,
 * and the first add or import creates one. UstawPrzyciski keeps the actions in step with the
 * selection and the document status, and closing the form releases the document lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SelroTro.Artykuly;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty
{
  public partial class FmProforma : Form
  {
    /// <summary>
    /// Supplies texts by number and the question, error, warning and information boxes used
    /// throughout the form.
    /// </summary>
    private CLKomunikaty Teksty;
    /// <summary>
    /// Customer for the proforma. It may be null on entry, in which case Load asks for one and
    /// closes the form if none is chosen. Its id, currency and discount settings go into every
    /// basket item built here.
    /// </summary>
    private CLKontrahent kontrahent;
    /// <summary>
    /// Action wrappers that tie a toolbar button, and for delete and edit also a context menu item,
    /// to a caption. UstawPrzyciski sets their Enabled flags, and the keyboard handlers check those
    /// flags before calling the click handlers.
    /// </summary>
    private CLAkcja anNowaPozycja;
    private CLAkcja anKontrahent;
    /// <summary>
    /// Its Checked state decides whether edSkonto's value or 0 is written into every item's Skonto
    /// each time the totals are recomputed.
    /// </summary>
    private CLAkcja anSkonto;
    private CLAkcja anUsun;
    private CLAkcja anEdytuj;
    private CLAkcja anImportZPliku;
    /// <summary>
    /// Customer's currency number. It indexes the currency name list and the NBP rate dictionary;
    /// when it equals CLOgolne.WalutaDomyslna, the currency net fields are hidden.
    /// </summary>
    private int nr_waluty;
    /// <summary>
    /// Database id of the proforma, 0 while no document exists. The create and import calls set it
    /// (some through ref), and every position operation and the lock release on close use it.
    /// </summary>
    private int doksp_id;
    /// <summary>
    /// Rate table id that goes with kurs; it is passed when a document is created or positions are
    /// imported.
    /// </summary>
    private int id_tabeli_kursu;
    /// <summary>
    /// Warehouse number. The basket constructor presets it; otherwise Load takes it from the first
    /// listed position. The article picker opens on it when it is nonzero.
    /// </summary>
    private int nrMagazynu;
    /// <summary>
    /// Rate that converts the net and gross sums into the PLN fields. It starts at one, UstawKurs
    /// replaces it, and for an existing document Load replaces it again with the document's stored
    /// rate.
    /// </summary>
    private decimal kurs = decimal.One;
    /// <summary>
    /// Article picker kept between additions, so its chosen warehouse persists. It is created by
    /// the basket constructor or lazily by btNowaPozycja.
    /// </summary>
    private FmArtykuly fmArt;
    /// <summary>
    /// Loaded document header, or null for a new proforma. Status "S" locks it against changes.
    /// </summary>
    private CLDokumentSp objdok;
    /// <summary>
    /// Items handed in by the basket constructor. Load adds them once and AddArticlesToList then
    /// sets the field to null.
    /// </summary>
    private List<CLArtykulWKoszyku> itemsFromBasket;

    /// <summary>
    /// Same as the two-argument constructor, but the save and cancel buttons are hidden; Escape
    /// still cancels through FmProforma_KeyDown.
    /// </summary>
    public FmProforma(CLKontrahent kontr, CLDokumentSp _objdok, bool hideBottomButtons)
      : this(kontr, _objdok)
    {
      btZapisz.Visible = false;
      btAnuluj.Visible = false;
    }

    /// <summary>
    /// _objdok is null for a new proforma. kontr may be null, which makes Load show the customer
    /// picker. InitializeComponent must run first because both helpers write to designer-created
    /// controls.
    /// </summary>
    public FmProforma( CLKontrahent kontr, CLDokumentSp _objdok )
    {
      InitializeComponent();

      Teksty = new CLKomunikaty();

      kontrahent = kontr;
      objdok = _objdok;

      PrzypiszTekstyDoKontrolek();
      PrzypiszAkcje();
    }

    /// <summary>
    /// Basket entry point. nrMagazynu is set before SetArticlesForm so the picker opens on that
    /// warehouse, and fmArt must be non-null here because Load adds itemsFromBasket only when both
    /// are set. kontr must not be null, since SetArticlesForm reads its id.
    /// </summary>
    public FmProforma( CLKontrahent kontr, CLDokumentSp _objdok, List<CLArtykulWKoszyku> articles, int nrMag, string uwagi )
    {
      InitializeComponent();

      Teksty = new CLKomunikaty();

      kontrahent = kontr;
      objdok = _objdok;

      PrzypiszTekstyDoKontrolek();
      PrzypiszAkcje();

      edUwagi.Text = uwagi;
      nrMagazynu = nrMag;
      fmArt = SetArticlesForm();
      itemsFromBasket = articles;
    }

    #region Prywatne --------------------------------------------------------------------

    #region Przypisywanie Akcji i tekstow do kontrolek ----------------------------------

    /// <summary>
    /// The F2 and F3 in the captions match the keys handled in FmProforma_KeyDown.
    /// </summary>
    private void PrzypiszAkcje()
    {
      anNowaPozycja = new CLAkcja( "anNowaPozycja", null, null, btNowaPozycja, Teksty.ZwrocTekst( 537 ) + " (F2)", Teksty.ZwrocTekst( 537 ) + " (F2)", "FPN" );
      anKontrahent = new CLAkcja( "anKontrahent", null, null, btKontrahent, Teksty.ZwrocTekst( 536 ) + " (F3)", Teksty.ZwrocTekst( 536 ) + " (F3)", "FPN" );
      anSkonto = new CLAkcja( "anSkonto", null, null, btSkonto, Teksty.ZwrocTekst( 364 ), Teksty.ZwrocTekst( 364 ), "ALL" );
      anUsun = new CLAkcja( "anUsun", null, cmiUsun, btUsun, Teksty.ZwrocTekst( 659 ), Teksty.ZwrocTekst( 659 ), "FPN" );
      anEdytuj = new CLAkcja( "anEdytuj", null, cmiEdytuj, btEdytuj, Teksty.ZwrocTekst( 710 ), Teksty.ZwrocTekst( 710 ), "FPN" );
      anImportZPliku = new CLAkcja( "anImportZPliku", null, null, btImport, Teksty.ZwrocTekst( 1267 ), Teksty.ZwrocTekst( 1267 ), "ALL" );
    }   

    /// <summary>
    /// Both summary rows get identical captions. Their autosized widths therefore match, which
    /// UstawLabele needs when it copies the checked row's positions to the whole-document row.
    /// </summary>
    private void PrzypiszTekstyDoKontrolek()
    {
      lbLiczbaPozycjiZaznaczonychOpis.Text = Teksty.ZwrocTekst( 358 ) + ":";
      lbIloscZaznaczonychOpis.Text = Teksty.ZwrocTekst( 234 ) + ":";
      lbNettoPLNZaznaczonychOpis.Text = Teksty.ZwrocTekst( 239 ) + ":";
      lbBruttoPLNZaznaczonychOpis.Text = Teksty.ZwrocTekst( 242 ) + ":";
      btZapisz.Text = ProfiResource.Zapisz;
      lbWalutaOpis.Text = ProfiResource.Waluta + ":";
      lbRabatZaznaczonychOpis.Text = Teksty.ZwrocTekst( 124 ) + ":";
      lbDetalZaznaczoneOpis.Text = Teksty.ZwrocTekst( 2261 ) + ":";

      lbLiczbaPozycjiCaloscOpis.Text = Teksty.ZwrocTekst( 358 ) + ":";
      lbIloscCaloscOpis.Text = Teksty.ZwrocTekst( 234 ) + ":";
      lbNettoPLNCaloscOpis.Text = Teksty.ZwrocTekst( 239 ) + ":";
      lbBruttoPLNCaloscOpis.Text = Teksty.ZwrocTekst( 242 ) + ":";
      lbRabatCaloscOpis.Text = Teksty.ZwrocTekst( 124 ) + ":";
      lbDetalCaloscOpis.Text = Teksty.ZwrocTekst( 2261 ) + ":";

      lbUwagi.Text = ProfiResource.Uwagi;
      cbDrukowanie.Text = Teksty.ZwrocTekst( 373 );
      btAnuluj.Text = ProfiResource.Anuluj;
      lbSkonto.Text = ProfiResource.Skonto;
      btHistoria.Text = Teksty.ZwrocTekst( 134 );
      this.Text = Teksty.ZwrocTekst( 893 );
      btDodajWZ.ToolTipText = Teksty.ZwrocTekst( 1253 );
      btEksport.ToolTipText = "Eksport w formacie RZ";
      btRZ.ToolTipText = Teksty.ZwrocTekst( 1290 );
    }

    /// <summary>
    /// Places the summary fields from left to right using their current autosized widths. Each
    /// caption starts Odstep pixels after the previous box, and each box starts Przesuniecie pixels
    /// after its caption. In the default currency the currency net pair is hidden and skipped, so
    /// net PLN moves left.
    /// </summary>
    private void UstawLabele()
    {
      if ( nr_waluty == CLOgolne.WalutaDomyslna )
      {
        edNettoWalZaznaczonych.Visible = false;
        lbNettoWalZaznaczonychOpis.Visible = false;
        edNettoWalCalosc.Visible = false;
        lbNettoWalCaloscOpis.Visible = false;
      }
      else
      {
        edNettoWalZaznaczonych.Visible = true;
        lbNettoWalZaznaczonychOpis.Visible = true;
        edNettoWalCalosc.Visible = true;
        lbNettoWalCaloscOpis.Visible = true;
      }

      // Example: if lbZaznaczonePozycje ends at x=114 and the count caption is 72 wide, the
      // caption goes to 144 and its box to 144+72+3=219.
      int Odstep = 30;
      int Przesuniecie = 3;

      //Zaznaczone
      //Pozycje 
      lbLiczbaPozycjiZaznaczonychOpis.Left = lbZaznaczonePozycje.Right + Odstep;
      edLiczbaPozycjiZaznaczonych.Left = lbLiczbaPozycjiZaznaczonychOpis.Right + Przesuniecie;

      //Ilosc
      lbIloscZaznaczonychOpis.Left = edLiczbaPozycjiZaznaczonych.Right + Odstep;
      edIloscZaznaczona.Left = lbIloscZaznaczonychOpis.Right + Przesuniecie;


      //Netto
      if ( nr_waluty != CLOgolne.WalutaDomyslna )
      {
        // In a foreign currency, the currency net pair sits between quantity and PLN net.
        lbNettoWalZaznaczonychOpis.Left = edIloscZaznaczona.Right + Odstep;
        edNettoWalZaznaczonych.Left = lbNettoWalZaznaczonychOpis.Right + Przesuniecie;

        lbNettoPLNZaznaczonychOpis.Left = edNettoWalZaznaczonych.Right + Odstep;
      }
      else
        lbNettoPLNZaznaczonychOpis.Left = edIloscZaznaczona.Right + Odstep;

      edNettoPLNZaznaczonych.Left = lbNettoPLNZaznaczonychOpis.Right + Przesuniecie;

      //Brutto
      lbBruttoPLNZaznaczonychOpis.Left = edNettoPLNZaznaczonych.Right + Odstep;
      edBruttoPLNZaznaczonych.Left = lbBruttoPLNZaznaczonychOpis.Right + Przesuniecie;

      //Rabat
      lbRabatZaznaczonychOpis.Left = edBruttoPLNZaznaczonych.Right + Odstep;
      edRabatZaznaczonych.Left = lbRabatZaznaczonychOpis.Right + Przesuniecie;

      //Detal brutto
      lbDetalZaznaczoneOpis.Left = edRabatZaznaczonych.Right + Odstep;
      edDetalZaznaczone.Left = lbDetalZaznaczoneOpis.Right + Przesuniecie;

      //Całość
      //Pozycje 
      lbLiczbaPozycjiCaloscOpis.Left = lbLiczbaPozycjiZaznaczonychOpis.Left;
      // The whole-document row copies the Left values of the checked row, so both rows share the
      // same columns.
      edLiczbaPozycjiCalosc.Left = edLiczbaPozycjiZaznaczonych.Left;

      //Ilosc
      lbIloscCaloscOpis.Left = lbIloscZaznaczonychOpis.Left;
      edIloscCalosc.Left = edIloscZaznaczona.Left;

      //Netto
      if ( nr_waluty != CLOgolne.WalutaDomyslna )
      {
        lbNettoWalCaloscOpis.Left = lbNettoWalZaznaczonychOpis.Left;
        edNettoWalCalosc.Left = edNettoWalZaznaczonych.Left;

        lbNettoPLNCaloscOpis.Left = lbNettoPLNZaznaczonychOpis.Left;
      }
      else
        lbNettoPLNCaloscOpis.Left = lbNettoPLNZaznaczonychOpis.Left;

      edNettoPLNCalosc.Left = edNettoPLNZaznaczonych.Left;

      //Brutto
      lbBruttoPLNCaloscOpis.Left = lbBruttoPLNZaznaczonychOpis.Left;
      edBruttoPLNCalosc.Left = edBruttoPLNZaznaczonych.Left;

      //Rabat
      lbRabatCaloscOpis.Left = lbRabatZaznaczonychOpis.Left;
      edRabatCalosc.Left = edRabatZaznaczonych.Left;

      //Detal brutto
      lbDetalCaloscOpis.Left = lbDetalZaznaczoneOpis.Left;
      edDetalCalosc.Left = edDetalZaznaczone.Left;
    }

    #endregion

    #region EDYCJA POZYCJI DOKUMENTU ----------------------------------------------------

    /// <summary>
    /// Deletes the checked rows, or the selected row when none are checked, after the user
    /// confirms. Items whose Rodzaj is 'K' are left out of the batch.
    /// </summary>
    private void btUsun_Click(object sender, EventArgs e)
    {
      if (Teksty.Pytanie(550) != DialogResult.Yes) return;
      
      // With nothing checked, the selected row is checked so that the single loop below handles
      // both cases.
      if (tvPozycje.CheckedItems.Count == 0)
        tvPozycje.SelectedItems[0].CheckBoxState = CheckState.Checked;

      var zwrot = new ZWSprzedaz();
      bool czyTrzebaWypelnijListe = false;

      // Each entry has the form "PozId|PozIdReg", for example "15|0" for a position with no
      // PozIdReg. All entries are sent in one call together with the document id.
      var listaLiczbRozdzielonych = new List<string>();

      foreach (ContainerListViewItem lvi in tvPozycje.CheckedItems)
      {
        var artk = (CLArtykulWKoszyku)lvi.Tag;

        if (artk.Artykul.Rodzaj == 'K') continue;

        // A position with PozIdReg above zero makes the list rebuild from the database instead of
        // only removing the checked rows.
        if (artk.PozIdReg > 0)
          czyTrzebaWypelnijListe = true;

        listaLiczbRozdzielonych.Add(artk.PozId.ToString() + "|" + artk.PozIdReg);
      }   
      

      // On failure an error is shown and the rows stay in the list.
      if (!zwrot.SkasujPozycjeProformyPlus(listaLiczbRozdzielonych.ToArray(), doksp_id, CLUzytkownik.Uzytkownik.Uzyt_id))
      {
        Teksty.Blad(644);
        return;
      }

      if (czyTrzebaWypelnijListe)
        WypelnijListe();
      else
        tvPozycje.Items.RemoveRange(tvPozycje.CheckedItems);

      // The checked set is emptied before the recompute, so the checked summary starts from zero.
      tvPozycje.CheckedItems.Clear();

      PrzeliczKoszyk();

      // The first visible row is selected again so edit and delete stay available. With an empty
      // list nothing is selected, and UstawPrzyciski then disables them.
      if ( tvPozycje.Items.Count > 0 )
        tvPozycje.SetItemSelected( tvPozycje.FirstVisibleItem, true, true, true );

      UstawPrzyciski();
    }

    /// <summary>
    /// Opens the position editor for the first selected row; 'K' items are not editable. The editor
    /// receives the row's own item object, and artk is read after OK, so the new values are redrawn
    /// into the same row.
    /// </summary>
    private void btEdytuj_Click( object sender, EventArgs e )
    {
      ContainerListViewItem lvi = tvPozycje.SelectedItems[ 0 ];
      var artk = ( CLArtykulWKoszyku )lvi.Tag;
      if ( artk.Artykul.Rodzaj == 'K' )
        return;

      var fmEdycjaP = new FmEdycjaPozycji( CLPozycja.ZaladujPozycje( artk.PozId ), kontrahent, true, true, artk, doksp_id, false, "6", 0 );
      if ( fmEdycjaP.ShowDialog() == DialogResult.OK )
      {
        // DodajArtykulDoListy returns early for a zero quantity, so a row whose quantity fell to
        // zero or below is removed here.
        if ( artk.Ilosc > 0 )
          DodajArtykulDoListy( artk, true, -1, lvi );
        else
          tvPozycje.Items.Remove( lvi );
        
        PrzeliczKoszyk();
        UstawPrzyciski();
      }
    }

    #endregion

    /// <summary>
    /// Toggles the discount. PrzeliczKoszyk writes either edSkonto.Value or 0 into every item's
    /// Skonto before summing.
    /// </summary>
    private void btSkonto_Click( object sender, EventArgs e )
    {
      anSkonto.Checked = !anSkonto.Checked;
      PrzeliczKoszyk();
      UstawPrzyciski();
      return;
    }

    /// <summary>
    /// Lets the user pick a customer. On OK it replaces kontrahent, switches the currency and
    /// fetches a fresh rate. Load calls it when no customer was passed, and F3 calls it; the
    /// toolbar button itself is hidden by the designer.
    /// </summary>
    private void btKontrahent_Click( object sender, EventArgs e )
    {
      var fmKontrahenci = new FmWyborKontr(0);
      fmKontrahenci.ShowDialog();
      if (fmKontrahenci.DialogResult != DialogResult.OK) return;

      lbKontrahent.Text = fmKontrahenci.ZwrocWybranegoKontrahenta().Nazwa;
      kontrahent = fmKontrahenci.ZwrocWybranegoKontrahentaCalosc();
      nr_waluty = kontrahent.Nr_waluty;
      UstawKurs();
      UstawPrzyciski();
    }

    /// <summary>
    /// The order of steps matters. A customer must exist before the currency, rate and columns are
    /// set up. The columns must exist before WypelnijListe fills cells by ProfColumnOrder index.
    /// The document's stored rate then overrides the one from UstawKurs.
    /// </summary>
    private void FmProforma_Load( object sender, EventArgs e )
    {
      // Without a customer the picker is shown. If it is cancelled, the form closes at once.
      if (kontrahent == null) btKontrahent_Click(null, null);

      if (kontrahent == null)
      {
        Close();
        return;
      }

      nr_waluty = kontrahent.Nr_waluty;
      // nr_waluty indexes the currency name list directly.
      lbWaluta.Text = Waluty.ZwrocNazwyWalut()[nr_waluty];

      //netto waluta
      lbNettoWalZaznaczonychOpis.Text = Waluty.ZwrocNazwyWalut()[nr_waluty];
      lbNettoWalCaloscOpis.Text = Waluty.ZwrocNazwyWalut()[nr_waluty]; 

      lbKontrahent.Text = kontrahent.Nazwa + " (" + kontrahent.Skrot + ")";

      edSkonto.Value = 0;

      UstawKurs();

      ZbudujListe();

      if (objdok != null)
      {
        // An existing document is converted with its stored rate, not with today's rate.
        kurs = objdok.Kurs;

        edSkonto.Value = objdok.Skonto;
        edUwagi.Text = objdok.Uwagi;
        cbDrukowanie.Checked = objdok.DrukowanieUwag == "T" ? true : false;

        doksp_id = objdok.DokId;
        WypelnijListe();

        // Status "S" disables saving, and UstawPrzyciski also blocks add, delete, edit and
        // customer change for it.
        if (objdok.Status == "S")                        
          btZapisz.Enabled = false;
      }

      // The warehouse follows the first position when the document has any, so the picker later
      // opens on it.
      if (tvPozycje.Items.Count > 0)
        nrMagazynu = (tvPozycje.Items[0].Tag as CLArtykulWKoszyku).Artykul.NrMagazynu;
      
      UstawPrzyciski();

      // In the basket flow a document id must exist before the items are stored under it.
      if (fmArt != null && itemsFromBasket != null)
      {
        if (doksp_id == 0)
          CreateNewProformDocument();
        AddArticlesToList();
      }

      PrzeliczKoszyk();
    }

    /// <summary>
    /// Adds the basket items as rows; items with zero quantity get no row. For each non-'K' row it
    /// then builds the position editor with that row's item and doksp_id and calls
    /// ZapiszArtykulClick without showing the dialog. The loop covers every row in the list,
    /// including positions already loaded for an existing document.
    /// </summary>
    private void AddArticlesToList()
    {
      foreach (CLArtykulWKoszyku item in itemsFromBasket)
      {
        DodajArtykulDoListy( item, false, -1, null );
      }

      // Cleared so the items cannot be added a second time.
      itemsFromBasket = null;

      for ( int i = 0; i < tvPozycje.Items.Count; i++ )
      {
        var artk = ( CLArtykulWKoszyku )tvPozycje.Items[ i ].Tag;

        if ( artk.Artykul.Rodzaj == 'K' )
          continue;

        var fmEdycjaP = new FmEdycjaPozycji( CLPozycja.ZaladujPozycje( artk.PozId ), kontrahent, true, true, artk, doksp_id, false, "6", 0 );
        fmEdycjaP.ZapiszArtykulClick(null, null);
        fmEdycjaP.Close();
      }
    }

    /// <summary>
    /// Takes today's NBP rate for nr_waluty and remembers its table id; new documents and imports
    /// are given both.
    /// </summary>
    private void UstawKurs()
    {
      var k = new KursNBP( DateTime.Now );
      kurs = k.SlownikKursyNBP[ nr_waluty ];
      id_tabeli_kursu = k.TabelaId;
    }

    /// <summary>
    /// wypelnia liste z pozycjami proformy
    /// </summary>
    private void WypelnijListe()
    {
      // Rebuilds every row from the stored positions of doksp_id. Each row becomes a
      // CLArtykulWKoszyku whose price, discount, quantity and fixed-price flag are then
      // overwritten from the stored values.
      var zwrot = new ZWDokument();
      DataTable poz = zwrot.ZaladujPozycjeDokumentu(doksp_id, "6", "");

      // Redrawing is suspended while all rows are replaced, and EndUpdate below resumes it.
      tvPozycje.BeginUpdate();
      tvPozycje.Items.Clear();

      foreach (DataRow dr in poz.Rows)
      {
        CLArtykul art = CLArtykul.ZwrocArtykul(int.Parse(dr["art_id"].ToString()), kontrahent.Kontr_id, nr_waluty, true, int.Parse(dr["nr_magazynu_poz"].ToString()));
        // The item starts with IlSprzedazna, or 1 when that is not positive; the stored quantity
        // replaces it below.
        var artk = new CLArtykulWKoszyku(art, art.IlSprzedazna > 0 ? art.IlSprzedazna : 1, dr["docelowo"].ToString()[0], dr["zmieniona_nazwa"].ToString(), nr_waluty, kontrahent.Wyliczanie_ujemnego_rabatu, int.Parse(dr["poz_id"].ToString()), int.Parse(dr["nr_stawki_vat"].ToString()), kontrahent.Rodzaj_kraj,
                                         DateTime.Parse(dr["data_modyfikacji"].ToString()), dr["nazwisko_imie"].ToString(), dr["uzyt_id"].ToInt(), 0, kontrahent.Kontr_id, dr["stan_calkowity"].ToDecimal(),
                                         dr["stan_rezerwacji"].ToDecimal(), dr["stan_wz"].ToDecimal(), null);

        artk.Cena = decimal.Parse(dr["cena"].ToString());
        artk.UstawRabat(decimal.Parse(dr["rabat_procentowy"].ToString()), false, false);

        artk.Ilosc = decimal.Parse(dr["ilosc"].ToString());
        artk.SztywnaCena = dr["sztywna_cena"].ToString() == "T" ? true : false;

        // PrzeliczKoszyk, called at the end, sets Skonto again from the anSkonto toggle.
        if (objdok != null)
          artk.Skonto = objdok.Skonto;
        else
          artk.Skonto = edSkonto.Value;

        DodajArtykulDoListy(artk, false, -1, null);
        // PozIdReg is set after the row is drawn; btUsun reads it to decide whether to rebuild the
        // list.
        if (!dr.IsNull("reg_id"))
          artk.PozIdReg = dr["reg_id"].ToInt();
      }

      tvPozycje.EndUpdate();
      PrzeliczKoszyk();

      tvPozycje.SetItemSelected( tvPozycje.FirstVisibleItem, true, true, true );
    }

    /// <summary>
    /// Picks an article, creates the document on first use, and opens the position editor on a new
    /// basket item. An article with Regeneracja_id &gt; 0 is not added locally; the list is rebuilt
    /// instead. When CLOgolne.ArtykulyWKoszyku is set, the handler calls itself to offer another
    /// article, recursing until the user cancels the picker or the editor.
    /// </summary>
    private void btNowaPozycja_Click( object sender, EventArgs e )
    {
      if (fmArt == null)
        fmArt = SetArticlesForm();
      
      if (fmArt.ShowDialog() != DialogResult.OK) return;

      CLArtykul art = fmArt.ZwrocWybranyArtykul();

      // The document is created only after an article is chosen, so cancelling the picker leaves
      // doksp_id at 0.
      if ( doksp_id == 0 )
        CreateNewProformDocument();

      CLArtykulWKoszyku artWKoszyku = ChangeArticleToArticleInBasket(art);

      var fmEdycjaP = new FmEdycjaPozycji( null, kontrahent, true, true, artWKoszyku, doksp_id, false, "6",0 );
      if ( fmEdycjaP.ShowDialog() != DialogResult.OK ) return;

      bool czyTrzebaWypelnic = false;
      if (art.Regeneracja_id > 0)
        czyTrzebaWypelnic = true;
      else
        DodajArtykulDoListy( artWKoszyku, true, -1, null );          

      if (CLOgolne.ArtykulyWKoszyku)       
        btNowaPozycja_Click(null, null);

      if (czyTrzebaWypelnic)
        WypelnijListe();
      else
        PrzeliczKoszyk();

      tvPozycje.Focus();

      UstawPrzyciski();
    }

    /// <summary>
    /// Builds the picker for the current customer with Wybor_Enter set. It opens on nrMagazynu when
    /// that is nonzero, and it needs kontrahent to be non-null.
    /// </summary>
    private FmArtykuly SetArticlesForm()
    {
      var fmArt = new FmArtykuly(new object());

      if (nrMagazynu != 0)
        fmArt.AktualnieWybranyMagazyn = nrMagazynu;

      fmArt.UstawKontekstKontrahenta(kontrahent.Kontr_id, kontrahent.Skrot);
      fmArt.Tag = CLModuly.ListaModulow["Artykuly"];
      fmArt.Wybor_Enter = true;

      return fmArt;
    }

    /// <summary>
    /// A returned 0 is reported as error 702, and doksp_id stays 0.
    /// </summary>
    private void CreateNewProformDocument()
    {
      var zwrot = new ZWSprzedaz();
      doksp_id = zwrot.UtworzNowaProforme(kontrahent.Kontr_id, CLUzytkownik.Uzytkownik.Uzyt_id, kurs, nr_waluty, id_tabeli_kursu);

      if (doksp_id == 0)
      {
        Teksty.Blad(702);
        return;
      }
    }

    /// <summary>
    /// The new item starts with quantity IlSprzedazna, docelowo 'F', position id 0, and stock
    /// levels from the warehouse currently selected in fmArt.
    /// </summary>
    private CLArtykulWKoszyku ChangeArticleToArticleInBasket(CLArtykul art)
    {
      return new CLArtykulWKoszyku(art, art.IlSprzedazna, 'F', art.Nazwa, nr_waluty, kontrahent.Wyliczanie_ujemnego_rabatu, 0, 0, kontrahent.Rodzaj_kraj, DateTime.Now,
                                  CLUzytkownik.Uzytkownik.NazwiskoImie, CLUzytkownik.Uzytkownik.Uzyt_id, 0, kontrahent.Kontr_id, art.Magazyny[fmArt.AktualnieWybranyMagazyn].StanCalkowity, art.Magazyny[fmArt.AktualnieWybranyMagazyn].StanRezerwacji,
                                  art.Magazyny[fmArt.AktualnieWybranyMagazyn].StanWZ, null);
    }
  
    #region Metody do formatowania tekstu -----------------------------------------------

    /// <summary>
    /// Writes one item into a row. When lvi is null, a row is appended (indeks -1) or inserted at
    /// indeks; otherwise the given row is redrawn. An item with zero quantity gets no row at all.
    /// The row's Tag keeps the item, and every other method reads it back from there.
    /// </summary>
    private void DodajArtykulDoListy( CLArtykulWKoszyku artk, bool ustaw_selected, int indeks, ContainerListViewItem lvi )
    {

      if ( artk.Ilosc == 0)
        return;

      CLArtykul art = artk.Artykul;

      if ( lvi == null )
        if ( indeks == -1 )
          lvi = tvPozycje.Items.Add( "" );
        else
          lvi = tvPozycje.Items.Insert( indeks, "" );

      // Free stock is total minus reserved minus WZ, e.g. 10-3-2=5. A negative value is shown as
      // 0.0, and the quantity turns red when free stock is below the ordered quantity, e.g. 5 < 6.
      decimal diff_stan_rezerwacja = artk.StanCalkowity - artk.StanRezerwacji - artk.StanWz;

      lvi.SubItems[ ( int )ProfColumnOrder.NAZWA ].Text = artk.ZmienionaNazwa == "" ? art.Nazwa : artk.ZmienionaNazwa;
      lvi.SubItems[ ( int )ProfColumnOrder.PREFIKS ].Text = art.Prefiks;
      lvi.SubItems[ ( int )ProfColumnOrder.INDEKS ].Text = art.Indeks;
      lvi.SubItems[ ( int )ProfColumnOrder.ILOSC ].Text = artk.Ilosc.ToString();
      lvi.SubItems[ ( int )ProfColumnOrder.CENA_NETTO ].Text = artk.CenaTekst();
      lvi.SubItems[ ( int )ProfColumnOrder.CENA_BRUTTO ].Text = artk.CenaBruttoText();
      lvi.SubItems[ ( int )ProfColumnOrder.NETTO ].Text = artk.WartoscNettoTekst();
      lvi.SubItems[ ( int )ProfColumnOrder.BRUTTO ].Text = artk.WartoscBruttoTekst(CLOgolne.PrzeliczanieDokumentow);
      lvi.SubItems[ ( int )ProfColumnOrder.RABAT ].Text = artk.Rabat.ToString( "#0.0" );
      lvi.SubItems[ ( int )ProfColumnOrder.ROZNICA_STAN_REZERWACJA ].Text = diff_stan_rezerwacja < 0 ? 0.ToString( "#0.0" ) : diff_stan_rezerwacja.ToString( "#0.0" );

      // 'K' rows cannot be checked by the user and show an indeterminate box.
      if ( artk.Artykul.Rodzaj == 'K' )
      {
        lvi.CheckEnabled = false;
        lvi.CheckBoxState = CheckState.Indeterminate;
      }
      if ( diff_stan_rezerwacja < artk.Ilosc )
        lvi.SubItems[ ( int )ProfColumnOrder.ILOSC ].ForeColor = Color.Red;


      lvi.Tag = artk;

      if ( ustaw_selected )
        tvPozycje.SetItemSelected( lvi, true, true, true );

    }
    #endregion

    /// <summary>
    /// The whole-document pass runs first because it also sets every item's Skonto and redraws its
    /// row. The checked pass then reads those same updated items. Layout comes last because field
    /// visibility depends on the currency.
    /// </summary>
    private void PrzeliczKoszyk()
    {
      WypelnijPodsumowanieCalosc();
      WypelnijPodsumowanieZaznaczone();
      UstawLabele();
    }

    /// <summary>
    /// Sums over the checked rows only. Net is price times quantity in the document currency; gross
    /// and retail come from the item. The PLN fields multiply by kurs and round to two places,
    /// while retail is shown unconverted. The discount shown is retail minus gross, times kurs, and
    /// "0" when negative; e.g. retail 120, gross 100, kurs 4.5 gives 90.00.
    /// </summary>
    private void WypelnijPodsumowanieZaznaczone()
    {
      decimal ilZazZaznaczone = 0;
      decimal netZazZaznaczone = 0;
      decimal vatZazZaznaczone = 0;
      decimal bruttoZazZaznaczone = 0;
      decimal detByZazZaznaczone = 0;

      for ( int i = 0; i < tvPozycje.CheckedItems.Count; i++ )
      {
        var artk = ( CLArtykulWKoszyku )tvPozycje.CheckedItems[ i ].Tag;
        if ( anSkonto.Checked )
          artk.Skonto = edSkonto.Value;
        else
          artk.Skonto = 0;
        
        ilZazZaznaczone += artk.Ilosc;
        netZazZaznaczone += artk.Cena * artk.Ilosc;
        vatZazZaznaczone += artk.WartoscVAT(CLOgolne.PrzeliczanieDokumentow);
        detByZazZaznaczone += artk.WartoscDetalBrutto(CLOgolne.PrzeliczanieDokumentow);
        bruttoZazZaznaczone += artk.WartoscBrutto(CLOgolne.PrzeliczanieDokumentow);
      }


      edIloscZaznaczona.Text = ilZazZaznaczone.ToString();
      edLiczbaPozycjiZaznaczonych.Text = tvPozycje.CheckedItems.Count.ToString();
      edNettoWalZaznaczonych.Text = netZazZaznaczone.ToString( "# ### ##0.00" );
      edNettoPLNZaznaczonych.Text = Math.Round( netZazZaznaczone * kurs, 2 ).ToString( "# ### ##0.00" );
      edBruttoPLNZaznaczonych.Text = Math.Round( bruttoZazZaznaczone * kurs, 2 ).ToString( "# ### ##0.00" );
      edDetalZaznaczone.Text = detByZazZaznaczone.ToString("# ### ##0.00");
      var rabatZaznaczone = Math.Round(detByZazZaznaczone * kurs - bruttoZazZaznaczone * kurs, 2);      
      if (rabatZaznaczone >= 0)
        edRabatZaznaczonych.Text = rabatZaznaczone.ToString("# ### ##0.00");
      else
        edRabatZaznaczonych.Text = "0";
    }

    /// <summary>
    /// Same sums over all rows. It also writes the current Skonto into each item and redraws its
    /// row, so cell texts follow the discount toggle.
    /// </summary>
    private void WypelnijPodsumowanieCalosc()
    {
      decimal ilCalosc = 0;
      decimal netCalosc = 0;
      decimal vatCalosc = 0;
      decimal bruttoCalosc = 0;
      decimal detByCalosc = 0;

      for ( int i = 0; i < tvPozycje.Items.Count; i++)
      {
        var lvi = tvPozycje.Items[i];
        var artk = (CLArtykulWKoszyku)lvi.Tag;

        if ( anSkonto.Checked )
          artk.Skonto = edSkonto.Value;
        else
          artk.Skonto = 0;

        // Redraws into the existing row, so no row is added; an item with zero quantity keeps its
        // old cell texts.
        DodajArtykulDoListy( artk, false, -1, lvi );

        ilCalosc += artk.Ilosc;
        netCalosc += artk.Cena * artk.Ilosc;
        vatCalosc += artk.WartoscVAT(CLOgolne.PrzeliczanieDokumentow);
        detByCalosc += artk.WartoscDetalBrutto(CLOgolne.PrzeliczanieDokumentow);
        bruttoCalosc += artk.WartoscBrutto(CLOgolne.PrzeliczanieDokumentow);
      }


      edIloscCalosc.Text = ilCalosc.ToString();
      edLiczbaPozycjiCalosc.Text = tvPozycje.Items.Count.ToString();
      edNettoWalCalosc.Text = netCalosc.ToString("# ### ##0.00");
      edNettoPLNCalosc.Text = Math.Round(netCalosc * kurs, 2).ToString("# ### ##0.00");
      edBruttoPLNCalosc.Text = Math.Round(bruttoCalosc * kurs, 2).ToString("# ### ##0.00");
      edDetalCalosc.Text = detByCalosc.ToString("# ### ##0.00");
      var rabatCalosc = Math.Round(detByCalosc * kurs - bruttoCalosc * kurs, 2);      
      if (rabatCalosc >= 0)
        edRabatCalosc.Text = rabatCalosc.ToString("# ### ##0.00");
      else
        edRabatCalosc.Text = "0";
    }

    /// <summary>
    /// Adds the columns in ProfColumnOrder order. The cell indexes used in DodajArtykulDoListy and
    /// btArtykul depend on it, so a new column needs a matching enum entry at the same position.
    /// </summary>
    private void ZbudujListe()
    {
      tvPozycje.BeginUpdate();
      tvPozycje.Columns.Clear();

      tvPozycje.Columns.Add(ProfiResource.Nazwa, 250, ContentAlignment.MiddleLeft);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(141), 120, ContentAlignment.MiddleLeft);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(216), 100, ContentAlignment.MiddleCenter);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(243), 100, ContentAlignment.MiddleRight );
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(356), 100, ContentAlignment.MiddleRight);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(189), 100, ContentAlignment.MiddleRight);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(190), 100, ContentAlignment.MiddleRight);
      tvPozycje.Columns.Add(Teksty.ZwrocTekst(124) + " %", 80, ContentAlignment.MiddleCenter);

      // Quantity and money columns sort by value rather than by text.
      tvPozycje.Columns[(int)ProfColumnOrder.NAZWA].SortDataType = SortDataType.String;
      tvPozycje.Columns[(int)ProfColumnOrder.PREFIKS].SortDataType = SortDataType.String;
      tvPozycje.Columns[(int)ProfColumnOrder.INDEKS].SortDataType = SortDataType.String;
      tvPozycje.Columns[(int)ProfColumnOrder.ROZNICA_STAN_REZERWACJA].SortDataType = SortDataType.Numeric;
      tvPozycje.Columns[(int)ProfColumnOrder.ILOSC].SortDataType = SortDataType.Numeric;
      tvPozycje.Columns[(int)ProfColumnOrder.CENA_NETTO].SortDataType = SortDataType.Decimal;
      tvPozycje.Columns[(int)ProfColumnOrder.CENA_BRUTTO].SortDataType = SortDataType.Decimal;
      tvPozycje.Columns[(int)ProfColumnOrder.NETTO].SortDataType = SortDataType.Decimal;
      tvPozycje.Columns[(int)ProfColumnOrder.BRUTTO].SortDataType = SortDataType.Decimal;
      tvPozycje.Columns[(int)ProfColumnOrder.RABAT].SortDataType = SortDataType.Decimal;

      tvPozycje.EndUpdate();
    }
    #endregion

    #region Metody akcji chwytajace zdarzenia z kontrolek --------------------------------

    /// <summary>
    /// Editing by double-click or Enter works only when UstawPrzyciski has enabled it.
    /// </summary>
    private void tvPozycje_DoubleClick( object sender, EventArgs e )
    {
      if ( anEdytuj.Enabled )
        btEdytuj_Click( null, null );
    }

    /// <summary>
    /// Only header fields go to ZapiszProforme: notes, the note-print flag as "T"/"N", the
    /// discount, the user and the customer. On failure an error is shown and the form stays open.
    /// </summary>
    private void btZapisz_Click( object sender, EventArgs e )
    {
      var zwrot = new ZWDokument();
      if ( !zwrot.ZapiszProforme( doksp_id, edUwagi.Text, cbDrukowanie.Checked ? "T" : "N", edSkonto.Value, CLUzytkownik.Uzytkownik.Uzyt_id, kontrahent.Kontr_id))
      {
        Teksty.Blad( 644 );
        return;
      }

      DialogResult = DialogResult.OK;
      Close();
    }

    private void btAnuluj_Click( object sender, EventArgs e )
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Runs on every way of closing, including Load's early close, with whatever doksp_id holds at
    /// that moment, which is 0 when no document exists.
    /// </summary>
    private void FmProforma_FormClosed( object sender, FormClosedEventArgs e )
    {
      //Zdjęcie blokady dokumentu
      var zwrot = new ZWDokument();
      zwrot.ZwolnijDokumentDoEdycji(doksp_id, "6", false, 0);
    }

    /// <summary>
    /// Delete and edit need a selected row and an unlocked document; add and customer change need
    /// only an unlocked document. A new proforma, with objdok null, is never locked.
    /// </summary>
    private void UstawPrzyciski()
    {
      ContainerListViewItem lvi = null;

      if (tvPozycje.SelectedItems.Count > 0) 
        lvi = tvPozycje.SelectedItems[ 0 ];

      bool zablokowanaProforma = false;

      if ( objdok != null && objdok.Status == "S")
        zablokowanaProforma = true;

      anNowaPozycja.Enabled = false;
      if ( !zablokowanaProforma )
        anNowaPozycja.Enabled = true;

      anUsun.Enabled = false;
      if ( lvi != null && !zablokowanaProforma )
        anUsun.Enabled = true;

      anEdytuj.Enabled = false;
      if ( lvi != null && !zablokowanaProforma )
        anEdytuj.Enabled = true;

      anKontrahent.Enabled = false;
      if ( !zablokowanaProforma )
        anKontrahent.Enabled = true;
    }

    private void btHistoria_Click( object sender, EventArgs e )
    {
      // A new proforma has no loaded document, so no history to show.
      if ( objdok == null )
        return;
      var fmHistoria = new FmHistoria( objdok.NazwaTabeli, objdok.DokId, objdok.ZwrocSlownikPoleWartosc() );
      fmHistoria.ShowDialog();
    }

    /// <summary>
    /// KeyPreview is on, so these keys reach the form even while the list has focus. Escape cancels
    /// the same way as the button.
    /// </summary>
    private void FmProforma_KeyDown( object sender, KeyEventArgs e )
    {
      if ( e.KeyCode == Keys.F2 && anNowaPozycja.Enabled )
        btNowaPozycja_Click( null, null );
      if ( e.KeyCode == Keys.F3 && anKontrahent.Enabled )
        btKontrahent_Click( null, null );
      if ( e.KeyCode == Keys.Escape )
        btAnuluj_Click( null, null );      
    }

    private void tvPozycje_SelectedItemsChanged( object sender, EventArgs e )
    {
      UstawPrzyciski();
    }

    /// <summary>
    /// Enter behaves like a double-click, and Delete deletes only when delete is enabled.
    /// </summary>
    private void tvPozycje_KeyDown( object sender, KeyEventArgs e )
    {

      if ( e.KeyCode == Keys.Return)
      {
        tvPozycje_DoubleClick( null, null );
        return;
      }

      if ( e.KeyCode == Keys.Delete)
      {
        if ( anUsun.Enabled )
          btUsun_Click( null, null );
        return;
      }        
    }

    /// <summary>
    /// Any change to the notes ticks note printing, including the text set by the basket
    /// constructor and by btDodajWZ. In Load the stored flag is assigned after the notes, so the
    /// stored value wins there.
    /// </summary>
    private void edUwagi_TextChanged(object sender, EventArgs e)
    {
      cbDrukowanie.Checked = true;
    }

    /// <summary>
    /// Imports positions from a chosen document; only a chosen kind that contains 'W' or 'X' is
    /// accepted. The source number plus ", " is appended to the notes before the import runs. When
    /// this creates the proforma, objdok is loaded afterwards so history and the lock check see it.
    /// </summary>
    private void btDodajWZ_Click(object sender, EventArgs e)
    {
      var fmDoc = new FmDokumenty(null, FmDokumenty.TrybDokumentow.WYBOR);
      fmDoc.UstawKontekstKontrahenta(kontrahent.Kontr_id, kontrahent.Skrot);

      if (fmDoc.ShowDialog() != DialogResult.OK) return;

      if (fmDoc.wybrany_rodzaj.IndexOfAny(new char[] { 'W', 'X' }) == -1)
      {
        Teksty.Uwaga(1254);
        return;
      }

      var fmProgres = new FmProgressMaly();
      fmProgres.Pokaz();

      edUwagi.Text += fmDoc.wybrany_numer + ", ";

      bool noweDoc = false;
      // Must be captured before the call, because the call can change doksp_id through ref.
      if (doksp_id == 0)      
        noweDoc = true;

      var zwrot = new ZWSprzedaz();

      if (!zwrot.ImportujPozycjeProformy(ref doksp_id, fmDoc.wybrane_dokid, CLUzytkownik.Uzytkownik.Uzyt_id, kontrahent.Kontr_id, kurs, id_tabeli_kursu, kontrahent.Nr_waluty))
      {
        fmProgres.Zamknij();
        Teksty.Blad(702);
        return;
      }

      if (noweDoc)
        objdok = CLDokumentSp.ZwrocDokumentSp(doksp_id);

      WypelnijListe();
      fmProgres.Zamknij();
    }

    /// <summary>
    /// Column indexes in the order ZbudujListe adds the columns.
    /// </summary>
    private enum ProfColumnOrder
    {
      NAZWA,
      PREFIKS,
      INDEKS,
      ROZNICA_STAN_REZERWACJA,
      ILOSC,
      CENA_NETTO,
      CENA_BRUTTO,
      NETTO,
      BRUTTO,
      RABAT
    }

    /// <summary>
    /// Reads a semicolon-separated CSV in the default encoding and joins each row's fields with "|"
    /// for ImportujPozycjeProformyZPliku, which may create the document. A first result of "BŁĄD"
    /// is shown as error 702 and the list is left as it was. Any other results are written one per
    /// line to a file beside the source, e.g. zam.csv becomes zam_bledy.csv.
    /// </summary>
    private void btImport_Click(object sender, EventArgs e)
    {
      var of = new OpenFileDialog();
      of.RestoreDirectory = true;
      of.Filter = "Pliki CSV (*.csv)|*.csv";
      if (of.ShowDialog() != DialogResult.OK) return;

      var zwrot = new ZWSprzedaz();
      StreamReader sr = new StreamReader(of.FileName, Encoding.Default);

      List<string> linie = new List<string>();

      while (!sr.EndOfStream)
      {
        // Quote characters are removed anywhere in the line, including inside fields.
        string linia = sr.ReadLine().Replace("\"", "");

        // Every line containing PREFIKS in any letter case is skipped, not only the first, and so
        // is a blank line.
        if (linia.ToUpper().IndexOf("PREFIKS") == -1 && linia.Trim() != "") //pomijanie naglówków kolumn
        {
          string[] wiersz = linia.Split(';');

          // A line short of three fields gets empty ones, which the import reports as the line's
          // error; a fourth is kept when present. For example, "AB;123;5" becomes "AB|123|5". The
          // export's header and column order read back this way, with the price dropped.
          if (wiersz.Length < 3)
            Array.Resize(ref wiersz, 3);
          linia = wiersz[0] + "|" + wiersz[1] + "|" + wiersz[2] ;
          if (wiersz.Length > 3)          
            linia = linia + "|" + wiersz[3];

          linie.Add(linia);
        }
      }
      sr.Close();

      var fmProgres = new FmProgressMaly();
      fmProgres.Pokaz();

      // Captured before the call, which can set doksp_id through ref.
      bool nowyDok = false;
      if (doksp_id == 0)
        nowyDok = true;

      var listaBledow = zwrot.ImportujPozycjeProformyZPliku(ref doksp_id, CLUzytkownik.Uzytkownik.Uzyt_id,
                                                            kontrahent.Kontr_id, kurs, id_tabeli_kursu,
                                                            kontrahent.Nr_waluty, kontrahent.Rodzaj_kraj, linie.ToArray());

      fmProgres.Zamknij();

      if (listaBledow.Length > 0)
      {
        if (listaBledow[0] == "BŁĄD")
        {
          Teksty.Blad(702);
          return;
        }

        string sciezka = Path.ChangeExtension(of.FileName, null) + "_bledy.csv";
        StreamWriter sw = new StreamWriter(sciezka, false, Encoding.Default);

        foreach (string blad in listaBledow)
        {
          sw.WriteLine(blad);
        }

        sw.Close();
        Teksty.Uwaga(Teksty.ZwrocTekst(1265) + sciezka);
      }
      else
      {
        Teksty.Informacja(1266);
      }

      // A newly created document is loaded so history and the lock check see it.
      if (nowyDok)      
        objdok = CLDokumentSp.ZwrocDokumentSp(doksp_id);


      WypelnijListe();
    }

    /// <summary>
    /// Writes every row, checked or not, using the article's own name rather than a changed name.
    /// When the loaded document has a discount, the price is reduced and rounded away from zero,
    /// e.g. 10.00 at a discount of 2 becomes 9.80.
    /// </summary>
    private void btEksport_Click(object sender, EventArgs e)
    {
      var exp = new CLExport();
      string sciezka = exp.Export_SciezkaCSV("", true);

      if (string.IsNullOrEmpty(sciezka)) return;

      var sw = new StreamWriter(sciezka, false, Encoding.Default);
      // btImport skips this header line when the file is read back.
      string linia = "PREFIKS;INDEKS;ILOŚĆ;NAZWA;CENA";
      sw.WriteLine(linia);

      foreach (ContainerListViewItem item in tvPozycje.Items)
      {
        var pos = item.Tag as CLArtykulWKoszyku;

        decimal cena = decimal.Parse(pos.Cena.ToString());

        if (objdok != null && objdok.Skonto > 0)
          cena = Math.Round(cena * (1 - objdok.Skonto / 100), 2, MidpointRounding.AwayFromZero);

        linia = pos.Artykul.Prefiks + ";" + pos.Artykul.Indeks + ";" + pos.Ilosc + ";" + pos.Artykul.Nazwa + ";" + cena;

        sw.WriteLine(linia);
      }

      sw.Close();

      Teksty.Informacja(894);
    }

    /// <summary>
    /// After the user confirms, and only for a customer unblocked in one of three ways, each chosen
    /// row goes to ImportujArtykulDoKoszyka with the export rate and the current branch's main
    /// warehouse. The returned header ids are collected per Docelowo value. Each header is then
    /// edited with the notes text and unlocked, and it is passed to UsunRZ_JezeliPusta when no item
    /// returned messages.
    /// </summary>
    private void btRZ_Click(object sender, EventArgs e)
    {
      bool czyDodacDoUwag = true;

      if (Teksty.Pytanie(1293) != DialogResult.Yes)
        return;
      
      // The answer is asked for up front but acted on only after every header has been handled.
      DialogResult result = System.Windows.Forms.MessageBox.Show("Czy chcesz usunąć proformę po utwórzeniu RZ?", "", MessageBoxButtons.YesNo);

      var zwrot = new ZWSprzedaz();

      if (kontrahent.Odblokowany || kontrahent.OdblokowanyCzasowo || kontrahent.OdblokowanyGotowka)
      {
        var progress = new FmProgressMaly();
        progress.Pokaz();

        decimal kursDn = KursExportowy.ZwrocKursyExportowe()[nr_waluty];
        int idTabeliKursu = KursExportowy.TabelaId;
        int magId = CLListaFilii.ZwrocWszystkieFilie()[CLOgolne.AktualnieWybranaFilia].ZwrocMagazynGlowny().NrMagazynu;

        var rzIdList = new List<int>();
      
        // When no rows are checked, every row is sent.
        var wybranePozycje = tvPozycje.CheckedItems.Count == 0 ? tvPozycje.Items.ToList() : tvPozycje.CheckedItems;
        
        var slownikNaglowkow = new Dictionary<char, int>();

        foreach (var lvi in wybranePozycje)
        {
          var zPozycji = lvi.Tag as CLArtykulWKoszyku;

          var art = zPozycji.Artykul;
          int wartoscPoAktualizacji;
          // wartoscPoAktualizacji starts as the header id already recorded for this Docelowo, or 0
          // the first time. The call updates it through ref, and only the first value is stored in
          // the dictionary.
          bool czyDokKlucz = slownikNaglowkow.TryGetValue(zPozycji.Docelowo, out wartoscPoAktualizacji);

          // The document's user is used when CLOgolne.TurnoverPR is set and a document is loaded;
          // otherwise the current user.
          int pr_id = 0;
          if (CLOgolne.TurnoverPR && objdok != null)
            pr_id = objdok.UzytId;
          else
            pr_id = CLUzytkownik.Uzytkownik.Uzyt_id;

          string[] komunikaty_bledow = zwrot.ImportujArtykulDoKoszyka(art.Prefiks, art.Indeks, zPozycji.Ilosc, zPozycji.ZmienionaNazwa,
                                                                      zPozycji.Cena, zPozycji.Rabat, zPozycji.Docelowo.ToString(), pr_id,
                                                                      kontrahent.Kontr_id, kontrahent.Kontr_id, kursDn, nr_waluty, magId, idTabeliKursu, true, false, false, ref wartoscPoAktualizacji, true, "");

          if (!czyDokKlucz)
            slownikNaglowkow.Add(zPozycji.Docelowo, wartoscPoAktualizacji);

          // A null result means no messages. A first message starting with 'B' stops the whole run
          // at once. Any other messages clear czyDodacDoUwag. When there is more than one message,
          // the first "|" field of the third one, if not "0", is collected as an id for the notes.
          if (komunikaty_bledow != null)
          {
            if (komunikaty_bledow[0][0] == 'B')
            {
              progress.Zamknij();
              Teksty.Blad(569);
              return;
            }

            czyDodacDoUwag = false;
                      
            if (komunikaty_bledow.Length > 1)
            {
              string[] info = komunikaty_bledow[2].Split('|');
              if (info[0] != "0")
                rzIdList.Add(int.Parse(info[0]));
            }
          }
        }

        var wartoscUwagi = Teksty.ZwrocTekst(1292);

        if (objdok != null)
          wartoscUwagi += " " + objdok.Numer;

        var zwrotDok = new ZWDokument();

        // w marks the first header, so notes for the collected ids are assigned only once.
        int w = 0;
        foreach (var item in slownikNaglowkow)
        {
          var docelowo = item.Key.ToString();
          var idNaglowka = item.Value;
          // If an edit fails, every collected header is unlocked before returning.
          if (!zwrotDok.EdytujDokumentWZ(idNaglowka, wartoscUwagi, 'N', CLOgolne.UzytkownikSprzedazyId, docelowo, 'T', "B", "B", -1))
          {
            progress.Zamknij();
            foreach (int naglowek in slownikNaglowkow.Values)
              zwrotDok.ZwolnijDokumentDoEdycji(naglowek, "X", false, CLUzytkownik.Uzytkownik.Uzyt_id);
            Teksty.Blad(644);
            return;
          }

          if (w == 0)
          {
            if (!zwrot.PrzypiszUwagiDoOczekujacych(rzIdList.ToArray(), wartoscUwagi, false))
            {
              Teksty.Blad(644);
            }
          }

          zwrotDok.ZwolnijDokumentDoEdycji(idNaglowka, "X", false, CLUzytkownik.Uzytkownik.Uzyt_id);

          // czyDodacDoUwag is still true only if no item returned any messages.
          if (czyDodacDoUwag)
            zwrot.UsunRZ_JezeliPusta(idNaglowka);

          w++;
        }

        progress.Zamknij();

        if (result == DialogResult.Yes)
        {
          if (zwrotDok.SkasujProformePlus(doksp_id, CLUzytkownik.Uzytkownik.Uzyt_id))
          {
            Teksty.Informacja("Proforma została skasowana!");
          }
          else
          {
            Teksty.Informacja("Wystąpił błąd podczas kasowania proformy");
          }
        }

        Teksty.Informacja(1291);
      }
      else
        Teksty.Uwaga("Nie można utworzyć RZ. Kontrahent jest zablokowany.");

    }

    /// <summary>
    /// Opens the article browser in the current branch and nrMagazynu, positioned at the selected
    /// row's PREFIKS and INDEKS cells (1 and 2).
    /// </summary>
    private void btArtykul_Click(object sender, EventArgs e)
    {
      if (tvPozycje.SelectedItems.Count == 0) return;

      ContainerListViewItem item = tvPozycje.SelectedItems[0];

      var fm = new FmArtykuly(null){Tag = CLModuly.ListaModulow["Artykuly"]};
      fm.UstawMagazynFilie(CLOgolne.AktualnieWybranaFilia, nrMagazynu);
      fm.ArtNaPoczatek = item.SubItems[1].Text + item.SubItems[2].Text;
      fm.ShowDialog();
    }

    /// <summary>
    /// Unchecks every row, 'K' rows included, and refreshes only the checked totals, since the
    /// whole-document totals do not depend on checks.
    /// </summary>
    private void btOdznacz_Click(object sender, EventArgs e)
    {
      foreach (ContainerListViewItem item in tvPozycje.Items)
      {
        item.CheckBoxState = CheckState.Unchecked;
      }

      WypelnijPodsumowanieZaznaczone();
    }

    /// <summary>
    /// Checks every row, 'K' rows included, and refreshes only the checked totals.
    /// </summary>
    private void btZaznacz_Click(object sender, EventArgs e)
    {
      foreach (ContainerListViewItem item in tvPozycje.Items)
      {
        item.CheckBoxState = CheckState.Checked;
      }

      WypelnijPodsumowanieZaznaczone();
    }

    /// <summary>
    /// Every change to a checkbox refreshes the checked summary row.
    /// </summary>
    private void tvPozycje_ItemCheckedChange(object sender, ContainerListViewEventArgs e)
    {
      WypelnijPodsumowanieZaznaczone();
    }

    #endregion

  }
}
