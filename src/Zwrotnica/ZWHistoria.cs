using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// The recorded changes of records (the historia table).
	/// </summary>
	public class ZWHistoria
	{
		/// <summary>
		/// The record's changes, oldest first: data, uzytkownik, pole, wartosc_przed, wartosc_po.
		/// </summary>
		public DataTable ZaladujHistorie(string tabela, int rekord_id)
		{
			return BazaDanych.Tabela(
				"SELECT h.data, IFNULL(u.nazwisko_imie, '') AS uzytkownik, h.pole, h.wartosc_przed, h.wartosc_po FROM historia h " +
				"LEFT JOIN uzytkownicy u ON u.uzyt_id = h.uzyt_id WHERE h.tabela = @tabela AND h.rekord_id = @rekord_id ORDER BY h.data, h.hist_id",
				new { tabela, rekord_id });
		}

		/// <summary>
		/// The changes of a document line as ZaladujHistorie; zTerminala adds what the warehouse terminal scanned of it.
		/// </summary>
		public DataTable ZaladujHistoriePozycji(int poz_id, bool zTerminala)
		{
			DataTable historia = ZaladujHistorie("POZYCJA", poz_id);
			if (zTerminala)
				foreach (DataRow skan in BazaDanych.Tabela(
					"SELECT IFNULL(u.nazwisko_imie, '') AS uzytkownik, s.ilosc_zeskanowana FROM wz_pozycje_zeskanowane s " +
					"LEFT JOIN uzytkownicy u ON u.uzyt_id = s.uzyt_id WHERE s.poz_id = @poz_id", new { poz_id }).Rows)
					historia.Rows.Add("", skan["uzytkownik"], "Zeskanowano na terminalu", "", skan["ilosc_zeskanowana"].ToString());
			return historia;
		}
	}
}
