namespace SelroTro.MotoCls
{
	/// <summary>
	/// A GTU code or procedure marking of a document (JPK_V7).
	/// </summary>
	public class GTUKod
	{
		public string kod { get; set; }
		public string opis { get; set; }
	}
}
