using System;
using System.Diagnostics;
using System.IO;
using SelroTro.Ogolne;

namespace SelroTro.UslugiZewnetrzne
{
	/// <summary>
	/// Client of the documents service that holds the scanned images of received documents.
	/// </summary>
	public class CLDokumentySvc
	{
		/// <summary>
		/// Fetches the image of the document of the number and opens it in the system's viewer. Gives an empty
		/// string when it was shown, else the message saying why not.
		/// </summary>
		public string PokazObrazDokumentu(string numer)
		{
			string adres = CLOgolne.AdresUslugiDokumentySvc;
			if (string.IsNullOrEmpty(adres))
				return "Nie ustawiono adresu usługi dokumentów.";
			byte[] obraz = new ObrazyDokumentowSvc(adres).PobierzObraz(numer, out string rozszerzenie);
			if (obraz == null)
				return "Usługa dokumentów nie ma obrazu dokumentu " + numer + ".";
			string plik = Path.Combine(Path.GetTempPath(), numer.Replace('/', '_') + rozszerzenie);
			File.WriteAllBytes(plik, obraz);
			try
			{
				Process.Start(new ProcessStartInfo(plik) { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				return "Nie udało się otworzyć obrazu dokumentu " + numer + ": " + ex.Message;
			}
			return string.Empty;
		}
	}
}
