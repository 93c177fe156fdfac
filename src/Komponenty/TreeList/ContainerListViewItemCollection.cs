/*
 * Holds a list's rows in order, with every change going through Insert or RemoveRange so the list
 * is notified once per call. Insert builds the row with a cell for each current column before
 * placing it. Removal gathers the rows into a set, strips them in one pass and hands that set to
 * lista.Usunieto.
 */
using System.Collections;
using System.Collections.Generic;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// The rows of a ContainerListView in their order (sorting reorders them).
	/// </summary>
	public class ContainerListViewItemCollection : IEnumerable<ContainerListViewItem>
	{
		private readonly ContainerListView lista;
		internal List<ContainerListViewItem> elementy = new List<ContainerListViewItem>();

		internal ContainerListViewItemCollection(ContainerListView lista)
		{
			this.lista = lista;
		}

		public int Count => elementy.Count;

		public ContainerListViewItem this[int indeks] => elementy[indeks];

		public ContainerListViewItem Add(string tekst)
		{
			return Insert(elementy.Count, tekst);
		}

		public ContainerListViewItem Insert(int indeks, string tekst)
		{
			var element = new ContainerListViewItem(lista, tekst);
			// indeks must be from 0 to Count; otherwise List.Insert throws after the row is
			// already built.
			elementy.Insert(indeks, element);
			lista.Zmieniono();
			return element;
		}

		public void Remove(ContainerListViewItem element)
		{
			RemoveRange(new[] { element });
		}

		public void RemoveRange(IEnumerable<ContainerListViewItem> usuwane)
		{
			// The set drops duplicates; rows not in the list are skipped by RemoveAll but still
			// passed to Usunieto.
			var zbior = new HashSet<ContainerListViewItem>(usuwane);
			elementy.RemoveAll(zbior.Contains);
			lista.Usunieto(zbior);
		}

		public void Clear()
		{
			// The HashSet copies elementy before RemoveAll empties it.
			RemoveRange(elementy);
		}

		public List<ContainerListViewItem> ToList()
		{
			// A copy, so callers can remove rows while looping over it.
			return new List<ContainerListViewItem>(elementy);
		}

		public IEnumerator<ContainerListViewItem> GetEnumerator()
		{
			return elementy.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
