using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// A row of a ContainerListView, made by its Items.Add/Insert with a cell (SubItems) for every column; Text is
	/// the first cell's. "Visible" rows are the ones the list's filter lets through, in the list's order.
	/// </summary>
	public class ContainerListViewItem
	{
		private Color backColor;
		private Color foreColor;
		private CheckState checkBoxState;
		/// <summary>
		/// Place among the visible rows, -1 when filtered out or removed (kept by ContainerListView).
		/// </summary>
		internal int indeksWidoczny = -1;

		internal ContainerListViewItem(ContainerListView lista, string tekst)
		{
			ListView = lista;
			SubItems = new List<ContainerListViewSubItem>();
			do
				SubItems.Add(new ContainerListViewSubItem(this, SubItems.Count));
			while (SubItems.Count < lista.Columns.Count);
			Text = tekst;
		}

		public ContainerListView ListView { get; }
		public List<ContainerListViewSubItem> SubItems { get; }
		public object Tag { get; set; }
		public int Id { get; set; }
		public int Znacznik { get; set; }
		/// <summary>
		/// False: the user cannot change the check box.
		/// </summary>
		public bool CheckEnabled { get; set; } = true;

		public string Text
		{
			get { return SubItems[0].Text; }
			set { SubItems[0].Text = value; }
		}

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; ListView.Zmieniono(); }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; ListView.Zmieniono(); }
		}

		public CheckState CheckBoxState
		{
			get { return checkBoxState; }
			set { checkBoxState = value; ListView.Zmieniono(); }
		}

		/// <summary>
		/// Top of the row in the list's content, in pixels (compare with VScrollBarValue).
		/// </summary>
		public int Y => ListView.PolozenieY(this);

		public ContainerListViewItem NextVisibleItem => ListView.Sasiedni(this, 1);

		public ContainerListViewItem PreviousVisibleItem => ListView.Sasiedni(this, -1);

		/// <summary>
		/// Selects this row alone and scrolls it into view.
		/// </summary>
		public void ZaznaczItem()
		{
			ListView.SetItemSelected(this, true, false, true);
		}
	}
}
