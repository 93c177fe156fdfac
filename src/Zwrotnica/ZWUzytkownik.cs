using System.Data;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
	public partial class ZWUzytkownik
	{
		/// <summary>
		/// The users (uzyt_id, login, nazwisko_imie, admin, aktywny) by name: status 'T' only the active ones,
		/// 'N' only the inactive ones, ' ' all; tylkoAktualnaFilia only those with a right to the current branch.
		/// </summary>
		public DataTable ZwrocUzytkownikow(char status, bool tylkoAktualnaFilia)
		{
			return BazaDanych.Tabela(
				"SELECT u.uzyt_id, u.login, u.nazwisko_imie, u.admin, u.aktywny FROM uzytkownicy u " +
				"WHERE (@status = ' ' OR u.aktywny = @aktywny) " +
				"AND (@tylkoAktualnaFilia = 0 OR EXISTS (SELECT 1 FROM filie_prawa f WHERE f.uzyt_id = u.uzyt_id AND f.filia_id = @filiaId)) " +
				"ORDER BY u.nazwisko_imie",
				new { status = status.ToString(), aktywny = status == 'T' ? 1 : 0, tylkoAktualnaFilia = tylkoAktualnaFilia ? 1 : 0, filiaId = CLOgolne.AktualnieWybranaFilia });
		}
	}
}
