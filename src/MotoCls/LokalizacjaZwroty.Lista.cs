namespace SelroTro.MotoCls
{
	/// <summary>
	/// What the list of return locations (FmListaLokalizacji) shows of each returned article.
	/// </summary>
	public partial class LokalizacjaZwroty
	{
		public string Prefiks { get; set; }
		public string Indeks { get; set; }
		public string Nazwa { get; set; }
		public decimal Ilosc { get; set; }
		public string Lokalizacja { get; set; }
	}
}
