using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The priorities a WZ can be released with.
	/// </summary>
	public static class CLPriorytetyWz
	{
		public static Dictionary<int, string> ZwrocSlownikPriorytetyWz()
		{
			return SlownikZBazy.Nazwy("SELECT priorytet_id, nazwa FROM priorytety_wz ORDER BY priorytet_id");
		}
	}
}
