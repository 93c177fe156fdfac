using System;

namespace SelroTro.Komponenty.TreeList
{
	public class ContainerListViewEventArgs : EventArgs
	{
		public ContainerListViewEventArgs(ContainerListViewColumnHeader columnHeader)
		{
			ColumnHeader = columnHeader;
		}

		/// <summary>
		/// The clicked column (ColumnClick); null for a change of a row's check box.
		/// </summary>
		public ContainerListViewColumnHeader ColumnHeader { get; }
	}
}
