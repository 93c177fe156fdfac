namespace SelroTro.MotoDB.Dtos
{
	/// <summary>
	/// The article of a sold line whose delivery source could not be found.
	/// </summary>
	public class PositionSourceDto
	{
		public string Prefiks { get; set; }
		public string Indeks { get; set; }
	}
}
