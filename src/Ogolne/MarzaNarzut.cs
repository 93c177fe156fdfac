namespace SelroTro.Ogolne
{
	/// <summary>
	/// Whether profit is shown as margin (on the selling price) or markup (on the purchase price).
	/// </summary>
	public enum MarzaNarzut
	{
		Marza,
		Narzut
	}
}
