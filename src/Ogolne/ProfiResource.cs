namespace SelroTro.Ogolne
{
	/// <summary>
	/// The program's named texts.
	/// </summary>
	public static class ProfiResource
	{
		/// <summary>
		/// Each text is a fixed literal. Changing one changes every place that shows it.
		/// </summary>
		public static string Anuluj => "Anuluj";
		public static string Dodaj => "Dodaj";
		public static string Faktor => "Faktor";
		public static string Nazwa => "Nazwa";
		public static string Skonto => "Skonto";
		public static string SposobPlatnosci => "Sposób płatności";
		public static string StatusMagazynowyDoSkanowania => "Do skanowania";
		public static string StatusMagazynowyDoWydruku => "Do wydruku";
		public static string StatusMagazynowySkanowanie => "Skanowanie";
		public static string StatusMagazynowyWPrzygotowaniu => "W przygotowaniu";
		public static string Trasa => "Trasa";
		public static string Usun => "Usuń";
		public static string Uwagi => "Uwagi";
		public static string Waluta => "Waluta";
		public static string Zapisz => "Zapisz";
	}
}
