namespace SelroTro.MotoDB.WSAPI.Repositories
{
	/// <summary>
	/// The state of a supplier's online document fetched for a document (table dokumenty_pobrania, column status).
	/// </summary>
	public enum DownloadStatus
	{
		Downloaded = 1
	}
}
