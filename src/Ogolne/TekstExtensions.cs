namespace SelroTro.Ogolne
{
	public static class TekstExtensions
	{
		/// <summary>
		/// Whether the text contains any of the parts of lista, which are separated by '|': "F|G".
		/// </summary>
		public static bool ContainsAny(this string tekst, string lista)
		{
			return PBExtensions.ContainsAny(tekst, lista);
		}
	}
}
