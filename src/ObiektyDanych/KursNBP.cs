using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The NBP average rates in force on a day: those of the last table published before it. The tables are
	/// kept in the rates table; the NBP service itself is not asked.
	/// </summary>
	public class KursNBP
	{
		public Dictionary<int, decimal> SlownikKursyNBP { get; private set; }
		/// <summary>0 when there is no table before the day.</summary>
		public int TabelaId { get; private set; }
		public string TabelaNumer { get; private set; }

		public KursNBP(DateTime data)
		{
			DataRow tabela = SlownikZBazy.TabelaKursow("A", data.Date);
			TabelaId = tabela == null ? 0 : Convert.ToInt32(tabela["tabela_id"]);
			TabelaNumer = tabela == null ? "" : tabela["numer"].ToString();
			SlownikKursyNBP = SlownikZBazy.Kursy(TabelaId);
		}

		/// <summary>
		/// A value of the sales document: in a currency no longer in use it is converted into the home currency
		/// at the document's rate (that of its rate table); in any other currency it stays as it is.
		/// </summary>
		public static decimal PrzeliczWartoscDlaNieaktywnejWaluty(decimal wartosc, int dokId)
		{
			CLDokumentSp dokument = CLDokumentSp.ZwrocDokumentSp(dokId);
			if (Convert.ToString(BazaDanych.Wartosc("SELECT aktywna FROM waluty WHERE nr_waluty = @NrWaluty", new { dokument.NrWaluty })) != "N")
				return wartosc;
			return Math.Round(wartosc * dokument.Kurs, 2, MidpointRounding.AwayFromZero);
		}
	}
}
