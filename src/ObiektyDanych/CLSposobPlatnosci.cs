using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A payment method; the flags are 'T' or 'N', Rozliczenia 'F' for an intermediary payer.
	/// </summary>
	public class CLSposobPlatnosci
	{
		public int NrSposobuPlatnosci { get; private set; }
		public string Nazwa { get; private set; }
		public char Gotowka { get; private set; }
		public char KartaPlatnicza { get; private set; }
		public char Rozliczenia { get; private set; }
		public char AktualizacjaKasy { get; private set; }

		public CLSposobPlatnosci(DataRow wiersz)
		{
			NrSposobuPlatnosci = Convert.ToInt32(wiersz["nr_sposobu_platnosci"]);
			Nazwa = wiersz["nazwa"].ToString();
			Gotowka = wiersz["gotowka"].ToString()[0];
			KartaPlatnicza = wiersz["karta_platnicza"].ToString()[0];
			Rozliczenia = wiersz["rozliczenia"].ToString()[0];
			AktualizacjaKasy = wiersz["aktualizacja_kasy"].ToString()[0];
		}
	}
}
