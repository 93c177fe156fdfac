namespace SelroTro.Biznes.Metody.Kontrahenci
{
	/// <summary>
	/// FmDokumenty.WydrukIUsuwanie.cs imports it with using static and uses none of its members.
	/// </summary>
	public static class KontrahenciDostepneDane
	{
	}
}
