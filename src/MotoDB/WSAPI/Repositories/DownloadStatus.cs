using System;

namespace SelroTro.MotoDB.WSAPI.Repositories
{
	public enum DownloadStatus
	{
	}
}
