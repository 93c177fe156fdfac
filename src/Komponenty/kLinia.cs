using System.Windows.Forms;

namespace SelroTro.Komponenty
{
	/// <summary>
	/// A thin separating line: a control as wide or as high as the line, filled with its BackColor.
	/// </summary>
	public class kLinia : Control
	{
		public kLinia()
		{
			SetStyle(ControlStyles.Selectable, false);
		}
	}
}
