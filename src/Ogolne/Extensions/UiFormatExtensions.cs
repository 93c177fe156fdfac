namespace SelroTro.Ogolne.Extensions
{
	/// <summary>
	/// Numbers as the program shows them: grouped, in the current culture.
	/// </summary>
	public static class UiFormatExtensions
	{
		/// <summary>
		/// An amount, with two decimals.
		/// </summary>
		public static string ToDefaultUiFormat(this decimal wartosc)
		{
			return wartosc.ToString("N2");
		}

		/// <summary>
		/// A count.
		/// </summary>
		public static string ToDefaultUiFormat(this int wartosc)
		{
			return wartosc.ToString("N0");
		}
	}
}
