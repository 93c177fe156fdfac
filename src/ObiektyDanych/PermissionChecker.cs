using System.Linq;
using SelroTro.Ogolne.Abstractions.Uprawnienia;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The current user's rights from the rights table.
	/// </summary>
	public class PermissionChecker : IPermissionsChecker
	{
		public bool HasPermission(string[] kody)
		{
			return kody.All(CLAkcja.SprawdzPrawo);
		}
	}
}
