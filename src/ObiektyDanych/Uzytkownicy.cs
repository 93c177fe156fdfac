using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The users' dictionary.
	/// </summary>
	public static class Uzytkownicy
	{
		/// <summary>
		/// Every user's "surname name" by id.
		/// </summary>
		public static Dictionary<int, string> ZwrocUzytkownikow()
		{
			var uzytkownicy = new Dictionary<int, string>();
			foreach (DataRow wiersz in BazaDanych.Tabela("SELECT uzyt_id, nazwisko_imie FROM uzytkownicy").Rows)
				uzytkownicy[Convert.ToInt32(wiersz["uzyt_id"])] = wiersz["nazwisko_imie"].ToString();
			return uzytkownicy;
		}
	}
}
