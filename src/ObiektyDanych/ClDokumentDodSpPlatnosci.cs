using System;
using System.Data;
using SelroTro.MotoDB;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The second payment method of a sales document and the amount paid by it (table dokumenty_sp_platnosci).
	/// </summary>
	public class ClDokumentDodSpPlatnosci
	{
		public int DokspId { get; set; }
		public int NrSposobuPlatnosci { get; set; }
		public decimal Wartosc { get; set; }

		/// <summary>
		/// The document's second payment method, null when it has none.
		/// </summary>
		internal static ClDokumentDodSpPlatnosci Zaladuj(int dokspId)
		{
			DataTable t = BazaDanych.Tabela("SELECT * FROM dokumenty_sp_platnosci WHERE doksp_id = @dokspId", new { dokspId });
			if (t.Rows.Count == 0)
				return null;
			return new ClDokumentDodSpPlatnosci
			{
				DokspId = dokspId,
				NrSposobuPlatnosci = Convert.ToInt32(t.Rows[0]["nr_sposobu_platnosci"]),
				Wartosc = ZWDokument.Dec(t.Rows[0]["wartosc"])
			};
		}

		/// <summary>
		/// Saves the second payment method; method 0 or a zero amount removes it.
		/// </summary>
		public bool ZapiszDodatkowaFormePlatnosci()
		{
			if (NrSposobuPlatnosci == 0 || Wartosc == 0)
				BazaDanych.Wykonaj("DELETE FROM dokumenty_sp_platnosci WHERE doksp_id = @DokspId", new { DokspId });
			else
				BazaDanych.Wykonaj("INSERT OR REPLACE INTO dokumenty_sp_platnosci (doksp_id, nr_sposobu_platnosci, wartosc) VALUES (@DokspId, @NrSposobuPlatnosci, @Wartosc)",
					new { DokspId, NrSposobuPlatnosci, Wartosc });
			return true;
		}
	}
}
