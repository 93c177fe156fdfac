/*
 * Holds the values of one supplier order line, fixed at construction, and writes them as a new row
 * of pozycje_zamowien.
 */
using System;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A line of an order to a supplier (table pozycje_zamowien).
	/// </summary>
	public class CLPozycjaZamowienia
	{
		/// <summary>
		/// These fields are set only by the constructor, and Zapisz writes each one into the column
		/// of the same meaning.
		/// </summary>
		private readonly int artId;
		private readonly int zamId;
		private readonly decimal ilosc;
		private readonly decimal rabat;
		private readonly decimal cena;
		private readonly string rodzaj;
		private readonly string uwagi;
		private readonly int uzytId;
		private readonly decimal iloscSprzedazna;

		public CLPozycjaZamowienia(int artId, int zamId, decimal ilosc, decimal rabat, decimal cena, string rodzaj, string uwagi, int uzytId, decimal iloscSprzedazna)
		{
			this.artId = artId;
			this.zamId = zamId;
			this.ilosc = ilosc;
			this.rabat = rabat;
			this.cena = cena;
			this.rodzaj = rodzaj;
			this.uwagi = uwagi;
			this.uzytId = uzytId;
			this.iloscSprzedazna = iloscSprzedazna;
		}

		/// <summary>
		/// The caller passes the warehouse when saving rather than to the constructor. Returns true
		/// when the insert reports a positive result, such as a new row id of 15, and false for
		/// zero or less.
		/// </summary>
		public bool Zapisz(int nrMagazynu)
		{
			return BazaDanych.Wstaw(
				"INSERT INTO pozycje_zamowien (zam_id, art_id, ilosc, rabat, cena, rodzaj, uwagi, uzyt_id, ilosc_sprzedazna, nr_magazynu) " +
				"VALUES (@zamId, @artId, @ilosc, @rabat, @cena, @rodzaj, @uwagi, @uzytId, @iloscSprzedazna, @nrMagazynu)",
				new { zamId, artId, ilosc, rabat, cena, rodzaj, uwagi, uzytId, iloscSprzedazna, nrMagazynu }) > 0;
		}
	}
}
