// Stand-in for the suppliers' online documents service, through which suppliers working on SelroTro hand their
// customers the invoices and consignment WZ they issued to them. It reaches no supplier: its folder (the local
// setting "DostawcyOnline", else "uslugi/dostawcy-online" under the settings folder) holds, for each supplier, a
// folder named for the supplier's NIP (digits only) with one XML file per document waiting to be fetched, put
// there by a test or a user:
//   <Dokument rodzaj="F" numer="FV/15/2024" data="2024-05-02" terminPlatnosci="2024-05-16" brutto="90.53">
//     <Pozycja prefiks="BOS" indeks="0451103314" nazwa="Filtr oleju" ilosc="4" cena="18.40" vat="23" />
//   </Dokument>
// (rodzaj F an invoice, W a consignment WZ; numbers with a dot as the decimal sign). A document whose fetch is
// confirmed moves to the supplier's pobrane/ folder; each request is written to zapytania.log.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SelroTro.ObiektyDanych;

namespace SelroTro.DostawcyOnline.UslugiZewnetrzne
{
	public class SerwisDostawcowOnline
	{
		private readonly string katalog;

		public SerwisDostawcowOnline()
		{
			katalog = CLConfig.OdczytajWartosc("DostawcyOnline");
			if (string.IsNullOrEmpty(katalog))
				katalog = Path.Combine(CLConfig.Folder, "uslugi", "dostawcy-online");
			Directory.CreateDirectory(katalog);
		}

		/// <summary>
		/// The supplier's documents of the kind (F invoices, W consignment WZ) not fetched yet.
		/// </summary>
		public DokumentDostawcy[] PobierzDokumenty(string nipDostawcy, string rodzaj)
		{
			Zapisz("PobierzDokumenty", nipDostawcy, rodzaj);
			string katalogDostawcy = KatalogDostawcy(nipDostawcy);
			if (!Directory.Exists(katalogDostawcy))
				return new DokumentDostawcy[0];
			return Directory.GetFiles(katalogDostawcy, "*.xml").OrderBy(p => p)
				.Select(p => Wczytaj(Path.GetFileNameWithoutExtension(p), XElement.Load(p)))
				.Where(d => d.Rodzaj == rodzaj)
				.ToArray();
		}

		/// <summary>
		/// Takes note that the document was fetched, so that it is not handed out again.
		/// </summary>
		public void PotwierdzPobranie(string nipDostawcy, string id)
		{
			Zapisz("PotwierdzPobranie", nipDostawcy, id);
			string katalogDostawcy = KatalogDostawcy(nipDostawcy);
			Directory.CreateDirectory(Path.Combine(katalogDostawcy, "pobrane"));
			File.Move(Path.Combine(katalogDostawcy, id + ".xml"), Path.Combine(katalogDostawcy, "pobrane", id + ".xml"));
		}

		private string KatalogDostawcy(string nip)
		{
			return Path.Combine(katalog, new string(nip.Where(char.IsDigit).ToArray()));
		}

		private void Zapisz(string operacja, string nip, string wartosc)
		{
			File.AppendAllText(Path.Combine(katalog, "zapytania.log"),
				DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "|" + operacja + "|" + nip + "|" + wartosc + Environment.NewLine);
		}

		private static DokumentDostawcy Wczytaj(string id, XElement x)
		{
			return new DokumentDostawcy
			{
				Id = id,
				Rodzaj = (string)x.Attribute("rodzaj"),
				Numer = (string)x.Attribute("numer"),
				DataWystawienia = DateTime.Parse((string)x.Attribute("data"), CultureInfo.InvariantCulture),
				TerminPlatnosci = x.Attribute("terminPlatnosci") == null ? (DateTime?)null : DateTime.Parse((string)x.Attribute("terminPlatnosci"), CultureInfo.InvariantCulture),
				WartoscBrutto = Liczba(x.Attribute("brutto")),
				Pozycje = x.Elements("Pozycja").Select(p => new PozycjaDokumentuDostawcy
				{
					Prefiks = (string)p.Attribute("prefiks") ?? "",
					Indeks = (string)p.Attribute("indeks"),
					Nazwa = (string)p.Attribute("nazwa") ?? "",
					Ilosc = Liczba(p.Attribute("ilosc")),
					Cena = Liczba(p.Attribute("cena")),
					StawkaVat = Liczba(p.Attribute("vat"))
				}).ToArray()
			};
		}

		private static decimal Liczba(XAttribute atrybut)
		{
			return atrybut == null ? 0 : decimal.Parse(atrybut.Value, CultureInfo.InvariantCulture);
		}
	}
}
