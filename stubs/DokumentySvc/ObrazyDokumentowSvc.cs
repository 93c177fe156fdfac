// Stand-in for the documents service (DokumentySvc) that holds the scanned images of documents received from
// suppliers. Its address (the global setting adres_uslugi_dokumenty_svc) is a folder here: the image of a
// document is the file named for its number, with "/" as "_" (e.g. FV_12_2024.pdf or FV_12_2024.jpg).
using System.IO;
using System.Linq;

namespace SelroTro.UslugiZewnetrzne
{
	public class ObrazyDokumentowSvc
	{
		private readonly string adres;

		public ObrazyDokumentowSvc(string adres)
		{
			this.adres = adres;
		}

		/// <summary>
		/// The image of the document of the number and its file extension; null when the service has none.
		/// </summary>
		public byte[] PobierzObraz(string numer, out string rozszerzenie)
		{
			rozszerzenie = null;
			if (!Directory.Exists(adres))
				return null;
			string plik = Directory.GetFiles(adres, numer.Replace('/', '_') + ".*").OrderBy(p => p).FirstOrDefault();
			if (plik == null)
				return null;
			rozszerzenie = Path.GetExtension(plik);
			return File.ReadAllBytes(plik);
		}
	}
}
