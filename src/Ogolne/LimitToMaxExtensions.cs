namespace SelroTro.Ogolne
{
	public static class LimitToMaxExtensions
	{
		/// <summary>
		/// The value, but no more than max: 8 limited to 5 gives 5, 3 gives 3.
		/// </summary>
		public static decimal LimitToMax(this decimal value, decimal max)
		{
			return value > max ? max : value;
		}
	}
}
