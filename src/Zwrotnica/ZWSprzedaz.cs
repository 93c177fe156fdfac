using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Sales data access: proformas (sales documents of Rodzaj "6") and their lines, reservations (warehouse
	/// documents of Rodzaj "X") and their lines, the pending demand, WZ lines and their deletion, corrections.
	/// Headers are dokumenty_sp and dokumenty_mag, lines the one table pozycje (30-dokumenty.sql); a pending
	/// line is a row of pozycje on no document with its row of oczekujace (50-sprzedaz.sql).
	/// </summary>
	public partial class ZWSprzedaz
	{
		#region Proformy

		public int UtworzNowaProforme(int kontrId, int uzytId, decimal kurs, int nrWaluty, int idTabeliKursu)
		{
			int id = 0;
			BazaDanych.WTransakcji(() => id = NowaProforma(kontrId, uzytId, kurs, nrWaluty, idTabeliKursu, ""));
			return id;
		}

		/// <summary>
		/// A new line of a proforma, or of a stock-taking plus document (FmEdycjaPozRem), which keeps its lines
		/// the same way; returns its id.
		/// </summary>
		public int NowaPozycjaProformyPlus(int dokId, int artId, int regId, int uzytId, decimal ilosc, decimal cena, decimal rabat, int nrStawkiVat,
			int nrWaluty, int nrMagazynu, string nazwa, char sztywnaCena, bool przeliczDokument, char docelowo)
		{
			int pozId = 0;
			bool sp = JestProforma(dokId);
			BazaDanych.WTransakcji(() =>
			{
				pozId = (int)BazaDanych.Wstaw(
					"INSERT INTO pozycje (doksp_id, dokmag_id, art_id, kontr_id, reg_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_waluty_zbytu, nr_magazynu_poz, " +
					"zmieniona_nazwa, sztywna_cena, docelowo, status, uzyt_id, data_modyfikacji) " +
					"SELECT @doksp, @dokmag, @artId, kontr_id, @regId, @ilosc, @cena, @rabat, @nrStawkiVat, @nrWaluty, @nrMagazynu, @nazwa, @sztywna, @docel, 'Z', @uzytId, @data " +
					(sp ? "FROM dokumenty_sp WHERE doksp_id=@dokId" : "FROM dokumenty_mag WHERE dokmag_id=@dokId"),
					new { doksp = sp ? dokId : 0, dokmag = sp ? 0 : dokId, artId, regId, ilosc, cena, rabat, nrStawkiVat, nrWaluty, nrMagazynu, nazwa = nazwa ?? "",
						sztywna = sztywnaCena.ToString(), docel = docelowo.ToString(), uzytId, data = Teraz(), dokId });
				if (przeliczDokument)
					Przelicz(dokId, sp);
			});
			return pozId;
		}

		/// <summary>
		/// Each entry is "PozId" or "PozId|PozIdReg"; the linked line goes with its line.
		/// </summary>
		public bool SkasujPozycjeProformyPlus(string[] pozycje, int dokId, int uzytId)
		{
			bool sp = JestProforma(dokId);
			BazaDanych.WTransakcji(() =>
			{
				foreach (string wpis in pozycje)
					foreach (string id in wpis.Split('|'))
						if (int.TryParse(id, out int pozId) && pozId > 0)
							BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id=@pozId AND " + (sp ? "doksp_id" : "dokmag_id") + "=@dokId", new { pozId, dokId });
				Przelicz(dokId, sp);
			});
			return true;
		}

		/// <summary>
		/// Copies the lines of a WZ or reservation onto the proforma, made first when dokspId is 0; prices go
		/// from the source's rate to the proforma's.
		/// </summary>
		public bool ImportujPozycjeProformy(ref int dokspId, int dokmagId, int uzytId, int kontrId, decimal kurs, int idTabeliKursu, int nrWaluty)
		{
			int id = dokspId;
			BazaDanych.WTransakcji(() =>
			{
				if (id == 0)
					id = NowaProforma(kontrId, uzytId, kurs, nrWaluty, idTabeliKursu, "");
				KopiujPozycje("dokmag_id", dokmagId, "dokumenty_mag d ON d.dokmag_id=p.dokmag_id", id, kontrId, uzytId, kurs);
				ZWDokument.PrzeliczSumyDokumentuSp(id);
			});
			dokspId = id;
			return true;
		}

		/// <summary>
		/// Each line is "PREFIKS|INDEKS|ILOSC" or "PREFIKS|INDEKS|ILOSC|NAZWA", priced at the article's retail
		/// price in the proforma's currency less the customer's discount. A line whose article is not
		/// found or whose quantity is not a positive number comes back as an error line; ["BŁĄD"] means the
		/// import failed as a whole and nothing was stored.
		/// </summary>
		public string[] ImportujPozycjeProformyZPliku(ref int dokspId, int uzytId, int kontrId, decimal kurs, int idTabeliKursu, int nrWaluty,
			string rodzajKraj, string[] linie)
		{
			var bledy = new List<string>();
			int id = dokspId;
			try
			{
				BazaDanych.WTransakcji(() =>
				{
					if (id == 0)
						id = NowaProforma(kontrId, uzytId, kurs, nrWaluty, idTabeliKursu, "");
					int nrMagazynu = MagazynGlownyFilii();
					foreach (string linia in linie)
					{
						string[] pola = linia.Split('|');
						DataTable art = BazaDanych.Tabela(
							"SELECT a.art_id, a.nr_stawki_vat, IFNULL(k.rabat, 0) AS rabat, ROUND(IFNULL(c.cena_detaliczna, 0) * (100 - IFNULL(k.rabat, 0)) / 100, 2) AS cena FROM artykuly a " +
							"LEFT JOIN ceny c ON c.art_id=a.art_id AND c.nr_waluty=@nrWaluty LEFT JOIN kontrahenci k ON k.kontr_id=@kontrId WHERE a.prefiks=@prefiks AND a.indeks=@indeks",
							new { nrWaluty, kontrId, prefiks = pola[0].Trim(), indeks = pola.Length > 1 ? pola[1].Trim() : "" });
						if (art.Rows.Count == 0)
						{
							bledy.Add(linia.Replace('|', ';') + ";Nie znaleziono artykułu");
							continue;
						}
						if (pola.Length < 3 || !decimal.TryParse(pola[2].Trim(), out decimal ilosc) || ilosc <= 0)
						{
							bledy.Add(linia.Replace('|', ';') + ";Błędna ilość");
							continue;
						}
						DataRow a = art.Rows[0];
						int nrStawkiVat = rodzajKraj != "K" ? StawkiVat.ZwrocNrStawkiVatZW() : Convert.ToInt32(a["nr_stawki_vat"]);
						string nazwa = pola.Length > 3 ? pola[3].Trim() : "";
						BazaDanych.Wstaw(
							"INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_waluty_zbytu, nr_magazynu_poz, zmieniona_nazwa, " +
							"sztywna_cena, docelowo, status, uzyt_id, data_modyfikacji) " +
							"VALUES (@id, @artId, @kontrId, @ilosc, @cena, @rabat, @nrStawkiVat, @nrWaluty, @nrMagazynu, @nazwa, 'N', 'F', 'Z', @uzytId, @data)",
							new { id, artId = a["art_id"], kontrId, ilosc, cena = a["cena"], rabat = a["rabat"], nrStawkiVat, nrWaluty, nrMagazynu, nazwa, uzytId, data = Teraz() });
					}
					ZWDokument.PrzeliczSumyDokumentuSp(id);
				});
			}
			catch (Exception)
			{
				return new[] { "BŁĄD" };
			}
			dokspId = id;
			return bledy.ToArray();
		}

		public bool UtworzProformeZFaktury(int dokspId, int kontrId, int nrWaluty, decimal kurs, int idTabeliKursu, string numer, int uzytId)
		{
			return ProformaZDokumentuSp(dokspId, kontrId, nrWaluty, kurs, idTabeliKursu, numer, uzytId);
		}

		public bool UtworzProformeZParagonu(int dokspId, int kontrId, int nrWaluty, decimal kurs, int idTabeliKursu, string numer, int uzytId)
		{
			return ProformaZDokumentuSp(dokspId, kontrId, nrWaluty, kurs, idTabeliKursu, numer, uzytId);
		}

		/// <summary>
		/// One proforma holding the lines of all the given reservations.
		/// </summary>
		public bool UtworzProformeZRezerwacji(int[] dokmagIds, int kontrId, int nrWaluty, decimal kurs, int idTabeliKursu, string numer, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				int id = NowaProforma(kontrId, uzytId, kurs, nrWaluty, idTabeliKursu, numer);
				foreach (int dokmagId in dokmagIds)
					KopiujPozycje("dokmag_id", dokmagId, "dokumenty_mag d ON d.dokmag_id=p.dokmag_id", id, kontrId, uzytId, kurs);
				ZWDokument.PrzeliczSumyDokumentuSp(id);
			});
			return true;
		}

		#endregion

		#region Rezerwacje i oczekujące

		/// <summary>
		/// Puts one article of a proforma on the customer's reservation (made when dokId is 0, one per
		/// Docelowo). What the warehouse cannot cover becomes a pending line. Returns null when all was
		/// reserved; ["B..."] when the article is unknown; otherwise [warning, text, "oczek_id|ilosc"].
		/// </summary>
		public string[] ImportujArtykulDoKoszyka(string prefiks, string indeks, decimal ilosc, string zmienionaNazwa, decimal cena, decimal rabat,
			string docelowo, int uzytId, int kontrId, int kontrIdDostawy, decimal kurs, int nrWaluty, int nrMagazynu, int idTabeliKursu,
			bool rezerwuj, bool zInternetu, bool zOczekujacej, ref int dokId, bool oczekujacaNaBrak, string uwagi)
		{
			string[] wynik = null;
			int id = dokId;
			BazaDanych.WTransakcji(() =>
			{
				DataTable art = BazaDanych.Tabela("SELECT art_id, nr_stawki_vat FROM artykuly WHERE prefiks=@prefiks AND indeks=@indeks", new { prefiks, indeks });
				if (art.Rows.Count == 0)
				{
					wynik = new[] { "B Nie znaleziono artykułu " + prefiks + " " + indeks };
					return;
				}
				int artId = Convert.ToInt32(art.Rows[0]["art_id"]);
				if (id == 0)
					id = NowaRezerwacja(kontrId, uzytId, kurs, nrWaluty, nrMagazynu, docelowo, uwagi);
				decimal wolne = Math.Max(0, Convert.ToDecimal(BazaDanych.Wartosc(
					"SELECT IFNULL(SUM(stan_calkowity - stan_rezerwacji - stan_wz), 0) FROM stany WHERE art_id=@artId AND nr_magazynu=@nrMagazynu",
					new { artId, nrMagazynu })));
				decimal naRezerwacje = rezerwuj ? Math.Min(ilosc, wolne) : 0;
				var linia = new { artId, kontrId, cena = Math.Round(cena * (1 - rabat / 100), 2, MidpointRounding.AwayFromZero), rabat, nrStawkiVat = art.Rows[0]["nr_stawki_vat"],
					nrWaluty, nrMagazynu, nazwa = zmienionaNazwa ?? "", docelowo, uwagi = uwagi ?? "", uzytId, data = Teraz() };
				if (naRezerwacje > 0)
				{
					BazaDanych.Wstaw(
						"INSERT INTO pozycje (dokmag_id, art_id, kontr_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_waluty_zbytu, nr_magazynu_poz, zmieniona_nazwa, docelowo, " +
						"status, uzyt_id, data_modyfikacji) VALUES (@id, @artId, @kontrId, @ilosc, @cena, @rabat, @nrStawkiVat, @nrWaluty, @nrMagazynu, @nazwa, @docelowo, 'Z', @uzytId, @data)",
						new { id, linia.artId, linia.kontrId, ilosc = naRezerwacje, linia.cena, linia.rabat, linia.nrStawkiVat, linia.nrWaluty, linia.nrMagazynu, linia.nazwa,
							linia.docelowo, linia.uzytId, linia.data });
					BazaDanych.Wykonaj("UPDATE stany SET stan_rezerwacji=stan_rezerwacji + @naRezerwacje WHERE art_id=@artId AND nr_magazynu=@nrMagazynu",
						new { naRezerwacje, artId, nrMagazynu });
					ZWDokument.PrzeliczSumyDokumentuMag(id);
				}
				if (naRezerwacje < ilosc && oczekujacaNaBrak)
				{
					decimal brak = ilosc - naRezerwacje;
					long oczekId = BazaDanych.Wstaw(
						"INSERT INTO pozycje (art_id, kontr_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_waluty_zbytu, nr_magazynu_poz, zmieniona_nazwa, docelowo, uwagi, " +
						"status, uzyt_id, data_modyfikacji) VALUES (@artId, @kontrId, @brak, @cena, @rabat, @nrStawkiVat, @nrWaluty, @nrMagazynu, @nazwa, @docelowo, @uwagi, 'Z', @uzytId, @data)",
						new { linia.artId, linia.kontrId, brak, linia.cena, linia.rabat, linia.nrStawkiVat, linia.nrWaluty, linia.nrMagazynu, linia.nazwa, linia.docelowo, linia.uwagi,
							linia.uzytId, linia.data });
					BazaDanych.Wykonaj("INSERT INTO oczekujace (oczek_id, dokmag_id, status, data_wprowadzenia) VALUES (@oczekId, @id, 'O', @data)",
						new { oczekId, id, linia.data });
					wynik = new[] { "U", prefiks + " " + indeks + ": brak " + brak + " na magazynie, dopisano do oczekujących", oczekId + "|" + brak };
				}
			});
			dokId = id;
			return wynik;
		}

		public bool PrzypiszUwagiDoOczekujacych(int[] oczekIds, string uwagi, bool dopisz)
		{
			BazaDanych.WTransakcji(() =>
			{
				foreach (int oczekId in oczekIds)
					BazaDanych.Wykonaj(dopisz
						? "UPDATE pozycje SET uwagi=TRIM(uwagi || ' ' || @uwagi) WHERE poz_id=@oczekId"
						: "UPDATE pozycje SET uwagi=@uwagi WHERE poz_id=@oczekId", new { uwagi, oczekId });
			});
			return true;
		}

		/// <summary>
		/// Waiting demand whose article is on an open supplier order made after it becomes ordered ("Z").
		/// </summary>
		public void AnalizujStatusOczekujacych()
		{
			BazaDanych.Wykonaj(
				"UPDATE oczekujace SET status='Z' WHERE status='O' AND EXISTS (SELECT 1 FROM pozycje_zamowien pz JOIN zamowienia z ON z.zam_id=pz.zam_id " +
				"JOIN pozycje p ON p.poz_id=oczekujace.oczek_id WHERE pz.art_id=p.art_id AND z.status='O' AND z.data_wystawienia>=oczekujace.data_wprowadzenia)");
		}

		public bool UsunRZ_JezeliPusta(int dokmagId)
		{
			return BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id=@dokmagId AND rodzaj='X' AND NOT EXISTS (SELECT 1 FROM pozycje WHERE dokmag_id=@dokmagId)",
				new { dokmagId }) > 0;
		}

		/// <summary>
		/// The open reservations (not cancelled, not realised) of a customer (or of every customer) in a warehouse.
		/// </summary>
		public DataTable ZaladujListeRZ(int kontrId, bool wszyscyKontrahenci, int nrMagazynu)
		{
			return BazaDanych.Tabela(
				"SELECT dokmag_id, numer, data_wystawienia, uwagi, netto, vat, znacznik AS znacznik_mag FROM dokumenty_mag " +
				"WHERE rodzaj='X' AND status<>'S' AND (znacznik & 96)=0 AND nr_magazynu=@nrMagazynu AND (@wszyscy=1 OR kontr_id=@kontrId) ORDER BY numer",
				new { kontrId, wszyscy = wszyscyKontrahenci ? 1 : 0, nrMagazynu });
		}

		public DataTable ZaladujPozycjeRZ(int kontrId, bool wszyscyKontrahenci, int dokmagId)
		{
			return BazaDanych.Tabela(
				"SELECT p.poz_id, p.dokmag_id, p.art_id, p.ilosc, p.cena, p.nr_stawki_vat, p.nr_magazynu_poz, p.zmieniona_nazwa, p.reg_id, " +
				"a.prefiks, a.indeks, a.nazwa, a.rodzaj AS rodzaj_art FROM pozycje p JOIN dokumenty_mag d ON d.dokmag_id=p.dokmag_id " +
				"JOIN artykuly a ON a.art_id=p.art_id WHERE p.dokmag_id=@dokmagId AND p.status<>'S' AND (@wszyscy=1 OR d.kontr_id=@kontrId) ORDER BY p.poz_id",
				new { kontrId, wszyscy = wszyscyKontrahenci ? 1 : 0, dokmagId });
		}

		/// <summary>
		/// The realised reservations (0x40) issued from the day od to the day do, of the customer or of all when 0.
		/// </summary>
		public DataTable ZaladujRezerwacjeZrealizowane(int kontrId, DateTime od, DateTime @do)
		{
			return BazaDanych.Tabela(
				"SELECT d.numer, d.data_wystawienia, IFNULL(k.skrot, '') AS skrot, d.netto, d.uwagi FROM dokumenty_mag d " +
				"LEFT JOIN kontrahenci k ON k.kontr_id=d.kontr_id WHERE d.rodzaj='X' AND (d.znacznik & 64) <> 0 " +
				"AND d.data_wystawienia >= @od AND d.data_wystawienia < @doDnia AND (@kontrId=0 OR d.kontr_id=@kontrId) ORDER BY d.data_wystawienia, d.numer",
				new { od = od.Date.ToString("yyyy-MM-dd"), doDnia = @do.Date.AddDays(1).ToString("yyyy-MM-dd"), kontrId });
		}

		/// <summary>
		/// Moves lines onto the target reservation, a new one of the customer's in the warehouse when the
		/// target is 0; both reservations' totals are counted again.
		/// </summary>
		public bool PrzeniesPozNaRZ(int[] pozIds, int uzytId, int kontrId, decimal kurs, int nrWaluty, int nrMagazynu, int rezIdDocel)
		{
			BazaDanych.WTransakcji(() =>
			{
				int docel = rezIdDocel > 0 ? rezIdDocel : NowaRezerwacja(kontrId, uzytId, kurs, nrWaluty, nrMagazynu, "F", "");
				var zrodla = new HashSet<int>();
				foreach (int pozId in pozIds)
				{
					object zrodlo = BazaDanych.Wartosc("SELECT dokmag_id FROM pozycje WHERE poz_id=@pozId AND dokmag_id<>0", new { pozId });
					if (zrodlo == null || Convert.ToInt32(zrodlo) == docel)
						continue;
					zrodla.Add(Convert.ToInt32(zrodlo));
					BazaDanych.Wykonaj("UPDATE pozycje SET dokmag_id=@docel, uzyt_id=@uzytId, data_modyfikacji=@data WHERE poz_id=@pozId",
						new { docel, uzytId, data = Teraz(), pozId });
				}
				foreach (int zrodlo in zrodla)
					ZWDokument.PrzeliczSumyDokumentuMag(zrodlo);
				ZWDokument.PrzeliczSumyDokumentuMag(docel);
			});
			return true;
		}

		/// <summary>
		/// Moves whole reservations onto the target (or a new one): their lines and pending lines go over and
		/// they are deleted.
		/// </summary>
		public bool PrzeniesRZNaRZ(int[] rezIds, int uzytId, int kontrId, decimal kurs, int nrWaluty, int nrMagazynu, int rezIdDocel)
		{
			BazaDanych.WTransakcji(() =>
			{
				int docel = rezIdDocel > 0 ? rezIdDocel : NowaRezerwacja(kontrId, uzytId, kurs, nrWaluty, nrMagazynu, "F", "");
				foreach (int rezId in rezIds)
				{
					if (rezId == docel)
						continue;
					BazaDanych.Wykonaj("UPDATE pozycje SET dokmag_id=@docel, uzyt_id=@uzytId, data_modyfikacji=@data WHERE dokmag_id=@rezId",
						new { docel, uzytId, data = Teraz(), rezId });
					BazaDanych.Wykonaj("UPDATE oczekujace SET dokmag_id=@docel WHERE dokmag_id=@rezId", new { docel, rezId });
					BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id=@rezId AND rodzaj='X'", new { rezId });
				}
				ZWDokument.PrzeliczSumyDokumentuMag(docel);
			});
			return true;
		}

		/// <summary>
		/// Deletes a reservation with its lines, giving back their quantity to the stock free for sale; its
		/// pending lines are deleted too, or kept unlinked.
		/// </summary>
		public bool SkasujRezerwacje(int dokmagId, int uzytId, int filiaId, bool zOczekujacymi)
		{
			BazaDanych.WTransakcji(() =>
			{
				if (zOczekujacymi)
					BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id IN (SELECT oczek_id FROM oczekujace WHERE dokmag_id=@dokmagId)", new { dokmagId });
				else
					BazaDanych.Wykonaj("UPDATE oczekujace SET dokmag_id=0 WHERE dokmag_id=@dokmagId", new { dokmagId });
				BazaDanych.Wykonaj("UPDATE stany SET stan_rezerwacji=stan_rezerwacji - (SELECT IFNULL(SUM(p.ilosc), 0) FROM pozycje p " +
					"WHERE p.dokmag_id=@dokmagId AND p.status<>'S' AND p.art_id=stany.art_id AND p.nr_magazynu_poz=stany.nr_magazynu)", new { dokmagId });
				BazaDanych.Wykonaj("DELETE FROM pozycje WHERE dokmag_id=@dokmagId", new { dokmagId });
				BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id=@dokmagId AND rodzaj='X'", new { dokmagId });
			});
			return true;
		}

		public bool OznaczRezerwacjaWyslanaMailem(int dokmagId)
		{
			BazaDanych.Wykonaj("INSERT OR IGNORE INTO rezerwacje_wyslane (dokmag_id, data_wyslania) VALUES (@dokmagId, @data)", new { dokmagId, data = Teraz() });
			return true;
		}

		#endregion

		#region WZ, dokumenty sprzedaży, korekty

		/// <summary>
		/// Deletes WZ lines, keeping each one's reason; a line already on an invoice in preparation goes off
		/// it too, and that gives 1 (a warning). -1 is an error, 0 all went well. With zwrotNaMagazyn the
		/// goods going back come out in lokalizacje.
		/// </summary>
		public int SkasujPozycjeWZPowodyUsuniecia(int[] pozIds, int[] dokspIds, int dokmagId, int sposobPodsumowania, int uzytId, bool zwrotNaMagazyn,
			string[] powody, out LokalizacjaZwroty[] lokalizacje)
		{
			var zwroty = new List<LokalizacjaZwroty>();
			int wynik = 0;
			try
			{
				BazaDanych.WTransakcji(() =>
				{
					for (int i = 0; i < pozIds.Length; i++)
					{
						int pozId = pozIds[i];
						if (zwrotNaMagazyn)
							zwroty.AddRange(Zwroty("p.poz_id=@pozId AND p.dokmag_id=@dokmagId", new { pozId, dokmagId }));
						if (i < powody.Length && !string.IsNullOrEmpty(powody[i]))
							BazaDanych.Wstaw("INSERT INTO powody_usuniecia_wz (dokmag_id, poz_id, powod, uzyt_id, data_usuniecia) VALUES (@dokmagId, @pozId, @powod, @uzytId, @data)",
								new { dokmagId, pozId, powod = powody[i], uzytId, data = Teraz() });
						object doksp = BazaDanych.Wartosc("SELECT doksp_id FROM pozycje WHERE poz_id=@pozId AND dokmag_id=@dokmagId", new { pozId, dokmagId });
						if (doksp != null && Array.IndexOf(dokspIds, Convert.ToInt32(doksp)) != -1)
							wynik = 1;
						BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id=@pozId AND dokmag_id=@dokmagId", new { pozId, dokmagId });
					}
					foreach (int dokspId in dokspIds)
						if (dokspId > 0)
							ZWDokument.PrzeliczSumyDokumentuSp(dokspId);
					ZWDokument.PrzeliczSumyDokumentuMag(dokmagId);
				});
			}
			catch (Exception)
			{
				lokalizacje = new LokalizacjaZwroty[0];
				return -1;
			}
			lokalizacje = zwroty.ToArray();
			return wynik;
		}

		/// <summary>
		/// Deletes a WZ with its lines (off any invoice in preparation too); its goods come out in lokalizacje.
		/// </summary>
		public bool SkasujWZ(int dokmagId, int sposobPodsumowania, int uzytId, out LokalizacjaZwroty[] lokalizacje)
		{
			LokalizacjaZwroty[] zwroty = null;
			BazaDanych.WTransakcji(() =>
			{
				zwroty = ZWDokument.ZwrocLokalizacjeZwrotow("dokmag_id", dokmagId);
				var faktury = BazaDanych.Tabela("SELECT DISTINCT doksp_id FROM pozycje WHERE dokmag_id=@dokmagId AND doksp_id<>0", new { dokmagId })
					.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["doksp_id"])).ToList();
				BazaDanych.Wykonaj("DELETE FROM pozycje WHERE dokmag_id=@dokmagId", new { dokmagId });
				BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id=@dokmagId", new { dokmagId });
				foreach (int dokspId in faktury)
					ZWDokument.PrzeliczSumyDokumentuSp(dokspId);
			});
			lokalizacje = zwroty;
			return true;
		}

		/// <summary>
		/// Takes a WZ off the invoice in preparation: its lines leave the invoice and it is not invoiced again.
		/// </summary>
		public bool OdepnijWZOdPrzygotowania(int dokspId, int dokmagId, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("UPDATE pozycje SET doksp_id=0 WHERE dokmag_id=@dokmagId AND doksp_id=@dokspId", new { dokspId, dokmagId });
				BazaDanych.Wykonaj("UPDATE dokumenty_mag SET dok_sprzedazy='N' WHERE dokmag_id=@dokmagId", new { dokmagId });
				ZWDokument.PrzeliczSumyDokumentuSp(dokspId);
			});
			return true;
		}

		/// <summary>
		/// Lines leave the sales document: a WZ's line only goes off it (and its WZ is not invoiced any more),
		/// a line of its own is deleted.
		/// </summary>
		public bool UsunPozycjeZDokSp(int[] pozIds, int dokspId, int sposobPodsumowania, string rodzaj, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				foreach (int pozId in pozIds)
				{
					object dokmag = BazaDanych.Wartosc("SELECT dokmag_id FROM pozycje WHERE poz_id=@pozId AND doksp_id=@dokspId", new { pozId, dokspId });
					if (dokmag == null)
						continue;
					int dokmagId = Convert.ToInt32(dokmag);
					if (dokmagId == 0)
					{
						BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id=@pozId", new { pozId });
						continue;
					}
					BazaDanych.Wykonaj("UPDATE pozycje SET doksp_id=0 WHERE poz_id=@pozId", new { pozId });
					BazaDanych.Wykonaj("UPDATE dokumenty_mag SET dok_sprzedazy='N' WHERE dokmag_id=@dokmagId", new { dokmagId });
				}
				ZWDokument.PrzeliczSumyDokumentuSp(dokspId);
			});
			return true;
		}

		/// <summary>
		/// 't' when the correction line was deleted, 'n' when it is not on that correction, 'b' on an error.
		/// </summary>
		public char UsunPozycjeZKorekty(int pozId, int dokspId, int idPowiazanego, int uzytId)
		{
			try
			{
				char wynik = 'n';
				BazaDanych.WTransakcji(() =>
				{
					if (BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id=@pozId AND doksp_id=@dokspId AND poz_id_korygowanej<>0", new { pozId, dokspId }) > 0)
					{
						ZWDokument.PrzeliczSumyDokumentuSp(dokspId);
						wynik = 't';
					}
				});
				return wynik;
			}
			catch (Exception)
			{
				return 'b';
			}
		}

		/// <summary>
		/// A line of a stock-taking minus document goes.
		/// </summary>
		public bool UsunPozycjeZMinusR(int artId, int pozId, int nrMagazynu, decimal ilosc, int uzytId, int dokmagId)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id=@pozId AND dokmag_id=@dokmagId", new { pozId, dokmagId });
				ZWDokument.PrzeliczSumyDokumentuMag(dokmagId);
			});
			return true;
		}

		/// <summary>
		/// Changes a stock-taking line's quantity, price and name. The first entry is "OK", or starts with "B".
		/// </summary>
		public string[] UpdateStockTakingDocumentEntryStocks(int artId, int pozId, int nrMagazynu, decimal iloscPrzed, decimal ilosc, decimal cena, int uzytId,
			int filiaId, int dokmagId, int nrWaluty, char sztywnaCena, string nazwa)
		{
			int zmienione = 0;
			BazaDanych.WTransakcji(() =>
			{
				zmienione = BazaDanych.Wykonaj(
					"UPDATE pozycje SET ilosc=@ilosc, cena=@cena, zmieniona_nazwa=@nazwa, sztywna_cena=@sztywna, uzyt_id=@uzytId, data_modyfikacji=@data " +
					"WHERE poz_id=@pozId AND dokmag_id=@dokmagId",
					new { ilosc, cena, nazwa = nazwa ?? "", sztywna = sztywnaCena.ToString(), uzytId, data = Teraz(), pozId, dokmagId });
				ZWDokument.PrzeliczSumyDokumentuMag(dokmagId);
			});
			return zmienione > 0 ? new[] { "OK" } : new[] { "B Nie znaleziono pozycji" };
		}

		/// <summary>
		/// Adds the transport cost as a line of its own (the article USL TRANSPORT, art_id 0) to the sales document.
		/// </summary>
		public bool DopiszKosztTransportu(int dokspId, int kontrId, int uzytId, decimal wartosc, decimal kurs, int nrWaluty, int nrStawkiVat)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wstaw(
					"INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, nr_stawki_vat, nr_waluty_zbytu, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, " +
					"status, uzyt_id, data_modyfikacji) VALUES (@dokspId, 0, @kontrId, 1, @wartosc, @nrStawkiVat, @nrWaluty, 0, 'Koszt transportu', 'T', 'F', 'Z', @uzytId, @data)",
					new { dokspId, kontrId, wartosc, nrStawkiVat, nrWaluty, uzytId, data = Teraz() });
				ZWDokument.PrzeliczSumyDokumentuSp(dokspId);
			});
			return true;
		}

		/// <summary>
		/// The deposit note lines given are returned (and so leave the note).
		/// </summary>
		public bool ZwrocPozycjeNotyKaucyjnej(int[] pozIds)
		{
			BazaDanych.WTransakcji(() =>
			{
				foreach (int pozId in pozIds)
				{
					object dokId = BazaDanych.Wartosc("SELECT doksp_id FROM pozycje WHERE poz_id=@pozId", new { pozId });
					BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id=@pozId", new { pozId });
					if (dokId != null && Convert.ToInt32(dokId) != 0)
						ZWDokument.PrzeliczSumyDokumentuSp(Convert.ToInt32(dokId));
				}
			});
			return true;
		}

		/// <summary>
		/// Issues a correction of the whole document (kind "K" for an invoice "F", "T" for any other): every
		/// line goes from its quantity after earlier corrections to 0. False when nothing is left to correct.
		/// </summary>
		public bool WystawKorekteNaCalosc(int dokspId, int nrFaktora, int nrSposobuPlatnosci, DateTime terminPlatnosci, string tytulKorekty, string uwagi,
			string pochodzenieKorekty, int uzytId)
		{
			bool wystawiona = false;
			try
			{
				BazaDanych.WTransakcji(() => wystawiona = KorektaNaCalosc(dokspId, nrFaktora, nrSposobuPlatnosci, terminPlatnosci, tytulKorekty, uwagi, pochodzenieKorekty, uzytId));
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			return wystawiona;
		}

		/// <summary>
		/// The correction of the whole, issued; throws when it cannot be, so that the transaction leaves nothing.
		/// </summary>
		private static bool KorektaNaCalosc(int dokspId, int nrFaktora, int nrSposobuPlatnosci, DateTime terminPlatnosci, string tytulKorekty, string uwagi, string pochodzenieKorekty, int uzytId)
		{
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu(dokspId, 1, uzytId);
			BazaDanych.Wykonaj(
				"UPDATE dokumenty_sp SET nr_sposobu_platnosci=@nrSposobuPlatnosci, termin_platnosci=@termin, uwagi=@uwagi, pochodzenie_korekty=@pochodzenie, tytul_korekty=@tytulKorekty, nr_faktora=@nrFaktora WHERE doksp_id=@id",
				new { nrSposobuPlatnosci, termin = ZWDokument.DataBazy(terminPlatnosci.Date), uwagi = uwagi ?? "", pochodzenie = pochodzenieKorekty ?? "", tytulKorekty = tytulKorekty ?? "", nrFaktora, id = korekta.DokId });
			var zPozycje = new ZWPozycje();
			foreach (DataRow r in BazaDanych.Tabela("SELECT poz_id FROM pozycje WHERE doksp_id=@dokspId AND status<>'S' AND poz_id_korygowanej=0 ORDER BY poz_id", new { dokspId }).Rows)
			{
				int pozId = Convert.ToInt32(r["poz_id"]);
				zPozycje.ZwrocCeneIloscPoKorektach(pozId, false, out decimal cena, out decimal ilosc);
				if (ilosc == 0)
					continue;
				BazaDanych.Wstaw(
					"INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, " +
					"zmieniona_nazwa, jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, status, poz_id_korygowanej, ilosc_przed_korekta, cena_przed_korekta, uzyt_id, data_modyfikacji) " +
					"SELECT @id, art_id, kontr_id, 0, @cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, zmieniona_nazwa, " +
					"jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, 'Z', poz_id, @ilosc, @cena, @uzytId, @data FROM pozycje WHERE poz_id=@pozId",
					new { id = korekta.DokId, cena, ilosc, uzytId, data = Teraz(), pozId });
			}
			if (!korekta.WystawKorekte(out LokalizacjaZwroty[] zwroty, true))
				throw new InvalidOperationException("Nie ma czego korygować");
			return true;
		}

		/// <summary>
		/// One invoice in preparation for the customer's RW documents (Rodzaj "R") of the period that are not
		/// invoiced yet. Returns the invoice's id, -1 when there was nothing to invoice, 0 on an error.
		/// </summary>
		public int WystawZbiorczeRwR(DateTime od, DateTime @do, int kontrId, int nrSposobuPlatnosci, int uzytId)
		{
			int[] rw = BazaDanych.Tabela(
				"SELECT dokmag_id FROM dokumenty_mag WHERE rodzaj='R' AND kontr_id=@kontrId AND status<>'S' AND dok_sprzedazy='N' " +
				"AND data_wystawienia >= @od AND data_wystawienia < @doDnia ORDER BY dokmag_id",
				new { kontrId, od = od.Date.ToString("yyyy-MM-dd"), doDnia = @do.Date.AddDays(1).ToString("yyyy-MM-dd") })
				.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["dokmag_id"])).ToArray();
			if (rw.Length == 0)
				return -1;
			int id = 0;
			try
			{
				BazaDanych.WTransakcji(() =>
				{
					id = CLDokumentSp.WystawZWZ(kontrId, rw, "F", uzytId);
					BazaDanych.Wykonaj("UPDATE dokumenty_sp SET nr_sposobu_platnosci=@nrSposobuPlatnosci WHERE doksp_id=@id", new { nrSposobuPlatnosci, id });
				});
			}
			catch (Exception)
			{
				return 0;
			}
			return id;
		}

		#endregion

		#region Prywatne

		private static string Teraz()
		{
			return ZWDokument.DataBazy(DateTime.Now);
		}

		private static int MagazynGlownyFilii()
		{
			return CLListaFilii.ZwrocWszystkieFilie()[CLOgolne.AktualnieWybranaFilia].ZwrocMagazynGlowny().NrMagazynu;
		}

		/// <summary>
		/// Whether the document id is a proforma's or a stock-taking plus document's (dokumenty_sp) rather than a warehouse document's.
		/// </summary>
		private static bool JestProforma(int dokId)
		{
			return BazaDanych.Wartosc("SELECT 1 FROM dokumenty_sp WHERE doksp_id=@dokId AND rodzaj IN ('6', 'N')", new { dokId }) != null;
		}

		private static void Przelicz(int dokId, bool sp)
		{
			if (sp)
				ZWDokument.PrzeliczSumyDokumentuSp(dokId);
			else
				ZWDokument.PrzeliczSumyDokumentuMag(dokId);
		}

		/// <summary>
		/// A proforma in preparation of the branch's main warehouse; uwagi is e.g. the number it was made from.
		/// </summary>
		private static int NowaProforma(int kontrId, int uzytId, decimal kurs, int nrWaluty, int idTabeliKursu, string uwagi)
		{
			return (int)BazaDanych.Wstaw(
				"INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, data_wprowadzenia, kurs, nr_waluty, id_tabeli_kursu, uwagi) " +
				"VALUES ('6', 'PRZYGOTOWANIE', 'Z', @kontrId, @filiaId, @uzytId, @nrMagazynu, @data, @data, @kurs, @nrWaluty, @idTabeliKursu, @uwagi)",
				new { kontrId, filiaId = CLOgolne.AktualnieWybranaFilia, uzytId, nrMagazynu = MagazynGlownyFilii(), data = Teraz(), kurs, nrWaluty, idTabeliKursu, uwagi = uwagi ?? "" });
		}

		private static int NowaRezerwacja(int kontrId, int uzytId, decimal kurs, int nrWaluty, int nrMagazynu, string docelowo, string uwagi)
		{
			return (int)BazaDanych.Wstaw(
				"INSERT INTO dokumenty_mag (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, kurs, nr_waluty, docelowo, uwagi) " +
				"VALUES ('X', 'PRZYGOTOWANIE', 'Z', @kontrId, @filiaId, @uzytId, @nrMagazynu, @data, @kurs, @nrWaluty, @docelowo, @uwagi)",
				new { kontrId, filiaId = CLOgolne.AktualnieWybranaFilia, uzytId, nrMagazynu, data = Teraz(), kurs, nrWaluty, docelowo = docelowo ?? "F", uwagi = uwagi ?? "" });
		}

		/// <summary>
		/// A proforma for the invoice's or receipt's customer given, with its lines at its prices moved from
		/// the source's rate to this one.
		/// </summary>
		private static bool ProformaZDokumentuSp(int dokspId, int kontrId, int nrWaluty, decimal kurs, int idTabeliKursu, string numer, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				int id = NowaProforma(kontrId, uzytId, kurs, nrWaluty, idTabeliKursu, numer);
				KopiujPozycje("doksp_id", dokspId, "dokumenty_sp d ON d.doksp_id=p.doksp_id", id, kontrId, uzytId, kurs);
				ZWDokument.PrzeliczSumyDokumentuSp(id);
			});
			return true;
		}

		/// <summary>
		/// Copies the document's lines (kolumna/zrodlo: its key column and its header join, the code's own)
		/// with a positive quantity onto the proforma, the links of cores (reg_id) to the copies.
		/// </summary>
		private static void KopiujPozycje(string kolumna, int dokId, string naglowek, int dokspId, int kontrId, int uzytId, decimal kurs)
		{
			var kopie = new Dictionary<int, int>();
			var linie = BazaDanych.Tabela("SELECT p.poz_id, p.reg_id FROM pozycje p WHERE p." + kolumna + "=@dokId AND p.status<>'S' AND p.ilosc>0 ORDER BY p.poz_id", new { dokId });
			foreach (DataRow r in linie.Rows)
			{
				int pozId = Convert.ToInt32(r["poz_id"]);
				kopie[pozId] = (int)BazaDanych.Wstaw(
					"INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_waluty_zbytu, nr_magazynu_poz, zmieniona_nazwa, " +
					"jednostka_miary, sztywna_cena, docelowo, status, uzyt_id, data_modyfikacji) " +
					"SELECT @dokspId, p.art_id, @kontrId, p.ilosc, ROUND(p.cena * d.kurs * 1.0 / @kurs, 2), p.rabat_procentowy, p.nr_stawki_vat, p.nr_waluty_zbytu, p.nr_magazynu_poz, " +
					"p.zmieniona_nazwa, p.jednostka_miary, p.sztywna_cena, p.docelowo, 'Z', @uzytId, @data FROM pozycje p JOIN " + naglowek + " WHERE p.poz_id=@pozId",
					new { dokspId, kontrId, kurs, uzytId, data = Teraz(), pozId });
			}
			foreach (DataRow r in linie.Rows)
				if (kopie.TryGetValue(Convert.ToInt32(r["reg_id"]), out int regId))
					BazaDanych.Wykonaj("UPDATE pozycje SET reg_id=@regId WHERE poz_id=@pozId", new { regId, pozId = kopie[Convert.ToInt32(r["poz_id"])] });
		}

		/// <summary>
		/// The goods of the lines the condition (the code's own) picks, with the stock location each goes back to.
		/// </summary>
		private static IEnumerable<LokalizacjaZwroty> Zwroty(string warunek, object parametry)
		{
			return BazaDanych.Tabela(
				"SELECT a.prefiks, a.indeks, a.nazwa, p.ilosc, IFNULL(s.lokalizacja, '') AS lokalizacja FROM pozycje p JOIN artykuly a ON a.art_id=p.art_id " +
				"LEFT JOIN stany s ON s.art_id=p.art_id AND s.nr_magazynu=p.nr_magazynu_poz WHERE " + warunek, parametry).Rows.Cast<DataRow>()
				.Select(w => new LokalizacjaZwroty { Prefiks = w["prefiks"].ToString(), Indeks = w["indeks"].ToString(), Nazwa = w["nazwa"].ToString(),
					Ilosc = ZWDokument.Dec(w["ilosc"]), Lokalizacja = w["lokalizacja"].ToString() });
		}

		#endregion
	}
}
