namespace SelroTro.Dokumenty.WydrukRezerwacji
{
	/// <summary>
	/// One line of the reservation printout (the report's data source "PozycjaRezerwacji").
	/// </summary>
	public class PozycjaRezerwacji
	{
		public string Prefiks { get; set; }
		public string Indeks { get; set; }
		public string Nazwa { get; set; }
		public decimal Ilosc { get; set; }
		public decimal Cena { get; set; }
		public decimal CenaBrutto { get; set; }
		public decimal CenaDetaliczna { get; set; }
		public string Lokalizacja { get; set; }
		public string Dostawa { get; set; }
		public string CzyZOczekujacej { get; set; }
	}
}
