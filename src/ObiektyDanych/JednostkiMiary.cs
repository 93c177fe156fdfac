/*
 * The units of measure by number, with their names, read in number order.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
	public static class JednostkiMiary
	{
		public static Dictionary<int, string> ZwrocJednMiar()
		{
			return SlownikZBazy.Nazwy("SELECT nr_jednostki_miary, nazwa FROM jednostki_miary ORDER BY nr_jednostki_miary");
		}
	}
}
