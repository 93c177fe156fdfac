using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A warehouse document: WZ, reservation, PZ, return, ZT, WZD, shortages, stock-taking.
	/// </summary>
	public class CLDokumentMag : CLDokumentBase
	{
		/// <summary>
		/// The route that stands for the customer's own pickup.
		/// </summary>
		public const string TrasaOdbiorOsobisty = "ODBIÓR OSOBISTY";

		public CLDokumentMag(int filiaId) : base(filiaId)
		{
		}

		public override bool MagSp => true;
		public override string NazwaTabeli => "dokumenty_mag";
		protected override string KolumnaId => "dokmag_id";

		public string Docelowo { get; set; } = "";
		public string DokSprzedazy { get; set; } = "N";
		public string Trasa { get; set; } = "";
		public string ExternalId { get; set; } = "";
		public int NrMagazynu { get; set; } = 1;
		public StatusWydania? StatusMagazynowy { get; set; }
		public bool MaZwrot { get; set; }
		public int IloscZlozonych { get; set; }
		public int IloscOczekujacych { get; set; }
		public bool CzyOdbiorOsobisty { get; set; }
		/// <summary>
		/// The WZ's priority (priorytety_wz), -1 none.
		/// </summary>
		public int PriorytetId { get; set; } = -1;
		public string NrZlecenia { get; set; } = "";
		/// <summary>
		/// A PZ's three T/N update flags: [1] base prices, [2] orders (T current, S special, N none).
		/// </summary>
		public string AktualizacjaPZ { get; set; } = "NNN";

		/// <summary>
		/// The route shown for the document: the customer's own pickup or its route.
		/// </summary>
		public string TrasaOdbior => CzyOdbiorOsobisty ? TrasaOdbiorOsobisty : Trasa;

		#region Wczytanie

		public static CLDokumentMag ZwrocDokumentMag(int dokId)
		{
			DataTable t = BazaDanych.Tabela(
				"SELECT d.*, IFNULL(k.skrot, '') AS k_skrot FROM dokumenty_mag d LEFT JOIN kontrahenci k ON k.kontr_id = d.kontr_id WHERE d.dokmag_id = @dokId", new { dokId });
			if (t.Rows.Count == 0)
				return null;
			DataRow w = t.Rows[0];
			var dok = new CLDokumentMag(Convert.ToInt32(w["filia_id"]));
			dok.Wypelnij(w);
			dok.Docelowo = w["docelowo"].ToString();
			dok.DokSprzedazy = w["dok_sprzedazy"].ToString();
			dok.Trasa = w["trasa"].ToString();
			dok.ExternalId = w["external_id"].ToString();
			dok.NrMagazynu = Convert.ToInt32(w["nr_magazynu"]);
			int status = Convert.ToInt32(w["status_magazynowy"]);
			dok.StatusMagazynowy = status > 0 ? (StatusWydania?)status : null;
			dok.MaZwrot = dok.SprawdzZnacznik(0x0100);
			dok.PriorytetId = Convert.ToInt32(w["priorytet_id"]);
			dok.NrZlecenia = w["nr_zlecenia"].ToString();
			dok.AktualizacjaPZ = w["aktualizacja_pz"].ToString();
			dok.AnalizujCzyOdbiorOsobisty();
			return dok;
		}

		private static CLDokumentMag ZwrocPierwszy(string sql, object parametry)
		{
			object id = BazaDanych.Wartosc(sql, parametry);
			return id == null || id is DBNull ? null : ZwrocDokumentMag(Convert.ToInt32(id));
		}

		/// <summary>
		/// The warehouse document of a sales document (e.g. a delivery's PZ).
		/// </summary>
		public static CLDokumentMag ZwrocDokumentMagPowiazany(int dokspId)
		{
			return ZwrocPierwszy("SELECT dokmag_id FROM dokumenty_mag WHERE doksp_id = @dokspId AND status <> 'S' ORDER BY dokmag_id LIMIT 1", new { dokspId });
		}

		/// <summary>
		/// The shortages document (C) made for the document dokId.
		/// </summary>
		public static CLDokumentMag ZwrocDokumentBrakow(int dokId)
		{
			return ZwrocPierwszy("SELECT dokmag_id FROM dokumenty_mag WHERE rodzaj = 'C' AND id_powiazanego = @dokId ORDER BY dokmag_id LIMIT 1", new { dokId });
		}

		/// <summary>
		/// The PZ correction (PZK) made for the PZ dokId.
		/// </summary>
		public static CLDokumentMag ZaladujPzKDlaKorekty(int dokId)
		{
			return ZwrocPierwszy("SELECT dokmag_id FROM dokumenty_mag WHERE rodzaj = 'P' AND id_powiazanego = @dokId AND dokmag_id <> @dokId ORDER BY dokmag_id LIMIT 1", new { dokId });
		}

		/// <summary>
		/// An MM's two halves: the PZ on the target warehouse and the WZ on the source one.
		/// </summary>
		public static void ZwrocDokumentyPzMWz_DlaMM(int dokId, out CLDokumentMag dokPZ, out CLDokumentMag dokWZ)
		{
			dokPZ = ZwrocPierwszy("SELECT dokmag_id FROM dokumenty_mag WHERE doksp_id = @dokId AND rodzaj = 'P' ORDER BY dokmag_id LIMIT 1", new { dokId });
			dokWZ = ZwrocPierwszy("SELECT dokmag_id FROM dokumenty_mag WHERE doksp_id = @dokId AND rodzaj = 'W' ORDER BY dokmag_id LIMIT 1", new { dokId });
		}

		public Dictionary<string, string> ZwrocSlownikPoleWartosc()
		{
			var slownik = new Dictionary<string, string>();
			DataTable t = BazaDanych.Tabela("SELECT * FROM dokumenty_mag WHERE dokmag_id = @DokId", new { DokId });
			if (t.Rows.Count > 0)
				foreach (DataColumn k in t.Columns)
					slownik[k.ColumnName] = t.Rows[0][k].ToString();
			return slownik;
		}

		#endregion

		/// <summary>
		/// A document whose route is the customer's own pickup.
		/// </summary>
		public void AnalizujCzyOdbiorOsobisty()
		{
			CzyOdbiorOsobisty = string.Equals(Trasa, TrasaOdbiorOsobisty, StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>
		/// Sets the route of the document dokId after its (new) contractor: his own pickup, or his town.
		/// </summary>
		public void UstawTrase(int kontrId, int dokId, bool odbiorOsobisty)
		{
			string trasa = odbiorOsobisty
				? TrasaOdbiorOsobisty
				: Convert.ToString(BazaDanych.Wartosc("SELECT f_miejscowosc FROM kontrahenci WHERE kontr_id = @kontrId", new { kontrId })) ?? "";
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET trasa = @trasa WHERE dokmag_id = @dokId", new { trasa, dokId });
			if (dokId == DokId)
			{
				Trasa = trasa;
				AnalizujCzyOdbiorOsobisty();
			}
		}

		/// <summary>
		/// Closes an online shop reservation: it is realised (0x40) and leaves the open ones.
		/// </summary>
		public void ZamknijRezerwacjeInternetowa()
		{
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET status = 'W', znacznik = znacznik | 64 WHERE dokmag_id = @DokId AND rodzaj = 'X'", new { DokId });
			Znacznik |= 0x40;
		}

		/// <summary>
		/// Sends the WZ to the warehouse for issuing; false when the warehouse already handles it.
		/// </summary>
		public bool WydajNaMagazynie()
		{
			int zmienione = BazaDanych.Wykonaj(
				"UPDATE dokumenty_mag SET status_magazynowy = 0 WHERE dokmag_id = @DokId AND status_magazynowy = -1", new { DokId });
			if (zmienione == 0)
				return false;
			StatusMagazynowy = null;
			return true;
		}

		/// <summary>
		/// Issues the reservation as a WZ: the document becomes a WZ with the next number of its series, issued, its
		/// release to be printed. Returns "WZ number|reservation number", "BRAK" when the reservation has no lines.
		/// </summary>
		public string WystawDokumentWZ(CLKontrahent kontrahent)
		{
			if (Convert.ToInt32(BazaDanych.Wartosc("SELECT COUNT(*) FROM pozycje WHERE dokmag_id = @DokId AND status <> 'S'", new { DokId })) == 0)
				return "BRAK";
			string numer = NastepnyNumer("W", FiliaId, DateTime.Now);
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET rodzaj = 'W', numer = @numer, status = 'W', data_wystawienia = @teraz, status_magazynowy = 0, " +
				"nr_dok_powiazanego = numer WHERE dokmag_id = @DokId", new { numer, teraz = ZWDokument.DataBazy(DateTime.Now), DokId });
			Rodzaj = "W";
			Status = "W";
			return numer + "|" + Numer;
		}
	}
}
