using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// Sales data access: proformas (sales documents of Rodzaj "6") and their lines, reservations (warehouse
	/// documents of Rodzaj "X") and their lines, the pending demand, WZ lines and their deletion, corrections.
	/// Headers and lines are the documents' tables (dokumenty_sp/pozycje_sp, dokumenty_mag/pozycje_mag).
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
		/// A new line of a proforma (or a stock-taking plus document, which keeps its lines the same way);
		/// returns its id.
		/// </summary>
		public int NowaPozycjaProformyPlus(int dokId, int artId, int regId, int uzytId, decimal ilosc, decimal cena, decimal rabat, int nrStawkiVat,
			int nrWaluty, int nrMagazynu, string nazwa, char sztywnaCena, bool przeliczDokument, char docelowo)
		{
			int pozId = 0;
			BazaDanych.WTransakcji(() =>
			{
				pozId = (int)BazaDanych.Wstaw(
					"INSERT INTO pozycje_sp (doksp_id, art_id, reg_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, uzyt_id, data_modyfikacji) " +
					"VALUES (@dokId, @artId, @reg, @ilosc, @cena, @rabat, @nrStawkiVat, @nrMagazynu, @nazwa, @sztywna, @docel, @uzytId, @data)",
					new { dokId, artId, reg = regId > 0 ? (object)regId : null, ilosc, cena, rabat, nrStawkiVat, nrMagazynu, nazwa = nazwa ?? "",
						sztywna = sztywnaCena.ToString(), docel = docelowo.ToString(), uzytId, data = Teraz() });
				if (przeliczDokument)
					PrzeliczDokumentSp(dokId);
			});
			return pozId;
		}

		/// <summary>
		/// Each entry is "PozId" or "PozId|PozIdReg"; the linked line goes with its line.
		/// </summary>
		public bool SkasujPozycjeProformyPlus(string[] pozycje, int dokId, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				foreach (string wpis in pozycje)
					foreach (string id in wpis.Split('|'))
						if (int.TryParse(id, out int pozId) && pozId > 0)
							BazaDanych.Wykonaj("DELETE FROM pozycje_sp WHERE poz_id=@pozId AND doksp_id=@dokId", new { pozId, dokId });
				PrzeliczDokumentSp(dokId);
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
				KopiujPozycjeMag(dokmagId, id, uzytId, kurs);
				PrzeliczDokumentSp(id);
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
							"SELECT a.art_id, a.nr_stawki_vat, ROUND(IFNULL(c.cena_detaliczna, 0) * (100 - IFNULL(k.rabat, 0)) / 100, 2) AS cena FROM artykuly a " +
							"LEFT JOIN ceny c ON c.art_id=a.art_id AND c.nr_waluty=@nrWaluty LEFT JOIN kontrahenci k ON k.kontr_id=@kontrId WHERE a.prefiks=@prefiks AND a.indeks=@indeks",
							new { nrWaluty, kontrId, prefiks = pola[0].Trim(), indeks = pola[1].Trim() });
						if (art.Rows.Count == 0)
						{
							bledy.Add(linia.Replace('|', ';') + ";Nie znaleziono artykułu");
							continue;
						}
						if (!decimal.TryParse(pola[2].Trim(), out decimal ilosc) || ilosc <= 0)
						{
							bledy.Add(linia.Replace('|', ';') + ";Błędna ilość");
							continue;
						}
						DataRow a = art.Rows[0];
						int nrStawkiVat = rodzajKraj != "K" ? StawkiVat.ZwrocNrStawkiVatZW() : Convert.ToInt32(a["nr_stawki_vat"]);
						decimal cena = Convert.ToDecimal(a["cena"]);
						string nazwa = pola.Length > 3 && pola[3].Trim() != "" ? pola[3].Trim() : "";
						BazaDanych.Wstaw(
							"INSERT INTO pozycje_sp (doksp_id, art_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, uzyt_id, data_modyfikacji) " +
							"VALUES (@id, @artId, @ilosc, @cena, 0, @nrStawkiVat, @nrMagazynu, @nazwa, 'N', 'F', @uzytId, @data)",
							new { id, artId = a["art_id"], ilosc, cena, nrStawkiVat, nrMagazynu, nazwa, uzytId, data = Teraz() });
					}
					PrzeliczDokumentSp(id);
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
					KopiujPozycjeMag(dokmagId, id, uzytId, kurs);
				PrzeliczDokumentSp(id);
			});
			return true;
		}

		#endregion

		#region Rezerwacje i oczekujące

		/// <summary>
		/// Puts one article of a proforma on the customer's reservation (made when dokId is 0, one per
		/// Docelowo). What the warehouse cannot cover becomes pending demand. Returns null when all was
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
				if (naRezerwacje > 0)
				{
					BazaDanych.Wstaw(
						"INSERT INTO pozycje_mag (dokmag_id, art_id, ilosc, cena, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, docelowo, uzyt_id, data_modyfikacji) " +
						"VALUES (@id, @artId, @naRezerwacje, @cena, @nrStawkiVat, @nrMagazynu, @nazwa, @docelowo, @uzytId, @data)",
						new { id, artId, naRezerwacje, cena = Math.Round(cena * (1 - rabat / 100), 2, MidpointRounding.AwayFromZero), nrStawkiVat = art.Rows[0]["nr_stawki_vat"],
							nrMagazynu, nazwa = zmienionaNazwa ?? "", docelowo, uzytId, data = Teraz() });
					BazaDanych.Wykonaj("UPDATE stany SET stan_rezerwacji=stan_rezerwacji + @naRezerwacje WHERE art_id=@artId AND nr_magazynu=@nrMagazynu",
						new { naRezerwacje, artId, nrMagazynu });
					PrzeliczDokumentMag(id);
				}
				if (naRezerwacje < ilosc && oczekujacaNaBrak)
				{
					decimal brak = ilosc - naRezerwacje;
					long oczekId = BazaDanych.Wstaw(
						"INSERT INTO oczekujace (art_id, kontr_id, dokmag_id, nr_magazynu, ilosc, uzyt_id, uwagi, status, data_wprowadzenia) " +
						"VALUES (@artId, @kontrId, @id, @nrMagazynu, @brak, @uzytId, @uwagi, 'O', @data)",
						new { artId, kontrId, id, nrMagazynu, brak, uzytId, uwagi = uwagi ?? "", data = Teraz() });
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
						? "UPDATE oczekujace SET uwagi=TRIM(uwagi || ' ' || @uwagi) WHERE oczek_id=@oczekId"
						: "UPDATE oczekujace SET uwagi=@uwagi WHERE oczek_id=@oczekId", new { uwagi, oczekId });
			});
			return true;
		}

		/// <summary>
		/// Waiting demand whose article is on an open supplier order made after it becomes ordered ("Z").
		/// </summary>
		public void AnalizujStatusOczekujacych()
		{
			BazaDanych.Wykonaj(
				"UPDATE oczekujace SET status='Z' WHERE status='O' AND EXISTS (SELECT 1 FROM pozycje_zamowien p JOIN zamowienia z ON z.zam_id=p.zam_id " +
				"WHERE p.art_id=oczekujace.art_id AND z.status='O' AND z.data_wystawienia>=oczekujace.data_wprowadzenia)");
		}

		public bool UsunRZ_JezeliPusta(int dokmagId)
		{
			return BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id=@dokmagId AND rodzaj='X' AND NOT EXISTS (SELECT 1 FROM pozycje_mag WHERE dokmag_id=@dokmagId)",
				new { dokmagId }) > 0;
		}

		/// <summary>
		/// The reservations of a customer (or of every customer) in a warehouse.
		/// </summary>
		public DataTable ZaladujListeRZ(int kontrId, bool wszyscyKontrahenci, int nrMagazynu)
		{
			return BazaDanych.Tabela(
				"SELECT dokmag_id, numer, data_wystawienia, uwagi, netto, vat, znacznik_mag FROM dokumenty_mag " +
				"WHERE rodzaj='X' AND nr_magazynu=@nrMagazynu AND (@wszyscy=1 OR kontr_id=@kontrId) ORDER BY numer",
				new { kontrId, wszyscy = wszyscyKontrahenci ? 1 : 0, nrMagazynu });
		}

		public DataTable ZaladujPozycjeRZ(int kontrId, bool wszyscyKontrahenci, int dokmagId)
		{
			return BazaDanych.Tabela(
				"SELECT p.poz_id, p.dokmag_id, p.art_id, p.ilosc, p.cena, p.nr_stawki_vat, p.nr_magazynu_poz, p.zmieniona_nazwa, p.reg_id, " +
				"a.prefiks, a.indeks, a.nazwa, a.rodzaj AS rodzaj_art FROM pozycje_mag p JOIN dokumenty_mag d ON d.dokmag_id=p.dokmag_id " +
				"JOIN artykuly a ON a.art_id=p.art_id WHERE p.dokmag_id=@dokmagId AND (@wszyscy=1 OR d.kontr_id=@kontrId) ORDER BY p.poz_id",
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
					object zrodlo = BazaDanych.Wartosc("SELECT dokmag_id FROM pozycje_mag WHERE poz_id=@pozId", new { pozId });
					if (zrodlo == null || Convert.ToInt32(zrodlo) == docel)
						continue;
					zrodla.Add(Convert.ToInt32(zrodlo));
					BazaDanych.Wykonaj("UPDATE pozycje_mag SET dokmag_id=@docel, uzyt_id=@uzytId, data_modyfikacji=@data WHERE poz_id=@pozId",
						new { docel, uzytId, data = Teraz(), pozId });
				}
				foreach (int zrodlo in zrodla)
					PrzeliczDokumentMag(zrodlo);
				PrzeliczDokumentMag(docel);
			});
			return true;
		}

		/// <summary>
		/// Moves whole reservations onto the target (or a new one): their lines go over and they are deleted.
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
					BazaDanych.Wykonaj("UPDATE pozycje_mag SET dokmag_id=@docel, uzyt_id=@uzytId, data_modyfikacji=@data WHERE dokmag_id=@rezId",
						new { docel, uzytId, data = Teraz(), rezId });
					BazaDanych.Wykonaj("UPDATE oczekujace SET dokmag_id=@docel WHERE dokmag_id=@rezId", new { docel, rezId });
					BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id=@rezId AND rodzaj='X'", new { rezId });
				}
				PrzeliczDokumentMag(docel);
			});
			return true;
		}

		/// <summary>
		/// Deletes a reservation with its lines, giving back their quantity to the stock free for sale; its
		/// pending demand is deleted too, or kept unlinked.
		/// </summary>
		public bool SkasujRezerwacje(int dokmagId, int uzytId, int filiaId, bool zOczekujacymi)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj(zOczekujacymi
					? "DELETE FROM oczekujace WHERE dokmag_id=@dokmagId"
					: "UPDATE oczekujace SET dokmag_id=0 WHERE dokmag_id=@dokmagId", new { dokmagId });
				BazaDanych.Wykonaj("UPDATE stany SET stan_rezerwacji=stan_rezerwacji - (SELECT IFNULL(SUM(p.ilosc), 0) FROM pozycje_mag p " +
					"WHERE p.dokmag_id=@dokmagId AND p.art_id=stany.art_id AND p.nr_magazynu_poz=stany.nr_magazynu)", new { dokmagId });
				BazaDanych.Wykonaj("DELETE FROM pozycje_mag WHERE dokmag_id=@dokmagId", new { dokmagId });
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
		/// Deletes WZ lines, keeping each one's reason; lines already on an invoice in preparation go off it
		/// too, and that gives 1 (a warning). -1 is an error, 0 all went well.
		/// </summary>
		public int SkasujPozycjeWZPowodyUsuniecia(int[] pozIds, int[] dokspIds, int dokmagId, int sposobPodsumowania, int uzytId, bool zwrotNaMagazyn,
			string[] powody, out LokalizacjaZwroty[] lokalizacje)
		{
			lokalizacje = new LokalizacjaZwroty[0];
			int wynik = 0;
			try
			{
				BazaDanych.WTransakcji(() =>
				{
					for (int i = 0; i < pozIds.Length; i++)
					{
						int pozId = pozIds[i];
						if (i < powody.Length && !string.IsNullOrEmpty(powody[i]))
							BazaDanych.Wstaw("INSERT INTO powody_usuniecia_wz (dokmag_id, poz_id, powod, uzyt_id, data_usuniecia) VALUES (@dokmagId, @pozId, @powod, @uzytId, @data)",
								new { dokmagId, pozId, powod = powody[i], uzytId, data = Teraz() });
						BazaDanych.Wykonaj("DELETE FROM pozycje_mag WHERE poz_id=@pozId AND dokmag_id=@dokmagId", new { pozId, dokmagId });
					}
					foreach (int dokspId in dokspIds)
					{
						if (BazaDanych.Wykonaj("DELETE FROM pozycje_sp WHERE doksp_id=@dokspId AND dokmag_id=@dokmagId AND NOT EXISTS " +
							"(SELECT 1 FROM pozycje_mag m WHERE m.dokmag_id=@dokmagId AND m.art_id=pozycje_sp.art_id)", new { dokspId, dokmagId }) > 0)
							wynik = 1;
						PrzeliczDokumentSp(dokspId);
					}
					PrzeliczDokumentMag(dokmagId);
				});
			}
			catch (Exception)
			{
				return -1;
			}
			return wynik;
		}

		public bool SkasujWZ(int dokmagId, int sposobPodsumowania, int uzytId, out LokalizacjaZwroty[] lokalizacje)
		{
			lokalizacje = new LokalizacjaZwroty[0];
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("DELETE FROM pozycje_mag WHERE dokmag_id=@dokmagId", new { dokmagId });
				BazaDanych.Wykonaj("DELETE FROM dokumenty_mag WHERE dokmag_id=@dokmagId", new { dokmagId });
			});
			return true;
		}

		/// <summary>
		/// Takes a WZ off the invoice in preparation: the invoice's lines that came from it go.
		/// </summary>
		public bool OdepnijWZOdPrzygotowania(int dokspId, int dokmagId, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("DELETE FROM pozycje_sp WHERE doksp_id=@dokspId AND dokmag_id=@dokmagId", new { dokspId, dokmagId });
				BazaDanych.Wykonaj("UPDATE pozycje_mag SET doksp_id=0 WHERE dokmag_id=@dokmagId AND doksp_id=@dokspId", new { dokspId, dokmagId });
				PrzeliczDokumentSp(dokspId);
			});
			return true;
		}

		public bool UsunPozycjeZDokSp(int[] pozIds, int dokspId, int sposobPodsumowania, string rodzaj, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				foreach (int pozId in pozIds)
					BazaDanych.Wykonaj("DELETE FROM pozycje_sp WHERE poz_id=@pozId AND doksp_id=@dokspId", new { pozId, dokspId });
				PrzeliczDokumentSp(dokspId);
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
					if (BazaDanych.Wykonaj("DELETE FROM pozycje_sp WHERE poz_id=@pozId AND doksp_id=@dokspId", new { pozId, dokspId }) > 0)
					{
						PrzeliczDokumentSp(dokspId);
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
				BazaDanych.Wykonaj("DELETE FROM pozycje_mag WHERE poz_id=@pozId AND dokmag_id=@dokmagId", new { pozId, dokmagId });
				PrzeliczDokumentMag(dokmagId);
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
					"UPDATE pozycje_mag SET ilosc=@ilosc, cena=@cena, zmieniona_nazwa=@nazwa, sztywna_cena=@sztywna, uzyt_id=@uzytId, data_modyfikacji=@data " +
					"WHERE poz_id=@pozId AND dokmag_id=@dokmagId",
					new { ilosc, cena, nazwa = nazwa ?? "", sztywna = sztywnaCena.ToString(), uzytId, data = Teraz(), pozId, dokmagId });
				PrzeliczDokumentMag(dokmagId);
			});
			return zmienione > 0 ? new[] { "OK" } : new[] { "B Nie znaleziono pozycji" };
		}

		/// <summary>
		/// Adds the transport cost as a line of its own to the sales document.
		/// </summary>
		public bool DopiszKosztTransportu(int dokspId, int kontrId, int uzytId, decimal wartosc, decimal kurs, int nrWaluty, int nrStawkiVat)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wstaw(
					"INSERT INTO pozycje_sp (doksp_id, art_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, uzyt_id, data_modyfikacji) " +
					"VALUES (@dokspId, 0, 1, @wartosc, 0, @nrStawkiVat, 0, 'Koszt transportu', 'T', 'F', @uzytId, @data)",
					new { dokspId, wartosc, nrStawkiVat, uzytId, data = Teraz() });
				PrzeliczDokumentSp(dokspId);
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
					object dokId = BazaDanych.Wartosc("SELECT doksp_id FROM pozycje_sp WHERE poz_id=@pozId", new { pozId });
					BazaDanych.Wykonaj("DELETE FROM pozycje_sp WHERE poz_id=@pozId", new { pozId });
					if (dokId != null)
						PrzeliczDokumentSp(Convert.ToInt32(dokId));
				}
			});
			return true;
		}

		/// <summary>
		/// A correction of the whole document: every line goes to quantity 0. Kind "K" for an invoice ("F"),
		/// "T" for any other.
		/// </summary>
		public bool WystawKorekteNaCalosc(int dokspId, int nrFaktora, int nrSposobuPlatnosci, DateTime terminPlatnosci, string tytulKorekty, string uwagi,
			string pochodzenieKorekty, int uzytId)
		{
			DataTable zrodlo = BazaDanych.Tabela("SELECT * FROM dokumenty_sp WHERE doksp_id=@dokspId", new { dokspId });
			if (zrodlo.Rows.Count == 0)
				return false;
			DataRow d = zrodlo.Rows[0];
			string rodzaj = d["rodzaj"].ToString() == "F" ? "K" : "T";
			BazaDanych.WTransakcji(() =>
			{
				int id = (int)BazaDanych.Wstaw(
					"INSERT INTO dokumenty_sp (rodzaj, numer, kontr_id, uzyt_id, filia_id, data_wystawienia, kurs, nr_waluty, id_tabeli_kursu, skonto, uwagi, drukowanie_uwag, status, netto, vat, " +
					"nr_sposobu_platnosci, termin_platnosci, nr_faktora, id_powiazanego, tytul_korekty, pochodzenie_korekty) " +
					"VALUES (@rodzaj, @numer, @kontrId, @uzytId, @filiaId, @data, @kurs, @nrWaluty, @idTabeliKursu, @skonto, @uwagi, 'N', 'P', 0, 0, " +
					"@nrSposobuPlatnosci, @termin, @nrFaktora, @dokspId, @tytulKorekty, @pochodzenieKorekty)",
					new { rodzaj, numer = NowyNumer("dokumenty_sp", rodzaj, rodzaj == "K" ? "FK" : "KP"), kontrId = d["kontr_id"], uzytId, filiaId = d["filia_id"], data = Teraz(),
						kurs = d["kurs"], nrWaluty = d["nr_waluty"], idTabeliKursu = d["id_tabeli_kursu"], skonto = d["skonto"], uwagi = uwagi ?? "",
						nrSposobuPlatnosci, termin = terminPlatnosci.ToString("yyyy-MM-dd"), nrFaktora, dokspId, tytulKorekty = tytulKorekty ?? "", pochodzenieKorekty = pochodzenieKorekty ?? "" });
				BazaDanych.Wykonaj(
					"INSERT INTO pozycje_sp (doksp_id, dokmag_id, art_id, ilosc, cena, ilosc_przed_korekta, cena_przed_korekta, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, " +
					"zmieniona_nazwa, sztywna_cena, docelowo, reg_id, uzyt_id, data_modyfikacji) " +
					"SELECT @id, dokmag_id, art_id, 0, cena, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, reg_id, @uzytId, @data " +
					"FROM pozycje_sp WHERE doksp_id=@dokspId ORDER BY poz_id", new { id, uzytId, data = Teraz(), dokspId });
				PrzeliczDokumentSp(id);
			});
			return true;
		}

		/// <summary>
		/// One invoice for the customer's complaint WZ (Docelowo "R") of the period that are on no invoice yet.
		/// Returns the invoice's id, -1 when there was nothing to invoice, 0 on an error.
		/// </summary>
		public int WystawZbiorczeRwR(DateTime od, DateTime @do, int kontrId, int nrSposobuPlatnosci, int uzytId)
		{
			int id = 0;
			try
			{
				BazaDanych.WTransakcji(() =>
				{
					DataTable wz = BazaDanych.Tabela(
						"SELECT dokmag_id FROM dokumenty_mag WHERE rodzaj='W' AND docelowo='R' AND kontr_id=@kontrId AND date(data_wystawienia) BETWEEN @od AND @do " +
						"AND NOT EXISTS (SELECT 1 FROM pozycje_mag p WHERE p.dokmag_id=dokumenty_mag.dokmag_id AND p.doksp_id > 0)",
						new { kontrId, od = od.ToString("yyyy-MM-dd"), @do = @do.ToString("yyyy-MM-dd") });
					if (wz.Rows.Count == 0)
					{
						id = -1;
						return;
					}
					id = (int)BazaDanych.Wstaw(
						"INSERT INTO dokumenty_sp (rodzaj, numer, kontr_id, uzyt_id, filia_id, data_wystawienia, kurs, nr_waluty, id_tabeli_kursu, skonto, uwagi, drukowanie_uwag, status, netto, vat, nr_sposobu_platnosci) " +
						"VALUES ('F', @numer, @kontrId, @uzytId, @filiaId, @data, 1, @nrWaluty, 0, 0, '', 'N', 'P', 0, 0, @nrSposobuPlatnosci)",
						new { numer = NowyNumer("dokumenty_sp", "F", "FV"), kontrId, uzytId, filiaId = CLOgolne.AktualnieWybranaFilia, data = Teraz(), nrWaluty = CLOgolne.WalutaDomyslna, nrSposobuPlatnosci });
					foreach (DataRow r in wz.Rows)
					{
						int dokmagId = Convert.ToInt32(r["dokmag_id"]);
						BazaDanych.Wykonaj(
							"INSERT INTO pozycje_sp (doksp_id, dokmag_id, art_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, uzyt_id, data_modyfikacji) " +
							"SELECT @id, dokmag_id, art_id, ilosc, cena, 0, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, 'N', 'R', @uzytId, @data FROM pozycje_mag WHERE dokmag_id=@dokmagId",
							new { id, uzytId, data = Teraz(), dokmagId });
						BazaDanych.Wykonaj("UPDATE pozycje_mag SET doksp_id=@id WHERE dokmag_id=@dokmagId", new { id, dokmagId });
					}
					PrzeliczDokumentSp(id);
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
			return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// The next number of the kind in the year, e.g. PF/3/2024. The table name is one of the code's own.
		/// </summary>
		private static string NowyNumer(string tabela, string rodzaj, string prefiks)
		{
			string rok = DateTime.Now.Year.ToString();
			long nr = (long)BazaDanych.Wartosc("SELECT COUNT(*) + 1 FROM " + tabela + " WHERE rodzaj=@rodzaj AND substr(data_wystawienia, 1, 4)=@rok", new { rodzaj, rok });
			return prefiks + "/" + nr + "/" + rok;
		}

		private static int MagazynGlownyFilii()
		{
			return CLListaFilii.ZwrocWszystkieFilie()[CLOgolne.AktualnieWybranaFilia].ZwrocMagazynGlowny().NrMagazynu;
		}

		private static int NowaProforma(int kontrId, int uzytId, decimal kurs, int nrWaluty, int idTabeliKursu, string uwagi)
		{
			return (int)BazaDanych.Wstaw(
				"INSERT INTO dokumenty_sp (rodzaj, numer, kontr_id, uzyt_id, filia_id, data_wystawienia, kurs, nr_waluty, id_tabeli_kursu, skonto, uwagi, drukowanie_uwag, status, netto, vat) " +
				"VALUES ('6', @numer, @kontrId, @uzytId, @filiaId, @data, @kurs, @nrWaluty, @idTabeliKursu, 0, @uwagi, 'N', 'P', 0, 0)",
				new { numer = NowyNumer("dokumenty_sp", "6", "PF"), kontrId, uzytId, filiaId = CLOgolne.AktualnieWybranaFilia, data = Teraz(), kurs, nrWaluty, idTabeliKursu, uwagi = uwagi ?? "" });
		}

		private static int NowaRezerwacja(int kontrId, int uzytId, decimal kurs, int nrWaluty, int nrMagazynu, string docelowo, string uwagi)
		{
			return (int)BazaDanych.Wstaw(
				"INSERT INTO dokumenty_mag (rodzaj, numer, kontr_id, uzyt_id, filia_id, nr_magazynu, data_wystawienia, kurs, nr_waluty, docelowo, uwagi, status, netto, vat, znacznik_mag) " +
				"VALUES ('X', @numer, @kontrId, @uzytId, @filiaId, @nrMagazynu, @data, @kurs, @nrWaluty, @docelowo, @uwagi, 'P', 0, 0, 0)",
				new { numer = NowyNumer("dokumenty_mag", "X", "RZ"), kontrId, uzytId, filiaId = CLOgolne.AktualnieWybranaFilia, nrMagazynu, data = Teraz(), kurs, nrWaluty,
					docelowo = docelowo ?? "F", uwagi = uwagi ?? "" });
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
				BazaDanych.Wykonaj(
					"INSERT INTO pozycje_sp (doksp_id, art_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, uzyt_id, data_modyfikacji) " +
					"SELECT @id, p.art_id, p.ilosc, ROUND(p.cena * d.kurs * 1.0 / @kurs, 2), p.rabat_procentowy, p.nr_stawki_vat, p.nr_magazynu_poz, p.zmieniona_nazwa, p.sztywna_cena, p.docelowo, @uzytId, @data " +
					"FROM pozycje_sp p JOIN dokumenty_sp d ON d.doksp_id=p.doksp_id WHERE p.doksp_id=@dokspId AND p.ilosc > 0 ORDER BY p.poz_id",
					new { id, kurs, uzytId, data = Teraz(), dokspId });
				PrzeliczDokumentSp(id);
			});
			return true;
		}

		private static void KopiujPozycjeMag(int dokmagId, int dokspId, int uzytId, decimal kurs)
		{
			BazaDanych.Wykonaj(
				"INSERT INTO pozycje_sp (doksp_id, art_id, ilosc, cena, rabat_procentowy, nr_stawki_vat, nr_magazynu_poz, zmieniona_nazwa, sztywna_cena, docelowo, reg_id, uzyt_id, data_modyfikacji) " +
				"SELECT @dokspId, p.art_id, p.ilosc, ROUND(p.cena * d.kurs * 1.0 / @kurs, 2), 0, p.nr_stawki_vat, p.nr_magazynu_poz, p.zmieniona_nazwa, 'N', IFNULL(p.docelowo, 'F'), p.reg_id, @uzytId, @data " +
				"FROM pozycje_mag p JOIN dokumenty_mag d ON d.dokmag_id=p.dokmag_id WHERE p.dokmag_id=@dokmagId ORDER BY p.poz_id",
				new { dokspId, kurs, uzytId, data = Teraz(), dokmagId });
		}

		/// <summary>
		/// The header's net and VAT are the sums of its lines (VAT rounded per line).
		/// </summary>
		private static void PrzeliczDokumentSp(int dokspId)
		{
			BazaDanych.Wykonaj(
				"UPDATE dokumenty_sp SET " +
				"netto=(SELECT IFNULL(SUM(ROUND(p.ilosc * p.cena, 2)), 0) FROM pozycje_sp p WHERE p.doksp_id=@dokspId), " +
				"vat=(SELECT IFNULL(SUM(ROUND(p.ilosc * p.cena * IFNULL(s.wartosc, 0) / 100.0, 2)), 0) FROM pozycje_sp p LEFT JOIN stawki_vat s ON s.nr_stawki_vat=p.nr_stawki_vat WHERE p.doksp_id=@dokspId) " +
				"WHERE doksp_id=@dokspId", new { dokspId });
		}

		private static void PrzeliczDokumentMag(int dokmagId)
		{
			BazaDanych.Wykonaj(
				"UPDATE dokumenty_mag SET " +
				"netto=(SELECT IFNULL(SUM(ROUND(p.ilosc * p.cena, 2)), 0) FROM pozycje_mag p WHERE p.dokmag_id=@dokmagId), " +
				"vat=(SELECT IFNULL(SUM(ROUND(p.ilosc * p.cena * IFNULL(s.wartosc, 0) / 100.0, 2)), 0) FROM pozycje_mag p LEFT JOIN stawki_vat s ON s.nr_stawki_vat=p.nr_stawki_vat WHERE p.dokmag_id=@dokmagId) " +
				"WHERE dokmag_id=@dokmagId", new { dokmagId });
		}

		#endregion
	}
}
