namespace SelroTro.Ogolne
{
	/// <summary>
	/// What an exported table holds, kept in its Prefix.
	/// </summary>
	public enum TypDanychExport
	{
		A,
		B,
		Rezerwacje_Oczekujace,
		Stopka
	}
}
