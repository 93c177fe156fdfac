using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;

namespace SelroTro.Ogolne
{
	/// <summary>
	/// The program-wide switches and helpers. The company's switches are global settings (table ustawienia:
	/// "T" on, a number, a date as yyyy-MM-dd); a missing one is off, 0 or no date. The workstation's ones are
	/// local settings.
	/// </summary>
	public static class CLOgolne
	{
		private static bool? nettoBrutto;
		private static MarzaNarzut? marzaNarzut;

		/// <summary>
		/// The branch this workstation works in: the local setting "Filia", else branch 1.
		/// </summary>
		public static int AktualnieWybranaFilia
		{
			get
			{
				string filia = CLConfig.OdczytajWartosc("Filia");
				return filia.IsNotEmpty() ? filia.ToInt() : 1;
			}
		}

		/// <summary>
		/// The number of the currency documents are in unless said otherwise, else 1 (PLN).
		/// </summary>
		public static int WalutaDomyslna
		{
			get
			{
				string waluta = CLConfig.OdczytajWartoscGlobal("waluta_domyslna");
				return waluta.IsNotEmpty() ? waluta.ToInt() : 1;
			}
		}

		/// <summary>
		/// Whether prices and values are shown net (else gross); starts from the global setting and can be flipped
		/// for the rest of the run.
		/// </summary>
		public static bool NettoBrutto
		{
			get { return nettoBrutto ?? (nettoBrutto = Wlaczone("netto_brutto")).Value; }
			set { nettoBrutto = value; }
		}

		public static bool Cyrolia => Wlaczone("cyrolia");
		public static bool KorektyZbiorcze => Wlaczone("korekty_zbiorcze");
		public static bool KorektaGotowka => Wlaczone("korekta_gotowka");
		public static bool Komis => Wlaczone("komis");
		public static bool ListyPrzewozowe => Wlaczone("listy_przewozowe");
		public static bool ArtykulyWKoszyku => Wlaczone("artykuly_w_koszyku");
		public static bool BlokadaPgNip => Wlaczone("blokada_pg_nip");
		public static bool BlokadaSplatyKartaGotowka => Wlaczone("blokada_splaty_karta_gotowka");
		public static decimal BlokadaSplatyKwota => Liczba("blokada_splaty_kwota");
		public static bool DrukujKopieFaktury => Wlaczone("drukuj_kopie_faktury");
		public static bool DrukujKopieWz => Wlaczone("drukuj_kopie_wz");
		public static bool DrukujDodatkowaKopieWZTrasa => Wlaczone("drukuj_dodatkowa_kopie_wz_trasa");
		public static bool DrukujKopieFKZ => Wlaczone("drukuj_kopie_fkz");
		public static bool WydrukFaBezPodzialuNaDatyDostawyVat => Wlaczone("wydruk_fa_bez_podzialu_na_daty_dostawy_vat");
		public static bool PowiadomienieOPobraniuPlatnosci => Wlaczone("powiadomienie_o_pobraniu_platnosci");
		public static bool TurnoverPR => Wlaczone("turnover_pr");
		public static bool WystawianieKorekt => Wlaczone("wystawianie_korekt");
		public static int WystawianieKorektDni => (int)Liczba("wystawianie_korekt_dni");
		public static bool IsActiveMinLogic => Wlaczone("min_logic");
		public static DateTime MinLogicStartDate => Data("min_logic_start_date");
		public static DateTime DataSkontaREG => Data("data_skonta_reg");
		public static DateTime ZmianaObliczenWalutowychNaPzDataOd => Data("zmiana_obliczen_walutowych_na_pz_data_od");
		public static int SposobPodsumowania => (int)Liczba("sposob_podsumowania");
		public static PrzeliczanieDok PrzeliczanieDokumentow => (PrzeliczanieDok)(int)Liczba("przeliczanie_dokumentow");

		/// <summary>
		/// Whether profit is shown as margin or markup: starts from the global setting "marza_narzut" ("Narzut";
		/// else margin) and can be switched for the rest of the run.
		/// </summary>
		public static MarzaNarzut MarzaNarzut
		{
			get { return marzaNarzut ?? (marzaNarzut = CLConfig.OdczytajWartoscGlobal("marza_narzut") == "Narzut" ? MarzaNarzut.Narzut : MarzaNarzut.Marza).Value; }
			set { marzaNarzut = value; }
		}

		/// <summary>
		/// The address of the documents' image service; "" when there is none.
		/// </summary>
		public static string AdresUslugiDokumentySvc => CLConfig.OdczytajWartoscGlobal("adres_uslugi_dokumenty_svc");

