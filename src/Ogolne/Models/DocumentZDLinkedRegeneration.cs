namespace SelroTro.Ogolne.Models
{
	/// <summary>
	/// A ZD or the regeneration document tied to it: id, number and status.
	/// </summary>
	public class DocumentZDLinkedRegeneration
	{
		public int DocumentID { get; set; }
		public string DocumentName { get; set; }
		public string DocumentStatus { get; set; }
	}
}
