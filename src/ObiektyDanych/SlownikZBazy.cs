using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// Reads the dictionaries' tables: number-to-name lists and the rate tables.
	/// </summary>
	internal static class SlownikZBazy
	{
		/// <summary>
		/// The rows of a query whose first column is a number and second a name, in the order of the query.
		/// </summary>
		public static Dictionary<int, string> Nazwy(string sql, object parametry = null)
		{
			var slownik = new Dictionary<int, string>();
			foreach (DataRow wiersz in BazaDanych.Tabela(sql, parametry).Rows)
				slownik[Convert.ToInt32(wiersz[0])] = wiersz[1].ToString();
			return slownik;
		}

		/// <summary>
		/// The latest rate table of the kind ('A' NBP, 'E' export, 'D' retail) dated before the given date;
		/// null when there is none.
		/// </summary>
		public static DataRow TabelaKursow(string rodzaj, DateTime przed)
		{
			DataTable tabela = BazaDanych.Tabela("SELECT tabela_id, numer FROM kursy_tabele WHERE rodzaj = @rodzaj AND data < @data ORDER BY data DESC, tabela_id DESC LIMIT 1",
				new { rodzaj, data = przed.ToString("yyyy-MM-dd") });
			return tabela.Rows.Count == 0 ? null : tabela.Rows[0];
		}

		/// <summary>
		/// The rates of a table by currency number; the home currency's rate is 1, and a currency that the
		/// table does not list is left out.
		/// </summary>
		public static Dictionary<int, decimal> Kursy(int tabelaId)
		{
			var kursy = new Dictionary<int, decimal>();
			foreach (DataRow wiersz in BazaDanych.Tabela(
				"SELECT w.nr_waluty, w.krajowa, k.kurs FROM waluty w LEFT JOIN kursy k ON k.nr_waluty = w.nr_waluty AND k.tabela_id = @tabelaId " +
				"WHERE w.krajowa = 'T' OR k.kurs IS NOT NULL", new { tabelaId }).Rows)
				kursy[Convert.ToInt32(wiersz["nr_waluty"])] = wiersz["krajowa"].ToString() == "T" ? 1m : Convert.ToDecimal(wiersz["kurs"]);
			return kursy;
		}
	}
}
