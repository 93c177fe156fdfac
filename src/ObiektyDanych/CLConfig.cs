using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// Settings: the local ones in a plain key=value file in the user's profile folder, the global ones in the
	/// database's settings table.
	/// </summary>
	public static class CLConfig
	{
		/// <summary>
		/// The folder of the local settings file, the window placements and the default database.
		/// </summary>
		public static string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".selrotro");

		private static string Plik => Path.Combine(Folder, "ustawienia.ini");

		private static Dictionary<string, string> Odczytaj()
		{
			var wartosci = new Dictionary<string, string>();
			if (File.Exists(Plik))
				foreach (string linia in File.ReadAllLines(Plik))
				{
					int znak = linia.IndexOf('=');
					if (znak > 0)
						wartosci[linia.Substring(0, znak)] = linia.Substring(znak + 1);
				}
			return wartosci;
		}

		public static string OdczytajWartosc(string klucz)
		{
			string wartosc;
			return Odczytaj().TryGetValue(klucz, out wartosc) ? wartosc : "";
		}

		public static void ZapiszKlucz(string klucz, string wartosc)
		{
			var wartosci = Odczytaj();
			wartosci[klucz] = wartosc;
			Directory.CreateDirectory(Folder);
			File.WriteAllLines(Plik, wartosci.Select(w => w.Key + "=" + w.Value));
		}

		public static string OdczytajWartoscGlobal(string klucz)
		{
			return Convert.ToString(BazaDanych.Wartosc("SELECT wartosc FROM ustawienia WHERE klucz = @klucz", new { klucz }));
		}
	}
}
