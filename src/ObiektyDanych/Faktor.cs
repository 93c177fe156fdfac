using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The factoring companies an invoice can be assigned to.
	/// </summary>
	public static class Faktor
	{
		/// <summary>
		/// The factors by number, after a first empty entry 0 for "no factor".
		/// </summary>
		public static Dictionary<int, string> ZwrocFaktorow()
		{
			var faktorzy = new Dictionary<int, string> { { 0, "" } };
			foreach (var faktor in SlownikZBazy.Nazwy("SELECT nr_faktora, nazwa FROM faktorzy ORDER BY nr_faktora"))
				faktorzy[faktor.Key] = faktor.Value;
			return faktorzy;
		}
	}
}
