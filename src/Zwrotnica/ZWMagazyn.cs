using System;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	public partial class ZWMagazyn
	{
		/// <summary>
		/// The warehouses of a branch that the user holds the right to (uzytId 0: an administrator, all of them),
		/// as rows of the warehouses table.
		/// </summary>
		public DataTable ZwrocDaneMagazynow(int uzytId, int filiaId, bool tylkoAktywne, string uprawnienie)
		{
			return BazaDanych.Tabela(
				"SELECT m.* FROM magazyny m WHERE m.filia_id = @filiaId AND (@tylkoAktywne = 0 OR m.aktywny = 'T') " +
				"AND (@uzytId = 0 OR EXISTS (SELECT 1 FROM magazyny_uprawnienia u WHERE u.uzyt_id = @uzytId AND u.nr_magazynu = m.nr_magazynu AND u.uprawnienie = @uprawnienie)) " +
				"ORDER BY m.nr_magazynu",
				new { uzytId, filiaId, tylkoAktywne = tylkoAktywne ? 1 : 0, uprawnienie });
		}

		/// <summary>
		/// The branch's main warehouse; 0 when it has none.
		/// </summary>
		public int ZwrocGlownyMagazynFilii(int filiaId)
		{
			return Convert.ToInt32(BazaDanych.Wartosc("SELECT nr_magazynu FROM magazyny WHERE filia_id = @filiaId AND glowny = 'T' ORDER BY nr_magazynu LIMIT 1", new { filiaId }));
		}

		/// <summary>
		/// Releases a WZ that a warehouse terminal has taken; the number of locks released, 0 when it was not taken.
		/// </summary>
		public int OdblokujWZNaTerminal(int dokId)
		{
			return BazaDanych.Wykonaj("DELETE FROM wz_blokady_terminal WHERE dok_id = @dokId", new { dokId });
		}
	}
}
