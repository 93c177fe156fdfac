using System;
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.MotoDB.LogisticMinimum.Models;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Data access of deliveries to customers: the logistics minimum, WZD and shortages documents.
	/// </summary>
	public partial class ZWDostawa
	{
		/// <summary>
		/// Whether the net value of the contractor's WZs issued on the day of the WZ (by its number; else on the
		/// current date) reaches the logistics minimum (global setting "min_logic_kwota").
		/// </summary>
		public MinLogicResponse CheckLogiticsMinimum(MinLogicInput dane)
		{
			object data = BazaDanych.Wartosc("SELECT data_wystawienia FROM dokumenty_mag WHERE numer = @numer AND rodzaj = 'W'", new { numer = dane.DocumentNumber ?? "" });
			DateTime dzien = (data == null ? dane.CurrentDate : ZWDokument.Data(data)).Date;
			decimal wartosc = ZWDokument.Dec(BazaDanych.Wartosc(
				"SELECT IFNULL(SUM(netto * kurs), 0) FROM dokumenty_mag WHERE rodzaj = 'W' AND status <> 'S' AND kontr_id = @kontrId " +
				"AND data_wystawienia >= @od AND data_wystawienia < @do",
				new { kontrId = dane.ContractorId, od = ZWDokument.DataBazy(dzien), @do = ZWDokument.DataBazy(dzien.AddDays(1)) }));
			decimal minimum;
			decimal.TryParse(CLConfig.OdczytajWartoscGlobal("min_logic_kwota"), NumberStyles.Number, CultureInfo.InvariantCulture, out minimum);
			return wartosc >= minimum ? MinLogicResponse.EXCEEDED : MinLogicResponse.NOT_EXCEEDED;
		}

		/// <summary>
		/// Deletes a WZD (V) or shortages (C, braki) document: its lines not yet invoiced and, when none is left, the
		/// document. 0 failure, 1 the document was deleted, 2 it stays with its invoiced lines. dane lists the goods
		/// of a WZD's deleted lines, which go back to their locations.
		/// </summary>
		public int SkasujDokumentBraki_WZD(int dokId, int uzytId, bool braki, string logi, out LokalizacjaZwroty[] dane)
		{
			dane = null;
			string status = Convert.ToString(BazaDanych.Wartosc("SELECT status FROM dokumenty_mag WHERE dokmag_id = @dokId AND rodzaj IN ('V', 'C')", new { dokId }));
			if (status == "" || status == "S")
				return 0;
			int wynik = 0;
			LokalizacjaZwroty[] zwroty = braki ? null : ZwrotyLinii("p.dokmag_id = @dokId AND p.doksp_id = 0", new { dokId });
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("DELETE FROM pozycje WHERE dokmag_id = @dokId AND doksp_id = 0", new { dokId });
				if (Convert.ToInt64(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE dokmag_id = @dokId", new { dokId })) == 0)
				{
					BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id = @dokId", new { dokId });
					wynik = 1;
				}
				else
				{
					ZWDokument.PrzeliczSumyDokumentuMag(dokId);
					wynik = 2;
				}
			});
			dane = zwroty;
			return wynik;
		}

		/// <summary>
		/// Deletes a line (not yet invoiced) of a WZD or shortages document and recomputes its sums; loks lists a
		/// WZD line's goods going back to their location.
		/// </summary>
		public bool SkasujPozycjeBraki_WZD(int dokId, int kontrId, int pozId, int sposobPodsumowania, int uzytId, bool braki, string logi, out LokalizacjaZwroty[] loks)
		{
			loks = braki ? null : ZwrotyLinii("p.poz_id = @pozId AND p.dokmag_id = @dokId AND p.doksp_id = 0", new { pozId, dokId });
			bool usunieta = false;
			BazaDanych.WTransakcji(() =>
			{
				usunieta = BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id = @pozId AND dokmag_id = @dokId AND doksp_id = 0", new { pozId, dokId }) > 0;
				if (usunieta)
					ZWDokument.PrzeliczSumyDokumentuMag(dokId);
			});
			return usunieta;
		}

		private static LokalizacjaZwroty[] ZwrotyLinii(string warunek, object parametry)
		{
			return BazaDanych.Tabela(
				"SELECT a.prefiks, a.indeks, a.nazwa, p.ilosc, IFNULL(s.lokalizacja, '') AS lokalizacja FROM pozycje p JOIN artykuly a ON a.art_id = p.art_id " +
				"LEFT JOIN stany s ON s.art_id = p.art_id AND s.nr_magazynu = p.nr_magazynu_poz WHERE " + warunek + " AND p.status <> 'S' ORDER BY p.poz_id",
				parametry).Rows.Cast<DataRow>()
				.Select(w => new LokalizacjaZwroty { Prefiks = w["prefiks"].ToString(), Indeks = w["indeks"].ToString(), Nazwa = w["nazwa"].ToString(), Ilosc = ZWDokument.Dec(w["ilosc"]), Lokalizacja = w["lokalizacja"].ToString() })
				.ToArray();
		}
	}
}
