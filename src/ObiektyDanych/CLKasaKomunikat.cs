namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The answer of a cash register check: whether the cash document may go ahead, and why not.
	/// </summary>
	public class CLKasaKomunikat
	{
		public bool Status { get; set; }
		public string Komunikat { get; set; }

		public CLKasaKomunikat(bool status, string komunikat)
		{
			Status = status;
			Komunikat = komunikat;
		}
	}
}