		/// <summary>
		/// Whether this workstation prints on a dot-matrix printer (local setting "DrukarkaIglowa" = "T").
		/// </summary>
		public static bool DrukarkaIglowa => CLConfig.OdczytajWartosc("DrukarkaIglowa") == "T";

		public static string NazwaKomputera => Environment.MachineName;

		/// <summary>
		/// The user recorded as the seller: the current user.
		/// </summary>
		public static int UzytkownikSprzedazyId => CLUzytkownik.Uzytkownik.Uzyt_id;

		/// <summary>
		/// Whether each warehouse (by number) releases its goods through the warehouse terminals.
		/// </summary>
		public static Dictionary<int, bool> ObslugaTerminaliMagazyn =>
			BazaDanych.Tabela("SELECT nr_magazynu, obsluga_terminali FROM magazyny").Rows.Cast<DataRow>()
				.ToDictionary(w => Convert.ToInt32(w["nr_magazynu"]), w => w["obsluga_terminali"].ToString() == "T");

		/// <summary>
		/// Whether documents of the kind are warehouse documents (CLDokumentMag; the stock-taking kinds hold Y),
		/// else sales documents (CLDokumentSp).
		/// </summary>
		public static bool SprawdzMagSp(string rodzaj)
		{
			return rodzaj.ContainsAny("W|3|X|P|B|A|4|J|?|V|C|*|U|Y");
		}

		/// <summary>
		/// The payment date: for kind 'M' day dzien_miesiaca of the o_miesiac-th month after the issue month;
		/// for any other kind odroczenie days after the issue.
		/// </summary>
		public static DateTime WyznaczDatePlatnosci(DateTime data_wyst, char rodzaj, int o_miesiac, int dzien_miesiaca, int odroczenie)
		{
			if (rodzaj == 'M')
			{
				DateTime miesiac = new DateTime(data_wyst.Year, data_wyst.Month, 1).AddMonths(o_miesiac);
				return miesiac.AddDays(Math.Min(Math.Max(dzien_miesiaca, 1), DateTime.DaysInMonth(miesiac.Year, miesiac.Month)) - 1);
			}
			return data_wyst.Date.AddDays(odroczenie);
		}

		/// <summary>
		/// Whether a scanned code's check digit is right: a GTIN (EAN-8, UPC-A, EAN-13, GTIN-14) by the GS1
		/// check digit; the program's own codes carry none.
		/// </summary>
		public static bool PrzeliczSumeKontrolna(string kod)
		{
			if (!kod.All(char.IsDigit) || !new[] { 8, 12, 13, 14 }.Contains(kod.Length))
				return true;
			int suma = 0;
			for (int i = 0; i < kod.Length - 1; i++)
				suma += (kod[kod.Length - 2 - i] - '0') * (i % 2 == 0 ? 3 : 1);
			return (10 - suma % 10) % 10 == kod[kod.Length - 1] - '0';
		}

		/// <summary>
		/// The printed state of a document: 'T' printed, 'N' not printed.
		/// </summary>
		public static string ZwrocStatusWydrukowany(char stan, CLKomunikaty teksty)
		{
			switch (stan)
			{
				case 'T': return "Tak";
				case 'N': return "Nie";
				default: return stan.ToString();
			}
		}

		/// <summary>
		/// What a WZ is to be settled with: F invoice, G receipt, M mixed, N not decided.
		/// </summary>
		public static string ZwrocDocelowoTekst(string docelowo, CLKomunikaty teksty)
		{
			switch (docelowo)
			{
				case "F": return "Faktura";
				case "G": return "Paragon";
				case "M": return "Mieszane";
				case "N": return "Nieokreślone";
				default: return docelowo;
			}
		}

		private static bool Wlaczone(string klucz)
		{
			return CLConfig.OdczytajWartoscGlobal(klucz) == "T";
		}

		private static decimal Liczba(string klucz)
		{
			string wartosc = CLConfig.OdczytajWartoscGlobal(klucz);
			return wartosc.IsNotEmpty() ? decimal.Parse(wartosc, CultureInfo.InvariantCulture) : 0;
		}

		private static DateTime Data(string klucz)
		{
			string wartosc = CLConfig.OdczytajWartoscGlobal(klucz);
			return wartosc.IsNotEmpty() ? DateTime.ParseExact(wartosc, "yyyy-MM-dd", CultureInfo.InvariantCulture) : DateTime.MinValue;
		}
	}
}
