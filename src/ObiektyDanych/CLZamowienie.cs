using System;
using System.Data;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// An order to a supplier (table zamowienia), made from the customers' pending demand (table oczekujace).
	/// </summary>
	public class CLZamowienie
	{
		private readonly int idDostawcy;
		private readonly string dostawcaSkrot;
		private readonly CLUzytkownik uzytkownik;

		public int Zam_id { get; private set; }
		public string Numer { get; private set; }
		/// <summary>
		/// The main warehouse of the current branch: the order's goods come in there.
		/// </summary>
		public int MagazynGlowny { get; private set; }

		public CLZamowienie(int idDostawcy, string dostawcaSkrot, CLUzytkownik uzytkownik)
		{
			this.idDostawcy = idDostawcy;
			this.dostawcaSkrot = dostawcaSkrot;
			this.uzytkownik = uzytkownik;
			Numer = "";
		}

		/// <summary>
		/// Stores the header with the next number of the year, ZAM/3/2024.
		/// </summary>
		public bool Zapisz()
		{
			MagazynGlowny = CLListaFilii.ZwrocWszystkieFilie()[CLOgolne.AktualnieWybranaFilia].ZwrocMagazynGlowny().NrMagazynu;
			string rok = DateTime.Now.Year.ToString();
			BazaDanych.WTransakcji(() =>
			{
				long nr = (long)BazaDanych.Wartosc("SELECT COUNT(*) + 1 FROM zamowienia WHERE substr(data_wystawienia, 1, 4)=@rok", new { rok });
				Numer = "ZAM/" + nr + "/" + rok;
				Zam_id = (int)BazaDanych.Wstaw(
					"INSERT INTO zamowienia (numer, id_dostawcy, dostawca_skrot, nr_magazynu, uzyt_id, data_wystawienia, status) " +
					"VALUES (@Numer, @idDostawcy, @dostawcaSkrot, @MagazynGlowny, @uzytId, @data, 'O')",
					new { Numer, idDostawcy, dostawcaSkrot, MagazynGlowny, uzytId = uzytkownik.Uzyt_id, data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
			});
			return Zam_id > 0;
		}

		/// <summary>
		/// The waiting demand not yet ordered, one row per waiting line, with the article's lead supplier.
		/// </summary>
		public static DataTable ZwrocListeOczekujacychDoZamowienia()
		{
			return BazaDanych.Tabela(
				"SELECT o.oczek_id, p.art_id, p.ilosc, p.uzyt_id, a.id_dostawcy_wiodacego, k.skrot, a.il_sprzedazna AS ilosc_sprzedazna, " +
				"(SELECT IFNULL(AVG(s.cena_zakupu_fifo), 0) FROM stany s WHERE s.art_id=p.art_id) AS cena_zakupu_srednia " +
				"FROM oczekujace o JOIN pozycje p ON p.poz_id=o.oczek_id JOIN artykuly a ON a.art_id=p.art_id JOIN kontrahenci k ON k.kontr_id=a.id_dostawcy_wiodacego " +
				"WHERE o.status='O' ORDER BY k.skrot, o.oczek_id");
		}
	}
}
