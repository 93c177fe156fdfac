using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using SelroTro.MotoDB;
using SelroTro.Ogolne.Pozycje;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A line of a document (table pozycje), with its article's and stock's data.
	/// </summary>
	public class CLPozycja
	{
		public int PozId { get; set; }
		public int DokspId { get; set; }
		public int DokmagId { get; set; }
		public int ArtId { get; set; }
		public int KontrId { get; set; }
		public string Prefiks { get; set; } = "";
		public string Indeks { get; set; } = "";
		public string Nazwa { get; set; } = "";
		public string ZmienionaNazwa { get; set; } = "";
		public string Rodzaj_art { get; set; } = "T";
		public decimal Ilosc { get; set; }
		public decimal Cena { get; set; }
		public decimal IloscPrzedKorekta { get; set; }
		public decimal CenaPrzedKorekta { get; set; }
		public decimal PodstawowaCenaZbytu { get; set; }
		public decimal Rabat { get; set; }
		public decimal VatProcent { get; set; }
		public int NrStawkVat { get; set; }
		public int NrWalutyZbytu { get; set; }
		public string JednostkaMiary { get; set; } = "";
		public string Docelowo { get; set; } = "F";
		public string SztywnaCena { get; set; } = "N";
		public int NrMagazynuPoz { get; set; }
		public int RegId { get; set; }
		public string Status { get; set; } = "Z";
		/// <summary>
		/// The status of the sales document the line is on ("" none).
		/// </summary>
		public string StatusSp { get; set; } = "";
		public bool TylkoFaktura { get; set; }
		public bool MaKaucje { get; set; }
		public string Uwagi { get; set; } = "";
		public string NrDostawcy { get; set; } = "";
		public string NrOryginalu { get; set; } = "";
		public decimal StanCalkowity { get; set; }
		public decimal StanRezerwacji { get; set; }
		public decimal StanWz { get; set; }
		public int UzytId { get; set; }
		public string Uzytkownik { get; set; } = "";
		public DateTime DataModyfikacji { get; set; }
		public string OpisDokumentu { get; set; } = "";
		public CLDokumentMag DokumentMag { get; set; }
		public CLDokumentSp DokumentSp { get; set; }

		public CLPozycja()
		{
		}

		/// <summary>
		/// A line from a row of ZWDokument.ZaladujPozycjeDokumentu (the columns it has).
		/// </summary>
		public CLPozycja(DataRow w)
		{
			PozId = Int(w, "poz_id");
			DokspId = Int(w, "doksp_id");
			DokmagId = Int(w, "dokmag_id");
			ArtId = Int(w, "art_id");
			KontrId = Int(w, "kontr_id");
			Prefiks = Str(w, "prefiks");
			Indeks = Str(w, "indeks");
			Nazwa = Str(w, "nazwa");
			ZmienionaNazwa = w.Table.Columns.Contains("zmieniona_nazwa") && !w.IsNull("zmieniona_nazwa") ? w["zmieniona_nazwa"].ToString() : Nazwa;
			Rodzaj_art = Str(w, "rodzaj_art");
			Ilosc = Dec(w, "ilosc");
			Cena = Dec(w, "cena");
			IloscPrzedKorekta = Dec(w, "ilosc_przed_korekta");
			CenaPrzedKorekta = Dec(w, "cena_przed_korekta");
			PodstawowaCenaZbytu = Dec(w, "podstawowa_cena_zbytu");
			Rabat = Dec(w, "rabat_procentowy");
			VatProcent = Dec(w, "procent_vat");
			NrStawkVat = Int(w, "nr_stawki_vat");
			NrWalutyZbytu = Int(w, "nr_waluty_zbytu");
			JednostkaMiary = Str(w, "jm");
			Docelowo = Str(w, "docelowo");
			SztywnaCena = Str(w, "sztywna_cena");
			NrMagazynuPoz = Int(w, "nr_magazynu_poz");
			RegId = Int(w, "reg_id");
			Status = Str(w, "status");
			StatusSp = Str(w, "status_sp");
			TylkoFaktura = Str(w, "tylko_faktura") == "T";
			Uwagi = Str(w, "uwagi");
			NrDostawcy = Str(w, "nr_dostawcy");
			NrOryginalu = Str(w, "nr_oryginalu");
			StanCalkowity = Dec(w, "stan_calkowity");
			StanRezerwacji = Dec(w, "stan_rezerwacji");
			StanWz = Dec(w, "stan_wz");
			UzytId = Int(w, "uzyt_id");
			Uzytkownik = Str(w, "nazwisko_imie");
			DataModyfikacji = w.Table.Columns.Contains("data_modyfikacji") ? ZWDokument.Data(w["data_modyfikacji"]) : DateTime.MinValue;
		}

		private static string Str(DataRow w, string kolumna)
		{
			return w.Table.Columns.Contains(kolumna) && !w.IsNull(kolumna) ? w[kolumna].ToString() : "";
		}

		private static int Int(DataRow w, string kolumna)
		{
			return w.Table.Columns.Contains(kolumna) && !w.IsNull(kolumna) ? Convert.ToInt32(w[kolumna]) : 0;
		}

		private static decimal Dec(DataRow w, string kolumna)
		{
			return w.Table.Columns.Contains(kolumna) ? ZWDokument.Dec(w[kolumna]) : 0;
		}

		/// <summary>
		/// The line poz_id (also a pending reservation line), null when there is none.
		/// </summary>
		public static CLPozycja ZaladujPozycje(int pozId)
		{
			DataTable t = BazaDanych.Tabela(ZWDokument.SelectPozycji + " WHERE p.poz_id = @pozId", new { pozId });
			return t.Rows.Count == 0 ? null : new CLPozycja(t.Rows[0]);
		}

		public string ZwrocCeneTekst()
		{
			return Cena.ToString("# ### ##0.00", CultureInfo.CurrentCulture).Trim();
		}

		public Dictionary<string, string> ZwrocSlownikPoleWartosc()
		{
			var slownik = new Dictionary<string, string>();
			DataTable t = BazaDanych.Tabela("SELECT * FROM pozycje WHERE poz_id = @PozId", new { PozId });
			if (t.Rows.Count > 0)
				foreach (DataColumn k in t.Columns)
					slownik[k.ColumnName] = t.Rows[0][k].ToString();
			return slownik;
		}

		#region Korekta

		/// <summary>
		/// An issued correction corrects this line.
		/// </summary>
		public bool CzyJestKorekta()
		{
			return new ZWPozycje().CzyJestKorekta(PozId);
		}

		/// <summary>
		/// The price and quantity after the corrections of this line: with zPrzygotowanymi also the corrections in
		/// preparation, else only the issued ones.
		/// </summary>
		public void ZwrocCeneIloscPoKorektach(out decimal cena, out decimal ilosc, bool zPrzygotowanymi)
		{
			new ZWPozycje().ZwrocCeneIloscPoKorektach(PozId, zPrzygotowanymi, out cena, out ilosc);
		}

		/// <summary>
		/// Writes on the correction korektaId a line that changes this line's quantity to ilosc (the price stays).
		/// </summary>
		public CorrectedEntry CorrectEntryQuantity(int korektaId, decimal ilosc, bool autoSkonto)
		{
			return Koryguj(korektaId, ilosc, null, autoSkonto);
		}

		/// <summary>
		/// Writes on the correction korektaId a line that changes this line's price to cena (the quantity stays).
		/// </summary>
		public CorrectedEntry CorrectEntryPrice(int korektaId, decimal cena, bool autoSkonto)
		{
			return Koryguj(korektaId, null, cena, autoSkonto);
		}

		/// <summary>
		/// The correction line keeps the values before (after the issued corrections; the price after the
		/// corrected document's discount when autoSkonto) and after. A line with a regenerated core gets the
		/// core's line corrected by the same quantity. Null when the correction is not in preparation.
		/// </summary>
		private CorrectedEntry Koryguj(int korektaId, decimal? nowaIlosc, decimal? nowaCena, bool autoSkonto)
		{
			string status = Convert.ToString(BazaDanych.Wartosc("SELECT status FROM dokumenty_sp WHERE doksp_id = @korektaId", new { korektaId }));
			if (status != "Z")
				return null;
			CorrectedEntry wynik = null;
			BazaDanych.WTransakcji(() =>
			{
				int id = WstawKorekte(PozId, korektaId, nowaIlosc, nowaCena, autoSkonto);
				int? reg = null;
				if (RegId != 0 && nowaIlosc.HasValue)
					reg = WstawKorekte(RegId, korektaId, nowaIlosc, null, autoSkonto);
				ZWDokument.PrzeliczSumyDokumentuSp(korektaId);
				wynik = new CorrectedEntry(id, reg);
			});
			return wynik;
		}

		private static int WstawKorekte(int pozId, int korektaId, decimal? nowaIlosc, decimal? nowaCena, bool autoSkonto)
		{
			decimal cenaPrzed, iloscPrzed;
			new ZWPozycje().ZwrocCeneIloscPoKorektach(pozId, false, out cenaPrzed, out iloscPrzed);
			if (autoSkonto)
			{
				decimal skonto = ZWDokument.Dec(BazaDanych.Wartosc(
					"SELECT d.skonto FROM pozycje p JOIN dokumenty_sp d ON d.doksp_id = p.doksp_id WHERE p.poz_id = @pozId", new { pozId }));
				cenaPrzed = cenaPrzed.ApplySkonto(skonto);
			}
			return (int)BazaDanych.Wstaw(
				"INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, " +
				"zmieniona_nazwa, jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, status, poz_id_korygowanej, ilosc_przed_korekta, cena_przed_korekta, uzyt_id, data_modyfikacji) " +
				"SELECT @korektaId, art_id, kontr_id, @ilosc, @cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, zmieniona_nazwa, " +
				"jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, 'Z', poz_id, @iloscPrzed, @cenaPrzed, @uzytId, @teraz FROM pozycje WHERE poz_id = @pozId",
				new
				{
					korektaId, ilosc = nowaIlosc ?? iloscPrzed, cena = nowaCena ?? cenaPrzed, iloscPrzed, cenaPrzed,
					uzytId = CLUzytkownik.Uzytkownik.Uzyt_id, teraz = ZWDokument.DataBazy(DateTime.Now), pozId
				});
		}

		/// <summary>
		/// Removes this correction line (and the correction of its core) from a correction in preparation.
		/// </summary>
		public bool UsunPozycjeKorekty()
		{
			int usuniete = BazaDanych.Wykonaj(
				"DELETE FROM pozycje WHERE poz_id_korygowanej <> 0 AND (poz_id = @PozId OR (doksp_id = @DokspId AND poz_id_korygowanej = " +
				"(SELECT reg_id FROM pozycje o WHERE o.poz_id = (SELECT poz_id_korygowanej FROM pozycje WHERE poz_id = @PozId)) AND poz_id_korygowanej <> 0)) " +
				"AND doksp_id IN (SELECT doksp_id FROM dokumenty_sp WHERE status = 'Z')", new { PozId, DokspId });
			return usuniete > 0;
		}

		#endregion
	}
}
