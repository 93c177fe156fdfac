using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Dtos;
using SelroTro.Ogolne.Models;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Data access of document lines: corrections, pending lines, deposits, sources of returns.
	/// </summary>
	public partial class ZWPozycje
	{
		/// <summary>
		/// An issued correction corrects the line.
		/// </summary>
		public bool CzyJestKorekta(int pozId)
		{
			return Convert.ToInt64(BazaDanych.Wartosc(
				"SELECT COUNT(*) FROM pozycje p JOIN dokumenty_sp d ON d.doksp_id = p.doksp_id WHERE p.poz_id_korygowanej = @pozId AND d.status = 'W'",
				new { pozId })) > 0;
		}

		/// <summary>
		/// The price and quantity of the line after its latest correction (only issued ones unless
		/// zPrzygotowanymi); the line's own when it has none.
		/// </summary>
		public void ZwrocCeneIloscPoKorektach(int pozId, bool zPrzygotowanymi, out decimal cena, out decimal ilosc)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT p.cena, p.ilosc FROM pozycje p JOIN dokumenty_sp d ON d.doksp_id = p.doksp_id " +
				"WHERE p.poz_id_korygowanej = @pozId AND p.status <> 'S' AND (d.status = 'W' OR (@zPrzygotowanymi = 1 AND d.status = 'Z')) ORDER BY p.poz_id DESC LIMIT 1",
				new { pozId, zPrzygotowanymi = zPrzygotowanymi ? 1 : 0 });
			if (t.Rows.Count == 0)
				t = BazaDanych.Tabela("SELECT cena, ilosc FROM pozycje WHERE poz_id = @pozId", new { pozId });
			cena = t.Rows.Count == 0 ? 0 : ZWDokument.Dec(t.Rows[0]["cena"]);
			ilosc = t.Rows.Count == 0 ? 0 : ZWDokument.Dec(t.Rows[0]["ilosc"]);
		}

		/// <summary>
		/// Stores an edited line (also a pending reservation line, rezerwacja) and the totals of its sales document;
		/// quantity 0 removes the line.
		/// </summary>
		public bool EdytujPozycje(int pozId, decimal ilosc, decimal cena, decimal rabat, string zmienionaNazwa, string uwagi, char sztywnaCena, bool rezerwacja, int uzytId)
		{
			object doksp = BazaDanych.Wartosc("SELECT doksp_id FROM pozycje WHERE poz_id = @pozId", new { pozId });
			if (doksp == null)
				return false;
			BazaDanych.WTransakcji(() =>
			{
				if (ilosc == 0)
					BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id = @pozId", new { pozId });
				else
					BazaDanych.Wykonaj(
						"UPDATE pozycje SET ilosc = @ilosc, cena = @cena, rabat_procentowy = @rabat, zmieniona_nazwa = @zmienionaNazwa, uwagi = @uwagi, " +
						"sztywna_cena = @sztywna, uzyt_id = @uzytId, data_modyfikacji = @teraz WHERE poz_id = @pozId",
						new { ilosc, cena, rabat, zmienionaNazwa = zmienionaNazwa ?? "", uwagi = uwagi ?? "", sztywna = sztywnaCena.ToString(), uzytId,
							teraz = ZWDokument.DataBazy(DateTime.Now), pozId });
				if (Convert.ToInt32(doksp) != 0)
					ZWDokument.PrzeliczSumyDokumentuSp(Convert.ToInt32(doksp));
			});
			return true;
		}

		/// <summary>
		/// Stores a line's new net price, quantity, name and fixed-price flag (proformas and stock-taking documents).
		/// </summary>
		public bool UpdatePozycjiNaProformiePlus(int pozId, decimal cena, decimal vat, decimal rabat, decimal ilosc, string nazwa, int uzytId, char sztywnaCena)
		{
			return BazaDanych.Wykonaj(
				"UPDATE pozycje SET cena = @cena, rabat_procentowy = @rabat, ilosc = @ilosc, zmieniona_nazwa = @nazwa, sztywna_cena = @sztywna, uzyt_id = @uzytId, " +
				"data_modyfikacji = @teraz WHERE poz_id = @pozId AND status <> 'S'",
				new { cena, rabat, ilosc, nazwa = nazwa ?? "", sztywna = sztywnaCena.ToString(), uzytId, teraz = ZWDokument.DataBazy(DateTime.Now), pozId }) > 0;
		}

		#region Pozycje oczekujące

		/// <summary>
		/// The pending reservation lines (rows of pozycje listed in sales' oczekujace) of the contractor (all when 0)
		/// in the branch (all when 0); znacznik 2 when the line is on an order to the supplier; data_modyfikacji is a
		/// DateTime.
		/// </summary>
		public DataTable ZaladujPozycjeOczekujace(int kontrId, int filiaId)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT p.poz_id, p.art_id, p.kontr_id, p.uzyt_id, a.prefiks, a.indeks, IFNULL(NULLIF(p.zmieniona_nazwa, ''), a.nazwa) AS zmieniona_nazwa, p.ilosc, p.cena, " +
				"p.nr_stawki_vat, p.nr_magazynu_poz, p.uwagi, IFNULL(NULLIF(p.data_modyfikacji, ''), o.data_wprowadzenia) AS data_modyfikacji, IFNULL(k.skrot, '') AS skrot, " +
				"IFNULL(k.nazwa, '') AS kontrahent_nazwa, IFNULL(m.filia_id, 0) AS filia_id, (CASE o.status WHEN 'Z' THEN 2 ELSE 0 END) | IFNULL(dm.znacznik, 0) AS znacznik " +
				"FROM oczekujace o JOIN pozycje p ON p.poz_id = o.oczek_id JOIN artykuly a ON a.art_id = p.art_id LEFT JOIN kontrahenci k ON k.kontr_id = p.kontr_id " +
				"LEFT JOIN magazyny m ON m.nr_magazynu = p.nr_magazynu_poz LEFT JOIN dokumenty_mag dm ON dm.dokmag_id = o.dokmag_id " +
				"WHERE (@kontrId = 0 OR p.kontr_id = @kontrId) AND (@filiaId <= 0 OR m.filia_id = @filiaId) ORDER BY p.poz_id",
				new { kontrId, filiaId });
			DataTable wynik = t.Clone();
			wynik.Columns["data_modyfikacji"].DataType = typeof(DateTime);
			foreach (DataRow w in t.Rows)
			{
				DataRow n = wynik.NewRow();
				foreach (DataColumn k in t.Columns)
					n[k.ColumnName] = k.ColumnName == "data_modyfikacji" ? (object)ZWDokument.Data(w[k]) : w[k];
				wynik.Rows.Add(n);
			}
			return wynik;
		}

		/// <summary>
		/// Removes a pending reservation line.
		/// </summary>
		public bool UsunPozycjeOczekujaca(int pozId, int uzytId, int filiaId)
		{
			return BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id = @pozId AND doksp_id = 0 AND dokmag_id = 0", new { pozId }) > 0;
		}

		#endregion

		#region Kaucje, docelowo

		/// <summary>
		/// The deposit note lines of the WZ's lines: poz_id (the goods line), nota_poz_id (its deposit line).
		/// </summary>
		public DataTable ZaladujPozycjeKaucji(int dokmagId)
		{
			return BazaDanych.Tabela(
				"SELECT p.poz_id, n.poz_id AS nota_poz_id FROM pozycje p JOIN pozycje n ON n.poz_id_nadrzednej = p.poz_id " +
				"WHERE p.dokmag_id = @dokmagId AND n.status <> 'S' ORDER BY p.poz_id, n.poz_id", new { dokmagId });
		}

		/// <summary>
		/// Sets the target (F invoice, G receipt) of the WZ's lines given as "pozId|docelowo|regId" (the line of
		/// the regenerated core follows its line); the WZ's target becomes the lines' one, M when they differ.
		/// </summary>
		public bool ZmienDocelowoPozycji(string[] pozycje, int dokId, string rodzaj, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				string teraz = ZWDokument.DataBazy(DateTime.Now);
				foreach (string linia in pozycje)
				{
					string[] pola = linia.Split('|');
					int pozId = int.Parse(pola[0]), regId = pola.Length > 2 && pola[2] != "" ? int.Parse(pola[2]) : 0;
					BazaDanych.Wykonaj("UPDATE pozycje SET docelowo = @docelowo, uzyt_id = @uzytId, data_modyfikacji = @teraz " +
						"WHERE (poz_id = @pozId OR poz_id = @regId) AND dokmag_id = @dokId AND doksp_id = 0",
						new { docelowo = pola[1], uzytId, teraz, pozId, regId, dokId });
				}
				BazaDanych.Wykonaj(
					"UPDATE dokumenty_mag SET docelowo = (SELECT CASE WHEN COUNT(DISTINCT docelowo) = 1 THEN MIN(docelowo) ELSE 'M' END FROM pozycje " +
					"WHERE dokmag_id = @dokId AND status <> 'S') WHERE dokmag_id = @dokId AND EXISTS (SELECT 1 FROM pozycje WHERE dokmag_id = @dokId AND status <> 'S')",
					new { dokId });
			});
			return true;
		}

		#endregion

		#region Źródła

		/// <summary>
		/// The issued lines of WZs, invoices and receipts whose goods have no delivery source yet; null when none.
		/// </summary>
		public List<int> ZnajdzPozycjeNieprzypisaneDoZrodla()
		{
			var id = BazaDanych.Tabela(
				"SELECT p.poz_id FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id LEFT JOIN dokumenty_mag dm ON dm.dokmag_id = p.dokmag_id " +
				"LEFT JOIN dokumenty_sp sp ON sp.doksp_id = p.doksp_id WHERE p.poz_id_zrodla = 0 AND p.poz_id_korygowanej = 0 AND p.status = 'W' AND a.rodzaj = 'T' " +
				"AND (dm.rodzaj = 'W' OR (p.dokmag_id = 0 AND sp.rodzaj IN ('F', 'G'))) ORDER BY p.poz_id")
				.Rows.Cast<DataRow>().Select(w => Convert.ToInt32(w[0])).ToList();
			return id.Count == 0 ? null : id;
		}

		/// <summary>
		/// Assigns to each line the oldest issued PZ line of its article in its warehouse; the articles of the lines
		/// left without one, null when every line got its source.
		/// </summary>
		public List<PositionSourceDto> ZnajdzPrzypisanieZrodla(List<int> pozIds)
		{
			var bez = new List<PositionSourceDto>();
			BazaDanych.WTransakcji(() =>
			{
				foreach (int pozId in pozIds)
				{
					int zmienione = BazaDanych.Wykonaj(
						"UPDATE pozycje SET poz_id_zrodla = (SELECT z.poz_id FROM pozycje z JOIN dokumenty_mag pz ON pz.dokmag_id = z.dokmag_id " +
						"WHERE pz.rodzaj = 'P' AND pz.status = 'W' AND z.status <> 'S' AND z.art_id = pozycje.art_id AND pz.nr_magazynu = pozycje.nr_magazynu_poz " +
						"ORDER BY z.poz_id LIMIT 1) WHERE poz_id = @pozId AND EXISTS (SELECT 1 FROM pozycje z JOIN dokumenty_mag pz ON pz.dokmag_id = z.dokmag_id " +
						"WHERE pz.rodzaj = 'P' AND pz.status = 'W' AND z.status <> 'S' AND z.art_id = pozycje.art_id AND pz.nr_magazynu = pozycje.nr_magazynu_poz)",
						new { pozId });
					if (zmienione == 0)
						foreach (DataRow w in BazaDanych.Tabela("SELECT a.prefiks, a.indeks FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id WHERE p.poz_id = @pozId", new { pozId }).Rows)
							bez.Add(new PositionSourceDto { Prefiks = w["prefiks"].ToString(), Indeks = w["indeks"].ToString() });
				}
			});
			return bez.Count == 0 ? null : bez;
		}

		/// <summary>
		/// The number of the delivery (PZ) the line's goods are sold from, "" when none.
		/// </summary>
		public string ZwrocNumerDokumentuZrodlaSprzedazyPozycji(int pozId)
		{
			return Convert.ToString(BazaDanych.Wartosc(
				"SELECT pz.numer FROM pozycje p JOIN pozycje z ON z.poz_id = p.poz_id_zrodla JOIN dokumenty_mag pz ON pz.dokmag_id = z.dokmag_id WHERE p.poz_id = @pozId",
				new { pozId })) ?? "";
		}

		/// <summary>
		/// The ZD dokId and the documents tied to it (its regeneration document): the tied ones first, the ZD last.
		/// </summary>
		public IEnumerable<DocumentZDLinkedRegeneration> ZwrocDaneDokumentuZDOrazPowiazanejRegeneracji(int dokId)
		{
			return BazaDanych.Tabela(
				"SELECT doksp_id, numer, status FROM dokumenty_sp WHERE doksp_id = @dokId OR (id_powiazanego = @dokId AND rodzaj = 'Z') " +
				"OR doksp_id = (SELECT id_powiazanego FROM dokumenty_sp WHERE doksp_id = @dokId AND rodzaj = 'Z') ORDER BY doksp_id = @dokId, doksp_id",
				new { dokId }).Rows.Cast<DataRow>()
				.Select(w => new DocumentZDLinkedRegeneration { DocumentID = Convert.ToInt32(w["doksp_id"]), DocumentName = w["numer"].ToString(), DocumentStatus = w["status"].ToString() })
				.ToList();
		}

		#endregion
	}
}
