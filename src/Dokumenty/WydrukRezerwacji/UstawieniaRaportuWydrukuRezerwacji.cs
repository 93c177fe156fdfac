namespace SelroTro.Dokumenty.WydrukRezerwacji
{
	/// <summary>
	/// Which columns the reservation printout shows (the report's data source "UstawieniaRaportu").
	/// </summary>
	public class UstawieniaRaportuWydrukuRezerwacji
	{
		public bool WidocznoscDostawa { get; set; }
		public bool WidocznoscLokalizacja { get; set; }
		public bool WidocznoscCena { get; set; }
		public bool WidocznoscZOczekuj { get; set; }
		public bool WidocznoscUwagi { get; set; }
		public bool WidocznoscCenaDetaliczna { get; set; }
	}
}
