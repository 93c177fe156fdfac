namespace SelroTro.Ogolne.Pozycje
{
	/// <summary>
	/// The lines a correction of a line wrote: its own, and the one of its regenerated core if any.
	/// </summary>
	public class CorrectedEntry
	{
		public CorrectedEntry(int entryId, int? regenerationEntryId)
		{
			EntryId = entryId;
			RegenerationEntryId = regenerationEntryId;
		}

		public int EntryId { get; }
		public int? RegenerationEntryId { get; }
	}
}
