using SelroTro.ObiektyDanych;

namespace SelroTro.Dokumenty.WZ
{
	/// <summary>
	/// A line of a goods-issue document with the quantity scanned for it.
	/// </summary>
	public class Pozycja
	{
		public int Id { get; }
		public int ArtykulId { get; }
		public string Nazwa { get; }
		public decimal Ilosc { get; set; }
		public decimal IloscZeskanowana { get; set; }
		public decimal Cena { get; }
		public decimal Rabat { get; }
		public decimal VatProcent { get; }
		public string Docelowo { get; }
		public string SztywnaCena { get; }
		/// <summary>
		/// The sales document the line was issued from; 0 when none.
		/// </summary>
		public int DokSpId { get; }
		/// <summary>
		/// The id of the line tied to this one as its regenerated core; 0 when none.
		/// </summary>
		public int RegId { get; }

		public bool HasLacks => IloscZeskanowana < Ilosc;
		public bool HasAssociatedSalesDocument => DokSpId > 0;

		public Pozycja(CLPozycja pozycja, decimal iloscZeskanowana)
		{
			Id = pozycja.PozId;
			ArtykulId = pozycja.ArtId;
			Nazwa = pozycja.Nazwa;
			Ilosc = pozycja.Ilosc;
			IloscZeskanowana = iloscZeskanowana;
			Cena = pozycja.Cena;
			Rabat = pozycja.Rabat;
			VatProcent = pozycja.VatProcent;
			Docelowo = pozycja.Docelowo;
			SztywnaCena = pozycja.SztywnaCena;
			DokSpId = pozycja.DokspId;
			RegId = pozycja.RegId;
		}
	}
}
