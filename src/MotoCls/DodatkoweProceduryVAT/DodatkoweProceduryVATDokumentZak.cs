// FmDokSzczegoly.4.cs names this type as DodatkoweProceduryVAT.DodatkoweProceduryVATDokumentZak from within
// SelroTro.Dokumenty, where no using brings the namespace in by that short name: this alias does.
global using DodatkoweProceduryVAT = SelroTro.MotoCls.DodatkoweProceduryVAT;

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
