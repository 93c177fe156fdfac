using System.Drawing;

namespace SelroTro.ModulBazowy
{
	/// <summary>
	/// The modules' icons by name. The icon images are blank placeholders, so every name gives a blank image.
	/// </summary>
	public class CLListaIkon
	{
		public Image this[string nazwa]
		{
			get { return new Bitmap(16, 16); }
		}
	}
}
