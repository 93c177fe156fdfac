using System;

namespace SelroTro.Dokumenty.Exceptions
{
	/// <summary>
	/// A scanned article has no line on the goods-issue document.
	/// </summary>
	public class ArticleNotFoundOnWzException : Exception
	{
		public ArticleNotFoundOnWzException(int idArtykulu)
			: base("Artykuł o id " + idArtykulu + " nie występuje na dokumencie Wz.")
		{
		}
	}
}
