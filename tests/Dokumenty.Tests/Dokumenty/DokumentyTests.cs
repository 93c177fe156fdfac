/*
 * Tests listing, issuing and correcting sales documents, plus the totals arithmetic, each on a
 * fresh temporary database. DokSp inserts a document with a random number suffix and VAT at 0.23
 * of net. Pozycja adds an item with a new article of its own. Lista calls ZaladujDokumentySpMag
 * with neutral filters and strips the trailing ZLICZ summary line. Id reads the document id from
 * field 10 of each pipe-separated line, so the list assertions compare ids in returned order.
 */
using System;
using System.IO;
using System.Linq;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Obliczenia;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class DokumentyTests
	{
		public DokumentyTests()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
		}

		private static long DokSp(string rodzaj, string status = "W", string data = "2024-05-10 10:00:00", int filia = 1, int uzyt = 1, decimal netto = 100)
		{
			// numer is the kind, a slash and six hex characters of a GUID, so numbers differ; vat
			// is 0.23 of net, for example 100 gives 23.
			return BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, filia_id, uzyt_id, data_wystawienia, netto, vat) VALUES (@rodzaj, @numer, @status, @filia, @uzyt, @data, @netto, @vat)",
				new { rodzaj, numer = rodzaj + "/" + Guid.NewGuid().ToString("N").Substring(0, 6), status, filia, uzyt, data, netto, vat = netto * 0.23m });
		}

		private static long Pozycja(long dokspId, decimal ilosc, decimal cena)
		{
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (indeks, nazwa) VALUES (@indeks, 'Art')", new { indeks = Guid.NewGuid().ToString("N") });
			return BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena, nr_stawki_vat) VALUES (@dokspId, @artId, @ilosc, @cena, 1)", new { dokspId, artId, ilosc, cena });
		}

		private static string[] Lista(string rodzaj, string status = "", DateTime? od = null, DateTime? @do = null, int filia = 0, int uzyt = 0, int dokid = -1, bool wGore = false, int ilosc = 100)
		{
			// DateTime.MinValue means no date bound and 0 means any branch or user. Lines starting
			// with ZLICZ carry the row count, not a document, and are removed.
			return new ZWDokument().ZaladujDokumentySpMag(0, rodzaj, "", dokid, wGore, ilosc, status, "", od ?? DateTime.MinValue, @do ?? DateTime.MinValue, 0, filia, "", uzyt, false)
				.Where(l => !l.StartsWith("ZLICZ")).ToArray();
		}

		/// <summary>
		/// int.Parse throws if a line has no number in field 10.
		/// </summary>
		private static int[] Id(string[] linie) => linie.Select(l => int.Parse(l.Split('|')[10])).ToArray();

		[Fact]
		public void ListaFiltrujeRodzajeZListyKodow()
		{
			long f = DokSp("F"), k = DokSp("K");
			DokSp("G");
			long pz = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, data_wystawienia) VALUES ('P', '2024-05-10')");
			BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, data_wystawienia) VALUES ('W', '2024-05-10')");

			// The kind argument is a SQL list of quoted codes. F and K come from dokumenty_sp, and
			// P from dokumenty_mag; the G and W rows never match.
			Assert.Equal(new[] { (int)f }, Id(Lista("'F'")));
			Assert.Equal(new[] { (int)f, (int)k }, Id(Lista("'F', 'K'")));
			Assert.Equal(new[] { (int)pz }, Id(Lista("'P', 'B', 'A'")));
		}

		[Fact]
		public void ListaFiltrujeStatusDatyFilieIUzytkownika()
		{
			// Only this row meets every filter. Each other row misses exactly one: status, month,
			// branch or user.
			long dobry = DokSp("F", "Z", "2024-05-10 10:00:00", 1, 1);
			DokSp("F", "W", "2024-05-10 10:00:00", 1, 1);
			DokSp("F", "Z", "2024-06-10 10:00:00", 1, 1);
			DokSp("F", "Z", "2024-05-10 10:00:00", 2, 1);
			DokSp("F", "Z", "2024-05-10 10:00:00", 1, 2);

			Assert.Equal(new[] { (int)dobry }, Id(Lista("'F'", "'Z'", new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), 1, 1)));
		}

		[Fact]
		public void ListaStronicujeWDolIWGore()
		{
			int[] id = Enumerable.Range(0, 5).Select(_ => (int)DokSp("F")).ToArray();

			// A page of 2 from the top gives the first two ids. wGore starts from the end in
			// reverse order. dokid gives the page after it, or before it with wGore, leaving the
			// given id out.
			Assert.Equal(id.Take(2), Id(Lista("'F'", ilosc: 2)));
			Assert.Equal(new[] { id[4], id[3] }, Id(Lista("'F'", wGore: true, ilosc: 2)));
			Assert.Equal(new[] { id[2], id[3] }, Id(Lista("'F'", dokid: id[1], ilosc: 2)));
			Assert.Equal(new[] { id[1], id[0] }, Id(Lista("'F'", dokid: id[2], wGore: true, ilosc: 2)));
			// The last line is ZLICZ with the full count 5, although the page holds only 2.
			string zlicz = new ZWDokument().ZaladujDokumentySpMag(0, "'F'", "", -1, false, 2, "", "", DateTime.MinValue, DateTime.MinValue, 0, 0, "", 0, false).Last();
			Assert.Equal("ZLICZ|5", string.Join("|", zlicz.Split('|').Take(2)));
		}

		[Fact]
		public void WystawionyDokumentBierzeKolejnyNumerSerii()
		{
			long a = DokSp("F", "Z"), b = DokSp("F", "Z");
			Pozycja(a, 1, 10);
			Pozycja(b, 2, 10);
			CLDokumentSp pierwszy = CLDokumentSp.ZwrocDokumentSp((int)a), drugi = CLDokumentSp.ZwrocDokumentSp((int)b);

			// Issuing in turn gives consecutive numbers in the FV series for the current year.
			// Issuing also recomputes net from the items (2 × 10 = 20) and sets status W on the
			// object itself, so drugi is read without reloading.
			pierwszy.WystawDokumentSp(false, "", true, DateTime.MinValue, 1, false);
			drugi.WystawDokumentSp(false, "", true, DateTime.MinValue, 1, false);

			int rok = DateTime.Now.Year;
			Assert.Equal("FV/1/" + rok, CLDokumentSp.ZwrocDokumentSp((int)a).Numer);
			Assert.Equal("FV/2/" + rok, drugi.Numer);
			Assert.Equal(20m, drugi.Netto);
			Assert.Equal("W", drugi.Status);
		}

		[Fact]
		public void KorektaIlosciZmniejszaIloscIWartoscOdroznice()
		{
			long fa = DokSp("F");
			long poz = Pozycja(fa, 5, 10);
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 1, 1);

			// Going from 5 to 3 units at price 10 leaves a difference of 2 units: net -20 on the
			// correction and one return entry of 2.
			var wpis = CLPozycja.ZaladujPozycje((int)poz).CorrectEntryQuantity(korekta.DokId, 3, false);
			Assert.True(korekta.WystawKorekte(out var zwroty, true));

			decimal cena, ilosc;
			CLPozycja.ZaladujPozycje((int)poz).ZwrocCeneIloscPoKorektach(out cena, out ilosc, false);
			Assert.Equal(3m, ilosc);
			Assert.Equal(10m, cena);
			Assert.Equal(-20m, CLDokumentSp.ZwrocDokumentSp(korekta.DokId).Netto);
			Assert.Equal(2m, zwroty.Single().Ilosc);
			Assert.True(CLDokumentSp.ZwrocDokumentSp((int)fa).MaKorekty);
			Assert.NotEqual(0, wpis.EntryId);
		}

		[Fact]
		public void KorektaCenyZostawiaIlosc()
		{
			long fa = DokSp("F");
			long poz = Pozycja(fa, 2, 10);
			CLDokumentSp korekta = CLDokumentSp.UtworzKorekteWPrzygotowaniu((int)fa, 2, 1);

			// Price 10 to 8 on 2 units gives net -4; quantity stays 2.
			CLPozycja.ZaladujPozycje((int)poz).CorrectEntryPrice(korekta.DokId, 8, false);
			korekta.WystawKorekte(out _, true);

			decimal cena, ilosc;
			CLPozycja.ZaladujPozycje((int)poz).ZwrocCeneIloscPoKorektach(out cena, out ilosc, false);
			Assert.Equal(8m, cena);
			Assert.Equal(2m, ilosc);
			Assert.Equal(-4m, CLDokumentSp.ZwrocDokumentSp(korekta.DokId).Netto);
		}

		[Fact]
		public void SumyDokumentuZeSkontemLiczoneOdCenPoSkoncie()
		{
			// Item 1: the 2 in seventh place lowers 100 to 98, and times 2 that is 196. Item 3,
			// with the last flag true, keeps its price 10. Item 2, with the eighth flag true, is
			// left out of every sum. That gives net 206 and a quantity of 3.
			var pozycje = new System.Collections.Generic.Dictionary<int, CLPozycjaObl>
			{
				[1] = new CLPozycjaObl(100, 2, 23, "N", 0, 0, 2, false, false),
				[2] = new CLPozycjaObl(50, 1, 23, "N", 0, 0, 2, true, false),
				[3] = new CLPozycjaObl(10, 1, 8, "N", 0, 0, 2, false, true)
			};
			// 4 is the conversion rate the PLN sums use: 206 × 4 = 824.
			var obliczenia = new CLObliczenia(pozycje, 4m, false, 'N', false);

			obliczenia.WykonajObliczenia();

			Assert.Equal(98m, pozycje[1].CenaNettoSkonto);
			Assert.Equal(206m, obliczenia.WartoscNettoSuma);
			Assert.Equal(824m, obliczenia.WartoscNettoSumaPLN);
			// VAT in PLN is rounded per rate: 196 × 0.23 × 4 = 180.32 plus 10 × 0.08 × 4 = 3.20,
			// total 183.52.
			Assert.Equal(Math.Round(196m * 0.23m * 4, 2) + Math.Round(10m * 0.08m * 4, 2), obliczenia.WartoscVatSumaPLN);
			Assert.Equal(3m, obliczenia.SumaIlosci);
		}

		/// <summary>
		/// A receipt issued is worth its gross prices; its net and VAT are derived from that gross value.
		/// </summary>
		[Fact]
		public void ParagonWartyCenBrutto()
		{
			long pa = DokSp("G", "Z");
			Pozycja(pa, 2, 10m);
			Pozycja(pa, 3, 5.5m);

			CLDokumentSp.ZwrocDokumentSp((int)pa).WystawDokumentSp(false, "", true, DateTime.MinValue, 1, false);

			var paragon = CLDokumentSp.ZwrocDokumentSp((int)pa);
			// Gross is 2 × 10 + 3 × 5.5 = 36.5; 36.5 / 1.23 ≈ 29.67 net and the remainder 6.83 is
			// VAT.
			Assert.Equal(new[] { 29.67m, 6.83m }, new[] { paragon.Netto, paragon.Vat });
		}

		[Fact]
		public void PozycjeRWDajaEksportowiNumerJednostkiIKodKraju()
		{
			long rwId = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, data_wystawienia) VALUES ('R', '2024-05-10')");
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (indeks, nazwa, kod_kraju) VALUES ('F1', 'Art', 'DE')");
			BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena, jednostka_miary) VALUES (@rwId, @artId, 1, 10, 'kpl.')", new { rwId, artId });

			var wiersz = new ZWDokument().ZaladujPozycjeDokumentu((int)rwId, "R", "").Rows[0];

			// The stored unit 'kpl.' has a dot, yet the row's unit number points to "kpl" in
			// JednostkiMiary. The country code comes from the article.
			Assert.Equal("kpl", JednostkiMiary.ZwrocJednMiar()[Convert.ToInt32(wiersz["nr_jednostki_miary"])]);
			Assert.Equal("DE", wiersz["kod_kraju"]);
		}
	}
}
