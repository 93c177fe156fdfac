using SelroTro.Ogolne.Dto.Magazyn;

namespace SelroTro.MotoDB.Documents.Commands
{
	/// <summary>
	/// Removes the missing quantities from the lines of a goods-issue document and books them to a contractor.
	/// </summary>
	public class UsunBrakiMagazynoweCommand
	{
		public int DokMagId { get; set; }
		public int KontrahentId { get; set; }
		public int UserId { get; set; }
		public PozycjaUsuwanaDokumentWz[] PozycjeWzDoUsuniecia { get; set; }
	}
}
