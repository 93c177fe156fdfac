using System;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	public static class StawkiVat
	{
		public static int ZwrocNrStawkiVatDomyslnej()
		{
			return Convert.ToInt32(BazaDanych.Wartosc("SELECT nr_stawki_vat FROM stawki_vat WHERE domyslna = 'T' ORDER BY nr_stawki_vat LIMIT 1"));
		}

		/// <summary>
		/// The exempt ("zw") rate.
		/// </summary>
		public static int ZwrocNrStawkiVatZW()
		{
			return Convert.ToInt32(BazaDanych.Wartosc("SELECT nr_stawki_vat FROM stawki_vat WHERE zwolniona = 'T' ORDER BY nr_stawki_vat LIMIT 1"));
		}

		/// <summary>
		/// The rates in percent, indexed by rate number (a number with no rate gives 0).
		/// </summary>
		public static decimal[] ZwrocWartoscVat()
		{
			DataRow[] stawki = BazaDanych.Tabela("SELECT nr_stawki_vat, wartosc FROM stawki_vat ORDER BY nr_stawki_vat").Select();
			decimal[] wartosci = new decimal[stawki.Length == 0 ? 0 : Convert.ToInt32(stawki[stawki.Length - 1]["nr_stawki_vat"]) + 1];
			foreach (DataRow wiersz in stawki)
				wartosci[Convert.ToInt32(wiersz["nr_stawki_vat"])] = Convert.ToDecimal(wiersz["wartosc"]);
			return wartosci;
		}
	}
}
