/*
 * Holds one payment's amount, kind and date, and writes them as a row of splaty together with the
 * receivable, rate and payment method given when saving.
 */
using System;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// One payment of a receivable (wierzytelność), kept in the table splaty.
	/// </summary>
	public class CLSplata
	{
		private readonly decimal kwota;
		private readonly char rodzaj;
		private readonly DateTime data;

		public CLSplata(decimal kwota, char rodzaj, DateTime data)
		{
			this.kwota = kwota;
			this.rodzaj = rodzaj;
			this.data = data;
		}

		/// <summary>
		/// The kind is stored as a one-letter string, the date as yyyy-MM-dd HH:mm:ss, zbiorcza as
		/// T or N, and the user as the current one.
		/// </summary>
		public bool ZapiszSplate(int wierzId, decimal kurs, bool zbiorcza, int nrSposobuPlatnosci)
		{
			BazaDanych.Wstaw(
				"INSERT INTO splaty (wierz_id, kwota, rodzaj, data_splaty, kurs, zbiorcza, nr_sposobu_platnosci, uzyt_id) " +
				"VALUES (@wierzId, @kwota, @rodzaj, @data, @kurs, @zbiorcza, @nrSposobuPlatnosci, @uzytId)",
				new { wierzId, kwota, rodzaj = rodzaj.ToString(), data = data.ToString("yyyy-MM-dd HH:mm:ss"), kurs, zbiorcza = zbiorcza ? "T" : "N",
					nrSposobuPlatnosci, uzytId = CLUzytkownik.Uzytkownik.Uzyt_id });
			return true;
		}
	}
}
