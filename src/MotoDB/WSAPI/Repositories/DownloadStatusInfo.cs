using System;

namespace SelroTro.MotoDB.WSAPI.Repositories
{
	/// <summary>
	/// A row of dokumenty_pobrania: when and with what result the supplier's online document was fetched.
	/// </summary>
	public class DownloadStatusInfo
	{
		public DownloadStatus Status { get; set; }
		public DateTime Date { get; set; }

		public string GetStatusDescription()
		{
			return Status == DownloadStatus.Downloaded ? "Pobrany" : "Niepobrany";
		}
	}
}
