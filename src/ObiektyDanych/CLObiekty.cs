using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
	public static class CLObiekty
	{
		/// <summary>
		/// Switches between showing profit as margin and as markup.
		/// </summary>
		public static void ZmienMarzaNarzut()
		{
			CLOgolne.MarzaNarzut = CLOgolne.MarzaNarzut == MarzaNarzut.Marza ? MarzaNarzut.Narzut : MarzaNarzut.Marza;
		}
	}
}
