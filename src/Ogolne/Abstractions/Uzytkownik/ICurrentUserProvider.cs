namespace SelroTro.Ogolne.Abstractions.Uzytkownik
{
	/// <summary>
	/// Gives the id of the user the program works for.
	/// </summary>
	public interface ICurrentUserProvider
	{
		int CurrentUserId { get; }
	}
}
