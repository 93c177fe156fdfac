using System;
using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Data access of document lines: corrections, pending lines, deposits, sources of returns.
	/// </summary>
	public partial class ZWPozycje
	{
		/// <summary>
		/// An issued correction corrects the line.
		/// </summary>
		public bool CzyJestKorekta(int pozId)
		{
			return Convert.ToInt64(BazaDanych.Wartosc(
				"SELECT COUNT(*) FROM pozycje p JOIN dokumenty_sp d ON d.doksp_id = p.doksp_id WHERE p.poz_id_korygowanej = @pozId AND d.status = 'W'",
				new { pozId })) > 0;
		}

		/// <summary>
		/// The price and quantity of the line after its latest correction (only issued ones unless
		/// zPrzygotowanymi); the line's own when it has none.
		/// </summary>
		public void ZwrocCeneIloscPoKorektach(int pozId, bool zPrzygotowanymi, out decimal cena, out decimal ilosc)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT p.cena, p.ilosc FROM pozycje p JOIN dokumenty_sp d ON d.doksp_id = p.doksp_id " +
				"WHERE p.poz_id_korygowanej = @pozId AND p.status <> 'S' AND (d.status = 'W' OR (@zPrzygotowanymi = 1 AND d.status = 'Z')) ORDER BY p.poz_id DESC LIMIT 1",
				new { pozId, zPrzygotowanymi = zPrzygotowanymi ? 1 : 0 });
			if (t.Rows.Count == 0)
				t = BazaDanych.Tabela("SELECT cena, ilosc FROM pozycje WHERE poz_id = @pozId", new { pozId });
			cena = t.Rows.Count == 0 ? 0 : ZWDokument.Dec(t.Rows[0]["cena"]);
			ilosc = t.Rows.Count == 0 ? 0 : ZWDokument.Dec(t.Rows[0]["ilosc"]);
		}

		/// <summary>
		/// Stores an edited line (a pending reservation line when rezerwacja) and the totals of its sales document;
		/// quantity 0 removes the line.
		/// </summary>
		public bool EdytujPozycje(int pozId, decimal ilosc, decimal cena, decimal rabat, string zmienionaNazwa, string uwagi, char sztywnaCena, bool rezerwacja, int uzytId)
		{
			if (rezerwacja)
				return BazaDanych.Wykonaj("UPDATE oczekujace SET ilosc = @ilosc, uwagi = @uwagi, uzyt_id = @uzytId WHERE oczek_id = @pozId",
					new { ilosc, uwagi = uwagi ?? "", uzytId, pozId }) > 0;
			object doksp = BazaDanych.Wartosc("SELECT doksp_id FROM pozycje WHERE poz_id = @pozId", new { pozId });
			if (doksp == null)
				return false;
			BazaDanych.WTransakcji(() =>
			{
				if (ilosc == 0)
					BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id = @pozId", new { pozId });
				else
					BazaDanych.Wykonaj(
						"UPDATE pozycje SET ilosc = @ilosc, cena = @cena, rabat_procentowy = @rabat, zmieniona_nazwa = @zmienionaNazwa, uwagi = @uwagi, " +
						"sztywna_cena = @sztywna, uzyt_id = @uzytId, data_modyfikacji = @teraz WHERE poz_id = @pozId",
						new { ilosc, cena, rabat, zmienionaNazwa = zmienionaNazwa ?? "", uwagi = uwagi ?? "", sztywna = sztywnaCena.ToString(), uzytId,
							teraz = ZWDokument.DataBazy(DateTime.Now), pozId });
				if (Convert.ToInt32(doksp) != 0)
					ZWDokument.PrzeliczSumyDokumentuSp(Convert.ToInt32(doksp));
			});
			return true;
		}

		/// <summary>
		/// Stores a line's new net price, quantity, name and fixed-price flag (proformas and stock-taking documents).
		/// </summary>
		public bool UpdatePozycjiNaProformiePlus(int pozId, decimal cena, decimal vat, decimal rabat, decimal ilosc, string nazwa, int uzytId, char sztywnaCena)
		{
			return BazaDanych.Wykonaj(
				"UPDATE pozycje SET cena = @cena, rabat_procentowy = @rabat, ilosc = @ilosc, zmieniona_nazwa = @nazwa, sztywna_cena = @sztywna, uzyt_id = @uzytId, " +
				"data_modyfikacji = @teraz WHERE poz_id = @pozId AND status <> 'S'",
				new { cena, rabat, ilosc, nazwa = nazwa ?? "", sztywna = sztywnaCena.ToString(), uzytId, teraz = ZWDokument.DataBazy(DateTime.Now), pozId }) > 0;
		}
	}
}
