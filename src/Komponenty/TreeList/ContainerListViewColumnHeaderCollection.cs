/*
 * Holds a list's columns in order and keeps every row's cells in step with them. Each add goes
 * through Dodaj, which numbers the column by its position, links it to the list so its setters can
 * notify it, pads every existing row's SubItems up to the new column count, then calls
 * lista.Zmieniono. Clear drops the columns and the sort state.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// The columns of a ContainerListView; adding one gives every row a cell for it.
	/// </summary>
	public class ContainerListViewColumnHeaderCollection : IEnumerable<ContainerListViewColumnHeader>
	{
		private readonly ContainerListView lista;
		private readonly List<ContainerListViewColumnHeader> kolumny = new List<ContainerListViewColumnHeader>();

		internal ContainerListViewColumnHeaderCollection(ContainerListView lista)
		{
			this.lista = lista;
		}

		public int Count => kolumny.Count;

		public ContainerListViewColumnHeader this[int indeks] => kolumny[indeks];

		public ContainerListViewColumnHeader Add(string tekst, int szerokosc, ContentAlignment wyrownanie = ContentAlignment.MiddleLeft)
		{
			// DisplayIndex starts equal to the coming Index, so with two columns the new one gets
			// 2 for both. The initializer's setters run while lista is still null, so they notify
			// nothing.
			var kolumna = new ContainerListViewColumnHeader { Text = tekst, Width = szerokosc, ContentAlign = wyrownanie, DisplayIndex = kolumny.Count };
			Dodaj(kolumna);
			return kolumna;
		}

		public void AddRange(ContainerListViewColumnHeader[] nowe)
		{
			foreach (var kolumna in nowe)
				Dodaj(kolumna);
		}

		private void Dodaj(ContainerListViewColumnHeader kolumna)
		{
			// Index is the column's place in kolumny and in each row's SubItems: a third column
			// gets Index 2, and a row with two cells gains one with ColumnIndex 2.
			kolumna.Index = kolumny.Count;
			kolumna.lista = lista;
			kolumny.Add(kolumna);
			foreach (var element in lista.Items)
				while (element.SubItems.Count < kolumny.Count)
					element.SubItems.Add(new ContainerListViewSubItem(element, element.SubItems.Count));
			lista.Zmieniono();
		}

		public void Clear()
		{
			// Rows keep their cells, so after Clear and one Add, a row with three cells stays as
			// is and the new column 0 shows its existing first cell.
			kolumny.Clear();
			lista.WyczyscSortowanie();
			lista.Zmieniono();
		}

		public IEnumerator<ContainerListViewColumnHeader> GetEnumerator()
		{
			return kolumny.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
