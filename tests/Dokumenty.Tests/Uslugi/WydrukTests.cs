/*
 * Prints a sales document to PDF, with the output folder set by the "KatalogPdf" config key. It
 * checks that a file named after the document number, with '/' replaced by '_', begins with the
 * PDF header "%PDF". The config folder is restored in finally, even when an assertion fails.
 */
using System;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class WydrukTests
	{
		[Fact]
		public void DokumentWydrukowanyDoPdfZostawiaPdfWeWskazanymKatalogu()
		{
			string folder = CLConfig.Folder;
			try
			{
				CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
				BazaDanych.Sciezka = Path.Combine(CLConfig.Folder, "test.db");
				string katalogPdf = Path.Combine(CLConfig.Folder, "wydruki");
				CLConfig.ZapiszKlucz("KatalogPdf", katalogPdf);
				long dokId = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, data_wystawienia) VALUES ('F', 'FV/3/2024', '2024-03-01 10:00:00')");

				Assert.True(CLDokumentSp.ZwrocDokumentSp((int)dokId).WydrukujDokument(true, false, "Y"));

				byte[] pdf = File.ReadAllBytes(Path.Combine(katalogPdf, "FV_3_2024.pdf"));
				Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
			}
			finally
			{
				CLConfig.Folder = folder;
			}
		}
	}
}
