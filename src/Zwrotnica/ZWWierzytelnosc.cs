using System;
using System.Data;
using System.Globalization;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Data access of a sales document's receivables: the waybill number and the settlement.
	/// </summary>
	public partial class ZWWierzytelnosc
	{
		/// <summary>
		/// The waybill number of the document's receivable (wierzId its id), else of the document (wierzId 0).
		/// </summary>
		public string ZaladujNumerPrzewozowy(int dokspId, out int wierzId)
		{
			DataTable t = BazaDanych.Tabela("SELECT wierz_id, nr_przewozowy FROM wierzytelnosci WHERE doksp_id = @dokspId ORDER BY wierz_id LIMIT 1", new { dokspId });
			if (t.Rows.Count > 0)
			{
				wierzId = Convert.ToInt32(t.Rows[0]["wierz_id"]);
				return t.Rows[0]["nr_przewozowy"].ToString();
			}
			wierzId = 0;
			return Convert.ToString(BazaDanych.Wartosc("SELECT nr_przewozowy FROM dokumenty_sp WHERE doksp_id = @dokspId", new { dokspId })) ?? "";
		}

		/// <summary>
		/// Stores the waybill number on the receivables.
		/// </summary>
		public bool ZapiszNumerPrzewozowy(int[] wierzIds, string numer)
		{
			BazaDanych.WTransakcji(() =>
			{
				foreach (int wierzId in wierzIds)
					BazaDanych.Wykonaj("UPDATE wierzytelnosci SET nr_przewozowy = @numer WHERE wierz_id = @wierzId", new { numer = numer ?? "", wierzId });
			});
			return true;
		}

		/// <summary>
		/// The settlement of the document's receivable: "due date|payment date (or '')|status T/N/C|amount|paid";
		/// "" when it has none.
		/// </summary>
		public string ZwrocInformacjeRozliczenie(int dokspId)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT w.termin_platnosci, IFNULL(w.data_splaty, '') AS data_splaty, w.status, w.kwota, " +
				"(SELECT IFNULL(SUM(s.kwota), 0) FROM splaty s WHERE s.wierz_id = w.wierz_id) AS splacone FROM wierzytelnosci w WHERE w.doksp_id = @dokspId ORDER BY w.wierz_id LIMIT 1",
				new { dokspId });
			if (t.Rows.Count == 0)
				return "";
			DataRow w = t.Rows[0];
			string data = w["data_splaty"].ToString();
			return string.Join("|", ZWDokument.Data(w["termin_platnosci"]).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
				data == "" ? "" : ZWDokument.Data(data).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), w["status"],
				ZWDokument.Dec(w["kwota"]).ToString("0.00", CultureInfo.CurrentCulture), ZWDokument.Dec(w["splacone"]).ToString("0.00", CultureInfo.CurrentCulture));
		}
	}
}
