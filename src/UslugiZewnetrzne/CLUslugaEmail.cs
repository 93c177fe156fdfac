using System.IO;
using System.Linq;
using System.Net.Mail;
using SelroTro.ObiektyDanych;

namespace SelroTro.UslugiZewnetrzne
{
	/// <summary>
	/// Sends e-mail as the local settings say: through the SMTP server "SmtpSerwer" (port "SmtpPort", 25 by
	/// default), or, when none is set, into the pickup folder "PocztaKatalog" ("uslugi/poczta" under the settings
	/// folder by default) as .eml files, which stands in for the mail server here. The sender is "EmailNadawca".
	/// </summary>
	public class CLUslugaEmail
	{
		/// <summary>
		/// Sends a message whose body is the non-empty texts one under another, with the file attached when a
		/// path is given and a copy to adresKopii when one is given.
		/// </summary>
		public void WyslijMailaKonfiguracjaUstawienia(string adresOdbiorcy, string temat, string tekst1, string tekst2, string tekst3, string sciezkaZalacznika, string adresKopii)
		{
			string nadawca = CLConfig.OdczytajWartosc("EmailNadawca");
			if (string.IsNullOrEmpty(nadawca))
				nadawca = "dokumenty@localhost";
			string tresc = string.Join("\r\n", new[] { tekst1, tekst2, tekst3 }.Where(t => !string.IsNullOrEmpty(t)));
			using (var wiadomosc = new MailMessage(nadawca, adresOdbiorcy, temat, tresc))
			using (var klient = new SmtpClient())
			{
				if (!string.IsNullOrEmpty(adresKopii))
					wiadomosc.CC.Add(adresKopii);
				if (!string.IsNullOrEmpty(sciezkaZalacznika))
					wiadomosc.Attachments.Add(new Attachment(sciezkaZalacznika));

				string serwer = CLConfig.OdczytajWartosc("SmtpSerwer");
				if (!string.IsNullOrEmpty(serwer))
				{
					klient.Host = serwer;
					int.TryParse(CLConfig.OdczytajWartosc("SmtpPort"), out int port);
					klient.Port = port > 0 ? port : 25;
				}
				else
				{
					string katalog = CLConfig.OdczytajWartosc("PocztaKatalog");
					if (string.IsNullOrEmpty(katalog))
						katalog = Path.Combine(CLConfig.Folder, "uslugi", "poczta");
					Directory.CreateDirectory(katalog);
					klient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
					klient.PickupDirectoryLocation = katalog;
				}
				klient.Send(wiadomosc);
				wiadomosc.Attachments.Dispose();
			}
		}
	}
}
