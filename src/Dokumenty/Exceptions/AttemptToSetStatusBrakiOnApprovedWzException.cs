using System;

namespace SelroTro.Dokumenty.Exceptions
{
	/// <summary>
	/// The shortages status was asked for on a goods-issue document whose lines are all scanned.
	/// </summary>
	public class AttemptToSetStatusBrakiOnApprovedWzException : Exception
	{
		public AttemptToSetStatusBrakiOnApprovedWzException()
			: base("Nie można ustawić statusu [BRAKI]: wszystkie pozycje dokumentu Wz są zeskanowane.")
		{
		}
	}
}
