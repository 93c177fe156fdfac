using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.DostawcyOnline.UslugiZewnetrzne;
using SelroTro.MotoDB;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// Fetches, from the suppliers' online documents service, the documents that the suppliers working online
	/// (contractors with pobieranie_faktur 'T') issued to the company: an invoice becomes a delivery in preparation
	/// (D, status P) with its PZ, a consignment WZ a PZ in preparation, both in the main warehouse of the current
	/// branch. Articles the program does not know yet are added.
	/// </summary>
	public class CLDokumentyDostawcy
	{
		private readonly bool pokazPostep;

		/// <param name="pokazPostep">whether a "please wait" window is shown while fetching</param>
		public CLDokumentyDostawcy(bool pokazPostep)
		{
			this.pokazPostep = pokazPostep;
			NoweArtykuly = new List<string>();
		}

		/// <summary>
		/// The articles added while fetching, as "art_id|prefiks|indeks|nazwa".
		/// </summary>
		public List<string> NoweArtykuly { get; private set; }

		public void PobierzFaktury()
		{
			Pobierz("F");
		}

		public void PobierzWZKomisowe()
		{
			Pobierz("W");
		}

		private void Pobierz(string rodzaj)
		{
			FmProgressMaly postep = null;
			if (pokazPostep)
			{
				postep = new FmProgressMaly();
				postep.Pokaz();
			}
			try
			{
				var serwis = new SerwisDostawcowOnline();
				int filiaId = CLOgolne.AktualnieWybranaFilia;
				int nrMagazynu = new ZWMagazyn().ZwrocGlownyMagazynFilii(filiaId);
				foreach (DataRow dostawca in BazaDanych.Tabela("SELECT kontr_id, nip FROM kontrahenci WHERE pobieranie_faktur = 'T' AND nip <> '' ORDER BY kontr_id").Rows)
				{
					int kontrId = Convert.ToInt32(dostawca["kontr_id"]);
					string nip = dostawca["nip"].ToString();
					foreach (DokumentDostawcy dokument in serwis.PobierzDokumenty(nip, rodzaj))
					{
						BazaDanych.WTransakcji(() => Zapisz(dokument, kontrId, filiaId, nrMagazynu));
						serwis.PotwierdzPobranie(nip, dokument.Id);
					}
				}
			}
			finally
			{
				if (postep != null)
					postep.Zamknij();
			}
		}

		/// <summary>
		/// The supplier's invoice as a delivery in preparation with its PZ, or the consignment WZ as a PZ in
		/// preparation; the lines belong to both.
		/// </summary>
		private void Zapisz(DokumentDostawcy dokument, int kontrId, int filiaId, int nrMagazynu)
		{
			var linie = dokument.Pozycje.Select(p => new
			{
				p,
				artId = ZwrocArtykul(p),
				nrStawkiVat = ZwrocStawkeVat(p.StawkaVat),
				netto = Math.Round(p.Ilosc * p.Cena, 2, MidpointRounding.AwayFromZero)
			}).ToList();
			decimal netto = linie.Sum(l => l.netto);
			decimal vat = linie.Sum(l => Math.Round(l.netto * l.p.StawkaVat / 100, 2, MidpointRounding.AwayFromZero));
			string teraz = ZWDokument.DataBazy(DateTime.Now);
			int uzytId = CLUzytkownik.Uzytkownik.Uzyt_id;

			long dokspId = 0;
			if (dokument.Rodzaj == "F")
				dokspId = BazaDanych.Wstaw(
					"INSERT INTO dokumenty_sp (rodzaj, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, data_wprowadzenia, data_transakcji, " +
					"termin_platnosci, netto, vat, nr_fakt_dostawcy, wartosc_fakt_dost) VALUES ('D', 'P', @kontrId, @filiaId, @uzytId, @nrMagazynu, @teraz, @teraz, " +
					"@dataTransakcji, @terminPlatnosci, @netto, @vat, @Numer, @WartoscBrutto)",
					new
					{
						kontrId, filiaId, uzytId, nrMagazynu, teraz, dataTransakcji = ZWDokument.DataBazy(dokument.DataWystawienia),
						terminPlatnosci = dokument.TerminPlatnosci.HasValue ? ZWDokument.DataBazy(dokument.TerminPlatnosci.Value) : null,
						netto, vat, dokument.Numer, dokument.WartoscBrutto
					});
			long dokmagId = BazaDanych.Wstaw(
				"INSERT INTO dokumenty_mag (rodzaj, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, netto, vat, doksp_id, nr_dok_powiazanego) " +
				"VALUES ('P', 'Z', @kontrId, @filiaId, @uzytId, @nrMagazynu, @teraz, @netto, @vat, @dokspId, @Numer)",
				new { kontrId, filiaId, uzytId, nrMagazynu, teraz, netto, vat, dokspId, dokument.Numer });
			foreach (var l in linie)
				BazaDanych.Wykonaj(
					"INSERT INTO pozycje (doksp_id, dokmag_id, art_id, kontr_id, ilosc, cena, cena_zakupu, nr_stawki_vat, nr_magazynu_poz, status, uzyt_id, data_modyfikacji) " +
					"VALUES (@dokspId, @dokmagId, @artId, @kontrId, @Ilosc, @Cena, @Cena, @nrStawkiVat, @nrMagazynu, 'Z', @uzytId, @teraz)",
					new { dokspId, dokmagId, l.artId, kontrId, l.p.Ilosc, l.p.Cena, l.nrStawkiVat, nrMagazynu, uzytId, teraz });
		}

		/// <summary>
		/// The id of the line's article by its prefix and index; a new article when there is none.
		/// </summary>
		private int ZwrocArtykul(PozycjaDokumentuDostawcy pozycja)
		{
			object artId = BazaDanych.Wartosc("SELECT art_id FROM artykuly WHERE prefiks = @Prefiks AND indeks = @Indeks", new { pozycja.Prefiks, pozycja.Indeks });
			if (artId != null)
				return Convert.ToInt32(artId);
			long nowy = BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES (@Prefiks, @Indeks, @Nazwa, @nrStawkiVat)",
				new { pozycja.Prefiks, pozycja.Indeks, pozycja.Nazwa, nrStawkiVat = ZwrocStawkeVat(pozycja.StawkaVat) });
			NoweArtykuly.Add(nowy + "|" + pozycja.Prefiks + "|" + pozycja.Indeks + "|" + pozycja.Nazwa);
			return (int)nowy;
		}

		/// <summary>
		/// The VAT rate of the percentage; the default rate when there is none such.
		/// </summary>
		private static int ZwrocStawkeVat(decimal procent)
		{
			object nr = BazaDanych.Wartosc("SELECT nr_stawki_vat FROM stawki_vat WHERE wartosc = @procent AND zwolniona = 'N' ORDER BY nr_stawki_vat LIMIT 1", new { procent })
				?? BazaDanych.Wartosc("SELECT nr_stawki_vat FROM stawki_vat WHERE domyslna = 'T' LIMIT 1");
			return Convert.ToInt32(nr);
		}
	}
}
