using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// An annotation printed on a document. NrWaluty and KontrId are 0 when it is bound to no currency or
	/// customer; SkontoTerminowe is "T" for the period-discount annotation.
	/// </summary>
	public class CLAdnotacja
	{
		public int Adn_id { get; private set; }
		public string Nazwa { get; private set; }
		public string Tekst { get; private set; }
		public int NrWaluty { get; private set; }
		public int KontrId { get; private set; }
		public string SkontoTerminowe { get; private set; }

		/// <summary>
		/// From a row with the columns adn_id, nazwa, tekst, nr_waluty, kontr_id, skonto_terminowe.
		/// </summary>
		public CLAdnotacja(DataRow wiersz)
		{
			Adn_id = Convert.ToInt32(wiersz["adn_id"]);
			Nazwa = wiersz["nazwa"].ToString();
			Tekst = wiersz["tekst"].ToString();
			NrWaluty = Convert.ToInt32(wiersz["nr_waluty"]);
			KontrId = Convert.ToInt32(wiersz["kontr_id"]);
			SkontoTerminowe = wiersz["skonto_terminowe"].ToString();
		}
	}
}
