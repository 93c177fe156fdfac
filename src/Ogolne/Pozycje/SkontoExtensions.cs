using System;

namespace SelroTro.Ogolne.Pozycje
{
	public static class SkontoExtensions
	{
		/// <summary>
		/// The price after a discount of skonto per cent, to the grosz: 100.00 with 2 % gives 98.00.
		/// </summary>
		public static decimal ApplySkonto(this decimal cena, decimal skonto)
		{
			return Math.Round(cena * (100 - skonto) / 100, 2, MidpointRounding.AwayFromZero);
		}
	}
}
