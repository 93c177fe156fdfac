using System.Drawing;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// A row's cell in the column of index ColumnIndex. An empty ForeColor takes the row's.
	/// </summary>
	public class ContainerListViewSubItem
	{
		private readonly ContainerListViewItem element;
		private string text = "";
		private Color foreColor;
		private Image itemImage;

		internal ContainerListViewSubItem(ContainerListViewItem element, int kolumna)
		{
			this.element = element;
			ColumnIndex = kolumna;
		}

		public int ColumnIndex { get; }
		public object Tag { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; element.ListView.Zmieniono(); }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; element.ListView.Zmieniono(); }
		}

		/// <summary>
		/// A picture drawn at the left of the cell.
		/// </summary>
		public Image ItemImage
		{
			get { return itemImage; }
			set { itemImage = value; element.ListView.Zmieniono(); }
		}

		public override string ToString()
		{
			return text;
		}
	}
}
