// Part of the stand-ins for the print server and the HTML-to-PDF document service: lays text out on A4 pages of
// a PDF with PDFsharp, using the fonts PDFsharp ships (Segoe WP), so no system fonts are needed.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace SelroTro.UslugiZewnetrzne
{
	public static class PlikPdf
	{
		private const double Margines = 40;

		/// <summary>
		/// A PDF with the title on top and the lines under it, going on to further pages as needed.
		/// </summary>
		public static byte[] ZTekstu(string tytul, IEnumerable<string> linie)
		{
			if (GlobalFontSettings.FontResolver == null)
				GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.SegoeWpFontResolver();
			var czcionkaTytulu = new XFont("Segoe WP", 14, XFontStyleEx.Bold);
			var czcionka = new XFont("Segoe WP", 9);
			using (var dokument = new PdfDocument())
			{
				dokument.Info.Title = tytul;
				PdfPage strona = dokument.AddPage();
				XGraphics grafika = XGraphics.FromPdfPage(strona);
				grafika.DrawString(tytul, czcionkaTytulu, XBrushes.Black, new XPoint(Margines, Margines + 14));
				double y = Margines + 40;
				foreach (string linia in linie)
				{
					if (y > strona.Height.Point - Margines)
					{
						grafika.Dispose();
						strona = dokument.AddPage();
						grafika = XGraphics.FromPdfPage(strona);
						y = Margines + 10;
					}
					grafika.DrawString(linia ?? "", czcionka, XBrushes.Black, new XPoint(Margines, y));
					y += 13;
				}
				grafika.Dispose();
				using (var strumien = new MemoryStream())
				{
					dokument.Save(strumien, false);
					return strumien.ToArray();
				}
			}
		}
	}
}
