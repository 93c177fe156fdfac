using System;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// What decides whether a correction of a document may be issued: the user, his right to issue it after the
	/// limit, the limit switch and its days, the document's issue date and now.
	/// </summary>
	public class CorrectionDTO
	{
		public CorrectionDTO(CLUzytkownik uzytkownik, bool prawo, bool wystawianieKorekt, int wystawianieKorektDni, DateTime dataDokumentu, DateTime teraz)
		{
			Uzytkownik = uzytkownik;
			Prawo = prawo;
			WystawianieKorekt = wystawianieKorekt;
			WystawianieKorektDni = wystawianieKorektDni;
			DataDokumentu = dataDokumentu;
			Teraz = teraz;
		}

		public CLUzytkownik Uzytkownik { get; }
		public bool Prawo { get; }
		public bool WystawianieKorekt { get; }
		public int WystawianieKorektDni { get; }
		public DateTime DataDokumentu { get; }
		public DateTime Teraz { get; }
	}
}
