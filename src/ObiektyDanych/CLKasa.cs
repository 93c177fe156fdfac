using System;
using System.Data;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The cash register of a branch: its balance is the sum of its KP (receipts) less its KW (payouts);
	/// the table kasy holds whether it is open and the amount blocked on it.
	/// </summary>
	public static class CLKasa
	{
		public static CLKasaKomunikat SprawdzCzyMoznaWystawicDokGotowkowy(int nrSposobuPlatnosci)
		{
			return SprawdzCzyMoznaWystawicDokGotowkowy(nrSposobuPlatnosci, CLOgolne.AktualnieWybranaFilia);
		}

		/// <summary>
		/// A payment method that does not update the register needs no cash document; one that does needs
		/// the branch's register to be open.
		/// </summary>
		public static CLKasaKomunikat SprawdzCzyMoznaWystawicDokGotowkowy(int nrSposobuPlatnosci, int filiaId)
		{
			object aktualizacjaKasy = BazaDanych.Wartosc("SELECT aktualizacja_kasy FROM sposoby_platnosci WHERE nr_sposobu_platnosci=@nrSposobuPlatnosci", new { nrSposobuPlatnosci });
			if (aktualizacjaKasy == null || aktualizacjaKasy.ToString() != "T")
				return new CLKasaKomunikat(true, "");
			object otwarta = BazaDanych.Wartosc("SELECT otwarta FROM kasy WHERE filia_id=@filiaId", new { filiaId });
			if (otwarta == null)
				return new CLKasaKomunikat(false, "Oddział nie ma kasy.");
			if (otwarta.ToString() != "T")
				return new CLKasaKomunikat(false, "Kasa oddziału jest zamknięta.");
			return new CLKasaKomunikat(true, "");
		}

		public static void ZwrocWartoscKasy(int filiaId, out decimal kasa, out decimal blokada, out CLKasaKomunikat komunikat)
		{
			kasa = StanKasy(filiaId);
			object b = BazaDanych.Wartosc("SELECT blokada FROM kasy WHERE filia_id=@filiaId", new { filiaId });
			blokada = b == null || b is DBNull ? 0 : Convert.ToDecimal(b);
			komunikat = b == null ? new CLKasaKomunikat(false, "Oddział nie ma kasy.") : new CLKasaKomunikat(true, "");
		}

		/// <summary>
		/// A negative amount is paid out by a KW of its absolute value: it must not take the register (with
		/// its blocked amount, as ZwrocWartoscKasy counts it) below zero. Zero or more is a receipt and passes.
		/// </summary>
		public static CLKasaKomunikat SprawdzCzyKwNieSpowodujeStanuUjemnegoKasy(int filiaId, decimal kwota)
		{
			if (kwota >= 0)
				return new CLKasaKomunikat(true, "");
			ZwrocWartoscKasy(filiaId, out decimal kasa, out decimal blokada, out CLKasaKomunikat komunikat);
			if (kasa + blokada + kwota < 0)
				return new CLKasaKomunikat(false, "Stan kasy: " + (kasa + blokada).ToString("0.00") + ", wypłata: " + (-kwota).ToString("0.00"));
			return new CLKasaKomunikat(true, "");
		}

		public static bool WystawDokumentKP(int dokId, string numerDokumentu, decimal kwota, int uzytId, int kontrId, bool korekta, bool drukuj, int filiaId)
		{
			return Wystaw("KP", dokId, numerDokumentu, kwota, uzytId, kontrId, korekta, filiaId);
		}

		public static bool WystawDokumentKW(int dokId, string numerDokumentu, decimal kwota, int uzytId, int kontrId, bool korekta, bool drukuj)
		{
			return Wystaw("KW", dokId, numerDokumentu, kwota, uzytId, kontrId, korekta, CLOgolne.AktualnieWybranaFilia);
		}

		private static decimal StanKasy(int filiaId)
		{
			return Convert.ToDecimal(BazaDanych.Wartosc(
				"SELECT IFNULL(SUM(CASE rodzaj WHEN 'KP' THEN kwota ELSE -kwota END), 0) FROM dokumenty_kasowe WHERE filia_id=@filiaId",
				new { filiaId }));
		}

		/// <summary>
		/// Numbers run per kind, branch and year: KP/3/2024.
		/// </summary>
		private static bool Wystaw(string rodzaj, int dokId, string numerDokumentu, decimal kwota, int uzytId, int kontrId, bool korekta, int filiaId)
		{
			string rok = DateTime.Now.Year.ToString();
			BazaDanych.WTransakcji(() =>
			{
				long nr = (long)BazaDanych.Wartosc(
					"SELECT COUNT(*) + 1 FROM dokumenty_kasowe WHERE rodzaj=@rodzaj AND filia_id=@filiaId AND substr(data_wystawienia, 1, 4)=@rok",
					new { rodzaj, filiaId, rok });
				BazaDanych.Wstaw(
					"INSERT INTO dokumenty_kasowe (rodzaj, numer, filia_id, dok_id, numer_dokumentu, kwota, kontr_id, uzyt_id, korekta, data_wystawienia) " +
					"VALUES (@rodzaj, @numer, @filiaId, @dokId, @numerDokumentu, @kwota, @kontrId, @uzytId, @korekta, @data)",
					new { rodzaj, numer = rodzaj + "/" + nr + "/" + rok, filiaId, dokId, numerDokumentu = numerDokumentu ?? "", kwota, kontrId, uzytId,
						korekta = korekta ? "T" : "N", data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
			});
			return true;
		}
	}
}
