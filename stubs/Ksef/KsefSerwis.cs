// Stand-in for KSeF, the national e-invoice system (Krajowy System e-Faktur). It sends nothing anywhere: it keeps
// each invoice XML it is sent as <KSeF number>.xml in its folder (the local setting "Ksef", else "uslugi/ksef"
// under the settings folder) and hands back a KSeF number made as KSeF makes them: the seller's NIP, the day
// of receipt, 12 hex digits (here of the XML's hash) and a 2-digit check.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using SelroTro.ObiektyDanych;

namespace SelroTro.UslugiZewnetrzne
{
	public static class KsefSerwis
	{
		private static string Katalog
		{
			get
			{
				string katalog = CLConfig.OdczytajWartosc("Ksef");
				if (string.IsNullOrEmpty(katalog))
					katalog = Path.Combine(CLConfig.Folder, "uslugi", "ksef");
				Directory.CreateDirectory(katalog);
				return katalog;
			}
		}

		/// <summary>
		/// Accepts an invoice (or a correction) in the FA XML; gives its KSeF number.
		/// </summary>
		public static string WyslijFakture(string nipSprzedawcy, string xmlFaktury)
		{
			string skrot;
			using (var sha = SHA1.Create())
				skrot = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(xmlFaktury)).Take(6).Select(b => b.ToString("X2")));
			string numer = new string(nipSprzedawcy.Where(char.IsDigit).ToArray()) + "-" + DateTime.Today.ToString("yyyyMMdd") + "-" + skrot;
			numer += "-" + (Encoding.ASCII.GetBytes(numer).Sum(b => b) % 100).ToString("00");
			File.WriteAllText(Path.Combine(Katalog, numer + ".xml"), xmlFaktury);
			return numer;
		}

		/// <summary>
		/// The address where the invoice of the KSeF number can be looked at.
		/// </summary>
		public static string AdresFaktury(string numerKsef)
		{
			return new Uri(Path.Combine(Katalog, numerKsef + ".xml")).AbsoluteUri;
		}
	}
}
