namespace SelroTro.MotoCls.DodatkoweProceduryVAT
{
	/// <summary>
	/// The additional VAT procedures of a purchase document, each "T" or "N".
	/// </summary>
	public class DodatkoweProceduryVATDokumentZak
	{
		public string I_42 { get; set; }
		public string I_63 { get; set; }
	}
}
