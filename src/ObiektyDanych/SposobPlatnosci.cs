using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The payment methods, and the lists of those that may be chosen on each kind of document.
	/// </summary>
	public static class SposobPlatnosci
	{
		/// <summary>
		/// The cash method.
		/// </summary>
		public static int GotowkaID
		{
			get { return Convert.ToInt32(BazaDanych.Wartosc("SELECT MIN(nr_sposobu_platnosci) FROM sposoby_platnosci WHERE gotowka = 'T'")); }
		}

		public static Dictionary<int, string> ZwrocNazwySposobyPlatnosci() { return Slownik("1 = 1"); }

		public static Dictionary<int, string> ZwrocSlownikFaktura() { return Slownik("faktura = 'T'"); }

		public static Dictionary<int, string> ZwrocSlownikParagon() { return Slownik("paragon = 'T'"); }

		public static Dictionary<int, string> ZwrocSlownikKorektaFA() { return Slownik("korekta_fa = 'T'"); }

		public static Dictionary<int, string> ZwrocSlownikKorektaPG() { return Slownik("korekta_pg = 'T'"); }

		/// <summary>
		/// The methods paid at once, for customers who may use no others.
		/// </summary>
		public static Dictionary<int, string> ZwrocSlownikNatychmiastowe() { return Slownik("natychmiastowa = 'T'"); }

		/// <summary>
		/// Card and cash: the methods a second payment can be made with.
		/// </summary>
		public static Dictionary<int, string> ZwrocSlownikKartyGotowka() { return Slownik("gotowka = 'T' OR karta_platnicza = 'T'"); }

		/// <summary>
		/// The cash methods, for a customer let through for cash only.
		/// </summary>
		public static Dictionary<int, string> ZwrocOdblokowanyGotowka() { return Slownik("gotowka = 'T'"); }

		public static Dictionary<int, CLSposobPlatnosci> ZwrocSposobPlatnosci()
		{
			var sposoby = new Dictionary<int, CLSposobPlatnosci>();
			foreach (DataRow wiersz in BazaDanych.Tabela("SELECT * FROM sposoby_platnosci ORDER BY nr_sposobu_platnosci").Rows)
			{
				var sposob = new CLSposobPlatnosci(wiersz);
				sposoby[sposob.NrSposobuPlatnosci] = sposob;
			}
			return sposoby;
		}

		private static Dictionary<int, string> Slownik(string warunek)
		{
			return SlownikZBazy.Nazwy("SELECT nr_sposobu_platnosci, nazwa FROM sposoby_platnosci WHERE " + warunek + " ORDER BY nr_sposobu_platnosci");
		}
	}
}
