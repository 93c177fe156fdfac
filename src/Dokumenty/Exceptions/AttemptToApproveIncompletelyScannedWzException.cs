using System;

namespace SelroTro.Dokumenty.Exceptions
{
	/// <summary>
	/// A goods-issue document was to be issued while some of its lines are not fully scanned.
	/// </summary>
	public class AttemptToApproveIncompletelyScannedWzException : Exception
	{
		public AttemptToApproveIncompletelyScannedWzException(decimal brakujacaIlosc)
			: base("Nie można ustawić statusu [WYDANY]: na dokumencie Wz brakuje " + brakujacaIlosc + " zeskanowanych sztuk.")
		{
		}
	}
}
