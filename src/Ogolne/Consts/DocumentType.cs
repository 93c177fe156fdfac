namespace SelroTro.Ogolne.Consts
{
	/// <summary>
	/// The kinds (Rodzaj) of documents.
	/// </summary>
	public static class DocumentType
	{
		public const char FAKTURA = 'F';
		public const char InvoiceVat = 'F';
		public const char ParagonFiskalny = 'G';
		public const char Wz = 'W';
	}
}
