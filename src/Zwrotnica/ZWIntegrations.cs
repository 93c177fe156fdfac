using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoDB;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// The numbers of the documents made for online shop orders (table zamowienia_zewnetrzne_dokumenty).
	/// </summary>
	public partial class ZWIntegrations
	{
		/// <summary>
		/// Records the numbers given (the empty ones keep what was recorded) and returns all numbers of the order.
		/// </summary>
		public OrderProcessingDocumentNumbers UpdateDocumentXExternal(OrderProcessingDocumentNumbers numery)
		{
			BazaDanych.Wykonaj("INSERT OR IGNORE INTO zamowienia_zewnetrzne_dokumenty (external_id) VALUES (@ExternalId)", new { numery.ExternalId });
			BazaDanych.Wykonaj(
				"UPDATE zamowienia_zewnetrzne_dokumenty SET wz_number = CASE WHEN @WZNumber = '' THEN wz_number ELSE @WZNumber END, " +
				"invoice_number = CASE WHEN @InvoiceNumber = '' THEN invoice_number ELSE @InvoiceNumber END, " +
				"receipe_number = CASE WHEN @ReceipeNumber = '' THEN receipe_number ELSE @ReceipeNumber END, data = @data WHERE external_id = @ExternalId",
				new { numery.WZNumber, numery.InvoiceNumber, numery.ReceipeNumber, data = ZWDokument.DataBazy(numery.Data), numery.ExternalId });
			return Wczytaj(BazaDanych.Tabela("SELECT * FROM zamowienia_zewnetrzne_dokumenty WHERE external_id = @ExternalId", new { numery.ExternalId }).Rows[0]);
		}

		/// <summary>
		/// The orders of the WZ of those numbers: the WZ's external id with the numbers recorded for it.
		/// </summary>
		public IEnumerable<OrderProcessingDocumentNumbers> GetDocumentNumbersWithWZNumber(string[] numeryWz)
		{
			var wynik = new List<OrderProcessingDocumentNumbers>();
			foreach (string numer in numeryWz)
				foreach (DataRow w in BazaDanych.Tabela(
					"SELECT d.external_id, IFNULL(z.wz_number, d.numer) AS wz_number, IFNULL(z.invoice_number, '') AS invoice_number, " +
					"IFNULL(z.receipe_number, '') AS receipe_number, IFNULL(z.data, d.data_wystawienia) AS data FROM dokumenty_mag d " +
					"LEFT JOIN zamowienia_zewnetrzne_dokumenty z ON z.external_id = d.external_id WHERE d.numer = @numer AND d.external_id <> ''", new { numer }).Rows)
					wynik.Add(Wczytaj(w));
			return wynik;
		}

		private static OrderProcessingDocumentNumbers Wczytaj(DataRow w)
		{
			return new OrderProcessingDocumentNumbers
			{
				ExternalId = w["external_id"].ToString(),
				WZNumber = w["wz_number"].ToString(),
				InvoiceNumber = w["invoice_number"].ToString(),
				ReceipeNumber = w["receipe_number"].ToString(),
				Data = ZWDokument.Data(w["data"])
			};
		}
	}
}
