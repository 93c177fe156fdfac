using System.Drawing;

namespace SelroTro.Ogolne.Dto.Dokument
{
	/// <summary>
	/// What a goods-issue document's shipping label shows: the logo, the contractor and his address, the route.
	/// </summary>
	public class WydrukDataDto
	{
		public Image Logo { get; set; }
		public string SkrotKontrahenta { get; set; }
		public string NazwaKontrahenta { get; set; }
		public string Ulica_nr { get; set; }
		public string Kod { get; set; }
		public string Miejscowosc { get; set; }
		public string Trasa { get; set; }
	}
}
