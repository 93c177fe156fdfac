namespace SelroTro.Ogolne
{
	/// <summary>
	/// Named texts of the positions window.
	/// </summary>
	public static class PelsalinResource
	{
		public static string Anuluj => "Anuluj";
		public static string Nazwa => "Nazwa";
		public static string Zapisz => "Zapisz";
	}
}
