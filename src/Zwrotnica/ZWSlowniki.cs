using System.Data;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoCls.DodatkoweProceduryVAT;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	public partial class ZWSlowniki
	{
		/// <summary>
		/// The GTU codes offered on sales documents.
		/// </summary>
		public GTUKod[] GetSalesDocumentGTU()
		{
			return KodyGTU("SELECT kod, opis FROM gtu_kody WHERE sprzedaz = 'T' ORDER BY kod");
		}

		/// <summary>
		/// The GTU codes offered on purchase documents.
		/// </summary>
		public GTUKod[] GetPurchaseDocumentGTU()
		{
			return KodyGTU("SELECT kod, opis FROM gtu_kody WHERE zakup = 'T' ORDER BY kod");
		}

		/// <summary>
		/// The GTU codes set on a document of the kind.
		/// </summary>
		public GTUKod[] GetDocumentGTUValues(int dokId, string rodzaj)
		{
			return KodyGTU("SELECT d.kod, IFNULL(g.opis, '') AS opis FROM dokumenty_gtu d LEFT JOIN gtu_kody g ON g.kod = d.kod " +
				"WHERE d.dok_id = @dokId AND d.rodzaj = @rodzaj ORDER BY d.kod", new { dokId, rodzaj });
		}

		/// <summary>
		/// Sets the document's GTU codes to exactly these.
		/// </summary>
		public void SetDocumentGTUValues(GTUKod[] kody, int dokId, string rodzaj, int uzytId)
		{
			BazaDanych.WTransakcji(() =>
			{
				BazaDanych.Wykonaj("DELETE FROM dokumenty_gtu WHERE dok_id = @dokId AND rodzaj = @rodzaj", new { dokId, rodzaj });
				foreach (GTUKod kod in kody)
					SetDocumentGTUValue(kod.kod, dokId, rodzaj, uzytId);
			});
		}

		/// <summary>
		/// Adds one code to the document's GTU codes.
		/// </summary>
		public void SetDocumentGTUValue(string kod, int dokId, string rodzaj, int uzytId)
		{
			BazaDanych.Wykonaj("INSERT OR IGNORE INTO dokumenty_gtu (dok_id, rodzaj, kod, uzyt_id) VALUES (@dokId, @rodzaj, @kod, @uzytId)",
				new { dokId, rodzaj, kod, uzytId });
		}

		/// <summary>
		/// The purchase document's additional VAT procedures; null when none were saved.
		/// </summary>
		public DodatkoweProceduryVATDokumentZak PobierzDodatkoweProceduryDokumentZak(int dokId)
		{
			DataTable tabela = BazaDanych.Tabela("SELECT i_42, i_63 FROM dokumenty_zak_procedury_vat WHERE dok_id = @dokId", new { dokId });
			if (tabela.Rows.Count == 0)
				return null;
			return new DodatkoweProceduryVATDokumentZak { I_42 = tabela.Rows[0]["i_42"].ToString(), I_63 = tabela.Rows[0]["i_63"].ToString() };
		}

		public void ZapiszDodatkoweProceduryDokumentZak(int dokId, DodatkoweProceduryVATDokumentZak procedury, int uzytId)
		{
			BazaDanych.Wykonaj("INSERT OR REPLACE INTO dokumenty_zak_procedury_vat (dok_id, i_42, i_63, uzyt_id) VALUES (@dokId, @i_42, @i_63, @uzytId)",
				new { dokId, i_42 = procedury.I_42, i_63 = procedury.I_63, uzytId });
		}

		private static GTUKod[] KodyGTU(string sql, object parametry = null)
		{
			return BazaDanych.Tabela(sql, parametry).Rows.Cast<DataRow>()
				.Select(wiersz => new GTUKod { kod = wiersz["kod"].ToString(), opis = wiersz["opis"].ToString() }).ToArray();
		}
	}
}
