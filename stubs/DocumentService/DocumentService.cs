// Stand-in for the document service that turns a document's HTML into PDF and keeps the PDFs of issued documents.
// It converts by taking the HTML's text (tags dropped, block ends as line breaks) onto PDF pages; the PDFs it is
// given to keep lie as <document id>.pdf in its folder (the local setting "DocumentService", else
// "uslugi/document-service" under the settings folder).
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne;

namespace SelroTro.GALBEVIA.Integrations.ExternalServices.Service
{
	public class DocumentService
	{
		private readonly string katalog;

		public DocumentService()
		{
			katalog = CLConfig.OdczytajWartosc("DocumentService");
			if (string.IsNullOrEmpty(katalog))
				katalog = Path.Combine(CLConfig.Folder, "uslugi", "document-service");
			Directory.CreateDirectory(katalog);
		}

		/// <summary>
		/// The PDF of the HTML: its title (the title element) on top and its text under it; null for no HTML.
		/// </summary>
		public byte[] ConvertHtmlToPDF(string html)
		{
			if (string.IsNullOrEmpty(html))
				return null;
			Match tytul = Regex.Match(html, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			string tekst = Regex.Replace(html, "<(head|style|script)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			tekst = Regex.Replace(tekst, "<(br|/p|/div|/tr|/h\\d|/li)[^>]*>", "\n", RegexOptions.IgnoreCase);
			tekst = Regex.Replace(tekst, "</t[dh]>", " ", RegexOptions.IgnoreCase);
			tekst = WebUtility.HtmlDecode(Regex.Replace(tekst, "<[^>]+>", ""));
			var linie = tekst.Split('\n').Select(l => Regex.Replace(l, "\\s+", " ").Trim()).Where(l => l.Length > 0);
			return PlikPdf.ZTekstu(WebUtility.HtmlDecode(tytul.Groups[1].Value.Trim()), linie);
		}

		/// <summary>
		/// Keeps the PDF of the document.
		/// </summary>
		public void SavePDFDocument(string documentId, byte[] pdf)
		{
			File.WriteAllBytes(Path.Combine(katalog, documentId + ".pdf"), pdf);
		}

		/// <summary>
		/// The kept PDF of the document; null when there is none.
		/// </summary>
		public byte[] GetPDFDocument(string documentId)
		{
			string plik = Path.Combine(katalog, documentId + ".pdf");
			return File.Exists(plik) ? File.ReadAllBytes(plik) : null;
		}
	}
}
