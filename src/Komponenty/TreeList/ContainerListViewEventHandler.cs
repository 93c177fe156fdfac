/*
 * Handler shape for list events carrying a ContainerListViewEventArgs.
 */
namespace SelroTro.Komponenty.TreeList
{
	public delegate void ContainerListViewEventHandler(object sender, ContainerListViewEventArgs e);
}
