using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace PBR.Integrations.BaseLinker.Common.Config
{
	/// <summary>
	/// The settings of the online shop (BaseLinker) integration.
	/// </summary>
	public static class ConfigCommon
	{
		/// <summary>
		/// The contractor the shop's orders are sold to: the global setting "baselinker_kontr_id"; 0 when none.
		/// </summary>
		public static int ContractorId
		{
			get
			{
				string kontrId = CLConfig.OdczytajWartoscGlobal("baselinker_kontr_id");
				return kontrId.IsNotEmpty() ? kontrId.ToInt() : 0;
			}
		}
	}
}
