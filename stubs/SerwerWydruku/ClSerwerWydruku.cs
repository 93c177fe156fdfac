// Stand-in for the print server, which renders documents and prints them on the workstations' printers or into
// PDF files. It drives no printer: a job sent to a printer is kept as a PDF (a label as a PNG) under
// drukarki/<printer>/ in its folder (the local setting "SerwerWydruku", else "uslugi/serwer-wydruku" under the
// settings folder); a job to PDF is written at the path asked. The text of each document's last printout is kept
// under dokumenty/, from which it gives the document's image (ZwrocObrazFa).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SelroTro.ObiektyDanych;

namespace SelroTro.UslugiZewnetrzne
{
	public static class ClSerwerWydruku
	{
		/// <summary>
		/// The folder where the server keeps its jobs.
		/// </summary>
		public static string Katalog
		{
			get
			{
				string katalog = CLConfig.OdczytajWartosc("SerwerWydruku");
				return string.IsNullOrEmpty(katalog) ? Path.Combine(CLConfig.Folder, "uslugi", "serwer-wydruku") : katalog;
			}
		}

		/// <summary>
		/// Prints the document's printout (its title and lines) on the printer (the default one when none is named),
		/// the given number of copies; true when the job was taken.
		/// </summary>
		public static bool Drukuj(int dokId, string typDok, string tytul, string[] linie, string drukarka, int kopie)
		{
			ZachowajWydruk(dokId, tytul, linie);
			byte[] pdf = PlikPdf.ZTekstu(tytul, linie);
			string katalog = KatalogDrukarki(drukarka);
			string zadanie = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + dokId + "-" + typDok;
			for (int kopia = 1; kopia <= Math.Max(kopie, 1); kopia++)
				File.WriteAllBytes(Path.Combine(katalog, zadanie + "-" + kopia + ".pdf"), pdf);
			return true;
		}

		/// <summary>
		/// Prints the document's printout into a PDF file at the path; true when it was written.
		/// </summary>
		public static bool DrukujDoPdf(int dokId, string typDok, string tytul, string[] linie, string sciezkaPdf)
		{
			ZachowajWydruk(dokId, tytul, linie);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(sciezkaPdf)));
			File.WriteAllBytes(sciezkaPdf, PlikPdf.ZTekstu(tytul, linie));
			return true;
		}

		/// <summary>
		/// Prints a ready page (a label) on the printer.
		/// </summary>
		public static void DrukujObraz(string drukarka, string nazwa, Image obraz)
		{
			obraz.Save(Path.Combine(KatalogDrukarki(drukarka), DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + nazwa.Replace('/', '_') + ".png"), ImageFormat.Png);
		}

		/// <summary>
		/// The PDF image of the invoice as last printed, in the layout of typDok; null when the server never printed it.
		/// </summary>
		public static byte[] ZwrocObrazFa(int dokId, string typDok)
		{
			string plik = Path.Combine(Katalog, "dokumenty", dokId + ".txt");
			if (!File.Exists(plik))
				return null;
			string[] wydruk = File.ReadAllLines(plik);
			return PlikPdf.ZTekstu(wydruk[0], wydruk.Skip(1));
		}

		private static void ZachowajWydruk(int dokId, string tytul, string[] linie)
		{
			string katalog = Path.Combine(Katalog, "dokumenty");
			Directory.CreateDirectory(katalog);
			File.WriteAllLines(Path.Combine(katalog, dokId + ".txt"), new[] { tytul }.Concat(linie));
		}

		private static string KatalogDrukarki(string drukarka)
		{
			string katalog = Path.Combine(Katalog, "drukarki", string.IsNullOrEmpty(drukarka) ? "domyslna" : string.Concat(drukarka.Split(Path.GetInvalidFileNameChars())));
			Directory.CreateDirectory(katalog);
			return katalog;
		}
	}
}
