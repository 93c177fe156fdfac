using System.Windows.Forms;
using SelroTro.ObiektyDanych;

namespace SelroTro.FormatkiOgolne
{
	/// <summary>
	/// The strip of article-view options a form puts by a list of positions (its buttons go in Items). They act on
	/// the article handled, so they are enabled only while there is one.
	/// </summary>
	public class UcOpcjePodgladuArtykulu : ToolStrip
	{
		public UcOpcjePodgladuArtykulu()
		{
			GripStyle = ToolStripGripStyle.Hidden;
		}

		/// <summary>
		/// Sets the article handled (null: none); the second argument, null at every caller, is not used.
		/// </summary>
		public void UstawArtykulObslugiwany(CLArtykul artykul, object kontekst)
		{
			foreach (ToolStripItem pozycja in Items)
				pozycja.Enabled = artykul != null;
		}
	}
}
