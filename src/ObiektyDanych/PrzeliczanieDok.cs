namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// How documents are recalculated (global setting "przeliczanie_dokumentow").
	/// </summary>
	public enum PrzeliczanieDok
	{
		Standardowe = 0,
		AutomatyczneDostosujacePrzedSprzedaza = 1
	}
}
