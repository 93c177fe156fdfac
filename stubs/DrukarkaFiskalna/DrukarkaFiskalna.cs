// Stand-in for the fiscal printer (driven through the Infoxin XML fiscal printer library). It prints nothing:
// it keeps each receipt's XML it is sent as <number>.xml, and each cancelled receipt as <number>.storno.xml,
// in its folder (the local setting "DrukarkaFiskalna", else "uslugi/drukarka-fiskalna" under the settings
// folder), and hands back the printout's number as a real printer counts them: one more than the last.
using System.IO;
using System.Linq;
using SelroTro.ObiektyDanych;

namespace Infoxin.XML_Drukarka_Fiskalna
{
	public class DrukarkaFiskalna
	{
		public DrukarkaFiskalna()
		{
			Katalog = CLConfig.OdczytajWartosc("DrukarkaFiskalna");
			if (string.IsNullOrEmpty(Katalog))
				Katalog = Path.Combine(CLConfig.Folder, "uslugi", "drukarka-fiskalna");
			Directory.CreateDirectory(Katalog);
		}

		/// <summary>
		/// The folder where the printer keeps what it was sent.
		/// </summary>
		public string Katalog { get; private set; }

		/// <summary>
		/// Prints a receipt described by the XML; gives the number of the fiscal printout.
		/// </summary>
		public int DrukujParagon(string xmlParagonu)
		{
			int numer = Directory.GetFiles(Katalog, "*.xml")
				.Select(p => Path.GetFileName(p).Split('.')[0])
				.Select(n => int.TryParse(n, out int liczba) ? liczba : 0)
				.DefaultIfEmpty(0).Max() + 1;
			File.WriteAllText(Path.Combine(Katalog, numer + ".xml"), xmlParagonu);
			return numer;
		}

		/// <summary>
		/// Cancels (defiscalises) the receipt of the given printout number, with the XML describing it.
		/// </summary>
		public void AnulujParagon(int numerWydruku, string xmlParagonu)
		{
			File.WriteAllText(Path.Combine(Katalog, numerWydruku + ".storno.xml"), xmlParagonu);
		}
	}
}
