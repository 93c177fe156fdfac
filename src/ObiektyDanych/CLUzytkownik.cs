using System;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A user of the program. The current one (Uzytkownik) is the user whose login is the local setting "Uzytkownik".
	/// </summary>
	public class CLUzytkownik
	{
		private static CLUzytkownik uzytkownik;

		public int Uzyt_id { get; private set; }
		public string Login { get; private set; }
		public string NazwiskoImie { get; private set; }
		public bool Admin { get; private set; }

		/// <summary>
		/// The user's id, or 0 for an administrator, who is not limited to his own documents.
		/// </summary>
		public int UzytIdLubAdmin => Admin ? 0 : Uzyt_id;

		public static CLUzytkownik Uzytkownik
		{
			get { return uzytkownik ?? (uzytkownik = ZaladujUzytkownika(CLConfig.OdczytajWartosc("Uzytkownik"))); }
			set { uzytkownik = value; }
		}

		/// <summary>
		/// Reads the user of the given login from the users table; null when there is none.
		/// </summary>
		public static CLUzytkownik ZaladujUzytkownika(string login)
		{
			DataTable tabela = BazaDanych.Tabela("SELECT uzyt_id, login, nazwisko_imie, admin FROM uzytkownicy WHERE login = @login", new { login });
			if (tabela.Rows.Count == 0)
				return null;
			DataRow wiersz = tabela.Rows[0];
			return new CLUzytkownik
			{
				Uzyt_id = Convert.ToInt32(wiersz["uzyt_id"]),
				Login = wiersz["login"].ToString(),
				NazwiskoImie = wiersz["nazwisko_imie"].ToString(),
				Admin = Convert.ToInt32(wiersz["admin"]) == 1
			};
		}
	}
}
