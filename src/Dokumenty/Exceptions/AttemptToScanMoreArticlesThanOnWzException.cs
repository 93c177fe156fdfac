using System;

namespace SelroTro.Dokumenty.Exceptions
{
	/// <summary>
	/// More of an article was scanned than its lines on the goods-issue document still lack.
	/// </summary>
	public class AttemptToScanMoreArticlesThanOnWzException : Exception
	{
		/// <summary>
		/// The scanned quantity that found no line to go to.
		/// </summary>
		public decimal RedundantQuantity { get; }

		public AttemptToScanMoreArticlesThanOnWzException(int idArtykulu, decimal redundantQuantity)
			: base("Zeskanowano o " + redundantQuantity + " więcej artykułu o id " + idArtykulu + " niż jest na dokumencie Wz.")
		{
			RedundantQuantity = redundantQuantity;
		}
	}
}
