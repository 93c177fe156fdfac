using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// An article with its retail price in one currency, the price for one contractor and, when asked for,
	/// its stock in every warehouse that holds it.
	/// </summary>
	public class CLArtykul
	{
		/// <summary>What the article edit dialog is opened for.</summary>
		public enum Tryb
		{
			EdycjaWTabeliArtykulow
		}

		/// <summary>What the article edit dialog copies from the article it is given.</summary>
		public enum TrybKopiowania
		{
			BezKopiowania
		}

		public int Art_id { get; set; }
		public string Prefiks { get; set; }
		public string Indeks { get; set; }
		public string Nazwa { get; set; }
		/// <summary>'T' goods, 'K' deposit.</summary>
		public char Rodzaj { get; set; }
		public int NrStawkiVat { get; set; }
		public decimal IlSprzedazna { get; set; }
		public int Regeneracja_id { get; set; }
		public string TaryfaCelna { get; set; }
		public decimal Waga { get; set; }
		/// <summary>The warehouse it was loaded for.</summary>
		public int NrMagazynu { get; set; }
		/// <summary>The currency of its prices.</summary>
		public int NrWaluty { get; set; }
		/// <summary>Retail net price.</summary>
		public decimal Detal { get; set; }
		/// <summary>Retail net price less the contractor's discount.</summary>
		public decimal DetalRabat { get; set; }
		/// <summary>Stock by warehouse number; empty unless loaded with stock.</summary>
		public Dictionary<int, CLArtykulMagazyn> Magazyny { get; } = new Dictionary<int, CLArtykulMagazyn>();

		/// <summary>
		/// The article of that id priced in the currency for the contractor (0: none); zeStanami also reads its
		/// stock, with an entry (zeros when it holds none) for nr_magazynu. Null when there is none.
		/// </summary>
		public static CLArtykul ZwrocArtykul(int art_id, int kontr_id, int nr_waluty, bool zeStanami, int nr_magazynu)
		{
			return Zwroc("a.art_id = @art_id", art_id, "", kontr_id, nr_waluty, zeStanami, nr_magazynu);
		}

		/// <summary>
		/// The article whose prefix followed by its index is prefiksIndeks, as ZwrocArtykul(int, ...).
		/// </summary>
		public static CLArtykul ZwrocArtykul(string prefiksIndeks, int kontr_id, int nr_waluty, bool zeStanami, int nr_magazynu)
		{
			return Zwroc("a.prefiks || a.indeks = @prefiksIndeks", 0, prefiksIndeks, kontr_id, nr_waluty, zeStanami, nr_magazynu);
		}

		private static CLArtykul Zwroc(string warunek, int art_id, string prefiksIndeks, int kontr_id, int nr_waluty, bool zeStanami, int nr_magazynu)
		{
			DataTable tabela = BazaDanych.Tabela(
				"SELECT a.*, IFNULL(c.cena_detaliczna, 0) AS cena_detaliczna, IFNULL(k.rabat, 0) AS rabat FROM artykuly a " +
				"LEFT JOIN ceny c ON c.art_id = a.art_id AND c.nr_waluty = @nr_waluty " +
				"LEFT JOIN kontrahenci k ON k.kontr_id = @kontr_id WHERE " + warunek,
				new { art_id, prefiksIndeks, nr_waluty, kontr_id });
			if (tabela.Rows.Count == 0)
				return null;
			DataRow w = tabela.Rows[0];
			var artykul = new CLArtykul
			{
				Art_id = Convert.ToInt32(w["art_id"]),
				Prefiks = w["prefiks"].ToString(),
				Indeks = w["indeks"].ToString(),
				Nazwa = w["nazwa"].ToString(),
				Rodzaj = w["rodzaj"].ToString()[0],
				NrStawkiVat = Convert.ToInt32(w["nr_stawki_vat"]),
				IlSprzedazna = Convert.ToDecimal(w["il_sprzedazna"]),
				Regeneracja_id = Convert.ToInt32(w["regeneracja_id"]),
				TaryfaCelna = w["taryfa_celna"].ToString(),
				Waga = Convert.ToDecimal(w["waga"]),
				NrMagazynu = nr_magazynu,
				NrWaluty = nr_waluty,
				Detal = Convert.ToDecimal(w["cena_detaliczna"])
			};
			artykul.DetalRabat = Math.Round(artykul.Detal * (1 - Convert.ToDecimal(w["rabat"]) / 100), 2, MidpointRounding.AwayFromZero);
			if (zeStanami)
			{
				foreach (DataRow s in BazaDanych.Tabela("SELECT * FROM stany WHERE art_id = @art_id", new { art_id = artykul.Art_id }).Rows)
					artykul.Magazyny[Convert.ToInt32(s["nr_magazynu"])] = new CLArtykulMagazyn
					{
						StanCalkowity = Convert.ToDecimal(s["stan_calkowity"]),
						StanRezerwacji = Convert.ToDecimal(s["stan_rezerwacji"]),
						StanWZ = Convert.ToDecimal(s["stan_wz"]),
						CenaZakupuFIFO = Convert.ToDecimal(s["cena_zakupu_fifo"]),
						Lokalizacja = s["lokalizacja"].ToString()
					};
				if (!artykul.Magazyny.ContainsKey(nr_magazynu))
					artykul.Magazyny[nr_magazynu] = new CLArtykulMagazyn();
			}
			return artykul;
		}

		/// <summary>
		/// Gives the article the bar code; false when the code already belongs to an article.
		/// </summary>
		public bool DodajKodKreskowy(string kod)
		{
			return BazaDanych.Wykonaj("INSERT OR IGNORE INTO kody_kreskowe (kod, art_id) VALUES (@kod, @Art_id)", new { kod, Art_id }) > 0;
		}
	}
}
