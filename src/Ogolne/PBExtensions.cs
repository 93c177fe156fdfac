using System;
using System.Linq;

namespace SelroTro.Ogolne
{
	public static class PBExtensions
	{
		/// <summary>
		/// Whether the text contains any of the parts of lista, which are separated by '|': "F|G". Called by name
		/// (using static), so it is no extension; TekstExtensions.ContainsAny is.
		/// </summary>
		public static bool ContainsAny(string tekst, string lista)
		{
			return lista.Split('|').Any(tekst.Contains);
		}

		/// <summary>
		/// The value as a number in the current culture; null and DBNull give 0, an unreadable text throws.
		/// </summary>
		public static decimal ToDecimal(this object wartosc)
		{
			return wartosc == null || wartosc is DBNull ? 0 : Convert.ToDecimal(wartosc);
		}

		/// <summary>
		/// The value as a whole number (a fraction rounded); null and DBNull give 0, an unreadable text throws.
		/// </summary>
		public static int ToInt(this object wartosc)
		{
			return wartosc == null || wartosc is DBNull ? 0 : Convert.ToInt32(wartosc);
		}

		public static bool IsNotEmpty(this string tekst)
		{
			return !string.IsNullOrEmpty(tekst);
		}
	}
}
