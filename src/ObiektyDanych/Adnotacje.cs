using System.Collections.Generic;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	public static class Adnotacje
	{
		/// <summary>
		/// The annotations offered on documents of the kind, by id.
		/// </summary>
		public static Dictionary<int, CLAdnotacja> ZwrocAdnotacjeRodzaj(string rodzaj)
		{
			var adnotacje = new Dictionary<int, CLAdnotacja>();
			foreach (DataRow wiersz in BazaDanych.Tabela("SELECT * FROM adnotacje WHERE rodzaj = @rodzaj ORDER BY adn_id", new { rodzaj }).Rows)
			{
				var adnotacja = new CLAdnotacja(wiersz);
				adnotacje[adnotacja.Adn_id] = adnotacja;
			}
			return adnotacje;
		}
	}
}
