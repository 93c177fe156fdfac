/*
 * Builds a document's printable text from the database: a title made of the prefix and number,
 * then a header, one tab-separated line per position, the totals and optional remarks. Drukuj
 * sends these to the print server or to a PDF file, while UtworzHtml wraps them in HTML and has
 * the document service store them as a PDF.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.UslugiZewnetrzne;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The printout of a document (title, header, one line per position, totals), handed to the print server, and
	/// the document's HTML handed to the document service.
	/// </summary>
	internal static class CLWydrukDokumentu
	{
		public static bool Drukuj(CLDokumentBase dok, bool oryginal, string drukPdf)
		{
			string tytul = Tytul(dok);
			string[] linie = Linie(dok, oryginal);
			// Only "Y" prints to PDF. The folder is the KatalogPdf setting, or pdf under the
			// config folder, and is created when missing. The file is named after the number with
			// slashes turned into underscores, so FV/3/7 gives FV_3_7.pdf.
			if (drukPdf == "Y")
			{
				string katalog = CLConfig.OdczytajWartosc("KatalogPdf");
				if (string.IsNullOrEmpty(katalog))
					katalog = Path.Combine(CLConfig.Folder, "pdf");
				Directory.CreateDirectory(katalog);
				return ClSerwerWydruku.DrukujDoPdf(dok.DokId, dok.Rodzaj, tytul, linie, Path.Combine(katalog, Numer(dok).Replace('/', '_') + ".pdf"));
			}
			return ClSerwerWydruku.Drukuj(dok.DokId, dok.Rodzaj, tytul, linie, "", 1);
		}

		public static void UtworzHtml(CLDokumentBase dok)
		{
			var html = new System.Text.StringBuilder("<html><head><title>" + Tytul(dok) + "</title></head><body>");
			// Builds from the original's lines, so no KOPIA mark appears, and puts each
			// HTML-encoded line in its own paragraph.
			foreach (string linia in Linie(dok, true))
				html.Append("<p>").Append(System.Net.WebUtility.HtmlEncode(linia)).Append("</p>");
			html.Append("</body></html>");
			var serwis = new GALBEVIA.Integrations.ExternalServices.Service.DocumentService();
			serwis.SavePDFDocument(dok.DokId.ToString(), serwis.ConvertHtmlToPDF(html.ToString()));
		}

		/// <summary>
		/// The number the document is stored under: a reservation issued as a WZ keeps its old number in the object
		/// that its list row holds.
		/// </summary>
		private static string Numer(CLDokumentBase dok)
		{
			// Reads from the document's own table, keyed by dokmag_id for a warehouse document
			// (MagSp) and by doksp_id otherwise.
			return Convert.ToString(BazaDanych.Wartosc("SELECT numer FROM " + dok.NazwaTabeli + " WHERE " + (dok.MagSp ? "dokmag_id" : "doksp_id") + " = @DokId", new { dok.DokId }));
		}

		private static string Tytul(CLDokumentBase dok)
		{
			// When the prefix lookup returns null, the document kind is used in its place, giving
			// the kind, a space and the number.
			return Convert.ToString(BazaDanych.Wartosc("SELECT prefiks FROM numeracja_prefiksy WHERE rodzaj = @Rodzaj", new { dok.Rodzaj }) ?? dok.Rodzaj) + " " + Numer(dok);
		}

		private static string[] Linie(CLDokumentBase dok, bool oryginal)
		{
			var linie = new List<string>
			{
				Numer(dok) + " " + dok.DataWystawienia.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + (oryginal ? "" : " KOPIA"),
				dok.KontrSkrot
			};
			// Quantity is shown with up to two decimals, so 2.50 prints as 2.5. The changed name
			// is used unless it is null, in which case the article name is printed.
			foreach (DataRow w in new ZWDokument().ZaladujPozycjeDokumentu(dok.DokId, dok.Rodzaj, "N").Rows)
				linie.Add(string.Join("\t", w["prefiks"], w["indeks"], w["zmieniona_nazwa"] is DBNull ? w["nazwa"] : w["zmieniona_nazwa"],
					ZWDokument.Dec(w["ilosc"]).ToString("0.##", CultureInfo.CurrentCulture), ZWDokument.Dec(w["cena"]).ToString("0.00", CultureInfo.CurrentCulture)));
			// The totals line holds net, VAT and their sum as gross, e.g. 100.00, 23.00 and
			// 123.00, separated by tabs.
			linie.Add(dok.Netto.ToString("0.00", CultureInfo.CurrentCulture) + "\t" + dok.Vat.ToString("0.00", CultureInfo.CurrentCulture) + "\t" + (dok.Netto + dok.Vat).ToString("0.00", CultureInfo.CurrentCulture));
			if (dok.DrukowanieUwag == "T" && dok.Uwagi != "")
				linie.Add(dok.Uwagi);
			return linie.ToArray();
		}
	}
}
