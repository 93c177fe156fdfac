namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// An article's stock and purchase price in one warehouse (a row of the stany table).
	/// </summary>
	public class CLArtykulMagazyn
	{
		public decimal StanCalkowity { get; set; }
		public decimal StanRezerwacji { get; set; }
		public decimal StanWZ { get; set; }
		public decimal CenaZakupuFIFO { get; set; }
		public string Lokalizacja { get; set; } = "";
	}
}
