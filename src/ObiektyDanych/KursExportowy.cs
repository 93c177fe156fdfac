using System;
using System.Collections.Generic;
using System.Data;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The export rates: those of the latest export rate table.
	/// </summary>
	public static class KursExportowy
	{
		/// <summary>The table that ZwrocKursyExportowe last read; 0 when there was none.</summary>
		public static int TabelaId { get; private set; }

		public static Dictionary<int, decimal> ZwrocKursyExportowe()
		{
			DataRow tabela = SlownikZBazy.TabelaKursow("E", DateTime.Today.AddDays(1));
			TabelaId = tabela == null ? 0 : Convert.ToInt32(tabela["tabela_id"]);
			return SlownikZBazy.Kursy(TabelaId);
		}
	}
}
