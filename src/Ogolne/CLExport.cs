using System.Windows.Forms;

namespace SelroTro.Ogolne
{
	/// <summary>
	/// Asks where an export is to be written.
	/// </summary>
	public class CLExport
	{
		/// <summary>
		/// The CSV file the user picks, starting from nazwaPliku; "" when the user cancels. pytajONadpisanie asks
		/// before an existing file is overwritten.
		/// </summary>
		public string Export_SciezkaCSV(string nazwaPliku, bool pytajONadpisanie)
		{
			using (var dialog = new SaveFileDialog())
			{
				dialog.Filter = "CSV (*.csv)|*.csv";
				dialog.DefaultExt = "csv";
				dialog.FileName = nazwaPliku;
				dialog.OverwritePrompt = pytajONadpisanie;
				return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
			}
		}
	}
}
