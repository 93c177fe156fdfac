using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// A column of a ContainerListView. Index is its place in Columns (and in each row's SubItems), DisplayIndex
	/// its place on screen; InternalSortOrder is the order the list is sorted by it, None when it is not.
	/// </summary>
	public class ContainerListViewColumnHeader
	{
		private string text = "";
		private int width = 60;
		private bool visible = true;
		private ContentAlignment contentAlign = ContentAlignment.MiddleLeft;
		internal ContainerListView lista;

		public int Index { get; internal set; }
		public int DisplayIndex { get; set; }
		public SortDataType SortDataType { get; set; }
		public SortOrder InternalSortOrder { get; set; }
		public bool OmitDefaultSortColumnClick { get; set; }
		public bool OmitFixedSortColumn { get; set; }
		public object CustomSortTag { get; set; }
		public object Tag { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; lista?.Zmieniono(); }
		}

		public int Width
		{
			get { return width; }
			set { width = value; lista?.Zmieniono(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; lista?.Zmieniono(); }
		}

		public ContentAlignment ContentAlign
		{
			get { return contentAlign; }
			set { contentAlign = value; lista?.Zmieniono(); }
		}
	}
}
