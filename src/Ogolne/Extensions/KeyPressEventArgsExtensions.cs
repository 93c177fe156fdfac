using System.Windows.Forms;

namespace SelroTro.Ogolne.Extensions
{
	public static class KeyPressEventArgsExtensions
	{
		/// <summary>
		/// Keys.Enter equals the carriage return that KeyPress delivers for Enter.
		/// </summary>
		public static bool IsEnter(this KeyPressEventArgs e)
		{
			return e.KeyChar == (char)Keys.Enter;
		}
	}
}
