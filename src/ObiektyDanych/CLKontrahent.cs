/*
 * Reads one row of the kontrahenci table into a CLKontrahent, converting 'T'/other text flags to
 * booleans and numeric columns with Convert. Whether a temporary unblock still holds is worked out
 * by comparing yyyy-MM-dd text against today shifted back by a tolerance. Callers can first have
 * that load clear expired unblocks from the database. ZablokujKontrahenta marks a contractor as
 * being edited by the current user through edycja_uzyt_id, and refuses while another user holds
 * that mark.
 */
using System;
using System.Data;
using SelroTro.MotoDB;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A contractor as stored in the kontrahenci table.
	/// </summary>
	public class CLKontrahent
	{
		public int Kontr_id { get; set; }
		public string Skrot { get; set; }
		public string Nazwa { get; set; }
		public string Fiks { get; set; }
		public string Nip { get; set; }
		public string F_nazwa { get; set; }
		public string F_ulica_nr { get; set; }
		public string F_kod { get; set; }
		public string F_miejscowosc { get; set; }
		public string F_panstwo { get; set; }
		public string Email_1 { get; set; }
		public string Rodzaj_kraj { get; set; }
		public int Nr_waluty { get; set; }
		public int Nr_sposobu_platnosci { get; set; }
		public int Nr_faktora { get; set; }
		public int Termin_platnosci { get; set; }
		public string Rodzaj_terminu_platnosci { get; set; }
		public int Miesiac_platnosci { get; set; }
		public int Dzien_platnosci { get; set; }
		/// <summary>Percent off the retail price of articles.</summary>
		public decimal Rabat { get; set; }
		public decimal Skonto { get; set; }
		public decimal Skonto_gotowka { get; set; }
		/// <summary>Whether a price above the retail one shows as a negative discount.</summary>
		public bool Wyliczanie_ujemnego_rabatu { get; set; }
		public string Dokument_sprzedazy { get; set; }
		public string Uwagi_na_fakturze { get; set; }
		public string Uwagi_do_faktur { get; set; }
		public string BlokadaSposobuPlatnosci { get; set; }
		public string TylkoNatychmiastoweSpPlat { get; set; }
		public string TylkoDokumentSp { get; set; }
		public string PobieranieFaktur { get; set; }
		public bool OdbiorOsobisty { get; set; }
		public int PriorytetIdWz { get; set; }
		public bool Techniczny { get; set; }
		public bool NieIstnieje { get; set; }
		/// <summary>"" none, "P" payments overdue, "Z" blocked.</summary>
		public string Rodzaj_blokady { get; set; }
		/// <summary>
		/// Only "Z" counts as blocked and only "" as unblocked, so a contractor with "P" is
		/// neither.
		/// </summary>
		public bool Zablokowany => Rodzaj_blokady == "Z";
		public bool Odblokowany => Rodzaj_blokady == "";
		public bool OdblokowanyCzasowo { get; set; }
		public bool OdblokowanyGotowka { get; set; }

		public static CLKontrahent ZaladujKontrahenta(int kontr_id)
		{
			// Loads with no tolerance days and without clearing expired unblocks in the database.
			return ZaladujKontrahenta(kontr_id, 0, false);
		}

		/// <summary>
		/// Reads the contractor; null when there is none of that id. A temporary unblock holds through its
		/// last day and dniTolerancji days more; sprawdzBlokady first clears from the database a temporary
		/// unblock that has run out.
		/// </summary>
		public static CLKontrahent ZaladujKontrahenta(int kontr_id, int dniTolerancji, bool sprawdzBlokady)
		{
			// The cutoff is today less dniTolerancji days, written as yyyy-MM-dd so plain text
			// comparison orders it like dates. For example, with 3, an unblock whose last day was
			// three days ago is still on or after the cutoff, while one from four days ago is not.
			string dzis = DateTime.Today.AddDays(-dniTolerancji).ToString("yyyy-MM-dd");
			// The update uses the same cutoff as OdblokowanyCzasowo below, so the row it clears is
			// exactly one that would read as not temporarily unblocked anyway.
			if (sprawdzBlokady)
				BazaDanych.Wykonaj("UPDATE kontrahenci SET odblokowany_do = NULL WHERE kontr_id = @kontr_id AND odblokowany_do < @dzis", new { kontr_id, dzis });
			DataTable tabela = BazaDanych.Tabela("SELECT * FROM kontrahenci WHERE kontr_id = @kontr_id", new { kontr_id });
			// No row with this id gives null rather than an empty object, so callers must check
			// for it.
			if (tabela.Rows.Count == 0)
				return null;
			DataRow w = tabela.Rows[0];
			// Flag columns become true only for exactly "T". Numeric columns go through
			// Convert.ToInt32/ToDecimal, which throws on a DBNull value, so those columns must be
			// filled. OdblokowanyCzasowo compares the stored text ordinally against the cutoff.
			return new CLKontrahent
			{
				Kontr_id = Convert.ToInt32(w["kontr_id"]),
				Skrot = w["skrot"].ToString(),
				Nazwa = w["nazwa"].ToString(),
				Fiks = w["fiks"].ToString(),
				Nip = w["nip"].ToString(),
				F_nazwa = w["f_nazwa"].ToString(),
				F_ulica_nr = w["f_ulica_nr"].ToString(),
				F_kod = w["f_kod"].ToString(),
				F_miejscowosc = w["f_miejscowosc"].ToString(),
				F_panstwo = w["f_panstwo"].ToString(),
				Email_1 = w["email_1"].ToString(),
				Rodzaj_kraj = w["rodzaj_kraj"].ToString(),
				Nr_waluty = Convert.ToInt32(w["nr_waluty"]),
				Nr_sposobu_platnosci = Convert.ToInt32(w["nr_sposobu_platnosci"]),
				Nr_faktora = Convert.ToInt32(w["nr_faktora"]),
				Termin_platnosci = Convert.ToInt32(w["termin_platnosci"]),
				Rodzaj_terminu_platnosci = w["rodzaj_terminu_platnosci"].ToString(),
				Miesiac_platnosci = Convert.ToInt32(w["miesiac_platnosci"]),
				Dzien_platnosci = Convert.ToInt32(w["dzien_platnosci"]),
				Rabat = Convert.ToDecimal(w["rabat"]),
				Skonto = Convert.ToDecimal(w["skonto"]),
				Skonto_gotowka = Convert.ToDecimal(w["skonto_gotowka"]),
				Wyliczanie_ujemnego_rabatu = w["wyliczanie_ujemnego_rabatu"].ToString() == "T",
				Dokument_sprzedazy = w["dokument_sprzedazy"].ToString(),
				Uwagi_na_fakturze = w["uwagi_na_fakturze"].ToString(),
				Uwagi_do_faktur = w["uwagi_do_faktur"].ToString(),
				BlokadaSposobuPlatnosci = w["blokada_sposobu_platnosci"].ToString(),
				TylkoNatychmiastoweSpPlat = w["tylko_natychmiastowe_sp_plat"].ToString(),
				TylkoDokumentSp = w["tylko_dokument_sp"].ToString(),
				PobieranieFaktur = w["pobieranie_faktur"].ToString(),
				OdbiorOsobisty = w["odbior_osobisty"].ToString() == "T",
				PriorytetIdWz = Convert.ToInt32(w["priorytet_id_wz"]),
				Techniczny = w["techniczny"].ToString() == "T",
				NieIstnieje = w["nie_istnieje"].ToString() == "T",
				Rodzaj_blokady = w["rodzaj_blokady"].ToString(),
				OdblokowanyCzasowo = w["odblokowany_do"] != DBNull.Value && string.CompareOrdinal(w["odblokowany_do"].ToString(), dzis) >= 0,
				OdblokowanyGotowka = w["odblokowany_gotowka"].ToString() == "T"
			};
		}

		/// <summary>
		/// Takes the contractor for editing by the current user (released by ZWKontrahent.ZwolnijKontrahentaDoEdycji).
		/// False, with a warning, while another user holds it.
		/// </summary>
		public static bool ZablokujKontrahenta(int kontr_id)
		{
			// The edit mark is recorded under the id of the user currently logged in.
			int uzyt_id = CLUzytkownik.Uzytkownik.Uzyt_id;
			// The update itself is the check: it only claims the row when edycja_uzyt_id is 0
			// (free) or already this user, so taking one's own mark again also returns true. A
			// kontr_id with no row affects nothing and falls through to the warning below.
			if (BazaDanych.Wykonaj("UPDATE kontrahenci SET edycja_uzyt_id = @uzyt_id WHERE kontr_id = @kontr_id AND edycja_uzyt_id IN (0, @uzyt_id)", new { uzyt_id, kontr_id }) > 0)
				return true;
			// Looks up the name of the user whose id sits in edycja_uzyt_id, for the warning text.
			// When no user matches, the value is null and the name shows as empty.
			object kto = BazaDanych.Wartosc("SELECT u.nazwisko_imie FROM kontrahenci k JOIN uzytkownicy u ON u.uzyt_id = k.edycja_uzyt_id WHERE k.kontr_id = @kontr_id", new { kontr_id });
			new CLKomunikaty().Uwaga("Kontrahent jest edytowany przez użytkownika: " + kto);
			return false;
		}
	}
}
