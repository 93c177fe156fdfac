namespace SelroTro.Ogolne.Dto.Magazyn
{
	/// <summary>
	/// The quantity scanned for one line of a goods-issue document.
	/// </summary>
	public class WzPositionScannedQuantityDto
	{
		public int PozId { get; set; }
		public decimal ScannedQuantity { get; set; }
	}
}
