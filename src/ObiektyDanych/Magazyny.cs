using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// All the warehouses, whatever the user's rights.
	/// </summary>
	public static class Magazyny
	{
		public static Dictionary<int, string> ZwrocMagazynyNazwa()
		{
			return SlownikZBazy.Nazwy("SELECT nr_magazynu, nazwa FROM magazyny ORDER BY nr_magazynu");
		}
	}
}
