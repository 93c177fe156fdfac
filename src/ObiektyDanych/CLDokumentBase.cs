using System;
using System.Data;
using System.Globalization;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A document header as the documents module holds it: a sales/purchase document (CLDokumentSp, table
	/// dokumenty_sp) or a warehouse document (CLDokumentMag, table dokumenty_mag).
	/// </summary>
	public abstract class CLDokumentBase
	{
		protected CLDokumentBase(int filiaId)
		{
			FiliaId = filiaId;
		}

		public int DokId { get; set; }
		public string Numer { get; set; } = "";
		public string Rodzaj { get; set; } = "";
		public string Status { get; set; } = "Z";
		public int KontrId { get; set; }
		public string KontrSkrot { get; set; } = "";
		public int FiliaId { get; set; }
		public int UzytId { get; set; }
		public DateTime DataWystawienia { get; set; }
		public decimal Netto { get; set; }
		public decimal Vat { get; set; }
		public decimal NettoPLN { get; set; }
		public decimal VatPLN { get; set; }
		public decimal Kurs { get; set; } = 1;
		public int NrWaluty { get; set; } = 1;
		public int IdTabeliKursu { get; set; }
		public decimal Skonto { get; set; }
		public string Uwagi { get; set; } = "";
		public string DrukowanieUwag { get; set; } = "N";
		public string StanWydrukowania { get; set; } = "N";
		public int Znacznik { get; set; }
		public int EdycjaId { get; set; }
		public string NrDokPowiazanego { get; set; } = "";
		public string Splacone { get; set; } = "";
		public int Rownumber { get; set; }
		public string OpisDokumentu { get; set; } = "";
		public bool NiePytajORodzajWydrukuWZ { get; set; }

		/// <summary>
		/// True for a warehouse document.
		/// </summary>
		public abstract bool MagSp { get; }

		/// <summary>
		/// The table that holds the header.
		/// </summary>
		public abstract string NazwaTabeli { get; }

		protected abstract string KolumnaId { get; }

		public char RodzajChar => string.IsNullOrEmpty(Rodzaj) ? ' ' : Rodzaj[0];

		/// <summary>
		/// A correction: its lines hold the values before and after.
		/// </summary>
		public bool Korekta => Rodzaj == "K" || Rodzaj == "T" || Rodzaj == "{" || Rodzaj == "@";

		/// <summary>
		/// 'B': receipts, the invoice made for a receipt (0x2) and its corrections are computed from gross prices; 'N': from net prices.
		/// </summary>
		public char SposobPrzeliczania => Rodzaj == "G" || Rodzaj == "T" || Rodzaj == "F" && SprawdzZnacznik(0x0002)
			|| Rodzaj == "K" && Convert.ToInt32(BazaDanych.Wartosc("SELECT f.znacznik & 2 FROM dokumenty_sp k JOIN dokumenty_sp f ON f.doksp_id = k.id_powiazanego WHERE k.doksp_id = @DokId", new { DokId })) != 0 ? 'B' : 'N';

		public string WalutaTekst => Convert.ToString(BazaDanych.Wartosc("SELECT nazwa FROM waluty WHERE nr_waluty = @NrWaluty", new { NrWaluty })) ?? "";
		public string KursTekst => Kurs.ToString("0.0000", CultureInfo.CurrentCulture);
		public string SkontoTekst => Skonto.ToString("0.00", CultureInfo.CurrentCulture);
		public string NettoTekst => Netto.ToString("0.00", CultureInfo.CurrentCulture);

		/// <summary>
		/// The number of the exchange-rate table the document was converted by.
		/// </summary>
		public string TabelaKursu => Convert.ToString(BazaDanych.Wartosc("SELECT numer FROM kursy_tabele WHERE tabela_id = @IdTabeliKursu", new { IdTabeliKursu })) ?? "";

		public bool SprawdzZnacznik(int znacznik)
		{
			return (Znacznik & znacznik) == znacznik;
		}

		/// <summary>
		/// The value in the document's currency: net when CLOgolne.NettoBrutto is set, else gross.
		/// </summary>
		public string ZwrocWartoscTekst()
		{
			return (Netto + (CLOgolne.NettoBrutto ? 0 : Vat)).ToString("# ### ### ##0.00", CultureInfo.CurrentCulture).Trim();
		}

		/// <summary>
		/// The value in PLN: net when CLOgolne.NettoBrutto is set, else gross.
		/// </summary>
		public string ZwrocWartoscTekstPLN()
		{
			decimal netto = NettoPLN != 0 || VatPLN != 0 ? NettoPLN : Math.Round(Netto * Kurs, 2, MidpointRounding.AwayFromZero);
			decimal vat = NettoPLN != 0 || VatPLN != 0 ? VatPLN : Math.Round(Vat * Kurs, 2, MidpointRounding.AwayFromZero);
			return (netto + (CLOgolne.NettoBrutto ? 0 : vat)).ToString("# ### ### ##0.00", CultureInfo.CurrentCulture).Trim();
		}

		/// <summary>
		/// Whether the document is paid by split payment (mechanizm podzielonej płatności).
		/// </summary>
		public static bool CheckDocumentWithMpp(int dokId)
		{
			return Convert.ToString(BazaDanych.Wartosc("SELECT oznaczenia FROM dokumenty_sp WHERE doksp_id = @dokId", new { dokId }) ?? "NN").PadRight(2, 'N')[1] == 'S';
		}

		/// <summary>
		/// Takes the document for editing by the current user. False when another user holds it (with a message
		/// when komunikat); the holder himself gets it again when wlasnaBlokadaPozwala.
		/// </summary>
		public bool ZablokujDokument(bool komunikat, bool wlasnaBlokadaPozwala = true)
		{
			int uzytId = CLUzytkownik.Uzytkownik.Uzyt_id;
			int zmienione = BazaDanych.Wykonaj(
				"UPDATE " + NazwaTabeli + " SET edycja_id = @uzytId WHERE " + KolumnaId + " = @DokId AND (edycja_id = 0 OR (edycja_id = @uzytId AND @wlasna = 1))",
				new { uzytId, DokId, wlasna = wlasnaBlokadaPozwala ? 1 : 0 });
			if (zmienione == 0)
			{
				if (komunikat)
					new SelroTro.Ogolne.CLKomunikaty().Uwaga(1129);
				return false;
			}
			EdycjaId = uzytId;
			return true;
		}

		public void OdblokujDokument()
		{
			BazaDanych.Wykonaj("UPDATE " + NazwaTabeli + " SET edycja_id = 0 WHERE " + KolumnaId + " = @DokId", new { DokId });
			EdycjaId = 0;
		}

		/// <summary>
		/// Moves the document (and its lines) to another contractor; out the contractor's NIP.
		/// </summary>
		public bool ZmienKontrahentaDokumentu(int kontrId, string kontrSkrot, string kontrFiks, bool korektaWalutowa, bool zapisz, out string nip)
		{
			nip = Convert.ToString(BazaDanych.Wartosc("SELECT nip FROM kontrahenci WHERE kontr_id = @kontrId", new { kontrId })) ?? "";
			if (Status == "S")
				return false;
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("UPDATE " + NazwaTabeli + " SET kontr_id = @kontrId WHERE " + KolumnaId + " = @DokId", new { kontrId, DokId });
				BazaDanych.Wykonaj("UPDATE pozycje SET kontr_id = @kontrId WHERE " + (MagSp ? "dokmag_id" : "doksp_id") + " = @DokId", new { kontrId, DokId });
				if (korektaWalutowa)
				{
					object waluta = BazaDanych.Wartosc("SELECT nr_waluty FROM kontrahenci WHERE kontr_id = @kontrId", new { kontrId });
					if (waluta != null)
						BazaDanych.Wykonaj("UPDATE " + NazwaTabeli + " SET nr_waluty = @waluta WHERE " + KolumnaId + " = @DokId", new { waluta, DokId });
				}
			});
			KontrId = kontrId;
			KontrSkrot = kontrSkrot;
			return true;
		}

		/// <summary>
		/// Prints the document through the print server and records it as printed (O original, K copy, D duplicate).
		/// podglad: a preview only, which prints and changes nothing. drukPdf "Y": to a PDF file instead.
		/// </summary>
		public bool WydrukujDokument(bool oryginal, bool podglad, string drukPdf)
		{
			return WydrukujDokument(oryginal, podglad, false, drukPdf);
		}

		public bool WydrukujDokument(bool oryginal, bool podglad)
		{
			return WydrukujDokument(oryginal, podglad, false, "");
		}

		public bool WydrukujDokument(bool oryginal, bool podglad, bool duplikat, string drukPdf)
		{
			if (podglad)
				return true;
			if (!CLWydrukDokumentu.Drukuj(this, oryginal && !duplikat, drukPdf))
				return false;
			string stan = duplikat ? "D" : (oryginal ? "O" : "K");
			if (StanWydrukowania == "O" && stan == "K")
				stan = "O";
			BazaDanych.Wykonaj("UPDATE " + NazwaTabeli + " SET stan_wydrukowania = @stan WHERE " + KolumnaId + " = @DokId", new { stan, DokId });
			StanWydrukowania = stan;
			return true;
		}

		/// <summary>
		/// Prints the original once more.
		/// </summary>
		public void DrukujOryginal(string drukPdf)
		{
			WydrukujDokument(true, false, drukPdf);
		}

		/// <summary>
		/// Hands the document to the document service that makes its HTML (and PDF) form.
		/// </summary>
		public void UruchomWatekDoTworzeniaHtml(int dokId, string rodzaj)
		{
			CLWydrukDokumentu.UtworzHtml(dokId == DokId ? this : (JestMagazynowy(rodzaj) ? (CLDokumentBase)CLDokumentMag.ZwrocDokumentMag(dokId) : CLDokumentSp.ZwrocDokumentSp(dokId)));
		}

		/// <summary>
		/// Fills the common header fields from a row of dokumenty_sp or dokumenty_mag.
		/// </summary>
		protected void Wypelnij(DataRow w)
		{
			DokId = Convert.ToInt32(w[KolumnaId]);
			Numer = w["numer"].ToString();
			Rodzaj = w["rodzaj"].ToString();
			Status = w["status"].ToString();
			KontrId = Convert.ToInt32(w["kontr_id"]);
			KontrSkrot = w.Table.Columns.Contains("k_skrot") ? w["k_skrot"].ToString() : "";
			FiliaId = Convert.ToInt32(w["filia_id"]);
			UzytId = Convert.ToInt32(w["uzyt_id"]);
			DataWystawienia = Zwrotnica.ZWDokument.Data(w["data_wystawienia"]);
			Netto = Zwrotnica.ZWDokument.Dec(w["netto"]);
			Vat = Zwrotnica.ZWDokument.Dec(w["vat"]);
			Kurs = Zwrotnica.ZWDokument.Dec(w["kurs"]);
			NettoPLN = Math.Round(Netto * Kurs, 2, MidpointRounding.AwayFromZero);
			VatPLN = Math.Round(Vat * Kurs, 2, MidpointRounding.AwayFromZero);
			NrWaluty = Convert.ToInt32(w["nr_waluty"]);
			IdTabeliKursu = Convert.ToInt32(w["id_tabeli_kursu"]);
			Skonto = Zwrotnica.ZWDokument.Dec(w["skonto"]);
			Uwagi = w["uwagi"].ToString();
			DrukowanieUwag = w["drukowanie_uwag"].ToString();
			StanWydrukowania = w["stan_wydrukowania"].ToString();
			Znacznik = Convert.ToInt32(w["znacznik"]);
			EdycjaId = Convert.ToInt32(w["edycja_id"]);
			NrDokPowiazanego = w["nr_dok_powiazanego"].ToString();
		}

		/// <summary>
		/// Whether a kind is a warehouse document's.
		/// </summary>
		internal static bool JestMagazynowy(string rodzaj)
		{
			return !string.IsNullOrEmpty(rodzaj) && ("W3XPBA4J?VC*U".IndexOf(rodzaj[0]) != -1 || rodzaj.IndexOf('Y') != -1);
		}

		/// <summary>
		/// The next number of the kind's series in the branch and year: "FV/12/2024".
		/// </summary>
		internal static string NastepnyNumer(string rodzaj, int filiaId, DateTime data)
		{
			string numer = null;
			BazaDanych.WTransakcji(() =>
			{
				int rok = data.Year;
				BazaDanych.Wykonaj("INSERT OR IGNORE INTO numeracja (rodzaj, filia_id, rok, ostatni) VALUES (@rodzaj, @filiaId, @rok, 0)", new { rodzaj, filiaId, rok });
				BazaDanych.Wykonaj("UPDATE numeracja SET ostatni = ostatni + 1 WHERE rodzaj = @rodzaj AND filia_id = @filiaId AND rok = @rok", new { rodzaj, filiaId, rok });
				long ostatni = Convert.ToInt64(BazaDanych.Wartosc("SELECT ostatni FROM numeracja WHERE rodzaj = @rodzaj AND filia_id = @filiaId AND rok = @rok", new { rodzaj, filiaId, rok }));
				string prefiks = Convert.ToString(BazaDanych.Wartosc("SELECT prefiks FROM numeracja_prefiksy WHERE rodzaj = @rodzaj", new { rodzaj })) ?? rodzaj;
				if (prefiks == "")
					prefiks = rodzaj;
				numer = prefiks + "/" + ostatni + "/" + rok;
			});
			return numer;
		}
	}
}
