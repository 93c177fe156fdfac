using System;
using System.Data;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using SelroTro.ObiektyDanych;

namespace SelroTro.MotoDB
{
	/// <summary>
	/// Opens the program's database: an SQLite file whose path is the local setting "Baza". A missing file is
	/// made from the schema embedded in the program. Values always travel as parameters of an anonymous object.
	/// </summary>
	public static class BazaDanych
	{
		private static string sciezka;
		[ThreadStatic] private static SqliteConnection polaczenieTransakcji;
		[ThreadStatic] private static SqliteTransaction transakcja;

		/// <summary>
		/// The database file: the local setting "Baza", else Dokumenty.db in the settings folder.
		/// </summary>
		public static string Sciezka
		{
			get
			{
				if (string.IsNullOrEmpty(sciezka))
				{
					sciezka = CLConfig.OdczytajWartosc("Baza");
					if (string.IsNullOrEmpty(sciezka))
						sciezka = Path.Combine(CLConfig.Folder, "Dokumenty.db");
				}
				return sciezka;
			}
			set { sciezka = value; }
		}

		public static SqliteConnection Otworz()
		{
			bool nowa = !File.Exists(Sciezka);
			if (nowa)
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Sciezka)));
			var polaczenie = new SqliteConnection("Data Source=" + Sciezka);
			polaczenie.Open();
			if (nowa)
			{
				using (var strumien = Assembly.GetExecutingAssembly().GetManifestResourceStream("SelroTro.MotoDB.schema.sql"))
				using (var czytnik = new StreamReader(strumien))
				using (var polecenie = new SqliteCommand(czytnik.ReadToEnd(), polaczenie))
					polecenie.ExecuteNonQuery();
			}
			return polaczenie;
		}

		/// <summary>
		/// Runs the action in one transaction; the queries inside it share its connection.
		/// </summary>
		public static void WTransakcji(Action akcja)
		{
			if (transakcja != null)
			{
				akcja();
				return;
			}
			using (polaczenieTransakcji = Otworz())
			using (transakcja = polaczenieTransakcji.BeginTransaction())
			{
				try
				{
					akcja();
					transakcja.Commit();
				}
				finally
				{
					transakcja = null;
					polaczenieTransakcji = null;
				}
			}
		}

		public static DataTable Tabela(string sql, object parametry = null)
		{
			return Wykonuj(sql, parametry, polecenie =>
			{
				var tabela = new DataTable();
				using (var adapter = new SqliteDataAdapter(polecenie))
				{
					// Columns typed as the statement declares them, named as the adapter names them: a computed column (no
					// declared type) keeps each row's own value, where the type of its first row's would cut the fractions
					// of the later rows.
					using (var czytnik = polecenie.ExecuteReader(CommandBehavior.SchemaOnly))
						for (int i = 0; i < czytnik.FieldCount; i++)
						{
							string nazwa = czytnik.GetName(i);
							for (int n = 1; tabela.Columns.Contains(nazwa); n++)
								nazwa = czytnik.GetName(i) + n;
							tabela.Columns.Add(nazwa, czytnik.GetFieldType(i));
						}
					adapter.Fill(tabela);
				}
				return tabela;
			});
		}

		public static int Wykonaj(string sql, object parametry = null)
		{
			return Wykonuj(sql, parametry, polecenie => polecenie.ExecuteNonQuery());
		}

		public static object Wartosc(string sql, object parametry = null)
		{
			return Wykonuj(sql, parametry, polecenie => polecenie.ExecuteScalar());
		}

		public static long Wstaw(string sql, object parametry = null)
		{
			return Wykonuj(sql, parametry, polecenie =>
			{
				polecenie.ExecuteNonQuery();
				polecenie.CommandText = "SELECT last_insert_rowid()";
				polecenie.Parameters.Clear();
				return (long)polecenie.ExecuteScalar();
			});
		}

		private static T Wykonuj<T>(string sql, object parametry, Func<SqliteCommand, T> praca)
		{
			var polaczenie = polaczenieTransakcji ?? Otworz();
			try
			{
				using (var polecenie = new SqliteCommand(sql, polaczenie, transakcja))
				{
					if (parametry != null)
						foreach (PropertyInfo wlasciwosc in parametry.GetType().GetProperties())
							polecenie.Parameters.AddWithValue("@" + wlasciwosc.Name, wlasciwosc.GetValue(parametry, null) ?? DBNull.Value);
					return praca(polecenie);
				}
			}
			finally
			{
				if (polaczenieTransakcji == null)
					polaczenie.Dispose();
			}
		}
	}
}
