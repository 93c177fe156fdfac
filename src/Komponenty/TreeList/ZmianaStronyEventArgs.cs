using System;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// ContainerListView.ZmianaStrony: the selection went past the first or the last loaded row, and the owner is
	/// to load the page in that direction.
	/// </summary>
	public class ZmianaStronyEventArgs : EventArgs
	{
		public ZmianaStronyEventArgs(KierunekStrony kierunek)
		{
			Kierunek = kierunek;
		}

		public KierunekStrony Kierunek { get; }
	}
}
