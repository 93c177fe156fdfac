using System;

namespace SelroTro.Dokumenty.Exceptions
{
	/// <summary>
	/// A warehouse status that a goods-issue document cannot be set to.
	/// </summary>
	public class UnsupportedWzStatusException : Exception
	{
		public UnsupportedWzStatusException()
			: base("Nieobsługiwany status magazynowy dokumentu Wz.")
		{
		}
	}
}
