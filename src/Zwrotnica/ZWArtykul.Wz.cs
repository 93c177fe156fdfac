using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	public partial class ZWArtykul
	{
		/// <summary>
		/// The article that has the bar code, as "prefiks|indeks"; "|" when no article has it.
		/// </summary>
		public string ZwrocPrefiksIndeksKodKreskowy(string kodKreskowy)
		{
			DataTable tabela = BazaDanych.Tabela(
				"SELECT a.prefiks, a.indeks FROM kody_kreskowe k JOIN artykuly a ON a.art_id = k.art_id WHERE k.kod = @kodKreskowy",
				new { kodKreskowy });
			if (tabela.Rows.Count == 0)
				return "|";
			return tabela.Rows[0]["prefiks"] + "|" + tabela.Rows[0]["indeks"];
		}
	}
}
