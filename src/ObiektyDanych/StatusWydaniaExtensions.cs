namespace SelroTro.ObiektyDanych
{
	public static class StatusWydaniaExtensions
	{
		/// <summary>
		/// A state was read: not the default 0 (not yet scanned).
		/// </summary>
		public static bool IsNotEmpty(this StatusWydania status)
		{
			return status != default(StatusWydania);
		}
	}
}
