/*
 * Opens the document details form over fresh data and checks what it shows and saves for documents
 * of several kinds. Most tests go through Pokaz, which registers an action for the form and then
 * opens it as the documents module does. The action runs while the form is up, and the returned
 * dialog result is checked afterwards; saved values are then read straight from the database. The
 * constructor gives each test its own config folder and database, and Dispose puts the config
 * folder back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmDokSzczegolyTests : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this keeps the config folder as
		/// it was before the test changed it.
		/// </summary>
		private readonly string folder = CLConfig.Folder;

		public FmDokSzczegolyTests()
		{
			// Each test gets a new config folder and database file. The user name is stored under
			// the "Uzytkownik" config key while the static current user is cleared, so each test
			// starts with no user loaded.
			CLConfig.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLConfig.ZapiszKlucz("Uzytkownik", "ADMIN");
			CLUzytkownik.Uzytkownik = null;
		}

		public void Dispose()
		{
			CLConfig.Folder = folder;
		}

		/// <summary>
		/// An invoice from a WZ of one line (2 x 10.00 at 23%) of a contractor paying by transfer: issued at once, or
		/// (wystawiona false) in preparation.
		/// </summary>
		private static CLDokumentSp Faktura(bool wystawiona)
		{
			long kontrId = BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, f_nazwa, nip, nr_sposobu_platnosci, termin_platnosci) VALUES ('MOTOR', 'Motor Sp. z o.o.', '5250001009', 1, 14)");
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('BOS', 'F1', 'Filtr oleju')");
			long wzId = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, kontr_id, uzyt_id, data_wystawienia) VALUES ('W', 'WZ/1/2024', 'W', @kontrId, 1, '2024-03-01 10:00:00')",
				new { kontrId });
			BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, art_id, kontr_id, ilosc, cena, nr_stawki_vat, docelowo) VALUES (@wzId, @artId, @kontrId, 2, 10, 1, 'F')",
				new { wzId, artId, kontrId });
			// WystawZWZ turns the WZ into a sales document of kind "F". The query below finds it
			// by that kind, which works because it is the only such document in the fresh
			// database.
			CLDokumentSp.WystawZWZ((int)kontrId, new[] { (int)wzId }, "F", 1);
			CLDokumentSp faktura = CLDokumentSp.ZwrocDokumentSp(Convert.ToInt32(BazaDanych.Wartosc("SELECT doksp_id FROM dokumenty_sp WHERE rodzaj = 'F'")));
			// Only when wystawiona is true is the invoice issued; otherwise it stays as WystawZWZ
			// left it.
			if (wystawiona)
				faktura.WystawDokumentSp(false, "", true, DateTime.MinValue, 1, false);
			// The invoice is reloaded so the returned object reflects the database after issuing,
			// not the state fetched before it.
			return CLDokumentSp.ZwrocDokumentSp(faktura.DokId);
		}

		/// <summary>
		/// Shows the document's details as the documents module does and acts on the dialog once it shows; a dialog
		/// the action left open is closed.
		/// </summary>
		private static DialogResult Pokaz(CLDokumentSp dokument, FmDokumenty.TrybDokumentow tryb, Action<Form> akcja)
		{
			// The action is registered before PokazSzczegolyDokumentu, which opens the form and
			// returns the dialog result once the form closes.
			Okna.PrzyOtwarciu<FmDokSzczegoly>(o =>
			{
				try
				{
					akcja(o);
				}
				finally
				{
					// Closing in finally ends the form even when the action throws or only reads
					// values, so the call below can return; a result the action already set, for
					// example by saving, is left as it is.
					if (o.DialogResult == DialogResult.None)
						o.Close();
				}
			});
			return FmDokumenty.PokazSzczegolyDokumentu(dokument.DokId, dokument.Rodzaj, tryb, false);
		}

		private static string Tekst(Form okno, string nazwa)
		{
			return Okna.Kontrolka(okno, nazwa).Text;
		}

		[Fact]
		public void SzczegolyFakturyPokazujaJejDaneAZmienionyTerminPlatnosciZapisuja()
		{
			CLDokumentSp faktura = Faktura(true);
			// Thirty days after the issue date differs from the contractor's 14-day term, so a
			// saved change can be told apart.
			DateTime termin = faktura.DataWystawienia.Date.AddDays(30);
			string numer = null, kontrahent = null, dataWystawienia = null, dataTransakcji = null, sposob = null, waluta = null;
			decimal kwota = 0;

			DialogResult wynik = Pokaz(faktura, FmDokumenty.TrybDokumentow.EDYCJA, o =>
			{
				numer = Tekst(o, "lbNumerFA");
				kontrahent = Tekst(o, "edKontrahentFA");
				dataWystawienia = Tekst(o, "lbDataWystFA");
				dataTransakcji = Tekst(o, "edDataTransFA");
				sposob = Tekst(o, "cbSposobPlatnosciFA");
				waluta = Tekst(o, "lbWalutaFA");
				// The payment amount is read before the picker gets the new date and the form is
				// saved.
				kwota = ((NumericUpDown)Okna.Kontrolka(o, "edSposobPlatnosciKwota")).Value;
				((DateTimePicker)Okna.Kontrolka(o, "edTPDataFA")).Value = termin;
				Okna.Kliknij(o, "btZapisz");
			});

			Assert.Equal(faktura.Numer, numer);
			Assert.Contains("Motor Sp. z o.o.", kontrahent);
			Assert.Contains("NIP: 5250001009", kontrahent);
			Assert.Equal(faktura.DataWystawienia.ToShortDateString(), dataWystawienia);
			Assert.Equal(faktura.DataTransakcji.ToShortDateString(), dataTransakcji);
			Assert.Equal("Przelew", sposob);
			Assert.Equal("PLN", waluta);
			// One line of 2 x 10.00 at 23% gives 20.00 net plus 4.60 VAT, so the payment amount is
			// 24.60.
			Assert.Equal(24.60m, kwota);
			Assert.Equal(DialogResult.OK, wynik);
			// The new date must reach both the document and its receivable in wierzytelnosci. Both
			// are read back as text and parsed with the invariant culture.
			Assert.Equal(termin, DateTime.Parse((string)BazaDanych.Wartosc("SELECT termin_platnosci FROM dokumenty_sp WHERE doksp_id = @DokId", faktura), CultureInfo.InvariantCulture));
			Assert.Equal(termin, DateTime.Parse((string)BazaDanych.Wartosc("SELECT termin_platnosci FROM wierzytelnosci WHERE doksp_id = @DokId", faktura), CultureInfo.InvariantCulture));
		}

		[Fact]
		public void NowaWartoscFakturyPrzechodziNaKwotePlatnosci()
		{
			CLDokumentSp faktura = Faktura(true);

			// The form is built but never shown; UstawWartoscDokumentuSp is called on it directly
			// after the document's net and VAT are changed.
			using (var o = new FmDokSzczegoly(faktura, FmDokumenty.TrybDokumentow.EDYCJA, false))
			{
				faktura.Netto = 200;
				faktura.Vat = 46;
				// 200 net + 46 VAT = 246, which is the gross passed in and the value expected in
				// the payment amount field.
				o.UstawWartoscDokumentuSp(246);

				Assert.Equal(246m, ((NumericUpDown)Okna.Kontrolka(o, "edSposobPlatnosciKwota")).Value);
			}
		}

		[Fact]
		public void OdznaczonaDrugaFormaPlatnosciWystawionejFakturyNieDajeSplaty()
		{
			CLDokumentSp faktura = Faktura(true);
			// The invoice is switched to payment method 2 and given a second method, 3, worth 10
			// in dokumenty_sp_platnosci; cbInnaPlatnosc then unticks that second method.
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET nr_sposobu_platnosci = 2 WHERE doksp_id = @DokId", faktura);
			BazaDanych.Wstaw("INSERT INTO dokumenty_sp_platnosci (doksp_id, nr_sposobu_platnosci, wartosc) VALUES (@DokId, 3, 10)", faktura);
			DialogResult wynik;

			// Messages raised while saving are captured instead of being shown.
			using (new OknaKomunikatow())
				wynik = Pokaz(CLDokumentSp.ZwrocDokumentSp(faktura.DokId), FmDokumenty.TrybDokumentow.EDYCJA, o =>
				{
					((CheckBox)Okna.Kontrolka(o, "cbInnaPlatnosc")).Checked = false;
					Okna.Kliknij(o, "btZapisz");
				});

			Assert.Equal(DialogResult.OK, wynik);
			// With the second method unticked, saving records no repayment under method 3.
			Assert.Equal(0L, BazaDanych.Wartosc("SELECT COUNT(*) FROM splaty WHERE nr_sposobu_platnosci = 3"));
		}

		[Fact]
		public void DokumentyBezKontrahentaOtwierajaSie()
		{
			// This document has no contractor, and its remarks hold a bare "\n"; the form shows
			// them with "\r\n", as the assertion expects.
			long paragonId = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, uzyt_id, data_wystawienia, uwagi, nr_sposobu_platnosci) VALUES ('G', 'PA/1/2024', 'W', 1, '2024-03-01 10:00:00', @uwagi, 2)",
				new { uwagi = "Linia 1\nLinia 2" });
			// This document also has no contractor; its payment date is read back from the
			// edTPDataZD picker.
			long zdId = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, uzyt_id, data_wystawienia, termin_platnosci) VALUES ('Z', 'ZD/1/2024', 'Z', 1, '2024-03-01 10:00:00', '2024-03-15 00:00:00')");
			string uwagi = null, sposob = null;
			DateTime termin = DateTime.MinValue;

			Pokaz(CLDokumentSp.ZwrocDokumentSp((int)paragonId), FmDokumenty.TrybDokumentow.PRZEGLAD, o => uwagi = Tekst(o, "edUwagiFA"));
			Pokaz(CLDokumentSp.ZwrocDokumentSp((int)zdId), FmDokumenty.TrybDokumentow.PRZEGLAD, o => termin = ((DateTimePicker)Okna.Kontrolka(o, "edTPDataZD")).Value);
			// This form comes from another constructor with contractor id 0 and is never shown;
			// its payment method box still reads "Przelew".
			using (var faktura = new FmDokSzczegoly("FR", 0, "", 0, "", true, -1))
				sposob = Tekst(faktura, "cbSposobPlatnosciFA");

			Assert.Equal("Linia 1\r\nLinia 2", uwagi);
			Assert.Equal(new DateTime(2024, 3, 15), termin);
			Assert.Equal("Przelew", sposob);
		}

		[Fact]
		public void WPrzegladzieRabatuIAdnotacjiFakturyWPrzygotowaniuNieMoznaZmienic()
		{
			CLDokumentSp faktura = Faktura(false);
			// All three flags start true, so a read that never happens makes the assertions fail.
			bool skonto = true, pobierzSkonto = true, dopiszAdnotacje = true;

			Pokaz(faktura, FmDokumenty.TrybDokumentow.PRZEGLAD, o =>
			{
				skonto = Okna.Kontrolka(o, "edSkontoFA").Enabled;
				pobierzSkonto = Okna.Kontrolka(o, "btPobierzSkontoFA").Enabled;
				dopiszAdnotacje = Okna.Kontrolka(o, "btDopiszAdn").Enabled;
			});

			Assert.False(skonto);
			Assert.False(pobierzSkonto);
			Assert.False(dopiszAdnotacje);
		}

		[Fact]
		public void UwagiZeZnakiemZastrzezonymNieSaZapisywane()
		{
			// Saving the remarks field pole of the document with a reserved character is refused (#1011).
			void Odrzuc(CLDokumentSp dokument, string pole)
			{
				DialogResult wynik;
				using (var komunikaty = new OknaKomunikatow())
				{
					wynik = Pokaz(dokument, FmDokumenty.TrybDokumentow.EDYCJA, o =>
					{
						// The text contains '<' and '>'. Saving it must raise only message #1011
						// and end the form with Cancel.
						Okna.Kontrolka(o, pole).Text = "Dostawa <pilna>";
						Okna.Kliknij(o, "btZapisz");
					});

					Assert.Equal(new[] { "#1011" }, komunikaty.Teksty);
				}
				Assert.Equal(DialogResult.Cancel, wynik);
			}

			CLDokumentSp faktura = Faktura(true);
			Odrzuc(faktura, "edUwagiFA");
			// Nothing reached the database: the remarks stay an empty string.
			Assert.Equal("", BazaDanych.Wartosc("SELECT uwagi FROM dokumenty_sp WHERE doksp_id = @DokId", faktura));

			// The remarks of a correction of a delivery invoice ('{') are checked as well.
			Odrzuc(CLDokumentSp.ZwrocDokumentSp((int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, uzyt_id, data_wystawienia) VALUES ('{', 'KFZ/1', 'Z', @KontrId, 1, '2024-03-02 10:00:00')", faktura)), "edUwagiDK");
		}

		[Fact]
		public void UwagiMMZWZZapisujaSie()
		{
			BazaDanych.Wstaw("INSERT INTO magazyny (nr_magazynu, nazwa, filia_id) VALUES (2, 'Magazyn 2', 1)");
			long wzId = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, uzyt_id, data_wystawienia) VALUES ('W', 'WZ/1/2024', 'Z', 1, '2024-03-01 10:00:00')");
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('BOS', 'F1', 'Filtr oleju')");
			BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, art_id, ilosc, cena, nr_stawki_vat) VALUES (@wzId, @artId, 2, 10, 1)", new { wzId, artId });
			new Zwrotnica.ZWDokument().WystawMM_Z_WZ((int)wzId, 1, 2, 1, 1);
			// The MM is looked up by kind 'M', the only document of that kind in the fresh
			// database.
			CLDokumentSp mm = CLDokumentSp.ZwrocDokumentSp(Convert.ToInt32(BazaDanych.Wartosc("SELECT doksp_id FROM dokumenty_sp WHERE rodzaj = 'M'")));

			DialogResult wynik = Pokaz(mm, FmDokumenty.TrybDokumentow.EDYCJA, o =>
			{
				Okna.Kontrolka(o, "edUwagiM").Text = "Na magazyn 2";
				Okna.Kliknij(o, "btZapisz");
			});

			Assert.Equal(DialogResult.OK, wynik);
			Assert.Equal("Na magazyn 2", BazaDanych.Wartosc("SELECT uwagi FROM dokumenty_sp WHERE doksp_id = @DokId", mm));
		}

		[Fact]
		public void ZamowienieDostawcyZapisaneBezSposobuPlatnosciMaPrzelew()
		{
			long kontrId = BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, f_nazwa) VALUES ('HURT', 'Hurtownia')");
			// The order is inserted with no nr_sposobu_platnosci, yet the form shows "Przelew" in
			// its payment method box.
			long zdId = BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, uzyt_id, data_wystawienia) VALUES ('Z', 'ZD/1/2024', 'Z', @kontrId, 1, '2024-03-01 10:00:00')",
				new { kontrId });
			string sposob = null;

			Pokaz(CLDokumentSp.ZwrocDokumentSp((int)zdId), FmDokumenty.TrybDokumentow.PRZEGLAD, o => sposob = Tekst(o, "cbSposobPlatnosciZD"));

			Assert.Equal("Przelew", sposob);
		}
	}
}
