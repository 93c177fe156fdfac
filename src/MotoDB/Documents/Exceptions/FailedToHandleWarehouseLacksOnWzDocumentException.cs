using System;

namespace SelroTro.MotoDB.Documents.Exceptions
{
	/// <summary>
	/// Removing the shortages of a goods-issue document failed and its changes were rolled back.
	/// </summary>
	public class FailedToHandleWarehouseLacksOnWzDocumentException : Exception
	{
		public FailedToHandleWarehouseLacksOnWzDocumentException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
