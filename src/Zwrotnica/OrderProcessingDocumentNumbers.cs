using System;
using SelroTro.Zwrotnica.Enums;

namespace SelroTro.Zwrotnica
{
	/// <summary>
	/// The numbers of the documents made for an online shop order.
	/// </summary>
	public class OrderProcessingDocumentNumbers
	{
		public OrderProcessingDocumentNumbers()
		{
		}

		/// <summary>
		/// The number of one document of the order, of the kind rodzaj.
		/// </summary>
		public OrderProcessingDocumentNumbers(string numer, DateTime data, DocumentKind rodzaj)
		{
			Data = data;
			if (rodzaj == DocumentKind.FA)
				InvoiceNumber = numer;
			else if (rodzaj == DocumentKind.PR)
				ReceipeNumber = numer;
			else
				WZNumber = numer;
		}

		public string ExternalId { get; set; }
		public string WZNumber { get; set; } = "";
		public string InvoiceNumber { get; set; } = "";
		public string ReceipeNumber { get; set; } = "";
		public DateTime Data { get; set; }
	}
}
