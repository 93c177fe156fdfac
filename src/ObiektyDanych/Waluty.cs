/*
 * The currencies by number, with their names, read in number order.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
	public static class Waluty
	{
		public static Dictionary<int, string> ZwrocNazwyWalut()
		{
			return SlownikZBazy.Nazwy("SELECT nr_waluty, nazwa FROM waluty ORDER BY nr_waluty");
		}
	}
}
