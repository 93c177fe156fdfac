namespace SelroTro.Ogolne.Extensions
{
	public static class CharExtensions
	{
		/// <summary>
		/// Whether the text is just this character.
		/// </summary>
		public static bool EqualsString(this char znak, string tekst)
		{
			return tekst == znak.ToString();
		}
	}
}
