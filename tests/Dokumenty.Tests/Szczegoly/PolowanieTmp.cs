using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using Xunit;
using Xunit.Abstractions;

namespace SelroTro.Dokumenty.Tests
{
	public class PolowanieTmp : IDisposable
	{
		private readonly string folder = CLConfig.Folder;
		private readonly ITestOutputHelper wyj;

		public PolowanieTmp(ITestOutputHelper wyj)
		{
			this.wyj = wyj;
			CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLConfig.ZapiszKlucz("Uzytkownik", "ADMIN");
			CLUzytkownik.Uzytkownik = null;
		}

		public void Dispose()
		{
			CLConfig.Folder = folder;
		}

		[Theory]
		[InlineData("F")]
		[InlineData("K")]
		[InlineData("W")]
		[InlineData("P")]
		[InlineData("M")]
		[InlineData("D")]
		[InlineData("R")]
		[InlineData("Z")]
		[InlineData("V")]
		[InlineData("N")]
		[InlineData("{")]
		public void Otworz(string rodzaj)
		{
			foreach (var w in new[] { ("Z", true, FmDokumenty.TrybDokumentow.EDYCJA), ("W", true, FmDokumenty.TrybDokumentow.PRZEGLAD), ("Z", false, FmDokumenty.TrybDokumentow.EDYCJA), ("W", false, FmDokumenty.TrybDokumentow.PRZEGLAD), ("W", true, FmDokumenty.TrybDokumentow.WYBOR) })
				Otworz(rodzaj, w.Item1, w.Item2, w.Item3);
		}

		private void Otworz(string rodzaj, string status, bool zKontr, FmDokumenty.TrybDokumentow tryb)
		{
			wyj.WriteLine("== " + rodzaj + " " + status + " " + zKontr + " " + tryb);
			long kontrId = zKontr ? BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa, f_nazwa, nip) VALUES ('KLIENT', 'Klient', 'Klient sp. z o.o.', '5250001009')") : 0;
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('BOS', @i, 'Filtr oleju')", new { i = Guid.NewGuid().ToString() });
			bool mag = CLOgolne.SprawdzMagSp(rodzaj);
			long dokId = mag
				? BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, kontr_id, uzyt_id, data_wystawienia) VALUES (@rodzaj, 'X/1/2024', @status, @kontrId, 1, '2024-03-01 10:00:00')", new { rodzaj, kontrId, status })
				: BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, uzyt_id, data_wystawienia, data_transakcji, termin_platnosci, nr_sposobu_platnosci) VALUES (@rodzaj, 'X/1/2024', @status, @kontrId, 1, '2024-03-01 10:00:00', '2024-03-01', '2024-03-15', 1)", new { rodzaj, kontrId, status });
			BazaDanych.Wstaw("INSERT INTO pozycje (" + (mag ? "dokmag_id" : "doksp_id") + ", art_id, kontr_id, ilosc, cena, nr_stawki_vat) VALUES (@dokId, @artId, @kontrId, 2, 10, 1)", new { dokId, artId, kontrId });

			Exception blad = null;
			ThreadExceptionEventHandler h = (s, e) => { blad = blad ?? e.Exception; };
			Application.ThreadException += h;
			try
			{
				using (var okna = new OknaKomunikatow())
				{
					Okna.PrzyOtwarciu<FmDokSzczegoly>(o => o.Close());
					try
					{
						FmDokumenty.PokazSzczegolyDokumentu((int)dokId, rodzaj, tryb, false);
					}
					catch (Exception e) { blad = e; }
					wyj.WriteLine("komunikaty: " + string.Join(" / ", okna.Teksty));
				}
			}
			finally { Application.ThreadException -= h; }
			if (blad != null) { wyj.WriteLine(blad.ToString()); Assert.Null(blad); }
		}
	}
}
