using System;

namespace SelroTro.Dokumenty.WydrukRezerwacji
{
	/// <summary>
	/// The header of the reservation printout (the report's data source "RezerwacjaNaglowek").
	/// </summary>
	public class RezerwacjaNaglowek
	{
		public string NumerRezerwacji { get; set; }
		public string NazwaMagazynu { get; set; }
		public DateTime DataUtworzenia { get; set; }
		public string Trasa { get; set; }
		public string Skrot { get; set; }
		public string NaglowekFirmy { get; set; }
		public string Uwagi { get; set; }
		public string Wystawiajacy { get; set; }
	}
}
