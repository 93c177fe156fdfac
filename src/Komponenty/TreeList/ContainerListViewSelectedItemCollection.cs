using System.Collections.Generic;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// The selected rows at the moment SelectedItems was read; an index past the end gives null.
	/// </summary>
	public class ContainerListViewSelectedItemCollection : List<ContainerListViewItem>
	{
		internal ContainerListViewSelectedItemCollection(IEnumerable<ContainerListViewItem> elementy) : base(elementy)
		{
		}

		public new ContainerListViewItem this[int indeks] => indeks < Count ? base[indeks] : null;
	}
}
