using SelroTro.Ogolne.Abstractions.Uzytkownik;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The current user of the program (CLUzytkownik.Uzytkownik).
	/// </summary>
	public class CurrentUserProvider : ICurrentUserProvider
	{
		public int CurrentUserId => CLUzytkownik.Uzytkownik.Uzyt_id;
	}
}
