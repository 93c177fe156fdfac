using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A sales or purchase document: invoice, receipt, their corrections, collective invoice, delivery, proforma, ZD.
	/// </summary>
	public class CLDokumentSp : CLDokumentBase
	{
		public CLDokumentSp(int filiaId) : base(filiaId)
		{
		}

		public override bool MagSp => false;
		public override string NazwaTabeli => "dokumenty_sp";
		protected override string KolumnaId => "doksp_id";

		public DateTime DataTransakcji { get; set; }
		public DateTime DataWprowadzenia { get; set; }
		public DateTime TerminPlatnosci { get; set; }
		public int IdPowiazanego { get; set; }
		public string NrKorygowanej { get; set; } = "";
		public string NrFaktDostawcy { get; set; } = "";
		public decimal WartoscFakturyDost { get; set; }
		public int NrSposobuPlatnosci { get; set; }
		public string Zafiskalizowany { get; set; } = "N";
		public string PochodzenieKorekty { get; set; } = "";
		public int TytulKorektyId { get; set; }
		public string NumerKsef { get; set; } = "";
		public int NrFaktora { get; set; }
		public string PomijanyRotacja { get; set; } = "N";
		public string TytulKorekty { get; set; } = "";
		/// <summary>
		/// The collective correction (@) this correction was gathered into, 0 none.
		/// </summary>
		public int ZbiorczaId { get; set; }
		public bool MaKorekty { get; set; }
		public bool FakturaParagonowa { get; set; }
		public bool MaBraki { get; set; }
		public ClDokumentDodSpPlatnosci DodatkowySposobPlatnosc { get; set; }

		public string WartoscFakturyDostTekst => WartoscFakturyDost.ToString("0.00", CultureInfo.CurrentCulture);

		#region Wczytanie

		public static CLDokumentSp ZwrocDokumentSp(int dokId)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT d.*, IFNULL(k.skrot, '') AS k_skrot FROM dokumenty_sp d LEFT JOIN kontrahenci k ON k.kontr_id = d.kontr_id WHERE d.doksp_id = @dokId", new { dokId });
			if (t.Rows.Count == 0)
				return null;
			DataRow w = t.Rows[0];
			var dok = new CLDokumentSp(Convert.ToInt32(w["filia_id"]));
			dok.Wypelnij(w);
			dok.DataTransakcji = w["data_transakcji"] is DBNull ? dok.DataWystawienia.Date : ZWDokument.Data(w["data_transakcji"]);
			dok.DataWprowadzenia = ZWDokument.Data(w["data_wprowadzenia"]);
			dok.TerminPlatnosci = ZWDokument.Data(w["termin_platnosci"] is DBNull ? w["data_wystawienia"] : w["termin_platnosci"]);
			dok.IdPowiazanego = Convert.ToInt32(w["id_powiazanego"]);
			dok.NrKorygowanej = w["nr_korygowanej"].ToString();
			dok.NrFaktDostawcy = w["nr_fakt_dostawcy"].ToString();
			dok.WartoscFakturyDost = ZWDokument.Dec(w["wartosc_fakt_dost"]);
			dok.NrSposobuPlatnosci = Convert.ToInt32(w["nr_sposobu_platnosci"]);
			dok.Zafiskalizowany = w["zafiskalizowany"].ToString();
			dok.PochodzenieKorekty = w["pochodzenie_korekty"].ToString();
			dok.TytulKorektyId = Convert.ToInt32(w["tytul_korekty_id"]);
			dok.NumerKsef = w["numer_ksef"].ToString();
			dok.NrFaktora = Convert.ToInt32(w["nr_faktora"]);
			dok.PomijanyRotacja = w["pomijany_rotacja"].ToString();
			dok.TytulKorekty = w["tytul_korekty"].ToString();
			dok.ZbiorczaId = Convert.ToInt32(w["zbiorcza_id"]);
			dok.MaKorekty = dok.SprawdzZnacznik(0x0001);
			dok.FakturaParagonowa = dok.SprawdzZnacznik(0x0002);
			dok.MaBraki = dok.SprawdzZnacznik(0x0004);
			dok.DodatkowySposobPlatnosc = ClDokumentDodSpPlatnosci.Zaladuj(dokId);
			return dok;
		}

		/// <summary>
		/// A collective correction: loaded as any document, its lines come from ZaladujPozycjeKorektyZbiorczej.
		/// </summary>
		public static CLDokumentSp ZwrocDokumentKorektaZbiorcza(int dokId)
		{
			CLDokumentSp dok = ZwrocDokumentSp(dokId);
			if (dok != null)
				dok.Rodzaj = "@";
			return dok;
		}

		/// <summary>
		/// The sales/purchase document a warehouse document (e.g. a PZ's delivery) belongs to.
		/// </summary>
		public static CLDokumentSp ZwrocDokumentSpPowiazany(int dokmagId)
		{
			object id = BazaDanych.Wartosc("SELECT doksp_id FROM dokumenty_mag WHERE dokmag_id = @dokmagId", new { dokmagId });
			return id == null || Convert.ToInt32(id) == 0 ? null : ZwrocDokumentSp(Convert.ToInt32(id));
		}

		/// <summary>
		/// The header's fields and their values, for its history.
		/// </summary>
		public Dictionary<string, string> ZwrocSlownikPoleWartosc()
		{
			var slownik = new Dictionary<string, string>();
			DataTable t = BazaDanych.Tabela("SELECT * FROM dokumenty_sp WHERE doksp_id = @DokId", new { DokId });
			if (t.Rows.Count > 0)
				foreach (DataColumn k in t.Columns)
					slownik[k.ColumnName] = t.Rows[0][k].ToString();
			return slownik;
		}

		#endregion

		#region Wystawienie

		/// <summary>
		/// Issues the document in preparation: the next number of its series, status W, the sums of its lines, a
		/// receivable for a deferred payment; prints it when wydruk is "Z". Returns its id, 0 when not issued.
		/// </summary>
		public int WystawDokumentSp(bool komunikaty, string wydruk, bool oryginal, DateTime dataSprzedazy, int filiaId, bool podglad)
		{
			return WystawDokumentSp(komunikaty, wydruk, oryginal, "", dataSprzedazy, false, filiaId, false, podglad);
		}

		public int WystawDokumentSp(bool komunikaty, string wydruk, bool oryginal, string drukPdf, DateTime dataSprzedazy, bool zapiszDateSprzedazy, int filiaId, bool wierzytelnosc, bool podglad)
		{
			if (Status != "Z" && Status != "P")
			{
				if (komunikaty)
					new SelroTro.Ogolne.CLKomunikaty().Uwaga(1130);
				return 0;
			}
			if (Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE doksp_id = @DokId AND status <> 'S'", new { DokId })) == 0)
			{
				if (komunikaty)
					new SelroTro.Ogolne.CLKomunikaty().Uwaga(1131);
				return 0;
			}
			DateTime teraz = DateTime.Now;
			BazaDanych.WTransakcji(() =>
			{
				ZWDokument.PrzeliczSumyDokumentuSp(DokId);
				Numer = NastepnyNumer(Rodzaj, filiaId > 0 ? filiaId : FiliaId, teraz);
				DateTime transakcja = dataSprzedazy > DateTime.MinValue ? dataSprzedazy : teraz;
				BazaDanych.Wykonaj(
					"UPDATE dokumenty_sp SET numer = @Numer, status = 'W', data_wystawienia = @data, data_transakcji = @transakcja, edycja_id = 0 WHERE doksp_id = @DokId",
					new { Numer, data = ZWDokument.DataBazy(teraz), transakcja = ZWDokument.DataBazy(transakcja), DokId });
				BazaDanych.Wykonaj("UPDATE pozycje SET status = 'W' WHERE doksp_id = @DokId AND status <> 'S'", new { DokId });
				if (Rodzaj == "F" || wierzytelnosc)
					UtworzWierzytelnosc();
			});
			CLDokumentSp wystawiony = ZwrocDokumentSp(DokId);
			Status = wystawiony.Status;
			DataWystawienia = wystawiony.DataWystawienia;
			DataTransakcji = wystawiony.DataTransakcji;
			Netto = wystawiony.Netto;
			Vat = wystawiony.Vat;
			NettoPLN = wystawiony.NettoPLN;
			VatPLN = wystawiony.VatPLN;
			EdycjaId = 0;
			if (wydruk == "Z")
				WydrukujDokument(oryginal, podglad, drukPdf);
			if (wydruk == "F" && Rodzaj == "G")
				Fiskalizuj();
			return DokId;
		}

		/// <summary>
		/// Hands the issued receipt (its number and lines) to the fiscal printer and marks it fiscalised.
		/// </summary>
		private void Fiskalizuj()
		{
			var xml = new System.Xml.Linq.XElement("paragon", new System.Xml.Linq.XAttribute("numer", Numer),
				new ZWDokument().ZaladujPozycjeDokumentu(DokId, Rodzaj, "N").Rows.Cast<DataRow>().Select(w => new System.Xml.Linq.XElement("pozycja",
					new System.Xml.Linq.XAttribute("nazwa", w["zmieniona_nazwa"] is DBNull ? w["nazwa"] : w["zmieniona_nazwa"]),
					new System.Xml.Linq.XAttribute("ilosc", ZWDokument.Dec(w["ilosc"]).ToString(CultureInfo.InvariantCulture)),
					new System.Xml.Linq.XAttribute("cena", ZWDokument.Dec(w["cena"]).ToString(CultureInfo.InvariantCulture)),
					new System.Xml.Linq.XAttribute("vat", ZWDokument.Dec(w["procent_vat"]).ToString(CultureInfo.InvariantCulture)))),
				new System.Xml.Linq.XElement("suma", (Netto + Vat).ToString(CultureInfo.InvariantCulture)));
			new Infoxin.XML_Drukarka_Fiskalna.DrukarkaFiskalna().DrukujParagon(xml.ToString());
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET zafiskalizowany = 'T' WHERE doksp_id = @DokId", new { DokId });
			Zafiskalizowany = "T";
		}

		/// <summary>
		/// A receivable for the gross value, due on the payment date (or on the issue date).
		/// </summary>
		private void UtworzWierzytelnosc()
		{
			DataRow w = BazaDanych.Tabela("SELECT netto, vat, termin_platnosci, data_wystawienia FROM dokumenty_sp WHERE doksp_id = @DokId", new { DokId }).Rows[0];
			object termin = w["termin_platnosci"] is DBNull ? w["data_wystawienia"] : w["termin_platnosci"];
			BazaDanych.Wykonaj("DELETE FROM wierzytelnosci WHERE doksp_id = @DokId", new { DokId });
			BazaDanych.Wykonaj("INSERT INTO wierzytelnosci (doksp_id, kwota, termin_platnosci) VALUES (@DokId, @kwota, @termin)",
				new { DokId, kwota = ZWDokument.Dec(w["netto"]) + ZWDokument.Dec(w["vat"]), termin });
		}

		/// <summary>
		/// Issues a ZD in preparation.
		/// </summary>
		public bool WystawDokumentZD(bool komunikaty)
		{
			return WystawDokumentSp(komunikaty, "", true, DateTime.MinValue, FiliaId, false) != 0;
		}

		/// <summary>
		/// A receipt's invoice: a new issued invoice F with copies of the receipt's lines, marked as made for a
		/// receipt (0x2) and tied both ways. Returns "id|number", "" when none was made.
		/// </summary>
		public string UtworzFaktureDlaParagonu()
		{
			if (Rodzaj != "G" || Status != "W" || IdPowiazanego != 0)
				return "";
			long faId = 0;
			BazaDanych.WTransakcji(() =>
			{
				faId = BazaDanych.Wstaw(
					"INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, data_transakcji, data_wprowadzenia, " +
					"netto, vat, kurs, nr_waluty, id_tabeli_kursu, skonto, uwagi, znacznik, id_powiazanego, nr_dok_powiazanego, nr_sposobu_platnosci, zafiskalizowany) " +
					"SELECT 'F', '', 'Z', @KontrId, filia_id, @uzytId, nr_magazynu, @teraz, data_transakcji, @teraz, netto, vat, kurs, nr_waluty, id_tabeli_kursu, skonto, uwagi, " +
					"2, doksp_id, numer, nr_sposobu_platnosci, 'T' FROM dokumenty_sp WHERE doksp_id = @DokId",
					new { KontrId, uzytId = CLUzytkownik.Uzytkownik.Uzyt_id, teraz = ZWDokument.DataBazy(DateTime.Now), DokId });
				BazaDanych.Wykonaj(
					"INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, " +
					"zmieniona_nazwa, jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, status, uzyt_id, data_modyfikacji) " +
					"SELECT @faId, art_id, @KontrId, ilosc, cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, zmieniona_nazwa, " +
					"jednostka_miary, 'F', sztywna_cena, nr_magazynu_poz, 'Z', uzyt_id, data_modyfikacji FROM pozycje WHERE doksp_id = @DokId AND status <> 'S'",
					new { faId, KontrId, DokId });
			});
			CLDokumentSp faktura = ZwrocDokumentSp((int)faId);
			if (faktura.WystawDokumentSp(false, "", true, DateTime.MinValue, FiliaId, false) == 0)
				return "";
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET id_powiazanego = @faId, nr_dok_powiazanego = @numer, znacznik = znacznik | 2 WHERE doksp_id = @DokId",
				new { faId, numer = faktura.Numer, DokId });
			IdPowiazanego = (int)faId;
			return faId + "|" + faktura.Numer;
		}

		/// <summary>
		/// A cash receipt (KP) for an amount paid on the document.
		/// </summary>
		public bool WystawDokumentKp(int filiaId, decimal kwota, int nrSposobuPlatnosci)
		{
			if (kwota == 0)
				return true;
			bool gotowka = Convert.ToString(BazaDanych.Wartosc("SELECT gotowka FROM sposoby_platnosci WHERE nr_sposobu_platnosci = @nrSposobuPlatnosci", new { nrSposobuPlatnosci })) == "T";
			if (!gotowka)
				return true;
			return CLKasa.WystawDokumentKP(DokId, Numer, kwota, CLUzytkownik.Uzytkownik.Uzyt_id, KontrId, Korekta, false, filiaId);
		}

		#endregion

		#region Usunięcie, anulowanie

		/// <summary>
		/// Deletes a document in preparation with its lines; an MM's warehouse documents go with it.
		/// </summary>
		public static bool SkasujDokumentSpPrzygotowanie(int dokId, bool komunikaty, bool mm)
		{
			string status = Convert.ToString(BazaDanych.Wartosc("SELECT status FROM dokumenty_sp WHERE doksp_id = @dokId", new { dokId }));
			if (status != "Z" && status != "P")
			{
				if (komunikaty)
					new SelroTro.Ogolne.CLKomunikaty().Uwaga(1132);
				return false;
			}
			BazaDanych.WTransakcji(() =>
			{
				if (mm)
				{
					BazaDanych.Wykonaj("DELETE FROM pozycje WHERE dokmag_id IN (SELECT dokmag_id FROM dokumenty_mag WHERE doksp_id = @dokId)", new { dokId });
					BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE doksp_id = @dokId", new { dokId });
				}
				BazaDanych.Wykonaj("DELETE FROM pozycje WHERE doksp_id = @dokId AND dokmag_id = 0", new { dokId });
				BazaDanych.Wykonaj("UPDATE pozycje SET doksp_id = 0 WHERE doksp_id = @dokId", new { dokId });
				BazaDanych.Wykonaj("DELETE FROM dokumenty_sp_platnosci WHERE doksp_id = @dokId", new { dokId });
				BazaDanych.Wykonaj("DELETE FROM dokumenty_sp WHERE doksp_id = @dokId", new { dokId });
			});
			return true;
		}

		/// <summary>
		/// Deletes this correction in preparation.
		/// </summary>
		public bool UsunKorektePrzygot()
		{
			if (!Korekta || Status != "Z")
				return false;
			return SkasujDokumentSpPrzygotowanie(DokId, false, false);
		}

		/// <summary>
		/// Cancels the issued document: status S, the reason added to its remarks, its lines cancelled and their
		/// goods listed with their locations. With doKoszyka the lines go to a new reservation, whose id is returned.
		/// </summary>
		public int[] AnulujDokument(string uwagi, bool doKoszyka, out LokalizacjaZwroty[] zwroty)
		{
			zwroty = ZWDokument.ZwrocLokalizacjeZwrotow("doksp_id", DokId);
			int[] koszyk = null;
			BazaDanych.WTransakcji(() =>
			{
				if (doKoszyka)
					koszyk = new[] { ZWDokument.UtworzRezerwacjeZPozycji(DokId, KontrId, FiliaId) };
				BazaDanych.Wykonaj("UPDATE dokumenty_sp SET status = 'S', znacznik = znacznik | 32, uwagi = TRIM(uwagi || ' ' || @uwagi), edycja_id = 0 WHERE doksp_id = @DokId",
					new { uwagi = uwagi ?? "", DokId });
				BazaDanych.Wykonaj("UPDATE pozycje SET status = 'S' WHERE doksp_id = @DokId", new { DokId });
				BazaDanych.Wykonaj("DELETE FROM wierzytelnosci WHERE doksp_id = @DokId", new { DokId });
				if (IdPowiazanego != 0 && Korekta)
					ZWDokument.OdswiezZnacznikKorekt(IdPowiazanego);
			});
			Status = "S";
			return koszyk;
		}

		/// <summary>
		/// Takes back the fiscalisation of a receipt that the fiscal printer did not print.
		/// </summary>
		public bool DefiskalizujDokument()
		{
			if (Zafiskalizowany != "T")
				return false;
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET zafiskalizowany = 'N' WHERE doksp_id = @DokId", new { DokId });
			Zafiskalizowany = "N";
			return true;
		}

		#endregion

		#region Korekta

		/// <summary>
		/// A correction in preparation can be issued when a line of it changes a quantity or a price.
		/// </summary>
		public bool SprawdzCzyWystawicKorekte()
		{
			return Convert.ToInt64(BazaDanych.Wartosc(
				"SELECT COUNT(*) FROM pozycje WHERE doksp_id = @DokId AND status <> 'S' AND (ilosc <> ilosc_przed_korekta OR cena <> cena_przed_korekta)",
				new { DokId })) > 0;
		}

		/// <summary>
		/// Issues the correction in preparation: number, status W, the sums of the differences, the corrected
		/// document marked as corrected. zwroty lists the goods whose quantity went down.
		/// </summary>
		public bool WystawKorekte(out LokalizacjaZwroty[] zwroty, bool bezWydruku)
		{
			zwroty = new LokalizacjaZwroty[0];
			if (!Korekta || Status != "Z" || !SprawdzCzyWystawicKorekte())
				return false;
			DateTime teraz = DateTime.Now;
			BazaDanych.WTransakcji(() =>
			{
				ZWDokument.PrzeliczSumyDokumentuSp(DokId);
				Numer = NastepnyNumer(Rodzaj, FiliaId, teraz);
				BazaDanych.Wykonaj("UPDATE dokumenty_sp SET numer = @Numer, status = 'W', data_wystawienia = @data, edycja_id = 0 WHERE doksp_id = @DokId",
					new { Numer, data = ZWDokument.DataBazy(teraz), DokId });
				BazaDanych.Wykonaj("UPDATE pozycje SET status = 'W' WHERE doksp_id = @DokId AND status <> 'S'", new { DokId });
				ZWDokument.OdswiezZnacznikKorekt(IdPowiazanego);
			});
			zwroty = BazaDanych.Tabela(
				"SELECT a.prefiks, a.indeks, a.nazwa, p.ilosc_przed_korekta - p.ilosc AS ilosc, IFNULL(s.lokalizacja, '') AS lokalizacja " +
				"FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id LEFT JOIN stany s ON s.art_id = p.art_id AND s.nr_magazynu = p.nr_magazynu_poz " +
				"WHERE p.doksp_id = @DokId AND p.status <> 'S' AND p.ilosc < p.ilosc_przed_korekta", new { DokId }).Rows.Cast<DataRow>()
				.Select(w => new LokalizacjaZwroty { Prefiks = w["prefiks"].ToString(), Indeks = w["indeks"].ToString(), Nazwa = w["nazwa"].ToString(), Ilosc = ZWDokument.Dec(w["ilosc"]), Lokalizacja = w["lokalizacja"].ToString() })
				.ToArray();
			CLDokumentSp wystawiona = ZwrocDokumentSp(DokId);
			Status = wystawiona.Status;
			DataWystawienia = wystawiona.DataWystawienia;
			Netto = wystawiona.Netto;
			Vat = wystawiona.Vat;
			if (!bezWydruku)
				WydrukujDokument(true, false, "");
			return true;
		}

		/// <summary>
		/// Issues the delivery correction in preparation and prints it.
		/// </summary>
		public bool WystawKorekteDostawy()
		{
			LokalizacjaZwroty[] zwroty;
			return WystawKorekte(out zwroty, false);
		}

		#endregion

		/// <summary>
		/// Stores the document's remarks.
		/// </summary>
		public void ZapiszUwagi(string uwagi)
		{
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET uwagi = @uwagi WHERE doksp_id = @DokId", new { uwagi = uwagi ?? "", DokId });
			Uwagi = uwagi ?? "";
		}

		#region Nowe dokumenty

		/// <summary>
		/// A correction in preparation of the document idKorygowanej (K for an invoice, T otherwise; quantity
		/// correction when tytulKorektyId is 1, price correction when 2), without lines yet.
		/// </summary>
		public static CLDokumentSp UtworzKorekteWPrzygotowaniu(int idKorygowanej, int tytulKorektyId, int uzytId)
		{
			long id = BazaDanych.Wstaw(
				"INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, data_wprowadzenia, kurs, nr_waluty, " +
				"id_tabeli_kursu, skonto, id_powiazanego, nr_korygowanej, nr_sposobu_platnosci, tytul_korekty_id, stan_wydrukowania) " +
				"SELECT CASE rodzaj WHEN 'F' THEN 'K' WHEN 'D' THEN '{' WHEN 'Q' THEN '{' ELSE 'T' END, 'PRZYGOTOWANIE', 'Z', kontr_id, filia_id, @uzytId, nr_magazynu, @teraz, @teraz, " +
				"kurs, nr_waluty, id_tabeli_kursu, skonto, doksp_id, numer, nr_sposobu_platnosci, @tytulKorektyId, 'N' FROM dokumenty_sp WHERE doksp_id = @idKorygowanej",
				new { uzytId, teraz = ZWDokument.DataBazy(DateTime.Now), tytulKorektyId, idKorygowanej });
			return ZwrocDokumentSp((int)id);
		}

		/// <summary>
		/// One invoice (F) or receipt (G) in preparation from the lines of the WZs not invoiced yet; the WZs are
		/// marked invoiced. Its id, 0 when there was nothing to invoice.
		/// </summary>
		public static int WystawZWZ(int kontrId, int[] dokmagIds, string rodzaj, int uzytId)
		{
			if (dokmagIds == null || dokmagIds.Length == 0)
				return 0;
			long dokspId = 0;
			BazaDanych.WTransakcji(() =>
			{
				DataRow wz = BazaDanych.Tabela("SELECT * FROM dokumenty_mag WHERE dokmag_id = @id", new { id = dokmagIds[0] }).Rows[0];
				DataRow k = BazaDanych.Tabela("SELECT skonto, nr_sposobu_platnosci FROM kontrahenci WHERE kontr_id = @kontrId", new { kontrId }).Rows.Cast<DataRow>().FirstOrDefault();
				dokspId = BazaDanych.Wstaw(
					"INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, data_wprowadzenia, kurs, nr_waluty, " +
					"id_tabeli_kursu, skonto, nr_sposobu_platnosci) VALUES (@rodzaj, 'PRZYGOTOWANIE', 'Z', @kontrId, @filia, @uzytId, @mag, @teraz, @teraz, @kurs, @waluta, @tabela, @skonto, @sposob)",
					new { rodzaj, kontrId, filia = wz["filia_id"], uzytId, mag = wz["nr_magazynu"], teraz = ZWDokument.DataBazy(DateTime.Now), kurs = wz["kurs"],
						waluta = wz["nr_waluty"], tabela = wz["id_tabeli_kursu"], skonto = k == null ? 0m : ZWDokument.Dec(k["skonto"]), sposob = k == null ? 0 : Convert.ToInt32(k["nr_sposobu_platnosci"]) });
				foreach (int dokmagId in dokmagIds)
				{
					BazaDanych.Wykonaj("UPDATE pozycje SET doksp_id = @dokspId WHERE dokmag_id = @dokmagId AND doksp_id = 0 AND status <> 'S'", new { dokspId, dokmagId });
					BazaDanych.Wykonaj("UPDATE dokumenty_mag SET dok_sprzedazy = 'R' WHERE dokmag_id = @dokmagId", new { dokmagId });
				}
				if (Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE doksp_id = @dokspId", new { dokspId })) == 0)
				{
					BazaDanych.Wykonaj("DELETE FROM dokumenty_sp WHERE doksp_id = @dokspId", new { dokspId });
					foreach (int dokmagId in dokmagIds)
						BazaDanych.Wykonaj("UPDATE dokumenty_mag SET dok_sprzedazy = 'N' WHERE dokmag_id = @dokmagId", new { dokmagId });
					dokspId = 0;
				}
				else
					ZWDokument.PrzeliczSumyDokumentuSp((int)dokspId);
			});
			return (int)dokspId;
		}

		#endregion
	}
}
