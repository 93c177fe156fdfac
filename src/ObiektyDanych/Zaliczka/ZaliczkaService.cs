using System;
using System.Data;
using System.Linq;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych.Zaliczka
{
	/// <summary>
	/// Advance payments (zaliczki) settled on a final invoice, table zaliczki.
	/// </summary>
	public class ZaliczkaService
	{
		/// <summary>
		/// For an invoice with advances settled on it, the line that names them; otherwise empty.
		/// </summary>
		public string GetInfo(int dokId, string rodzaj)
		{
			if (rodzaj == null || rodzaj.IndexOf('F') == -1)
				return "";
			DataTable zaliczki = BazaDanych.Tabela(
				"SELECT numer_zaliczki, kwota FROM zaliczki WHERE doksp_id_faktury=@dokId ORDER BY zal_id", new { dokId });
			if (zaliczki.Rows.Count == 0)
				return "";
			return "Do faktury rozliczono zaliczki: " + string.Join(", ", zaliczki.Rows.Cast<DataRow>()
				.Select(r => r["numer_zaliczki"] + " (" + Convert.ToDecimal(r["kwota"]).ToString("0.00") + ")"));
		}
	}
}
