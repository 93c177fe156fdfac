using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Documents.Commands;
using SelroTro.MotoDB.Documents.Exceptions;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Dto.Magazyn;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// WZ scanning: the quantity scanned for each line, the warehouse issue status, removing the shortages.
	/// </summary>
	public partial class ZWDokument
	{
		/// <summary>
		/// Saves the quantity scanned for a WZ line (it replaces the one saved before) and who saved it.
		/// </summary>
		public void DoliczArtykulNaLiscieZeskanowanychPozycjiWz(int pozId, decimal iloscZeskanowana)
		{
			BazaDanych.Wykonaj(
				"INSERT OR REPLACE INTO wz_pozycje_zeskanowane (poz_id, ilosc_zeskanowana, uzyt_id) VALUES (@pozId, @iloscZeskanowana, @uzytId)",
				new { pozId, iloscZeskanowana, uzytId = _currentUserProvider.CurrentUserId });
		}

		/// <summary>
		/// The quantities saved as scanned for those of the lines that have one.
		/// </summary>
		public WzPositionScannedQuantityDto[] ZwrocIloscZeskanowanychDlaPozycjiWz(int[] pozIds)
		{
			var wynik = new List<WzPositionScannedQuantityDto>();
			// One connection for all the lines.
			BazaDanych.WTransakcji(() =>
			{
				foreach (int pozId in pozIds)
				{
					object ilosc = BazaDanych.Wartosc("SELECT ilosc_zeskanowana FROM wz_pozycje_zeskanowane WHERE poz_id = @pozId", new { pozId });
					if (ilosc != null)
						wynik.Add(new WzPositionScannedQuantityDto { PozId = pozId, ScannedQuantity = Dec(ilosc) });
				}
			});
			return wynik.ToArray();
		}

		/// <summary>
		/// Whether the WZ was marked as scanned on the warehouse terminal.
		/// </summary>
		public bool SprawdzCzySkanowany(int dokId)
		{
			return Convert.ToInt32(BazaDanych.Wartosc("SELECT COUNT(*) FROM wz_zeskanowane_terminal WHERE dokmag_id = @dokId", new { dokId })) > 0;
		}

		/// <summary>
		/// Marks the WZ as scanned on the warehouse terminal by the user.
		/// </summary>
		public void OznaczWzJakoZeskanowany(int dokId, int uzytId)
		{
			BazaDanych.Wykonaj("INSERT OR REPLACE INTO wz_zeskanowane_terminal (dokmag_id, uzyt_id, data) VALUES (@dokId, @uzytId, @data)",
				new { dokId, uzytId, data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
		}

		/// <summary>
		/// Saves the warehouse issue status (StatusWydania) of a WZ.
		/// </summary>
		public void UstawStatusMagazynowyWz(int dokId, int status)
		{
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET status_magazynowy = @status WHERE dokmag_id = @dokId", new { status, dokId });
		}

		/// <summary>
		/// Cuts the WZ's short lines down to what was scanned (a line left with nothing goes) and puts the missing
		/// quantities on a new WZ in preparation for the contractor of the command (the technical one), so that
		/// their stock stays taken. All or nothing: on failure the changes are rolled back and
		/// FailedToHandleWarehouseLacksOnWzDocumentException is thrown.
		/// </summary>
		public void UsunBrakiMagazynowe(UsunBrakiMagazynoweCommand command)
		{
			try
			{
				BazaDanych.WTransakcji(() =>
				{
					DataTable naglowek = BazaDanych.Tabela("SELECT numer, filia_id FROM dokumenty_mag WHERE dokmag_id = @DokMagId AND rodzaj = 'W'", new { command.DokMagId });
					if (naglowek.Rows.Count == 0)
						throw new InvalidOperationException("Nie znaleziono dokumentu Wz o id " + command.DokMagId + ".");

					DateTime teraz = DateTime.Now;
					string data = DataBazy(teraz);
					decimal netto = command.PozycjeWzDoUsuniecia.Sum(p => Math.Round(p.Ilosc * p.CenaNetto, 2));
					decimal vat = command.PozycjeWzDoUsuniecia.Sum(p => Math.Round(p.Ilosc * p.CenaNetto * p.VatProcent / 100, 2));

					long dokBrakowId = BazaDanych.Wstaw(
						"INSERT INTO dokumenty_mag (rodzaj, numer, status, kontr_id, filia_id, uzyt_id, nr_magazynu, data_wystawienia, netto, vat, kurs, nr_waluty, " +
						"id_powiazanego, nr_dok_powiazanego, docelowo) " +
						"SELECT 'W', @numer, 'Z', @KontrahentId, filia_id, @UserId, nr_magazynu, @data, @netto, @vat, kurs, nr_waluty, dokmag_id, numer, docelowo " +
						"FROM dokumenty_mag WHERE dokmag_id = @DokMagId",
						new { numer = CLDokumentBase.NastepnyNumer("W", Convert.ToInt32(naglowek.Rows[0]["filia_id"]), teraz), command.KontrahentId, command.UserId, data, netto, vat, command.DokMagId });

					foreach (PozycjaUsuwanaDokumentWz poz in command.PozycjeWzDoUsuniecia)
					{
						BazaDanych.Wykonaj(
							"INSERT INTO pozycje (dokmag_id, art_id, kontr_id, ilosc, cena, podstawowa_cena_zbytu, rabat_procentowy, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, " +
							"zmieniona_nazwa, jednostka_miary, docelowo, sztywna_cena, nr_magazynu_poz, status, uzyt_id, data_modyfikacji) " +
							"SELECT @dokBrakowId, art_id, @KontrahentId, @Ilosc, @CenaNetto, podstawowa_cena_zbytu, @Rabat, cena_zakupu, nr_stawki_vat, nr_waluty_zbytu, " +
							"zmieniona_nazwa, jednostka_miary, @Docelowo, @SztywnaCena, nr_magazynu_poz, 'Z', @UserId, @data FROM pozycje WHERE poz_id = @IdPozycji",
							new { dokBrakowId, command.KontrahentId, poz.Ilosc, poz.CenaNetto, poz.Rabat, Docelowo = poz.Docelowo.ToString(),
								SztywnaCena = poz.SztywnaCena.ToString(), command.UserId, data, poz.IdPozycji });

						decimal pozostalo = poz.IloscCalkowita - poz.Ilosc;
						if (pozostalo == 0)
						{
							BazaDanych.Wykonaj("DELETE FROM pozycje WHERE poz_id = @IdPozycji", new { poz.IdPozycji });
							BazaDanych.Wykonaj("DELETE FROM wz_pozycje_zeskanowane WHERE poz_id = @IdPozycji", new { poz.IdPozycji });
						}
						else
						{
							BazaDanych.Wykonaj("UPDATE pozycje SET ilosc = @pozostalo, uzyt_id = @UserId, data_modyfikacji = @data WHERE poz_id = @IdPozycji",
								new { pozostalo, command.UserId, data, poz.IdPozycji });
						}
					}

					BazaDanych.Wykonaj("UPDATE dokumenty_mag SET netto = netto - @netto, vat = vat - @vat WHERE dokmag_id = @DokMagId", new { netto, vat, command.DokMagId });
				});
			}
			catch (Exception ex)
			{
				throw new FailedToHandleWarehouseLacksOnWzDocumentException(ex.Message, ex);
			}
		}
	}
}
