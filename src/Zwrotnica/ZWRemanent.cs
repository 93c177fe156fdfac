using System;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Data access of stock-taking (remanent) documents.
	/// </summary>
	public partial class ZWRemanent
	{
		/// <summary>
		/// A new line of a stock-taking document: the article's quantity and net price in a warehouse.
		/// </summary>
		public bool NowaPozycjaMinusR(int artId, int nrMagazynu, decimal ilosc, decimal cena, int dokId, int nrWaluty, char sztywnaCena, int uzytId, string nazwa, int filiaId)
		{
			if (ilosc <= 0)
				return false;
			string status = Convert.ToString(BazaDanych.Wartosc("SELECT status FROM dokumenty_mag WHERE dokmag_id = @dokId AND filia_id = @filiaId", new { dokId, filiaId }));
			if (status != "Z")
				return false;
			BazaDanych.Wstaw(
				"INSERT INTO pozycje (dokmag_id, art_id, ilosc, cena, nr_stawki_vat, nr_waluty_zbytu, zmieniona_nazwa, sztywna_cena, nr_magazynu_poz, status, uzyt_id, data_modyfikacji) " +
				"SELECT @dokId, art_id, @ilosc, @cena, nr_stawki_vat, @nrWaluty, @nazwa, @sztywna, @nrMagazynu, 'Z', @uzytId, @teraz FROM artykuly WHERE art_id = @artId",
				new { dokId, ilosc, cena, nrWaluty, nazwa = nazwa ?? "", sztywna = sztywnaCena.ToString(), nrMagazynu, uzytId, teraz = ZWDokument.DataBazy(DateTime.Now), artId });
			return true;
		}

		/// <summary>
		/// A new empty stock-taking document in preparation of the kind on the warehouse; its id, 0 when the
		/// warehouse does not exist.
		/// </summary>
		public int UtworzPustyDokRem(string rodzaj, int nrMagazynu, int uzytId)
		{
			object filia = BazaDanych.Wartosc("SELECT filia_id FROM magazyny WHERE nr_magazynu = @nrMagazynu", new { nrMagazynu });
			if (filia == null)
				return 0;
			return (int)BazaDanych.Wstaw(
				"INSERT INTO dokumenty_mag (rodzaj, numer, status, filia_id, uzyt_id, nr_magazynu, data_wystawienia) VALUES (@rodzaj, 'PRZYGOTOWANIE', 'Z', @filia, @uzytId, @nrMagazynu, @teraz)",
				new { rodzaj, filia, uzytId, nrMagazynu, teraz = ZWDokument.DataBazy(DateTime.Now) });
		}
	}
}
