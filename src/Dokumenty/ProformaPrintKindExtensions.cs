namespace SelroTro.Dokumenty
{
	public static class ProformaPrintKindExtensions
	{
		/// <summary>
		/// The print kind as the document HTML generator reads it: "N" for net prices, "B" for gross.
		/// </summary>
		public static string GetString(this ProformaPrintKind rodzaj)
		{
			return rodzaj == ProformaPrintKind.Brutto ? "B" : "N";
		}
	}
}
