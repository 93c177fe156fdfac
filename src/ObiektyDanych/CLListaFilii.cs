using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The company's branches (table filie) and the current user's rights to them (table filie_prawa).
	/// </summary>
	public static class CLListaFilii
	{
		/// <summary>
		/// The branch the program works in (CLOgolne.AktualnieWybranaFilia).
		/// </summary>
		public static CLFilia AkutalnaFilia => ZwrocWszystkieFilie()[CLOgolne.AktualnieWybranaFilia];

		/// <summary>
		/// The current user's right to the current branch: "F" full; "" none.
		/// </summary>
		public static string ZwrocPrawoDoAktualnejFiliiUzytkownika()
		{
			return Convert.ToString(BazaDanych.Wartosc("SELECT prawo FROM filie_prawa WHERE uzyt_id = @uzytId AND filia_id = @filiaId",
				new { uzytId = CLUzytkownik.Uzytkownik.Uzyt_id, filiaId = CLOgolne.AktualnieWybranaFilia }));
		}

		/// <summary>
		/// The branches by id; tylkoAktywne leaves out the closed ones.
		/// </summary>
		public static Dictionary<int, CLFilia> ZwrocSlownikIdFilia(bool tylkoAktywne)
		{
			return BazaDanych.Tabela("SELECT * FROM filie WHERE @tylkoAktywne = 0 OR aktywna = 'T' ORDER BY filia_id", new { tylkoAktywne = tylkoAktywne ? 1 : 0 })
				.Rows.Cast<DataRow>().Select(wiersz => new CLFilia(wiersz)).ToDictionary(filia => filia.FiliaId);
		}

		public static Dictionary<int, CLFilia> ZwrocWszystkieFilie()
		{
			return ZwrocSlownikIdFilia(false);
		}

		/// <summary>
		/// Every branch's short name by id.
		/// </summary>
		public static Dictionary<int, string> ZwrocSlownikIdSkrot()
		{
			return ZwrocWszystkieFilie().ToDictionary(f => f.Key, f => f.Value.Skrot);
		}
	}
}
