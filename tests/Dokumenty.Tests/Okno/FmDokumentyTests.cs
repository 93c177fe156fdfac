using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;
using Xunit.Abstractions;

namespace SelroTro.Dokumenty.Tests
{
	public class FmDokumentyTests : IDisposable
	{
		private readonly string folder = CLConfig.Folder;
		private readonly ITestOutputHelper wyjscie;

		public FmDokumentyTests(ITestOutputHelper wyjscie)
		{
			this.wyjscie = wyjscie;
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			CLConfig.ZapiszKlucz("Uzytkownik", "ADMIN");
			CLUzytkownik.Uzytkownik = null;
		}

		public void Dispose()
		{
			CLConfig.Folder = folder;
			CLUzytkownik.Uzytkownik = null;
		}

		private static int Faktura()
		{
			int id = (int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, status, uzyt_id, data_wystawienia) VALUES ('F', 'Z', 1, '2024-05-10 10:00:00')");
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', @indeks, 'Filtr')", new { indeks = id.ToString() });
			BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena) VALUES (@id, @artId, 2, 10)", new { id, artId });
			CLDokumentSp.ZwrocDokumentSp(id).WystawDokumentSp(false, "", true, DateTime.MinValue, 1, false);
			return id;
		}

		private static ContainerListView Lista(FmDokumenty fm) => (ContainerListView)Okna.Kontrolka(fm, "tvDokumenty");

		[Fact]
		public void OtwarcieListujeDokumenty()
		{
			int a = Faktura(), b = Faktura();
			using (var fm = new FmDokumenty(null))
			{
				fm.Show();
				Application.DoEvents();
				var lista = Lista(fm);
				foreach (ContainerListViewItem i in lista.Items)
					wyjscie.WriteLine(i.Id + " " + i.Text);
				Assert.Equal(new[] { a, b }, lista.Items.Cast<ContainerListViewItem>().Select(i => i.Id));
			}
		}
	}
}
