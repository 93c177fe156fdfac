using System.Collections.Generic;
using System.Linq;

namespace SelroTro.Ogolne.Extensions
{
	public static class EnumerableExtensions
	{
		/// <summary>
		/// Any stops at the first element. A null source throws ArgumentNullException.
		/// </summary>
		public static bool IsNotEmpty<T>(this IEnumerable<T> elementy)
		{
			return elementy.Any();
		}
	}
}
