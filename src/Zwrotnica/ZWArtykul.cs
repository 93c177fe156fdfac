using System.Data;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Articles in the database: lookups, the picker's list, saving an edited article.
	/// </summary>
	public partial class ZWArtykul
	{
		/// <summary>
		/// The prefix and index of the article; empty strings when there is none.
		/// </summary>
		public (string Prefiks, string Indeks) ZwrocPrefiksIndeks(int artId)
		{
			DataTable tabela = BazaDanych.Tabela("SELECT prefiks, indeks FROM artykuly WHERE art_id = @artId", new { artId });
			if (tabela.Rows.Count == 0)
				return ("", "");
			return (tabela.Rows[0]["prefiks"].ToString(), tabela.Rows[0]["indeks"].ToString());
		}

		/// <summary>
		/// Articles whose prefix and index (joined) start with filtr or whose name holds it, with their stock free
		/// in the warehouse (total less reserved less issued) and retail price in the currency: art_id, prefiks,
		/// indeks, nazwa, stan, cena.
		/// </summary>
		public DataTable ZwrocArtykuly(string filtr, int nr_magazynu, int nr_waluty)
		{
			return BazaDanych.Tabela(
				"SELECT a.art_id, a.prefiks, a.indeks, a.nazwa, " +
				"IFNULL(s.stan_calkowity - s.stan_rezerwacji - s.stan_wz, 0) AS stan, IFNULL(c.cena_detaliczna, 0) AS cena " +
				"FROM artykuly a LEFT JOIN stany s ON s.art_id = a.art_id AND s.nr_magazynu = @nr_magazynu " +
				"LEFT JOIN ceny c ON c.art_id = a.art_id AND c.nr_waluty = @nr_waluty " +
				"WHERE a.prefiks || a.indeks LIKE @poczatek OR a.nazwa LIKE @zawiera ORDER BY a.prefiks, a.indeks",
				new { nr_magazynu, nr_waluty, poczatek = filtr + "%", zawiera = "%" + filtr + "%" });
		}

		/// <summary>
		/// Stores the article's name, VAT rate, sales quantity and its retail price in its currency.
		/// </summary>
		public void ZapiszArtykul(CLArtykul artykul)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("UPDATE artykuly SET nazwa = @Nazwa, nr_stawki_vat = @NrStawkiVat, il_sprzedazna = @IlSprzedazna WHERE art_id = @Art_id",
					new { artykul.Nazwa, artykul.NrStawkiVat, artykul.IlSprzedazna, artykul.Art_id });
				BazaDanych.Wykonaj("INSERT OR REPLACE INTO ceny (art_id, nr_waluty, cena_detaliczna) VALUES (@Art_id, @NrWaluty, @Detal)",
					new { artykul.Art_id, artykul.NrWaluty, artykul.Detal });
			});
		}
	}
}
