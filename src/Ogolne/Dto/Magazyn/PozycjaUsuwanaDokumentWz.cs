namespace SelroTro.Ogolne.Dto.Magazyn
{
	/// <summary>
	/// A short line of a goods-issue document whose missing quantity is removed from it.
	/// </summary>
	public class PozycjaUsuwanaDokumentWz
	{
		public int IdPozycji { get; set; }
		public string Prefiks { get; set; }
		public string Indeks { get; set; }
		public string Nazwa { get; set; }
		/// <summary>
		/// The missing quantity, the part of the line that is removed.
		/// </summary>
		public decimal Ilosc { get; set; }
		/// <summary>
		/// The line's whole quantity before the removal.
		/// </summary>
		public decimal IloscCalkowita { get; set; }
		public decimal CenaNetto { get; set; }
		public decimal Rabat { get; set; }
		public decimal VatProcent { get; set; }
		public char Docelowo { get; set; }
		public char SztywnaCena { get; set; }
	}
}
