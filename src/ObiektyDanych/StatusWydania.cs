namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The warehouse issue state of a WZ (dokumenty_mag.status_magazynowy; -1 none, 0 not yet scanned).
	/// </summary>
	public enum StatusWydania
	{
		Wydany = 1,
		Analiza = 2,
		Roznica = 3,
		Wydanie = 4,
		WydanieWstrzym = 5,
		RoznicaNieskorygow = 6,
		/// <summary>Scanning in progress: the same state as Analiza.</summary>
		Wydawanie = Analiza,
		/// <summary>Shortages [BRAKI]: the same state as Roznica.</summary>
		Bufor = Roznica,
		/// <summary>Issued [WYDANY]: the same state as Wydany.</summary>
		Zatwierdzone = Wydany
	}
}
