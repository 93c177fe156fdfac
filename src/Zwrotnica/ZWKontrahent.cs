using System;
using System.Data;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Contractors in the database: their past invoice data, their editing lock, moving pending lines to another one.
	/// </summary>
	public partial class ZWKontrahent
	{
		/// <summary>
		/// The contractor's invoice data as they were on the day (F_Nazwa, F_Ulica_nr, F_Kod, F_Miejscowosc,
		/// F_Panstwo, Nip); no row when they have not changed since.
		/// </summary>
		public DataTable ZaladujDaneHistKontr(int kontr_id, DateTime data)
		{
			return BazaDanych.Tabela(
				"SELECT f_nazwa AS F_Nazwa, f_ulica_nr AS F_Ulica_nr, f_kod AS F_Kod, f_miejscowosc AS F_Miejscowosc, f_panstwo AS F_Panstwo, nip AS Nip " +
				"FROM kontrahenci_historia WHERE kontr_id = @kontr_id AND data_do >= @dzien ORDER BY data_do LIMIT 1",
				new { kontr_id, dzien = data.ToString("yyyy-MM-dd") });
		}

		/// <summary>
		/// Contractors whose short name, name or NIP holds filtr, by short name: kontr_id, skrot, nazwa, fiks, nip;
		/// bezDetalu leaves out the retail customer.
		/// </summary>
		public DataTable ZwrocKontrahentow(string filtr, bool bezDetalu)
		{
			return BazaDanych.Tabela(
				"SELECT kontr_id, skrot, nazwa, fiks, nip FROM kontrahenci " +
				"WHERE (skrot LIKE @zawiera OR nazwa LIKE @zawiera OR nip LIKE @zawiera) AND NOT (@bezDetalu AND detal = 'T') ORDER BY skrot",
				new { zawiera = "%" + filtr + "%", bezDetalu });
		}

		/// <summary>
		/// Releases the contractor taken for editing by CLKontrahent.ZablokujKontrahenta.
		/// </summary>
		public void ZwolnijKontrahentaDoEdycji(int kontr_id)
		{
			BazaDanych.Wykonaj("UPDATE kontrahenci SET edycja_uzyt_id = 0 WHERE kontr_id = @kontr_id AND edycja_uzyt_id = @uzyt_id",
				new { kontr_id, uzyt_id = CLUzytkownik.Uzytkownik.Uzyt_id });
		}

		/// <summary>
		/// Moves a pending reservation line (its row of pozycje, listed in oczekujace) to another contractor. With przeliczCeny it returns the
		/// line's value at the new contractor's price in his currency, otherwise 0 (value unchanged); -1 when there
		/// is no such line.
		/// </summary>
		public decimal ZmienKontrahentaOczek(int oczekId, int kontrId, int nrWaluty, int uzytId, bool przeliczCeny)
		{
			DataTable linia = BazaDanych.Tabela("SELECT p.art_id, p.nr_magazynu_poz AS nr_magazynu, p.ilosc FROM oczekujace o JOIN pozycje p ON p.poz_id = o.oczek_id WHERE o.oczek_id = @oczekId", new { oczekId });
			if (linia.Rows.Count == 0)
				return -1;
			BazaDanych.Wykonaj("UPDATE pozycje SET kontr_id = @kontrId, uzyt_id = @uzytId WHERE poz_id = @oczekId", new { kontrId, uzytId, oczekId });
			if (!przeliczCeny)
				return 0;
			CLArtykul artykul = CLArtykul.ZwrocArtykul(Convert.ToInt32(linia.Rows[0]["art_id"]), kontrId, nrWaluty, false, Convert.ToInt32(linia.Rows[0]["nr_magazynu"]));
			return artykul == null ? 0 : Math.Round(artykul.DetalRabat * Convert.ToDecimal(linia.Rows[0]["ilosc"]), 2, MidpointRounding.AwayFromZero);
		}
	}
}
