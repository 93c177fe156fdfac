using System.Drawing;
using System.IO;

namespace SelroTro.Dokumenty.Properties
{
	/// <summary>
	/// The program's resources: messages written as their names say; images and icons are blank placeholders.
	/// </summary>
	public static class Resources
	{
		public static string Message_Error_ArticleNotFoundOnWz => "Nie znaleziono artykułu {0} na dokumencie WZ.";
		public static string Message_Error_AttemptToScanMoreArticlesThanOnWz => "Próba zeskanowania większej ilości artykułu {0} niż jest na dokumencie WZ (nadmiar: {1}).";
		public static string Message_Error_AttemptToSetScannedStatusOnApprovedWz => "Próba ustawienia statusu zeskanowany na zatwierdzonym dokumencie WZ {0}.";
		public static string Message_Error_BarCodeDoesNotMatchAnyArticle => "Kod kreskowy nie pasuje do żadnego artykułu.";
		public static string Message_Error_FailedToCorrectEntry => "Nie udało się skorygować pozycji.";
		public static string Message_Info_ReSettingScanInProgressStatusOnWzWithStatusBraki => "Ponowne ustawienie statusu skanowania w toku na dokumencie WZ ze statusem braki.";

		public static Bitmap LM_ok => PustyObraz();
		public static Bitmap LM_nok => PustyObraz();
		public static Bitmap etykiety_wydruki => PustyObraz();
		public static Bitmap filtr2 => PustyObraz();
		public static Bitmap filtr3 => PustyObraz();
		public static Bitmap maly_X_mini => PustyObraz();
		public static Icon zafakturowane => PustaIkona();

		private static Bitmap PustyObraz()
		{
			return new Bitmap(16, 16);
		}

		/// <summary>
		/// A transparent 16x16 icon: an icon file with one 32-bit image.
		/// </summary>
		private static Icon PustaIkona()
		{
			var strumien = new MemoryStream();
			var plik = new BinaryWriter(strumien);
			plik.Write((short)0);
			plik.Write((short)1);
			plik.Write((short)1);
			plik.Write((byte)16);
			plik.Write((byte)16);
			plik.Write((short)0);
			plik.Write((short)1);
			plik.Write((short)32);
			plik.Write(40 + 16 * 16 * 4 + 16 * 4);
			plik.Write(22);
			plik.Write(40);
			plik.Write(16);
			plik.Write(32);
			plik.Write((short)1);
			plik.Write((short)32);
			plik.Write(new byte[24]);
			plik.Write(new byte[16 * 16 * 4]);
			plik.Write(new byte[16 * 4]);
			strumien.Position = 0;
			return new Icon(strumien);
		}
	}
}
