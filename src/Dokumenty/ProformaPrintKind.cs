namespace SelroTro.Dokumenty
{
	/// <summary>
	/// How a document preview is priced: with net or with gross prices.
	/// </summary>
	public enum ProformaPrintKind
	{
		Netto,
		Brutto
	}
}
