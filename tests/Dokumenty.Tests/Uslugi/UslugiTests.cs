/*
 * Checks that issuing documents reaches the external services, which are imitated as files under
 * the config folder. A receipt issued with fiscalisation is marked as such and leaves an XML for
 * the fiscal printer. An invoice's PDF from the print server is mailed to the contractor and lands
 * as an .eml file. Each test gets its own config folder holding the database, with ADMIN as the
 * current user, and Dispose restores the folder.
 */
using System;
using System.IO;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class UslugiTests : IDisposable
	{
		private readonly string folder = CLConfig.Folder;

		public UslugiTests()
		{
			CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			BazaDanych.Sciezka = Path.Combine(CLConfig.Folder, "test.db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
		}

		public void Dispose()
		{
			CLConfig.Folder = folder;
		}

		/// <summary>
		/// A document in preparation of the kind with one line (2 x 10.00 at 23%), of a contractor with an e-mail address.
		/// </summary>
		private static CLDokumentSp DokumentWPrzygotowaniu(string rodzaj)
		{
			// Each call inserts a new contractor with an e-mail address, which is later read back
			// as Email_1.
			long kontrId = BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, email_1) VALUES ('KLIENT', 'klient@example.com')");
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('BOS', 'F1', 'Filtr oleju')");
			long dokId = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, status, kontr_id, data_wystawienia) VALUES (@rodzaj, 'Z', @kontrId, '2024-03-01 10:00:00')",
				new { rodzaj, kontrId });
			BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, kontr_id, ilosc, cena, nr_stawki_vat) VALUES (@dokId, @artId, @kontrId, 2, 10, 1)",
				new { dokId, artId, kontrId });
			return CLDokumentSp.ZwrocDokumentSp((int)dokId);
		}

		[Fact]
		public void ParagonWystawionyZFiskalizacjaJestZafiskalizowanyADrukarkaMaGo()
		{
			CLDokumentSp paragon = DokumentWPrzygotowaniu("G");

			// As btFiskalizuj_Click issues a receipt in preparation.
			Assert.NotEqual(0, paragon.WystawDokumentSp(false, "F", true, DateTime.MinValue, 1, false));

			// The receipt is reloaded from the database, so the fiscal flag and the number are the
			// ones stored by issuing.
			CLDokumentSp wystawiony = CLDokumentSp.ZwrocDokumentSp(paragon.DokId);
			Assert.Equal("T", wystawiony.Zafiskalizowany);
			// Exactly one XML file must be in uslugi/drukarka-fiskalna, and it must contain the
			// receipt's number.
			string xml = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(CLConfig.Folder, "uslugi", "drukarka-fiskalna"), "*.xml")));
			Assert.Contains(wystawiony.Numer, xml);
		}

		[Fact]
		public void FakturaPdfIdzieMailemNaAdresKontrahenta()
		{
			CLDokumentSp faktura = DokumentWPrzygotowaniu("F");
			Assert.NotEqual(0, faktura.WystawDokumentSp(false, "Z", true, DateTime.MinValue, 1, false));

			// As FmDokumenty.WyslijMailZFa does: the invoice's image from the print server, saved as a PDF and mailed.
			byte[] pdf = ClSerwerWydruku.ZwrocObrazFa(faktura.DokId, faktura.Rodzaj);
			// Each '/' in the number is replaced by '_' because it cannot be part of a file name.
			string sciezka = Path.Combine(CLConfig.Folder, faktura.Numer.Replace("/", "_") + ".pdf");
			File.WriteAllBytes(sciezka, pdf);
			string adres = CLKontrahent.ZaladujKontrahenta(faktura.KontrId).Email_1;
			new CLUslugaEmail().WyslijMailaKonfiguracjaUstawienia(adres, "Firma, " + faktura.Numer, "#2149", "", "", sciezka, "");

			// Exactly one .eml must land in uslugi/poczta, containing the recipient header, the
			// attachment's file name and the PDF's content.
			string eml = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(CLConfig.Folder, "uslugi", "poczta"), "*.eml")));
			Assert.Contains("To: klient@example.com", eml);
			Assert.Contains(Path.GetFileName(sciezka), eml);
			// Base64 in a MIME message is broken into lines, so line breaks are removed before
			// searching for the first 60 characters of the PDF's encoding.
			Assert.Contains(Convert.ToBase64String(pdf).Substring(0, 60), eml.Replace("\r\n", ""));
		}
	}
}
