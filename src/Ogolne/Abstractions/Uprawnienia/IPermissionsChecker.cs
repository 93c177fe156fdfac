namespace SelroTro.Ogolne.Abstractions.Uprawnienia
{
	/// <summary>
	/// Tells whether the current user holds rights.
	/// </summary>
	public interface IPermissionsChecker
	{
		/// <summary>
		/// Whether the user holds every one of the right codes.
		/// </summary>
		bool HasPermission(string[] kody);
	}
}
