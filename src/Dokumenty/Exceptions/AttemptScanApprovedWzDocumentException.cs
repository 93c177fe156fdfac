using System;

namespace SelroTro.Dokumenty.Exceptions
{
	/// <summary>
	/// Scanning was started on a goods-issue document that is already issued or being issued.
	/// </summary>
	public class AttemptScanApprovedWzDocumentException : Exception
	{
		public AttemptScanApprovedWzDocumentException()
			: base("Nie można skanować dokumentu Wz, który jest wydany lub w trakcie wydania.")
		{
		}
	}
}
