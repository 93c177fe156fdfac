namespace SelroTro.Zwrotnica.Enums
{
	/// <summary>
	/// The kind of a document whose number an online shop order gets: invoice, receipt, WZ.
	/// </summary>
	public enum DocumentKind
	{
		FA,
		PR,
		WZ
	}
}
