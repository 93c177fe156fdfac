namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// The page ContainerListView.ZmianaStrony asks for: the one above the first loaded row, or below the last.
	/// </summary>
	public enum KierunekStrony
	{
		GORA,
		DOL
	}
}
