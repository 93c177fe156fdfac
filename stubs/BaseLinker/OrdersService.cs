// Stand-in for the online shop's orders service (BaseLinker's order API, reached through the integration library).
// It reaches no shop: each order's document numbers are kept as lines of <order id>.txt in its folder (the local
// setting "BaseLinker", else "uslugi/baselinker" under the settings folder), where a run can read them.
using System;
using System.IO;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
	public class OrdersService
	{
		private readonly string katalog;

		public OrdersService()
		{
			katalog = CLConfig.OdczytajWartosc("BaseLinker");
			if (string.IsNullOrEmpty(katalog))
				katalog = Path.Combine(CLConfig.Folder, "uslugi", "baselinker");
			Directory.CreateDirectory(katalog);
		}

		/// <summary>
		/// Sets the number of a document made for the order in the order's fields. An order id that is not
		/// positive or an empty number are refused with an error message.
		/// </summary>
		public void SetOrderFields(int orderId, string documentNumber, out string errorMessage)
		{
			errorMessage = null;
			if (orderId <= 0)
				errorMessage = "Nie znaleziono zamówienia " + orderId + ".";
			else if (string.IsNullOrEmpty(documentNumber))
				errorMessage = "Brak numeru dokumentu dla zamówienia " + orderId + ".";
			else
				File.AppendAllText(Path.Combine(katalog, orderId + ".txt"), documentNumber + Environment.NewLine);
		}

		/// <summary>
		/// Reads the sales document and, when the order does not hold its number yet, sets it in the order.
		/// </summary>
		public void GetDocumentSpAndUpdateBLInfoIfRequired(int dokId, OrderProcessingDocumentNumbers orderDoc)
		{
			CLDokumentSp dokument = CLDokumentSp.ZwrocDokumentSp(dokId);
			if (dokument == null || dokument.Numer == orderDoc.InvoiceNumber || dokument.Numer == orderDoc.ReceipeNumber)
				return;
			SetOrderFields(Convert.ToInt32(orderDoc.ExternalId), dokument.Numer, out string errorMessage);
		}
	}
}
