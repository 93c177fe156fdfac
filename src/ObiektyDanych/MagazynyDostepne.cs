using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The warehouses the current user holds rights to; an administrator holds them all.
	/// </summary>
	public static class MagazynyDostepne
	{
		/// <summary>
		/// A right to a warehouse; its name is what the warehouse rights table holds.
		/// </summary>
		public enum UprawnienieMagazyn
		{
			SprTak,
			PrzyjecieWWewnetrzne
		}

		/// <summary>
		/// The active warehouses the user holds any right to.
		/// </summary>
		public static Dictionary<int, string> ZwrocMagazynyNazwa()
		{
			return Nazwy(true, null);
		}

		public static Dictionary<int, string> ZwrocMagazynyNazwa(bool tylkoAktywne, UprawnienieMagazyn uprawnienie)
		{
			return Nazwy(tylkoAktywne, uprawnienie.ToString());
		}

		/// <summary>
		/// The warehouses, active or not, the user holds any right to.
		/// </summary>
		public static Dictionary<int, string> ZwrocMagazynyWszystkieNazwa()
		{
			return Nazwy(false, null);
		}

		/// <summary>
		/// uprawnienie null: any right.
		/// </summary>
		private static Dictionary<int, string> Nazwy(bool tylkoAktywne, string uprawnienie)
		{
			return SlownikZBazy.Nazwy(
				"SELECT m.nr_magazynu, m.nazwa FROM magazyny m " +
				"WHERE (@tylkoAktywne = 0 OR m.aktywny = 'T') AND (@uzytId = 0 OR EXISTS (SELECT 1 FROM magazyny_uprawnienia u " +
				"WHERE u.uzyt_id = @uzytId AND u.nr_magazynu = m.nr_magazynu AND (@uprawnienie IS NULL OR u.uprawnienie = @uprawnienie))) " +
				"ORDER BY m.nr_magazynu",
				new { tylkoAktywne = tylkoAktywne ? 1 : 0, uzytId = CLUzytkownik.Uzytkownik.UzytIdLubAdmin, uprawnienie });
		}
	}
}
