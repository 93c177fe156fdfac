namespace SelroTro.MotoCls
{
	/// <summary>
	/// A stock location that goods go back to when a document or its lines are deleted. The first commit names
	/// the type only; partial so that the areas that fill and show it add the members they use.
	/// </summary>
	public partial class LokalizacjaZwroty
	{
	}
}
