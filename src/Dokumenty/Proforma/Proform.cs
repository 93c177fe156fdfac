namespace SelroTro.Dokumenty.Proforma
{
	/// <summary>
	/// The document a proforma is made from.
	/// </summary>
	public enum Proform
	{
		Faktura,
		Paragon
	}
}
