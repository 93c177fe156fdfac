using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.MotoDB.WSAPI.Repositories;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne;
using SelroTro.Ogolne.Abstractions.Uzytkownik;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Data access of documents: the lists of the documents module, the lines of a document, locks, collective
	/// corrections and the smaller changes the module makes on a document.
	/// </summary>
	public partial class ZWDokument
	{
		private readonly ICurrentUserProvider _currentUserProvider;

		public ZWDokument()
		{
		}

		public ZWDokument(ICurrentUserProvider currentUserProvider)
		{
			_currentUserProvider = currentUserProvider;
		}

		#region Lista dokumentów

		/// <summary>
		/// One page of the list: from the document after (or, going up, before) dokid, ilosc documents.
		/// dokid -1 starts at the first (going up: the last) document. A non-zero kontrid orders the list by
		/// contractor, and dokid is then the row number.
		/// </summary>
		public string[] ZaladujDokumentySpMag(int kontrId, string rodzaj, string podtyp, int dokid, bool wGore, int ilosc, string status, string docelowo,
			DateTime dataOd, DateTime dataDo, int kontrid, int filiaId, string filtrUwagi, int uzytkownikId, bool ukryjSystemowe)
		{
			var filtr = new FiltrListy(kontrId, rodzaj, podtyp, status, docelowo, dataOd, dataDo, kontrid != 0, filiaId, filtrUwagi, uzytkownikId, ukryjSystemowe);
			List<DataRow> wiersze = filtr.Wiersze();
			IEnumerable<DataRow> strona;
			if (wGore)
			{
				strona = dokid == -1
					? wiersze.Skip(Math.Max(0, wiersze.Count - ilosc))
					: filtr.PoSortowaniu
						? wiersze.Where(w => Klucz(w, true) > dokid).Take(ilosc)
						: wiersze.Where(w => Klucz(w, false) < dokid).Reverse().Take(ilosc).Reverse();
				strona = strona.Reverse();
			}
			else
			{
				strona = wiersze.Where(w => Klucz(w, filtr.PoSortowaniu) > dokid).Take(ilosc);
			}
			return ZbudujLinie(strona.ToList(), wiersze);
		}

		/// <summary>
		/// Two pages around the document dokid (its row number when ordered by contractor), in list order.
		/// </summary>
		public string[] ZaladujDokumentSpMag_Id(int dokid, int kontrId, string rodzaj, string podtyp, int ilosc, string status, string docelowo,
			DateTime dataOd, DateTime dataDo, int kontrid, int filiaId, string filtrUwagi, int uzytkownikId, bool ukryjSystemowe)
		{
			var filtr = new FiltrListy(kontrId, rodzaj, podtyp, status, docelowo, dataOd, dataDo, kontrid != 0, filiaId, filtrUwagi, uzytkownikId, ukryjSystemowe);
			List<DataRow> wiersze = filtr.Wiersze();
			int polowa = Math.Max(1, ilosc / 2);
			var przed = wiersze.Where(w => Klucz(w, filtr.PoSortowaniu) < dokid).ToList();
			var strona = przed.Skip(Math.Max(0, przed.Count - polowa))
				.Concat(wiersze.Where(w => Klucz(w, filtr.PoSortowaniu) >= dokid).Take(ilosc - Math.Min(polowa, przed.Count)));
			return ZbudujLinie(strona.ToList(), wiersze);
		}

		/// <summary>
		/// The documents from the first one whose number starts with the typed text, two pages of them.
		/// </summary>
		public string[] ZaladujDokumentSpMagKlawisz(string numer, int kontrId, string rodzaj, string podtyp, int ilosc, string status, string docelowo,
			DateTime dataOd, DateTime dataDo, int filiaId, string filtrUwagi, int uzytkownikId, bool ukryjSystemowe)
		{
			var filtr = new FiltrListy(kontrId, rodzaj, podtyp, status, docelowo, dataOd, dataDo, false, filiaId, filtrUwagi, uzytkownikId, ukryjSystemowe);
			List<DataRow> wiersze = filtr.Wiersze();
			int poczatek = wiersze.FindIndex(w => w["numer"].ToString().StartsWith(numer, StringComparison.OrdinalIgnoreCase));
			if (poczatek < 0)
				return new string[0];
			return ZbudujLinie(wiersze.Skip(poczatek).Take(ilosc).ToList(), wiersze);
		}

		/// <summary>
		/// The corrections (of the kinds given) of the document dokId.
		/// </summary>
		public string[] ZaladujDokumentySpMagKorektyDlaFA(string rodzaj, string podtyp, int dokId)
		{
			var filtr = new FiltrListy(0, rodzaj, podtyp, "", "", DateTime.MinValue, DateTime.MinValue, false, 0, "", 0, false);
			List<DataRow> wiersze = filtr.Wiersze().Where(w => Convert.ToInt32(w["id_powiazanego"]) == dokId).ToList();
			return ZbudujLinie(wiersze, wiersze);
		}

		/// <summary>
		/// The ZD documents whose lines return lines of the PZ dokId (through its delivery).
		/// </summary>
		public string[] ZwrocDokumentyDoceloweDlaPZ(int dokId)
		{
			var filtr = new FiltrListy(0, "'Z'", "", "", "", DateTime.MinValue, DateTime.MinValue, false, 0, "", 0, false);
			var idZd = new HashSet<long>(BazaDanych.Tabela(
				"SELECT DISTINCT zd.doksp_id FROM pozycje zd JOIN pozycje pz ON pz.poz_id = zd.poz_id_zrodla " +
				"WHERE pz.dokmag_id = @dokId AND zd.doksp_id <> 0", new { dokId }).Rows.Cast<DataRow>().Select(w => Convert.ToInt64(w[0])));
			List<DataRow> wiersze = filtr.Wiersze().Where(w => idZd.Contains(Convert.ToInt64(w["id"]))).ToList();
			return ZbudujLinie(wiersze, wiersze);
		}

		private static long Klucz(DataRow wiersz, bool poSortowaniu)
		{
			return poSortowaniu ? Convert.ToInt64(wiersz["rownumber"]) : Convert.ToInt64(wiersz["id"]);
		}

		/// <summary>
		/// The list lines of the page, and at the end the summary line of the whole filtered set
		/// (ZLICZ|count|net in currency|net PLN|VAT PLN); nothing when the page is empty.
		/// </summary>
		private static string[] ZbudujLinie(List<DataRow> strona, List<DataRow> wszystkie)
		{
			if (strona.Count == 0)
				return new string[0];
			var linie = new List<string>();
			foreach (DataRow w in strona)
				linie.Add(ZbudujLinie(w));
			decimal nettoWal = 0, nettoPln = 0, vatPln = 0;
			foreach (DataRow w in wszystkie)
			{
				nettoWal += Dec(w["netto"]);
				nettoPln += Math.Round(Dec(w["netto"]) * Dec(w["kurs"]), 2, MidpointRounding.AwayFromZero);
				vatPln += Math.Round(Dec(w["vat"]) * Dec(w["kurs"]), 2, MidpointRounding.AwayFromZero);
			}
			linie.Add(string.Join("|", "ZLICZ", wszystkie.Count.ToString(), Tekst(nettoWal), Tekst(nettoPln), Tekst(vatPln)));
			return linie.ToArray();
		}

		/// <summary>
		/// One document: its fields split by '|', then "{&lt;-&gt;}" and its contractor's fields split by '|'
		/// (skrot, kontr_id, miejscowość, currency, NIP, country kind, the contractor's name, his full name).
		/// </summary>
		private static string ZbudujLinie(DataRow w)
		{
			decimal netto = Dec(w["netto"]), vat = Dec(w["vat"]), kurs = Dec(w["kurs"]);
			decimal koszt = Dec(w["koszt"]);
			string marza = netto != 0 && koszt != 0 ? Tekst(Math.Round((netto - koszt) / netto * 100, 2)) : "0";
			string narzut = koszt != 0 ? Tekst(Math.Round((netto - koszt) / koszt * 100, 2)) : "0";
			string[] pola =
			{
				Pole(w["numer"]),                                        // 0
				Data(w["data_wystawienia"]).Ticks.ToString(),            // 1
				Tekst(netto),                                            // 2
				Tekst(vat),                                              // 3
				Tekst(kurs),                                             // 4
				Data(w["data_odbioru"]).Ticks.ToString(),                // 5
				Pole(w["status"]),                                       // 6
				Pole(w["stan_wydrukowania"]),                            // 7
				Pole(w["uwagi"]),                                        // 8
				Pole(w["tabela"]),                                       // 9
				w["id"].ToString(),                                      // 10
				Pole(w["nr_korygowanej"]),                               // 11
				w["nr_waluty"].ToString(),                               // 12
				Tekst(Dec(w["skonto"])),                                 // 13
				Pole(w["nr_dok_powiazanego"]),                           // 14
				Pole(w["docelowo"]),                                     // 15
				Pole(w["dok_sprzedazy"]),                                // 16
				w["znacznik"].ToString(),                                // 17
				Pole(w["rodzaj"]),                                       // 18
				w["edycja_id"].ToString(),                               // 19
				w["id_powiazanego"].ToString(),                          // 20
				w["nr_sposobu_platnosci"].ToString(),                    // 21
				Pole(w["zafiskalizowany"]),                              // 22
				Pole(w["nr_fakt_dostawcy"]),                             // 23
				w["filia_id"].ToString(),                                // 24
				marza,                                                   // 25
				narzut,                                                  // 26
				Pole(w["podtyp"]),                                       // 27
				Pole(w["pochodzenie_korekty"]),                          // 28
				Tekst(Math.Round(netto * kurs, 2, MidpointRounding.AwayFromZero)), // 29
				Tekst(Math.Round(vat * kurs, 2, MidpointRounding.AwayFromZero)),   // 30
				w["nr_magazynu"].ToString(),                             // 31
				Convert.ToInt64(w["zaliczki"]) > 0 ? "T" : "N",          // 32
				w["nr_sposobu_platnosci"].ToString(),                    // 33
				w["uzyt_id"].ToString(),                                 // 34
				Pole(w["nazwisko_imie"]),                                // 35
				Pole(w["oznaczenia"]),                                   // 36
				w["status_magazynowy"].ToString(),                       // 37
				w["ilosc_zlozonych"].ToString(),                         // 38
				w["ilosc_oczekujacych"].ToString(),                      // 39
				Tekst(Dec(w["splacone"])),                               // 40
				w["rownumber"].ToString(),                               // 41
				Pole(w["trasa"]),                                        // 42
				Pole(w["external_id"]),                                  // 43
				Pole(w["numer_ksef"]),                                   // 44
				w["rodzaj"].ToString() == "X" && Pole(w["trasa"]) != "" ? "1" : "0" // 45
			};
			string[] kontr =
			{
				Pole(w["k_skrot"]), w["kontr_id"].ToString(), Pole(w["k_miejscowosc"]), w["k_nr_waluty"] is DBNull ? "" : w["k_nr_waluty"].ToString(),
				Pole(w["k_fiks"]), w["k_rodzaj_kraj"] is DBNull ? "K" : w["k_rodzaj_kraj"].ToString(), Pole(w["k_priorytet"]), Pole(w["k_f_nazwa"])
			};
			return string.Join("|", pola) + "{<->}" + string.Join("|", kontr);
		}

		private static string Pole(object wartosc)
		{
			return wartosc == null || wartosc is DBNull ? "" : wartosc.ToString().Replace("|", "/").Replace("{<->}", "");
		}

		internal static decimal Dec(object wartosc)
		{
			return wartosc == null || wartosc is DBNull ? 0 : Convert.ToDecimal(wartosc, CultureInfo.InvariantCulture);
		}

		private static string Tekst(decimal wartosc)
		{
			return wartosc.ToString("0.00##", CultureInfo.CurrentCulture);
		}

		internal static DateTime Data(object wartosc)
		{
			if (wartosc == null || wartosc is DBNull || wartosc.ToString() == "")
				return DateTime.MinValue;
			return DateTime.Parse(wartosc.ToString(), CultureInfo.InvariantCulture);
		}

		internal static string DataBazy(DateTime data)
		{
			return data.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The filter of a list as the documents module gives it: kinds ("'F'", "'P', 'B', 'A'", "@") with an optional
		/// variant after '|' ("'G'|3" bit 1 only not fiscalised, bit 2 without an invoice; "'W'|1" WZ not invoiced;
		/// "'D'|'S'", "'D'|1", "'X'|2", "'X'|4", "'X'|5" the document's podrodzaj), statuses and targets as quoted lists.
		/// </summary>
		private class FiltrListy
		{
			private readonly int kontrId, filiaId, uzytkownikId;
			private readonly string rodzaje, wariant, podtyp, statusy, docelowe, filtrUwagi;
			private readonly DateTime dataOd, dataDo;
			private readonly bool ukryjSystemowe;
			public readonly bool PoSortowaniu;

			public FiltrListy(int kontrId, string rodzaj, string podtyp, string status, string docelowo, DateTime dataOd, DateTime dataDo,
				bool poSortowaniu, int filiaId, string filtrUwagi, int uzytkownikId, bool ukryjSystemowe)
			{
				string[] czesci = (rodzaj ?? "").Split('|');
				rodzaje = Lista(czesci[0]);
				wariant = czesci.Length > 1 ? czesci[1].Replace("'", "").Trim() : "";
				this.kontrId = kontrId;
				this.podtyp = podtyp ?? "";
				statusy = Lista(status);
				docelowe = Lista(docelowo);
				this.dataOd = dataOd;
				this.dataDo = dataDo;
				PoSortowaniu = poSortowaniu;
				this.filiaId = filiaId;
				this.filtrUwagi = filtrUwagi ?? "";
				this.uzytkownikId = uzytkownikId;
				this.ukryjSystemowe = ukryjSystemowe;
			}

			/// <summary>
			/// "'P', 'B', 'A'" -> "|P|B|A|"; "@" -> "|@|"; "" -> "".
			/// </summary>
			private static string Lista(string kody)
			{
				if (string.IsNullOrWhiteSpace(kody))
					return "";
				var lista = kody.Contains("'")
					? kody.Split(',').Select(k => k.Trim().Trim('\''))
					: new[] { kody.Trim() };
				return "|" + string.Join("|", lista) + "|";
			}

			public List<DataRow> Wiersze()
			{
				int bity = 0;
				int.TryParse(wariant, out bity);
				bool paragony = rodzaje == "|G|";
				var sql = new StringBuilder(SelectListy);
				sql.Append(" WHERE instr(@rodzaje, '|' || d.rodzaj || '|') > 0");
				if (paragony)
				{
					if ((bity & 1) != 0) sql.Append(" AND d.zafiskalizowany = 'N'");
					if ((bity & 2) != 0) sql.Append(" AND d.id_powiazanego = 0");
				}
				else if (rodzaje == "|W|" && wariant == "1")
					sql.Append(" AND d.dok_sprzedazy <> 'R' AND d.status <> 'S'");
				else if (wariant != "")
					sql.Append(" AND d.podrodzaj = @podrodzaj");
				else if (rodzaje == "|X|")
					sql.Append(" AND d.podrodzaj = ''");
				if (podtyp != "") sql.Append(" AND d.podtyp = @podtyp");
				if (statusy != "") sql.Append(" AND instr(@statusy, '|' || d.status || '|') > 0");
				if (docelowe != "") sql.Append(" AND instr(@docelowe, '|' || d.docelowo || '|') > 0");
				if (dataOd > DateTime.MinValue) sql.Append(" AND d.data_wystawienia >= @od");
				if (dataDo > DateTime.MinValue) sql.Append(" AND d.data_wystawienia <= @do");
				if (kontrId != 0) sql.Append(" AND d.kontr_id = @kontrId");
				if (filiaId > 0) sql.Append(" AND d.filia_id = @filiaId");
				if (filtrUwagi != "") sql.Append(" AND d.uwagi LIKE '%' || @filtrUwagi || '%'");
				if (uzytkownikId > 0) sql.Append(" AND d.uzyt_id = @uzytkownikId");
				if (ukryjSystemowe) sql.Append(" AND d.systemowy = 0");
				DataTable tabela = BazaDanych.Tabela(
					"SELECT x.*, ROW_NUMBER() OVER (ORDER BY " + (PoSortowaniu ? "x.k_skrot, x.id" : "x.id") + ") AS rownumber FROM (" + sql + ") x ORDER BY rownumber",
					new
					{
						rodzaje, podrodzaj = wariant == "5" ? "4" : wariant, podtyp, statusy, docelowe, od = DataBazy(dataOd), @do = DataBazy(dataDo),
						kontrId, filiaId, filtrUwagi, uzytkownikId
					});
				return tabela.Rows.Cast<DataRow>().ToList();
			}
		}

		/// <summary>
		/// The columns of a list line, from both header tables.
		/// </summary>
		private const string SelectListy =
			"SELECT d.*, IFNULL(k.skrot, '') AS k_skrot, k.f_miejscowosc AS k_miejscowosc, k.nr_waluty AS k_nr_waluty, k.fiks AS k_fiks, " +
			"k.rodzaj_kraj AS k_rodzaj_kraj, (SELECT pw.nazwa FROM priorytety_wz pw WHERE pw.priorytet_id = k.priorytet_id_wz) AS k_priorytet, k.f_nazwa AS k_f_nazwa, u.nazwisko_imie, " +
			"(SELECT IFNULL(SUM(p.ilosc * p.cena_zakupu), 0) FROM pozycje p WHERE p.status <> 'S' AND (CASE d.tabela WHEN 'S' THEN p.doksp_id ELSE p.dokmag_id END) = d.id) AS koszt, " +
			"(CASE d.tabela WHEN 'S' THEN (SELECT COUNT(*) FROM zaliczki z WHERE z.doksp_id_faktury = d.id) ELSE 0 END) AS zaliczki, " +
			"(CASE d.tabela WHEN 'M' THEN (SELECT COUNT(*) FROM oczekujace o WHERE o.dokmag_id = d.id AND o.status = 'Z') ELSE 0 END) AS ilosc_zlozonych, " +
			"(CASE d.tabela WHEN 'M' THEN (SELECT COUNT(*) FROM oczekujace o WHERE o.dokmag_id = d.id AND o.status = 'O') ELSE 0 END) AS ilosc_oczekujacych, " +
			"(CASE d.tabela WHEN 'S' THEN (SELECT IFNULL(SUM(s.kwota), 0) FROM splaty s JOIN wierzytelnosci wi ON wi.wierz_id = s.wierz_id WHERE wi.doksp_id = d.id) ELSE 0 END) AS splacone " +
			"FROM (" +
			"SELECT 'S' AS tabela, doksp_id AS id, rodzaj, podtyp, podrodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, data_odbioru, " +
			"netto, vat, kurs, nr_waluty, skonto, uwagi, stan_wydrukowania, znacznik, edycja_id, id_powiazanego, nr_korygowanej, nr_dok_powiazanego, docelowo, " +
			"dok_sprzedazy, zafiskalizowany, nr_fakt_dostawcy, nr_sposobu_platnosci, pochodzenie_korekty, numer_ksef, oznaczenia, -1 AS status_magazynowy, " +
			"'' AS trasa, external_id, systemowy FROM dokumenty_sp " +
			"UNION ALL " +
			"SELECT 'M', dokmag_id, rodzaj, podtyp, podrodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, data_odbioru, " +
			"netto, vat, kurs, nr_waluty, skonto, uwagi, stan_wydrukowania, znacznik, edycja_id, id_powiazanego, '', nr_dok_powiazanego, docelowo, " +
			"dok_sprzedazy, 'N', '', 0, '', '', 'NN', status_magazynowy, trasa, external_id, systemowy FROM dokumenty_mag" +
			") d LEFT JOIN kontrahenci k ON k.kontr_id = d.kontr_id LEFT JOIN uzytkownicy u ON u.uzyt_id = d.uzyt_id";

		#endregion

		#region Pozycje

		/// <summary>
		/// The columns of a document line as the lines window and the module read them.
		/// </summary>
		internal const string SelectPozycji =
			"SELECT p.poz_id, NULLIF(p.doksp_id, 0) AS doksp_id, NULLIF(p.dokmag_id, 0) AS dokmag_id, p.art_id, p.kontr_id, a.prefiks, a.indeks, a.nazwa, " +
			"NULLIF(p.zmieniona_nazwa, '') AS zmieniona_nazwa, a.rodzaj AS rodzaj_art, a.taryfa_celna, a.kod_kraju, IFNULL(sv.wartosc, 0) AS procent_vat, p.nr_stawki_vat, " +
			"p.ilosc, p.cena, p.cena_przed_korekta, p.ilosc_przed_korekta, CASE WHEN IFNULL(sp.rodzaj, '') IN ('G', 'T') OR (sp.rodzaj = 'F' AND sp.znacznik & 2) OR (sp.rodzaj = 'K' AND (SELECT f.znacznik & 2 FROM dokumenty_sp f WHERE f.doksp_id = sp.id_powiazanego)) THEN 'B' ELSE 'N' END AS oznaczenie, " +
			"p.status, IFNULL(sp.status, '') AS status_sp, IFNULL(dm.znacznik, 0) AS znacznik, p.jednostka_miary AS jm, IFNULL(st.stan_calkowity, 0) AS ilosc_na_stanie, " +
			"(SELECT j.nr_jednostki_miary FROM jednostki_miary j WHERE j.nazwa = RTRIM(p.jednostka_miary, '.')) AS nr_jednostki_miary, " +
			"IFNULL(st.stan_calkowity, 0) AS stan_calkowity, IFNULL(st.stan_rezerwacji, 0) AS stan_rezerwacji, IFNULL(st.stan_wz, 0) AS stan_wz, " +
			"IFNULL(sp.numer, '') AS numer_sp, IFNULL(dm.numer, '') AS numer_dm, IFNULL(ko.numer, '') AS numer_fa, IFNULL(ko.data_wystawienia, sp.data_wystawienia) AS data_wystawienia_fa, " +
			"IFNULL(sp.skonto, 0) AS skonto, p.rabat_procentowy, p.cena_zakupu, p.podstawowa_cena_zbytu, p.nr_waluty_zbytu, p.docelowo, p.sztywna_cena, p.nr_magazynu_poz, p.reg_id, " +
			"p.tylko_faktura, p.uwagi, p.nr_dostawcy, p.nr_oryginalu, p.poz_id_korygowanej, p.poz_id_zrodla, NULLIF(p.poz_id_nadrzednej, 0) AS id_powiazanej, p.uzyt_id, u.nazwisko_imie, p.data_modyfikacji, " +
			"IFNULL(sp.kurs, dm.kurs) AS kurs_dsp, IFNULL(m.nazwa, '') AS nazwa_mag, " +
			"CASE WHEN p.cena = 0 THEN NULL ELSE ROUND((p.cena - p.cena_zakupu) * 100.0 / p.cena, 2) END AS margin_without_discount, " +
			"CASE WHEN p.cena = 0 THEN NULL ELSE ROUND((p.cena * (100 - IFNULL(sp.skonto, 0)) / 100.0 - p.cena_zakupu) * 100.0 / (p.cena * (100 - IFNULL(sp.skonto, 0)) / 100.0), 2) END AS margin_with_discount, " +
			"ROUND((p.cena - p.cena_zakupu) * p.ilosc, 2) AS margin_worth_without_discount, " +
			"ROUND((p.cena * (100 - IFNULL(sp.skonto, 0)) / 100.0 - p.cena_zakupu) * p.ilosc, 2) AS margin_worth_with_discount, " +
			"CASE WHEN p.cena_zakupu = 0 THEN NULL ELSE ROUND((p.cena - p.cena_zakupu) * 100.0 / p.cena_zakupu, 2) END AS markup_without_discount, " +
			"CASE WHEN p.cena_zakupu = 0 THEN NULL ELSE ROUND((p.cena * (100 - IFNULL(sp.skonto, 0)) / 100.0 - p.cena_zakupu) * 100.0 / p.cena_zakupu, 2) END AS markup_with_discount, " +
			"CASE WHEN p.cena_zakupu = 0 THEN 0 ELSE ROUND((p.cena - p.cena_zakupu) * 100.0 / p.cena_zakupu, 2) END AS narzut, " +
			"ROUND((p.cena - p.cena_zakupu) * p.ilosc, 2) AS marza_wz " +
			"FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id LEFT JOIN stawki_vat sv ON sv.nr_stawki_vat = p.nr_stawki_vat " +
			"LEFT JOIN dokumenty_sp sp ON sp.doksp_id = p.doksp_id LEFT JOIN dokumenty_mag dm ON dm.dokmag_id = p.dokmag_id " +
			"LEFT JOIN pozycje po ON po.poz_id = p.poz_id_korygowanej LEFT JOIN dokumenty_sp ko ON ko.doksp_id = po.doksp_id " +
			"LEFT JOIN stany st ON st.art_id = p.art_id AND st.nr_magazynu = p.nr_magazynu_poz LEFT JOIN magazyny m ON m.nr_magazynu = p.nr_magazynu_poz " +
			"LEFT JOIN uzytkownicy u ON u.uzyt_id = p.uzyt_id";

		/// <summary>
		/// The lines of a document of the kind rodzaj (its first letter; "|A" may follow); of a collective correction
		/// ("@"), the lines of the corrections gathered into it. dokSprzedazy "N" leaves out the deleted lines.
		/// </summary>
		public DataTable ZaladujPozycjeDokumentu(int dokId, string rodzaj, string dokSprzedazy)
		{
			string kolumna = CLDokumentBase.JestMagazynowy((rodzaj ?? "").Split('|')[0]) ? "p.dokmag_id = @dokId" : "p.doksp_id = @dokId";
			if ((rodzaj ?? "").StartsWith("@"))
				kolumna = "p.doksp_id IN (SELECT doksp_id FROM dokumenty_sp WHERE zbiorcza_id = @dokId)";
			return BazaDanych.Tabela(SelectPozycji + " WHERE " + kolumna + (dokSprzedazy == "N" ? " AND p.status <> 'S'" : "") + " ORDER BY p.poz_id",
				new { dokId });
		}

		/// <summary>
		/// Recomputes the net and VAT of a sales document from its lines (a correction: from the differences).
		/// </summary>
		internal static void PrzeliczSumyDokumentuSp(int dokspId)
		{
			CLDokumentSp dok = CLDokumentSp.ZwrocDokumentSp(dokspId);
			var pozycje = new Dictionary<int, Obliczenia.CLPozycjaObl>();
			foreach (DataRow w in new ZWDokument().ZaladujPozycjeDokumentu(dokspId, dok.Rodzaj, "N").Rows)
				pozycje[Convert.ToInt32(w["poz_id"])] = new Obliczenia.CLPozycjaObl(Dec(w["cena"]), Dec(w["ilosc"]), Dec(w["procent_vat"]), w["oznaczenie"].ToString(),
					Dec(w["cena_przed_korekta"]), Dec(w["ilosc_przed_korekta"]), 0, false, false);
			var obliczenia = new Obliczenia.CLObliczenia(pozycje, dok.Kurs, dok.Korekta, dok.SposobPrzeliczania, false);
			obliczenia.WykonajObliczenia();
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET netto = @netto, vat = @vat WHERE doksp_id = @dokspId",
				new { netto = obliczenia.WartoscNettoSuma, vat = obliczenia.WartoscVatSuma, dokspId });
		}

		/// <summary>
		/// Recomputes the net and VAT of a warehouse document from its lines.
		/// </summary>
		internal static void PrzeliczSumyDokumentuMag(int dokmagId)
		{
			CLDokumentMag dok = CLDokumentMag.ZwrocDokumentMag(dokmagId);
			var pozycje = new Dictionary<int, Obliczenia.CLPozycjaObl>();
			foreach (DataRow w in new ZWDokument().ZaladujPozycjeDokumentu(dokmagId, dok.Rodzaj, "N").Rows)
				pozycje[Convert.ToInt32(w["poz_id"])] = new Obliczenia.CLPozycjaObl(Dec(w["cena"]), Dec(w["ilosc"]), Dec(w["procent_vat"]), "N", 0, 0, 0, false, false);
			var obliczenia = new Obliczenia.CLObliczenia(pozycje, dok.Kurs, false, 'N', false);
			obliczenia.WykonajObliczenia();
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET netto = @netto, vat = @vat WHERE dokmag_id = @dokmagId",
				new { netto = obliczenia.WartoscNettoSuma, vat = obliczenia.WartoscVatSuma, dokmagId });
		}

		/// <summary>
		/// Marks a document as corrected (0x1) while an issued correction of it stands, and clears the mark otherwise.
		/// </summary>
		internal static void OdswiezZnacznikKorekt(int dokspId)
		{
			BazaDanych.Wykonaj(
				"UPDATE dokumenty_sp SET znacznik = CASE WHEN EXISTS (SELECT 1 FROM dokumenty_sp k WHERE k.id_powiazanego = @dokspId AND k.rodzaj IN ('K', 'T', '{') AND k.status = 'W') " +
				"THEN znacznik | 1 ELSE znacznik & ~1 END WHERE doksp_id = @dokspId", new { dokspId });
		}

		/// <summary>
		/// The goods of a document's lines with the stock location each goes back to.
		/// </summary>
		internal static MotoCls.LokalizacjaZwroty[] ZwrocLokalizacjeZwrotow(string kolumna, int dokId)
		{
			return BazaDanych.Tabela(
				"SELECT a.prefiks, a.indeks, a.nazwa, p.ilosc, IFNULL(s.lokalizacja, '') AS lokalizacja FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id " +
				"LEFT JOIN stany s ON s.art_id = p.art_id AND s.nr_magazynu = p.nr_magazynu_poz WHERE p." + kolumna + " = @dokId AND p.status <> 'S' ORDER BY p.poz_id",
				new { dokId }).Rows.Cast<DataRow>()
				.Select(w => new MotoCls.LokalizacjaZwroty { Prefiks = w["prefiks"].ToString(), Indeks = w["indeks"].ToString(), Nazwa = w["nazwa"].ToString(), Ilosc = Dec(w["ilosc"]), Lokalizacja = w["lokalizacja"].ToString() })
				.ToArray();
		}

		/// <summary>
		/// A new reservation (basket) of the contractor with copies of a sales document's lines; returns its id.
		/// </summary>
		internal static int UtworzRezerwacjeZPozycji(int dokspId, int kontrId, int filiaId)
		{
			string teraz = DataBazy(DateTime.Now);
			long id = BazaDanych.Wstaw(
				"INSERT INTO dokumenty_mag (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, kurs, nr_waluty) " +
				"SELECT 'X', 'PRZYGOTOWANIE', 'Z', @kontrId, @filiaId, @uzytId, nr_magazynu, @teraz, kurs, nr_waluty FROM dokumenty_sp WHERE doksp_id = @dokspId",
				new { kontrId, filiaId, uzytId = CLUzytkownik.Uzytkownik.Uzyt_id, teraz, dokspId });
			BazaDanych.Wykonaj(
				"INSERT INTO pozycje (dokmag_id, art_id, kontr_id, ilosc, cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, " +
				"zmieniona_nazwa, jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, reg_id, status, uzyt_id, data_modyfikacji) " +
				"SELECT @id, art_id, kontr_id, ilosc, cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, zmieniona_nazwa, " +
				"jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, 0, 'Z', @uzytId, @teraz FROM pozycje WHERE doksp_id = @dokspId AND status <> 'S'",
				new { id, uzytId = CLUzytkownik.Uzytkownik.Uzyt_id, teraz, dokspId });
			return (int)id;
		}

		#endregion

		#region Fakturowanie WZ

		/// <summary>
		/// The contractor's issued WZ not invoiced yet, of the target docelowo or any when "".
		/// </summary>
		public DataTable ZaladujWzDoFakturowania(int kontrId, string docelowo)
		{
			return BazaDanych.Tabela(
				"SELECT dokmag_id, numer, data_wystawienia, docelowo, netto, netto + vat AS brutto FROM dokumenty_mag " +
				"WHERE rodzaj = 'W' AND kontr_id = @kontrId AND dok_sprzedazy = 'N' AND status <> 'S' AND (@docelowo = '' OR docelowo = @docelowo) ORDER BY dokmag_id",
				new { kontrId, docelowo = docelowo ?? "" });
		}

		/// <summary>
		/// Sets the target (invoice F, receipt G) of a WZ and of its lines.
		/// </summary>
		public bool ZmienDocelowoWZ(int dokmagId, string docelowo)
		{
			bool zmieniono = false;
			BazaDanych.WTransakcji(() =>
			{
				zmieniono = BazaDanych.Wykonaj("UPDATE dokumenty_mag SET docelowo = @docelowo WHERE dokmag_id = @dokmagId AND dok_sprzedazy = 'N'", new { docelowo, dokmagId }) > 0;
				if (zmieniono)
					BazaDanych.Wykonaj("UPDATE pozycje SET docelowo = @docelowo WHERE dokmag_id = @dokmagId AND doksp_id = 0", new { docelowo, dokmagId });
			});
			return zmieniono;
		}

		/// <summary>
		/// The address label of the WZ of that number: its contractor's data and its route.
		/// </summary>
		public SelroTro.Ogolne.Dto.Dokument.WydrukDataDto ZwrocDaneEtykietyWz(string numerWz)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT d.trasa, IFNULL(k.skrot, '') AS skrot, IFNULL(k.f_nazwa, '') AS nazwa, IFNULL(k.f_ulica_nr, '') AS ulica, IFNULL(k.f_kod, '') AS kod, " +
				"IFNULL(k.f_miejscowosc, '') AS miejscowosc FROM dokumenty_mag d LEFT JOIN kontrahenci k ON k.kontr_id = d.kontr_id WHERE d.numer = @numerWz AND d.rodzaj IN ('W', '3')",
				new { numerWz });
			if (t.Rows.Count == 0)
				return new SelroTro.Ogolne.Dto.Dokument.WydrukDataDto();
			DataRow w = t.Rows[0];
			return new SelroTro.Ogolne.Dto.Dokument.WydrukDataDto
			{
				SkrotKontrahenta = w["skrot"].ToString(), NazwaKontrahenta = w["nazwa"].ToString(), Ulica_nr = w["ulica"].ToString(),
				Kod = w["kod"].ToString(), Miejscowosc = w["miejscowosc"].ToString(), Trasa = w["trasa"].ToString()
			};
		}

		#endregion

		#region Skonto, ZD

		/// <summary>
		/// The discount (skonto, %) of a sales document.
		/// </summary>
		public decimal OdczytajSkontoZDokumentu(int dokspId)
		{
			return Dec(BazaDanych.Wartosc("SELECT skonto FROM dokumenty_sp WHERE doksp_id = @dokspId", new { dokspId }));
		}

		/// <summary>
		/// The lines of a ZD with the purchase they return, one line each, fields split by '|': poz_id, art_id, the
		/// source line, its PZ's id, the ZD's id, warehouse, name, prefix, index, quantity, the source price ("" when
		/// the line has no source), the ZD's remarks, the source's rate, its currency, the supplier's invoice number
		/// and the PZ's number.
		/// </summary>
		public IEnumerable<string> ZwrocDaneZrodloweDokumentuZD(int dokId)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT p.poz_id, p.art_id, p.poz_id_zrodla, IFNULL(z.dokmag_id, 0) AS dokmag_id, p.doksp_id, p.nr_magazynu_poz, a.nazwa, a.prefiks, a.indeks, p.ilosc, " +
				"z.cena AS cena_zrodla, d.uwagi, IFNULL(pz.kurs, 1) AS kurs, IFNULL(w.nazwa, '') AS waluta, IFNULL(dst.nr_fakt_dostawcy, '') AS nr_fakt_dostawcy, IFNULL(pz.numer, '') AS numer_pz " +
				"FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id JOIN dokumenty_sp d ON d.doksp_id = p.doksp_id LEFT JOIN pozycje z ON z.poz_id = p.poz_id_zrodla " +
				"LEFT JOIN dokumenty_mag pz ON pz.dokmag_id = z.dokmag_id LEFT JOIN dokumenty_sp dst ON dst.doksp_id = pz.doksp_id LEFT JOIN waluty w ON w.nr_waluty = pz.nr_waluty " +
				"WHERE p.doksp_id = @dokId AND p.status <> 'S' ORDER BY p.poz_id", new { dokId });
			return t.Rows.Cast<DataRow>().Select(w => string.Join("|",
				w["poz_id"], w["art_id"], w["poz_id_zrodla"], w["dokmag_id"], w["doksp_id"], w["nr_magazynu_poz"], Pole(w["nazwa"]), Pole(w["prefiks"]), Pole(w["indeks"]),
				decimal.ToInt32(Dec(w["ilosc"])), w["cena_zrodla"] is DBNull ? "" : Tekst(Dec(w["cena_zrodla"])), Pole(w["uwagi"]), Tekst(Dec(w["kurs"])), Pole(w["waluta"]),
				Pole(w["nr_fakt_dostawcy"]), Pole(w["numer_pz"]))).ToList();
		}

		#endregion

		#region Edycja nagłówka

		/// <summary>
		/// Stores what the details window changes on a sales/purchase document. On an issued document the discount
		/// and the transaction date stay, and the payment method changes only with zmianaSposobuPlatnosci; an invoice
		/// made for a receipt keeps the receipt's method. An empty date or a 0 title keeps the stored one.
		/// Returns -1 when there is no such document, 0 when it is cancelled or another user holds it, else 1.
		/// </summary>
		public int EdytujDokumentSp(int dokId, decimal skonto, int nrSposobuPlatnosci, DateTime terminPlatnosci, string uwagi, char drukowanieUwag, int uzytId,
			int nrFaktora, int tytulKorektyId, string nrFaktDostawcy, DateTime dataTransakcji, char pomijanyRotacja, string tytulKorekty, string pochodzenieKorekty,
			bool zmianaSposobuPlatnosci, bool fakturaParagonowa)
		{
			DataTable t = BazaDanych.Tabela("SELECT status, edycja_id FROM dokumenty_sp WHERE doksp_id = @dokId", new { dokId });
			if (t.Rows.Count == 0)
				return -1;
			int edycja = Convert.ToInt32(t.Rows[0]["edycja_id"]);
			if (t.Rows[0]["status"].ToString() == "S" || (edycja != 0 && edycja != uzytId))
				return 0;
			object termin = terminPlatnosci > DateTime.MinValue ? DataBazy(terminPlatnosci) : null;
			object transakcja = dataTransakcji > DateTime.MinValue ? DataBazy(dataTransakcji) : null;
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj(
					"UPDATE dokumenty_sp SET uwagi = @uwagi, drukowanie_uwag = @druk, nr_faktora = @nrFaktora, pomijany_rotacja = @pomijany, " +
					"nr_fakt_dostawcy = @nrFaktDostawcy, tytul_korekty = @tytulKorekty, pochodzenie_korekty = @pochodzenieKorekty, " +
					"tytul_korekty_id = CASE WHEN @tytulKorektyId > 0 THEN @tytulKorektyId ELSE tytul_korekty_id END, " +
					"termin_platnosci = IFNULL(@termin, termin_platnosci), " +
					"skonto = CASE WHEN status IN ('Z', 'P') THEN @skonto ELSE skonto END, " +
					"data_transakcji = CASE WHEN status IN ('Z', 'P') THEN IFNULL(@transakcja, data_transakcji) ELSE data_transakcji END, " +
					"nr_sposobu_platnosci = CASE WHEN @nrSposobu > 0 AND @paragonowa = 0 AND (status IN ('Z', 'P') OR @zmiana = 1) THEN @nrSposobu ELSE nr_sposobu_platnosci END " +
					"WHERE doksp_id = @dokId",
					new
					{
						uwagi = uwagi ?? "", druk = drukowanieUwag.ToString(), nrFaktora, pomijany = pomijanyRotacja.ToString(), nrFaktDostawcy = nrFaktDostawcy ?? "",
						tytulKorekty = tytulKorekty ?? "", pochodzenieKorekty = pochodzenieKorekty ?? "", tytulKorektyId, termin, skonto, transakcja,
						nrSposobu = nrSposobuPlatnosci, paragonowa = fakturaParagonowa ? 1 : 0, zmiana = zmianaSposobuPlatnosci ? 1 : 0, dokId
					});
				if (termin != null)
					BazaDanych.Wykonaj("UPDATE wierzytelnosci SET termin_platnosci = @termin WHERE doksp_id = @dokId AND status <> 'T'", new { termin, dokId });
			});
			return 1;
		}

		/// <summary>
		/// Stores what the details window changes on a warehouse document. "B" (or 'B', -1) keeps a value: docelowo
		/// the target (F, G, M, N, 5), docelowoPozycji 'T' gives the target to its lines not invoiced yet,
		/// oznaczMail "T" marks a reservation sent by mail, zamknij "T" marks it realised, priorytetId the WZ priority.
		/// </summary>
		public bool EdytujDokumentWZ(int dokId, string uwagi, char drukowanieUwag, int uzytId, string docelowo, char docelowoPozycji, string oznaczMail, string zamknij, int priorytetId)
		{
			int zmienione = 0;
			BazaDanych.WTransakcji(() =>
			{
				zmienione = BazaDanych.Wykonaj(
					"UPDATE dokumenty_mag SET uwagi = @uwagi, drukowanie_uwag = @druk, docelowo = CASE WHEN @docelowo = 'B' THEN docelowo ELSE @docelowo END, " +
					"priorytet_id = CASE WHEN @priorytetId = -1 THEN priorytet_id ELSE @priorytetId END, " +
					"znacznik = CASE WHEN @zamknij = 'T' THEN znacznik | 64 ELSE znacznik END WHERE dokmag_id = @dokId AND status <> 'S'",
					new { uwagi = uwagi ?? "", druk = drukowanieUwag.ToString(), docelowo = docelowo ?? "B", priorytetId, zamknij, dokId });
				if (zmienione == 0)
					return;
				if (docelowoPozycji == 'T' && docelowo != "B")
					BazaDanych.Wykonaj("UPDATE pozycje SET docelowo = @docelowo, uzyt_id = @uzytId WHERE dokmag_id = @dokId AND doksp_id = 0 AND status <> 'S'",
						new { docelowo, uzytId, dokId });
				if (oznaczMail == "T")
					new ZWSprzedaz().OznaczRezerwacjaWyslanaMailem(dokId);
			});
			return zmienione > 0;
		}

		/// <summary>
		/// As the other EdytujDokumentWZ, and the WZ's route becomes the customer's own pickup (odbiorOsobisty) or
		/// his town.
		/// </summary>
		public bool EdytujDokumentWZ(int dokId, string uwagi, char drukowanieUwag, int uzytId, string docelowo, char docelowoPozycji, string oznaczMail, bool odbiorOsobisty,
			string zamknij, int priorytetId)
		{
			bool zapisano = false;
			BazaDanych.WTransakcji(() =>
			{
				zapisano = EdytujDokumentWZ(dokId, uwagi, drukowanieUwag, uzytId, docelowo, docelowoPozycji, oznaczMail, zamknij, priorytetId);
				if (zapisano)
				{
					CLDokumentMag wz = CLDokumentMag.ZwrocDokumentMag(dokId);
					if (wz.CzyOdbiorOsobisty != odbiorOsobisty)
						wz.UstawTrase(wz.KontrId, dokId, odbiorOsobisty);
				}
			});
			return zapisano;
		}

		/// <summary>
		/// Stores a PZ's remarks and its delivery's payment, supplier's invoice number and transaction date.
		/// </summary>
		public bool EdytujDokumentPZ(int dokmagId, int nrSposobuPlatnosci, DateTime terminPlatnosci, string uwagi, char drukowanieUwag, string nrFaktDostawcy,
			DateTime dataTransakcji, int uzytId)
		{
			int zmienione = 0;
			BazaDanych.WTransakcji(() =>
			{
				zmienione = BazaDanych.Wykonaj("UPDATE dokumenty_mag SET uwagi = @uwagi, drukowanie_uwag = @druk WHERE dokmag_id = @dokmagId",
					new { uwagi = uwagi ?? "", druk = drukowanieUwag.ToString(), dokmagId });
				BazaDanych.Wykonaj(
					"UPDATE dokumenty_sp SET nr_sposobu_platnosci = CASE WHEN @nrSposobu > 0 THEN @nrSposobu ELSE nr_sposobu_platnosci END, " +
					"termin_platnosci = IFNULL(@termin, termin_platnosci), nr_fakt_dostawcy = @nrFaktDostawcy, data_transakcji = IFNULL(@transakcja, data_transakcji) " +
					"WHERE doksp_id = (SELECT doksp_id FROM dokumenty_mag WHERE dokmag_id = @dokmagId) AND doksp_id <> 0",
					new
					{
						nrSposobu = nrSposobuPlatnosci, termin = terminPlatnosci > DateTime.MinValue ? DataBazy(terminPlatnosci) : null, nrFaktDostawcy = nrFaktDostawcy ?? "",
						transakcja = dataTransakcji > DateTime.MinValue ? DataBazy(dataTransakcji) : null, dokmagId
					});
			});
			return zmienione > 0;
		}

		/// <summary>
		/// Stores a collective correction's remarks.
		/// </summary>
		public bool EdytujDokumentKorektaZbiorcza(int dokId, string uwagi, char drukowanieUwag, int uzytId)
		{
			return BazaDanych.Wykonaj("UPDATE dokumenty_sp SET uwagi = @uwagi, drukowanie_uwag = @druk WHERE doksp_id = @dokId AND rodzaj = '@'",
				new { uwagi = uwagi ?? "", druk = drukowanieUwag.ToString(), dokId }) > 0;
		}

		/// <summary>
		/// Stores the waybill number on a sales document that has no receivable.
		/// </summary>
		public bool AktualizujNumerPrzewozowy(int dokspId, string numer)
		{
			return BazaDanych.Wykonaj("UPDATE dokumenty_sp SET nr_przewozowy = @numer WHERE doksp_id = @dokspId", new { numer = numer ?? "", dokspId }) > 0;
		}

		/// <summary>
		/// Stores the KSeF number of a sales/purchase document.
		/// </summary>
		public bool ZapiszNumerKsefNaDoksp(int dokspId, string numerKsef)
		{
			return BazaDanych.Wykonaj("UPDATE dokumenty_sp SET numer_ksef = @numerKsef WHERE doksp_id = @dokspId", new { numerKsef = numerKsef ?? "", dokspId }) > 0;
		}

		/// <summary>
		/// Where the document's e-invoice can be seen in KSeF, "" when it has no KSeF number.
		/// </summary>
		public string ZwrocUrlFaKsef(int dokspId)
		{
			string numer = Convert.ToString(BazaDanych.Wartosc("SELECT numer_ksef FROM dokumenty_sp WHERE doksp_id = @dokspId", new { dokspId })) ?? "";
			return numer == "" ? "" : KsefSerwis.AdresFaktury(numer);
		}

		/// <summary>
		/// The annotations chosen for a sales (sp) or warehouse document, in their order.
		/// </summary>
		public DataTable ZaladujAdnotacjeDokumentu(int dokId, bool sp)
		{
			return BazaDanych.Tabela(
				"SELECT a.* FROM dokumenty_adnotacje d JOIN adnotacje a ON a.adn_id = d.adn_id WHERE d.dok_id = @dokId AND d.rodzaj = @rodzaj ORDER BY d.rowid",
				new { dokId, rodzaj = sp ? "S" : "M" });
		}

		/// <summary>
		/// Replaces the annotations of a sales (sp) or warehouse document by these, in this order.
		/// </summary>
		public bool ZapiszAdnotacjeDokumentu(int dokId, bool sp, int[] adnIds)
		{
			string rodzaj = sp ? "S" : "M";
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("DELETE FROM dokumenty_adnotacje WHERE dok_id = @dokId AND rodzaj = @rodzaj", new { dokId, rodzaj });
				foreach (int adnId in adnIds.Distinct())
					BazaDanych.Wykonaj("INSERT INTO dokumenty_adnotacje (dok_id, rodzaj, adn_id) VALUES (@dokId, @rodzaj, @adnId)", new { dokId, rodzaj, adnId });
			});
			return true;
		}

		/// <summary>
		/// Whether a line of the sales (sp) or warehouse document holds an article sold on invoice only.
		/// </summary>
		public bool CheckIfOnlyOnInvoice(int dokId, bool sp)
		{
			return Convert.ToInt64(BazaDanych.Wartosc(
				"SELECT COUNT(*) FROM pozycje WHERE " + (sp ? "doksp_id" : "dokmag_id") + " = @dokId AND status <> 'S' AND tylko_faktura = 'T'", new { dokId })) > 0;
		}

		/// <summary>
		/// Releases the document from editing: held by uzytId, or by anyone when 0; zKontrahentem also releases
		/// its contractor.
		/// </summary>
		public bool ZwolnijDokumentDoEdycji(int dokId, string rodzaj, bool zKontrahentem, int uzytId)
		{
			bool mag = CLDokumentBase.JestMagazynowy(rodzaj);
			string tabela = mag ? "dokumenty_mag" : "dokumenty_sp", kolumna = mag ? "dokmag_id" : "doksp_id";
			int zmienione = BazaDanych.Wykonaj("UPDATE " + tabela + " SET edycja_id = 0 WHERE " + kolumna + " = @dokId AND (@uzytId = 0 OR edycja_id = @uzytId)", new { dokId, uzytId });
			if (zKontrahentem)
			{
				object kontrId = BazaDanych.Wartosc("SELECT kontr_id FROM " + tabela + " WHERE " + kolumna + " = @dokId", new { dokId });
				if (kontrId != null)
					new ZWKontrahent().ZwolnijKontrahentaDoEdycji(Convert.ToInt32(kontrId));
			}
			return zmienione > 0;
		}

		#endregion

		#region Pobrania dokumentów dostawców

		/// <summary>
		/// The state of the supplier's online document fetched for the document (rodzaj F invoice, W its WZ); null
		/// when none was fetched.
		/// </summary>
		public DownloadStatusInfo GetDownloadStatusInfo(int dokId, string rodzaj)
		{
			DataTable t = BazaDanych.Tabela("SELECT status, data FROM dokumenty_pobrania WHERE dok_id = @dokId AND rodzaj = @rodzaj", new { dokId, rodzaj });
			if (t.Rows.Count == 0)
				return null;
			return new DownloadStatusInfo { Status = (DownloadStatus)Convert.ToInt32(t.Rows[0]["status"]), Date = Data(t.Rows[0]["data"]) };
		}

		/// <summary>
		/// Forgets the fetch of the supplier's document, so that it is fetched again.
		/// </summary>
		public bool RemoveDownloadInfo(int dokId, string rodzaj)
		{
			return BazaDanych.Wykonaj("DELETE FROM dokumenty_pobrania WHERE dok_id = @dokId AND rodzaj = @rodzaj", new { dokId, rodzaj }) > 0;
		}

		#endregion

		#region Proformy, WZ

		/// <summary>
		/// Stores a proforma's remarks, discount and contractor, and its sums.
		/// </summary>
		public bool ZapiszProforme(int dokspId, string uwagi, string drukowanieUwag, decimal skonto, int uzytId, int kontrId)
		{
			int zmienione = 0;
			BazaDanych.WTransakcji(() =>
			{
				zmienione = BazaDanych.Wykonaj(
					"UPDATE dokumenty_sp SET uwagi = @uwagi, drukowanie_uwag = @drukowanieUwag, skonto = @skonto, kontr_id = @kontrId, edycja_id = 0 WHERE doksp_id = @dokspId AND rodzaj = '6'",
					new { uwagi = uwagi ?? "", drukowanieUwag, skonto, kontrId, dokspId });
				if (zmienione == 0)
					return;
				BazaDanych.Wykonaj("UPDATE pozycje SET kontr_id = @kontrId WHERE doksp_id = @dokspId", new { kontrId, dokspId });
				PrzeliczSumyDokumentuSp(dokspId);
			});
			return zmienione > 0;
		}

		/// <summary>
		/// Deletes a proforma with its lines.
		/// </summary>
		public bool SkasujProformePlus(int dokspId, int uzytId)
		{
			int usuniete = 0;
			BazaDanych.WTransakcji(() =>
			{
				usuniete = BazaDanych.Wykonaj("DELETE FROM dokumenty_sp WHERE doksp_id = @dokspId AND rodzaj = '6'", new { dokspId });
				if (usuniete > 0)
					BazaDanych.Wykonaj("DELETE FROM pozycje WHERE doksp_id = @dokspId AND dokmag_id = 0", new { dokspId });
			});
			return usuniete > 0;
		}

		/// <summary>
		/// Prices the WZ's lines (not invoiced, not at a fixed price) anew for the contractor: the retail price in
		/// the WZ's currency less his discount. False when the WZ is invoiced or missing.
		/// </summary>
		public bool PrzeliczCenyNaWZ(int dokmagId, int kontrId, int uzytId)
		{
			DataTable t = BazaDanych.Tabela("SELECT nr_waluty, dok_sprzedazy FROM dokumenty_mag WHERE dokmag_id = @dokmagId AND status <> 'S'", new { dokmagId });
			if (t.Rows.Count == 0 || t.Rows[0]["dok_sprzedazy"].ToString() == "R")
				return false;
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj(
					"UPDATE pozycje SET podstawowa_cena_zbytu = IFNULL((SELECT c.cena_detaliczna FROM ceny c WHERE c.art_id = pozycje.art_id AND c.nr_waluty = @nrWaluty), 0), " +
					"rabat_procentowy = IFNULL((SELECT rabat FROM kontrahenci WHERE kontr_id = @kontrId), 0), " +
					"cena = ROUND(IFNULL((SELECT c.cena_detaliczna FROM ceny c WHERE c.art_id = pozycje.art_id AND c.nr_waluty = @nrWaluty), 0) * " +
					"(1 - IFNULL((SELECT rabat FROM kontrahenci WHERE kontr_id = @kontrId), 0) / 100.0), 2), uzyt_id = @uzytId, data_modyfikacji = @teraz " +
					"WHERE dokmag_id = @dokmagId AND doksp_id = 0 AND status <> 'S' AND sztywna_cena <> 'T'",
					new { nrWaluty = t.Rows[0]["nr_waluty"], kontrId, uzytId, teraz = DataBazy(DateTime.Now), dokmagId });
				PrzeliczSumyDokumentuMag(dokmagId);
			});
			return true;
		}

		/// <summary>
		/// Moves the WZ's lines not invoiced yet onto a new MM (not accepted yet) from its warehouse to the warehouse
		/// nrMagazynuDocelowego of the branch filiaDocelowa; the WZ is deleted when no line is left on it. False
		/// when the warehouse is not the branch's or there is nothing to move.
		/// </summary>
		public bool WystawMM_Z_WZ(int dokmagId, int uzytId, int nrMagazynuDocelowego, int filiaId, int filiaDocelowa)
		{
			if (Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM magazyny WHERE nr_magazynu = @nrMagazynuDocelowego AND filia_id = @filiaDocelowa",
				new { nrMagazynuDocelowego, filiaDocelowa })) == 0)
				return false;
			bool wystawiono = false;
			BazaDanych.WTransakcji(() =>
			{
				if (Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE dokmag_id = @dokmagId AND doksp_id = 0 AND status <> 'S'", new { dokmagId })) == 0)
					return;
				DateTime teraz = DateTime.Now;
				long mmId = BazaDanych.Wstaw(
					"INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, nr_magazynu_docelowego, data_wystawienia, kurs, nr_waluty, " +
					"uwagi, id_powiazanego, nr_dok_powiazanego) SELECT 'M', @numer, 'N', 0, @filiaId, @uzytId, nr_magazynu, @nrMagazynuDocelowego, @teraz, kurs, nr_waluty, uwagi, " +
					"dokmag_id, numer FROM dokumenty_mag WHERE dokmag_id = @dokmagId",
					new { numer = CLDokumentBase.NastepnyNumer("M", filiaId, teraz), filiaId, uzytId, nrMagazynuDocelowego, teraz = DataBazy(teraz), dokmagId });
				BazaDanych.Wykonaj("UPDATE pozycje SET doksp_id = @mmId, dokmag_id = 0, kontr_id = 0, uzyt_id = @uzytId WHERE dokmag_id = @dokmagId AND doksp_id = 0 AND status <> 'S'",
					new { mmId, uzytId, dokmagId });
				PrzeliczSumyDokumentuSp((int)mmId);
				if (Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE dokmag_id = @dokmagId AND status <> 'S'", new { dokmagId })) == 0)
				{
					BazaDanych.Wykonaj("DELETE FROM pozycje WHERE dokmag_id = @dokmagId", new { dokmagId });
					BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id = @dokmagId", new { dokmagId });
				}
				else
					PrzeliczSumyDokumentuMag(dokmagId);
				wystawiono = true;
			});
			return wystawiono;
		}

		#endregion

		#region Korekty zbiorcze

		/// <summary>
		/// The contractor's corrections in preparation not yet in a collective one: doksp_id, numer, numer_fa (the
		/// corrected document's number), netto, data_wystawienia.
		/// </summary>
		public DataTable ZaladujKorektyPrzygDlaKontr(int kontrId)
		{
			return BazaDanych.Tabela(
				"SELECT doksp_id, numer, nr_korygowanej AS numer_fa, netto, data_wystawienia FROM dokumenty_sp " +
				"WHERE kontr_id = @kontrId AND rodzaj IN ('K', 'T') AND status = 'Z' AND zbiorcza_id = 0 ORDER BY doksp_id", new { kontrId });
		}

		/// <summary>
		/// The lines of the corrections gathered into the collective correction.
		/// </summary>
		public DataTable ZaladujPozycjeKorektyZbiorczej(int dokId)
		{
			return ZaladujPozycjeDokumentu(dokId, "@", "N");
		}

		/// <summary>
		/// Issues the contractor's corrections in preparation given and gathers them into a new issued collective
		/// correction (@) paid by the method nrSposobuPlatnosci. wartosc is their gross value (negative: paid out);
		/// a payout greater than the cash stanKasy (not checked when below 0) issues nothing. False also when
		/// collective corrections are switched off or none of the corrections can be issued.
		/// </summary>
		public bool GenerujZbiorczaRynek(int kontrId, int uzytId, int nrWaluty, int[] korekty, int nrSposobuPlatnosci, decimal stanKasy,
			out LokalizacjaZwroty[] zwroty, out decimal wartosc, out int dokId, out string numer, bool korektyZbiorcze)
		{
			zwroty = new LokalizacjaZwroty[0];
			wartosc = 0;
			dokId = 0;
			numer = "";
			if (!korektyZbiorcze)
				return false;
			var doWystawienia = new List<CLDokumentSp>();
			foreach (int id in korekty)
			{
				CLDokumentSp korekta = CLDokumentSp.ZwrocDokumentSp(id);
				if (korekta != null && korekta.KontrId == kontrId && korekta.Status == "Z" && korekta.Korekta && korekta.ZbiorczaId == 0 && korekta.SprawdzCzyWystawicKorekte())
				{
					PrzeliczSumyDokumentuSp(id);
					korekta = CLDokumentSp.ZwrocDokumentSp(id);
					doWystawienia.Add(korekta);
					wartosc += korekta.Netto + korekta.Vat;
				}
			}
			if (doWystawienia.Count == 0 || (stanKasy >= 0 && wartosc < 0 && -wartosc > stanKasy))
				return false;
			var wszystkieZwroty = new List<LokalizacjaZwroty>();
			long zbiorczaId = 0;
			string numerZbiorczej = "";
			BazaDanych.WTransakcji(() =>
			{
				DateTime teraz = DateTime.Now;
				int filiaId = doWystawienia[0].FiliaId;
				numerZbiorczej = CLDokumentBase.NastepnyNumer("@", filiaId, teraz);
				zbiorczaId = BazaDanych.Wstaw(
					"INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, data_wystawienia, data_transakcji, data_wprowadzenia, termin_platnosci, " +
					"nr_waluty, nr_sposobu_platnosci, korekta_zbiorcza) VALUES ('@', @numer, 'W', @kontrId, @filiaId, @uzytId, @teraz, @teraz, @teraz, @teraz, @nrWaluty, @nrSposobuPlatnosci, 1)",
					new { numer = numerZbiorczej, kontrId, filiaId, uzytId, teraz = DataBazy(teraz), nrWaluty, nrSposobuPlatnosci });
				foreach (CLDokumentSp korekta in doWystawienia)
				{
					LokalizacjaZwroty[] z;
					korekta.WystawKorekte(out z, true);
					wszystkieZwroty.AddRange(z);
					BazaDanych.Wykonaj("UPDATE dokumenty_sp SET zbiorcza_id = @zbiorczaId, nr_sposobu_platnosci = @nrSposobuPlatnosci WHERE doksp_id = @DokId",
						new { zbiorczaId, nrSposobuPlatnosci, korekta.DokId });
				}
				BazaDanych.Wykonaj(
					"UPDATE dokumenty_sp SET netto = (SELECT IFNULL(SUM(netto), 0) FROM dokumenty_sp k WHERE k.zbiorcza_id = @zbiorczaId), " +
					"vat = (SELECT IFNULL(SUM(vat), 0) FROM dokumenty_sp k WHERE k.zbiorcza_id = @zbiorczaId) WHERE doksp_id = @zbiorczaId", new { zbiorczaId });
			});
			zwroty = wszystkieZwroty.ToArray();
			dokId = (int)zbiorczaId;
			numer = numerZbiorczej;
			return true;
		}

		/// <summary>
		/// The id of the collective correction of that number, 0 when none.
		/// </summary>
		public int PobierzIdDokKZ(string numer)
		{
			return Convert.ToInt32(BazaDanych.Wartosc("SELECT doksp_id FROM dokumenty_sp WHERE numer = @numer AND rodzaj = '@'", new { numer = numer ?? "" }) ?? 0);
		}

		/// <summary>
		/// Prints the collective correction (the original) through the print server.
		/// </summary>
		public bool WydrukujKorekteZbiorcza(int dokId, string komputer, int uzytId, string drukarka)
		{
			return DodrukujKorekteZbiorcza(dokId, komputer, uzytId, drukarka, true);
		}

		/// <summary>
		/// Prints the collective correction again: the original, or a copy.
		/// </summary>
		public bool DodrukujKorekteZbiorcza(int dokId, string komputer, int uzytId, string drukarka, bool oryginal)
		{
			CLDokumentSp dok = CLDokumentSp.ZwrocDokumentKorektaZbiorcza(dokId);
			return dok != null && dok.WydrukujDokument(oryginal, false);
		}

		#endregion
	}
}
