namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// Lines drawn in a ContainerListView: None; Both, between rows and between the columns of the rows;
	/// VerticalAndHorizontal, the same with the column lines carried on below the last row.
	/// </summary>
	public enum GridLines
	{
		None,
		Both,
		VerticalAndHorizontal
	}
}
