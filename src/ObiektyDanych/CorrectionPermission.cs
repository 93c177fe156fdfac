namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The day limit for issuing corrections.
	/// </summary>
	public class CorrectionPermission
	{
		/// <summary>
		/// With the limit switched on, a correction may be issued only within its days of the document's issue,
		/// unless the user is an administrator or holds the right to issue it later.
		/// </summary>
		public bool CanBeCorrectionIssued(CorrectionDTO dane)
		{
			if (!dane.WystawianieKorekt || dane.Prawo || (dane.Uzytkownik != null && dane.Uzytkownik.Admin))
				return true;
			return (dane.Teraz.Date - dane.DataDokumentu.Date).TotalDays <= dane.WystawianieKorektDni;
		}
	}
}
