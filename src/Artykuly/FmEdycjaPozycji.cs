using System;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
	/// <summary>
	/// Edits one line: its quantity, net price (or discount off the retail price), name, remarks and fixed-price
	/// mark. Zapisz stores it and closes with OK; on a correction ("K") it stores nothing and closes with Retry,
	/// handing the price back. The basket line given is changed in place only when saved.
	/// </summary>
	public class FmEdycjaPozycji : Form
	{
		private Label lbArtykul;
		private Label lbDetal;
		private Label lbStan;
		private Label lbModyfikacja;
		private Label lbIlosc;
		private NumericUpDown edIlosc;
		private Label lbCena;
		private NumericUpDown edCena;
		private Label lbRabat;
		private NumericUpDown edRabat;
		private Label lbNazwa;
		private TextBox edNazwa;
		private Label lbUwagi;
		private TextBox edUwagi;
		private CheckBox cbSztywnaCena;
		private Label lbWartosc;
		private Button btZapisz;
		private Button btAnuluj;

		private readonly CLArtykulWKoszyku artykul;
		private readonly bool koszyk;
		private readonly int dokspId;
		private readonly string rodzaj;
		private readonly decimal kurs;
		private readonly CLKomunikaty Teksty = new CLKomunikaty();
		private bool ustawianie;
		private readonly decimal iloscPrzed;
		private readonly decimal cenaPrzed;
		private readonly decimal rabatPrzed;

		/// <param name="pozycja">The stored line; null for a basket line not stored yet.</param>
		/// <param name="kontrahent">The document's contractor; null when it has none.</param>
		/// <param name="edycja">The line may be changed; otherwise it is only shown.</param>
		/// <param name="koszyk">A line of a proforma: one without an id is added to dokspId, a quantity of 0 removes it.</param>
		/// <param name="artykul">The line as a basket line; null: made from pozycja.</param>
		/// <param name="rezerwacja">The quantity is reserved on the warehouse (WZ lines not invoiced yet); not read here.</param>
		/// <param name="rodzaj">The document's kind; "K" a correction, which takes the price only; "O" a pending reservation line.</param>
		/// <param name="kurs">The document's rate, for its values in the home currency; 0 none.</param>
		public FmEdycjaPozycji(CLPozycja pozycja, CLKontrahent kontrahent, bool edycja, bool koszyk, CLArtykulWKoszyku artykul, int dokspId,
			bool rezerwacja, string rodzaj, decimal kurs = 0)
		{
			InitializeComponent();
			if (artykul == null)
			{
				int nrWaluty = kontrahent != null ? kontrahent.Nr_waluty : pozycja.NrWalutyZbytu;
				artykul = new CLArtykulWKoszyku(CLArtykul.ZwrocArtykul(pozycja.ArtId, pozycja.KontrId, nrWaluty, true, pozycja.NrMagazynuPoz), pozycja.Ilosc,
					pozycja.Docelowo[0], pozycja.ZmienionaNazwa, nrWaluty, kontrahent != null && kontrahent.Wyliczanie_ujemnego_rabatu, pozycja.PozId,
					pozycja.NrStawkVat, kontrahent != null ? kontrahent.Rodzaj_kraj : "K", pozycja.DataModyfikacji, pozycja.Uzytkownik, pozycja.UzytId,
					pozycja.RegId, pozycja.KontrId, pozycja.StanCalkowity, pozycja.StanRezerwacji, pozycja.StanWz, pozycja.Uwagi);
				artykul.Cena = pozycja.Cena;
				artykul.UstawRabat(pozycja.Rabat, false, false);
				artykul.SztywnaCena = pozycja.SztywnaCena == "T";
			}
			this.artykul = artykul;
			this.koszyk = koszyk;
			this.dokspId = dokspId;
			this.rodzaj = rodzaj;
			this.kurs = kurs;

			iloscPrzed = artykul.Ilosc;
			cenaPrzed = artykul.Cena;
			rabatPrzed = artykul.Rabat;

			CLArtykul art = artykul.Artykul;
			lbArtykul.Text = art.Prefiks + " " + art.Indeks + "  " + art.Nazwa;
			lbDetal.Text = "Cena detaliczna netto: " + art.Detal.ToString("0.00");
			lbStan.Text = "Stan: " + artykul.StanCalkowity.ToString("0.##") + "   rezerwacje: " + artykul.StanRezerwacji.ToString("0.##") + "   WZ: " + artykul.StanWz.ToString("0.##");
			lbModyfikacja.Text = artykul.PozId == 0 ? "" : "Zmiana: " + artykul.DataModyfikacji.ToString("yyyy-MM-dd HH:mm") + " " + artykul.Uzytkownik;
			ustawianie = true;
			edIlosc.Value = artykul.Ilosc;
			edCena.Value = artykul.Cena;
			edRabat.Value = Math.Max(edRabat.Minimum, artykul.Rabat);
			ustawianie = false;
			edNazwa.Text = artykul.ZmienionaNazwa == "" ? art.Nazwa : artykul.ZmienionaNazwa;
			edUwagi.Text = artykul.Uwagi;
			cbSztywnaCena.Checked = artykul.SztywnaCena;
			PokazWartosc();

			foreach (Control kontrolka in new Control[] { edIlosc, edCena, edRabat, edNazwa, edUwagi, cbSztywnaCena, btZapisz })
				kontrolka.Enabled = edycja;
		}

		public decimal ZwrocIlosc()
		{
			return edIlosc.Value;
		}

		public string ZwrocIloscText()
		{
			return edIlosc.Value.ToString("0.####");
		}

		public string ZwrocCeneNettoText()
		{
			return edCena.Value.ToString("0.00");
		}

		public string ZwrocCeneBruttoText()
		{
			return Math.Round(edCena.Value * (1 + artykul.VatProcent / 100), 2, MidpointRounding.AwayFromZero).ToString("0.00");
		}

		public string ZwrocNazwe()
		{
			return edNazwa.Text;
		}

		public string ZwrocUwagi()
		{
			return edUwagi.Text;
		}

		private void PokazWartosc()
		{
			lbWartosc.Text = "Wartość netto: " + artykul.WartoscNettoTekst() + "   brutto: " + artykul.WartoscBruttoTekst(CLOgolne.PrzeliczanieDokumentow)
				+ (kurs > 0 ? "   netto PLN: " + Math.Round(artykul.WartoscNetto * kurs, 2).ToString("N2") : "");
		}

		private void edCena_ValueChanged(object sender, EventArgs e)
		{
			if (ustawianie)
				return;
			ustawianie = true;
			artykul.Cena = edCena.Value;
			edRabat.Value = Math.Max(edRabat.Minimum, artykul.Rabat);
			ustawianie = false;
			PokazWartosc();
		}

		private void edRabat_ValueChanged(object sender, EventArgs e)
		{
			if (ustawianie)
				return;
			ustawianie = true;
			// The discount is taken off the gross retail price where prices are shown gross.
			artykul.UstawRabat(edRabat.Value, true, !CLOgolne.NettoBrutto);
			edCena.Value = artykul.Cena;
			ustawianie = false;
			PokazWartosc();
		}

		private void edIlosc_ValueChanged(object sender, EventArgs e)
		{
			artykul.Ilosc = edIlosc.Value;
			PokazWartosc();
		}

		/// <summary>
		/// Unless saved, the basket line gets back what it held.
		/// </summary>
		private void FmEdycjaPozycji_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				return;
			artykul.Ilosc = iloscPrzed;
			artykul.Cena = cenaPrzed;
			artykul.UstawRabat(rabatPrzed, false, false);
		}

		/// <summary>
		/// Stores the line as the dialog holds it (also called without showing the dialog) and closes.
		/// </summary>
		public void ZapiszArtykulClick(object sender, EventArgs e)
		{
			if (rodzaj == "K")
			{
				DialogResult = DialogResult.Retry;
				return;
			}
			string nazwa = edNazwa.Text == artykul.Artykul.Nazwa ? "" : edNazwa.Text;
			char sztywna = cbSztywnaCena.Checked ? 'T' : 'N';
			int uzytId = CLUzytkownik.Uzytkownik.Uzyt_id;
			bool zapisano = true;
			if (koszyk && artykul.PozId == 0)
			{
				if (artykul.Ilosc > 0)
				{
					CLArtykul art = artykul.Artykul;
					int regId = 0;
					if (art.Regeneracja_id > 0)
					{
						// The regeneration core goes on the proforma with it, at its own price.
						CLArtykul wklad = CLArtykul.ZwrocArtykul(art.Regeneracja_id, artykul.KontrId, artykul.NrWaluty, false, art.NrMagazynu);
						regId = new ZWSprzedaz().NowaPozycjaProformyPlus(dokspId, wklad.Art_id, 0, uzytId, artykul.Ilosc, wklad.DetalRabat, 0, wklad.NrStawkiVat,
							artykul.NrWaluty, art.NrMagazynu, "", 'N', false, artykul.Docelowo);
					}
					artykul.PozId = new ZWSprzedaz().NowaPozycjaProformyPlus(dokspId, art.Art_id, regId, uzytId, artykul.Ilosc, artykul.Cena, artykul.Rabat,
						artykul.NrStawkiVat, artykul.NrWaluty, art.NrMagazynu, nazwa, sztywna, true, artykul.Docelowo);
					artykul.PozIdReg = regId;
					zapisano = artykul.PozId > 0;
				}
			}
			else if (koszyk && artykul.Ilosc == 0)
				zapisano = new ZWSprzedaz().SkasujPozycjeProformyPlus(new[] { artykul.PozId + "|" + artykul.PozIdReg }, dokspId, uzytId);
			else
				zapisano = new ZWPozycje().EdytujPozycje(artykul.PozId, artykul.Ilosc, artykul.Cena, artykul.Rabat, nazwa, edUwagi.Text, sztywna, rodzaj == "O", uzytId);
			if (!zapisano)
			{
				Teksty.Blad(700);
				return;
			}
			artykul.ZmienionaNazwa = nazwa;
			artykul.Uwagi = edUwagi.Text;
			artykul.SztywnaCena = cbSztywnaCena.Checked;
			DialogResult = DialogResult.OK;
		}

		private static Label Etykieta(string tekst, int x, int y, int szerokosc)
		{
			return new Label { Text = tekst, Location = new System.Drawing.Point(x, y), Size = new System.Drawing.Size(szerokosc, 16) };
		}

		private static NumericUpDown Liczba(string nazwa, int y, decimal minimum, decimal maksimum, int miejsca)
		{
			return new NumericUpDown
			{
				Name = nazwa, Location = new System.Drawing.Point(130, y), Size = new System.Drawing.Size(110, 20),
				Minimum = minimum, Maximum = maksimum, DecimalPlaces = miejsca
			};
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			lbArtykul = Etykieta("", 12, 12, 420);
			lbArtykul.Name = "lbArtykul";
			lbArtykul.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
			lbDetal = Etykieta("", 12, 32, 420);
			lbStan = Etykieta("", 12, 50, 420);
			lbModyfikacja = Etykieta("", 12, 68, 420);
			lbIlosc = Etykieta("Ilość:", 12, 98, 110);
			edIlosc = Liczba("edIlosc", 95, 0, 1000000, 3);
			edIlosc.ValueChanged += edIlosc_ValueChanged;
			lbCena = Etykieta("Cena netto:", 12, 126, 110);
			edCena = Liczba("edCena", 123, 0, 100000000, 2);
			edCena.ValueChanged += edCena_ValueChanged;
			lbRabat = Etykieta("Rabat %:", 12, 154, 110);
			edRabat = Liczba("edRabat", 151, -1000, 100, 2);
			edRabat.ValueChanged += edRabat_ValueChanged;
			cbSztywnaCena = new CheckBox { Name = "cbSztywnaCena", Text = "Sztywna cena", Location = new System.Drawing.Point(260, 124), Size = new System.Drawing.Size(170, 20) };
			lbNazwa = Etykieta("Nazwa:", 12, 182, 110);
			edNazwa = new TextBox { Name = "edNazwa", Location = new System.Drawing.Point(130, 179), Size = new System.Drawing.Size(300, 20) };
			lbUwagi = Etykieta("Uwagi:", 12, 210, 110);
			edUwagi = new TextBox { Name = "edUwagi", Location = new System.Drawing.Point(130, 207), Size = new System.Drawing.Size(300, 20) };
			lbWartosc = Etykieta("", 12, 240, 420);
			btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", Location = new System.Drawing.Point(246, 268), Size = new System.Drawing.Size(90, 23) };
			btZapisz.Click += ZapiszArtykulClick;
			btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(342, 268), Size = new System.Drawing.Size(90, 23) };
			AcceptButton = btZapisz;
			CancelButton = btAnuluj;
			ClientSize = new System.Drawing.Size(444, 303);
			Controls.AddRange(new Control[] { lbArtykul, lbDetal, lbStan, lbModyfikacja, lbIlosc, edIlosc, lbCena, edCena, lbRabat, edRabat, cbSztywnaCena,
				lbNazwa, edNazwa, lbUwagi, edUwagi, lbWartosc, btZapisz, btAnuluj });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FmEdycjaPozycji";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Edycja pozycji";
			FormClosed += FmEdycjaPozycji_FormClosed;
			ResumeLayout(false);
		}
	}
}
