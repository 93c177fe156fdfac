using System.Collections.Generic;
using System.Linq;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The payment methods a receivable can be settled with.
	/// </summary>
	public class DebtService
	{
		public List<CLSposobPlatnosci> ZwrocListeSposobowPlatnosci()
		{
			return SposobPlatnosci.ZwrocSposobPlatnosci().Values.ToList();
		}
	}
}
