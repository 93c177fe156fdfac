using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The retail rates: those of the latest retail rate table, by currency number.
	/// </summary>
	public static class KursDetaliczny
	{
		public static Dictionary<decimal, decimal> ZwrocKursyDetaliczne()
		{
			DataRow tabela = SlownikZBazy.TabelaKursow("D", DateTime.Today.AddDays(1));
			return SlownikZBazy.Kursy(tabela == null ? 0 : Convert.ToInt32(tabela["tabela_id"])).ToDictionary(k => (decimal)k.Key, k => k.Value);
		}
	}
}
