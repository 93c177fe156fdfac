using System.Linq;

namespace SelroTro.Ogolne.Extensions
{
	public static class StringExtensions
	{
		/// <summary>
		/// Whether the text is just one of the characters.
		/// </summary>
		public static bool IsOneOf(this string tekst, params char[] znaki)
		{
			return znaki.Any(znak => znak.EqualsString(tekst));
		}
	}
}
