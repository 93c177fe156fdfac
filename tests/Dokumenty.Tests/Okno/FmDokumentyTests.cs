using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmDokumentyTests : IDisposable
	{
		private readonly string folder = CLConfig.Folder;

		public FmDokumentyTests()
		{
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

		/// <summary>
		/// A sales document in preparation with one line, issued as the program issues it unless wystaw is false.
		/// </summary>
		private static int Dokument(string rodzaj, int uzyt = 1, bool wystaw = true)
		{
			int id = (int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, uzyt_id, data_wystawienia, nr_sposobu_platnosci) VALUES (@rodzaj, 'PRZYGOTOWANIE', 'Z', @uzyt, @data, 1)",
				new { rodzaj, uzyt, data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', @indeks, 'Filtr')", new { indeks = "D" + id });
			BazaDanych.Wstaw("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena) VALUES (@id, @artId, 2, 10)", new { id, artId });
			if (wystaw)
				CLDokumentSp.ZwrocDokumentSp(id).WystawDokumentSp(false, "", true, DateTime.MinValue, 1, false);
			return id;
		}

		private static int Magazynowy(string rodzaj)
		{
			return (int)BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, status, uzyt_id, data_wystawienia) VALUES (@rodzaj, @numer, 'W', 1, @data)",
				new { rodzaj, numer = rodzaj + "/1", data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
		}

		private static int Rezerwacja(string indeks)
		{
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			BazaDanych.Wykonaj("INSERT INTO artykuly (prefiks, indeks, nazwa, nr_stawki_vat) VALUES ('AB', @indeks, 'Filtr', 1)", new { indeks });
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, stan_calkowity) SELECT art_id, 1, 10 FROM artykuly WHERE indeks = @indeks", new { indeks });
			int dokId = 0;
			new ZWSprzedaz().ImportujArtykulDoKoszyka("AB", indeks, 2, "", 10m, 0, "F", 1, kontrId, kontrId, 1, 1, 1, 0, true, false, false, ref dokId, true, "");
			return dokId;
		}

		private static ContainerListView Lista(FmDokumenty fm) => (ContainerListView)Okna.Kontrolka(fm, "tvDokumenty");

		private static int[] Wiersze(FmDokumenty fm) => Lista(fm).Items.Cast<ContainerListViewItem>().Select(i => i.Id).ToArray();

		private static void Zaznacz(FmDokumenty fm, string nazwa, bool stan = true)
		{
			var pole = (ButtonBase)Okna.Kontrolka(fm, nazwa);
			if (pole is RadioButton)
				((RadioButton)pole).Checked = stan;
			else
				((CheckBox)pole).Checked = stan;
		}

		private static void Zakladka(FmDokumenty fm, string nazwa)
		{
			var zakladki = (TabControl)Okna.Kontrolka(fm, "tcDokumenty");
			zakladki.SelectedTab = (TabPage)Okna.Kontrolka(fm, nazwa);
		}

		private static FmDokumenty Otworz(Form glowne = null)
		{
			var fm = glowne == null ? new FmDokumenty(null) : (FmDokumenty)glowne.MdiChildren.Single();
			(glowne ?? fm).Show();
			CzekajNaOczekujace(fm);
			return fm;
		}

		/// <summary>
		/// The pending reservations that the window loads in the background are in before the test goes on.
		/// </summary>
		private static void CzekajNaOczekujace(FmDokumenty fm)
		{
			var watek = (BackgroundWorker)typeof(FmDokumenty).GetField("bwOczek", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fm);
			while (watek.IsBusy)
				Application.DoEvents();
		}

		/// <summary>
		/// The window opens on its first tab, the reservations, and lists the stored reservations, each by its number.
		/// </summary>
		[Fact]
		public void OtwarcieListujeDokumentyZakladki()
		{
			int a = Rezerwacja("1"), b = Rezerwacja("2");
			Dokument("F");
			using (var fm = Otworz())
			{
				Assert.Equal("pageRezerwacje", ((TabControl)Okna.Kontrolka(fm, "tcDokumenty")).SelectedTab.Name);
				Assert.Equal(new[] { a, b }, Wiersze(fm).OrderBy(i => i));
				Assert.All(Lista(fm).Items.Cast<ContainerListViewItem>(), w => Assert.Equal("PRZYGOTOWANIE", w.SubItems[0].Text));
			}
		}

		/// <summary>
		/// The invoices tab lists invoices or corrections by its kind options, and narrows them to those in preparation,
		/// to a date range and to the current user's; the receipts, WZ and PZ tabs list their own kinds.
		/// </summary>
		[Fact]
		public void ZakladkiIFiltryListujaSwojeDokumenty()
		{
			int fa = Dokument("F"), faInny = Dokument("F", 2), faPrzyg = Dokument("F", wystaw: false);
			int faStara = (int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, uzyt_id, data_wystawienia) VALUES ('F', 'FV/9/2020', 'W', 1, '2020-01-10 10:00:00')");
			int kor = CLDokumentSp.UtworzKorekteWPrzygotowaniu(fa, 1, 1).DokId;
			int pg = Dokument("G");
			int pz = Magazynowy("P"), zwrot = Magazynowy("B"), wz = Magazynowy("W");
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				Assert.Equal(new[] { fa, faInny, faPrzyg, faStara }, Wiersze(fm));
				Zaznacz(fm, "rbKorekty");
				Assert.Equal(new[] { kor }, Wiersze(fm));
				Zaznacz(fm, "rbFaktury");
				Zaznacz(fm, "cbTylkoWPrzygotFA");
				Assert.Equal(new[] { faPrzyg }, Wiersze(fm));
				Zaznacz(fm, "cbTylkoWPrzygotFA", false);

				Okna.PrzyOtwarciu<FmZakresDat>(okno => Okna.Kliknij(okno, "btOK"));
				Kliknij(fm, "btData");
				Assert.Equal(new[] { fa, faInny, faPrzyg }, Wiersze(fm));
				Zaznacz(fm, "chbTylkoMojeFaktury");
				Assert.Equal(new[] { fa, faPrzyg }, Wiersze(fm));

				Zakladka(fm, "pageParagony");
				Assert.Equal(new[] { pg }, Wiersze(fm));
				Zakladka(fm, "pageWZ");
				Assert.Equal(new[] { wz }, Wiersze(fm));
				Zakladka(fm, "pagePZ");
				Assert.Equal(new[] { pz, zwrot }, Wiersze(fm));
				Zaznacz(fm, "rbZwroty");
				Assert.Equal(new[] { zwrot }, Wiersze(fm));
			}
		}

		private static void Klawisz(Control kontrolka, Keys klawisz)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { new KeyEventArgs(klawisz) });
		}

		private static void Kliknij(FmDokumenty fm, string przycisk)
		{
			((ToolStripItem)typeof(FmDokumenty).GetField(przycisk, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fm)).PerformClick();
		}

		/// <summary>
		/// Printing a reservation on its tab issues it as a WZ with the next number of the series: it leaves the list
		/// of reservations, and the print server holds the WZ under its new number (WZ copies printed).
		/// </summary>
		[Fact]
		public void WydrukRezerwacjiWystawiaWz()
		{
			int rz = Rezerwacja("1");
			BazaDanych.Wykonaj("INSERT INTO ustawienia (klucz, wartosc) VALUES ('drukuj_kopie_wz', 'T')");
			using (var fm = Otworz())
			{
				Kliknij(fm, "btWydruk");
				Assert.Empty(Wiersze(fm));
			}
			string numer = "WZ/1/" + DateTime.Now.Year;
			Assert.Equal(new object[] { "W", numer, "W" }, BazaDanych.Tabela("SELECT rodzaj, numer, status FROM dokumenty_mag WHERE dokmag_id = @rz", new { rz }).Rows[0].ItemArray);
			string wydruk = Directory.GetFiles(CLConfig.Folder, rz + ".txt", SearchOption.AllDirectories).Single();
			Assert.StartsWith(numer, File.ReadAllLines(wydruk)[1]);
		}

		/// <summary>
		/// A number typed on the list goes to the number field; Enter brings the list to that document and selects it.
		/// </summary>
		[Fact]
		public void NumerWpisanyWPoluZnajdujeDokument()
		{
			int[] fa = Enumerable.Range(0, 5).Select(_ => Dokument("F")).ToArray();
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Lista(fm), new object[] { new KeyPressEventArgs('4') });
				var numer = (TextBox)Okna.Kontrolka(fm, "edNumer");
				Assert.Equal("4", numer.Text);
				Klawisz(numer, Keys.Enter);

				Assert.Equal(fa[3], Lista(fm).SelectedItems[0].Id);
				Assert.Equal("FV/4/" + DateTime.Now.Year, Lista(fm).SelectedItems[0].SubItems[0].Text);
			}
		}

		/// <summary>
		/// A click on the number column's header reloads the list with the rows by number, descending.
		/// </summary>
		[Fact]
		public void KlikniecieNaglowkaNumeruSortujeMalejaco()
		{
			int[] fa = Enumerable.Range(0, 3).Select(_ => Dokument("F")).ToArray();
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				var mysz = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
				foreach (string zdarzenie in new[] { "OnMouseDown", "OnMouseUp" })
					typeof(Control).GetMethod(zdarzenie, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Lista(fm), new object[] { mysz });

				Assert.Equal(Enumerable.Reverse(fa), Wiersze(fm));
			}
		}

		/// <summary>
		/// Ctrl+B shows the list's values net, a second Ctrl+B gross again.
		/// </summary>
		[Fact]
		public void CtrlBPrzelaczaWartosciNettoBrutto()
		{
			Dokument("F");
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				Klawisz(fm, Keys.Control | Keys.B);
				var wiersz = Lista(fm).Items[0];
				Assert.Equal(new[] { "20,00", "20,00" }, new[] { wiersz.SubItems[9].Text, wiersz.SubItems[22].Text });
				Klawisz(fm, Keys.Control | Keys.B);
				Assert.Equal("24,60", Lista(fm).Items[0].SubItems[9].Text);
			}
		}

		/// <summary>
		/// The list loads four pages of 40; moving down past the last loaded row loads the next page and drops the first,
		/// moving up past the first loads the page before.
		/// </summary>
		[Fact]
		public void ZejscieZaOstatniWierszLadujeNastepnaStrone()
		{
			int[] fa = null;
			BazaDanych.WTransakcji(() => fa = Enumerable.Range(0, 170).Select(_ => Dokument("F")).ToArray());
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				var lista = Lista(fm);
				Assert.Equal(fa.Take(160), Wiersze(fm));
				lista.SetItemSelected(lista.LastVisibleItem, true, true, true);
				Klawisz(lista, Keys.Down);

				Assert.Equal(fa.Skip(10), Wiersze(fm));
				Assert.Equal(fa[160], lista.SelectedItems[0].Id);
				lista.SetItemSelected(lista.FirstVisibleItem, true, true, true);
				Klawisz(lista, Keys.Up);
				Assert.Equal(fa.Take(160), Wiersze(fm));
				Assert.Equal(fa[9], lista.SelectedItems[0].Id);
			}
		}

		/// <summary>
		/// The details and the lines actions open their windows on the selected document.
		/// </summary>
		[Fact]
		public void SzczegolyIPozycjeOtwierajaWybranyDokument()
		{
			Dokument("F");
			int fa = Dokument("F");
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				var lista = Lista(fm);
				lista.SetItemSelected(lista.Items.Cast<ContainerListViewItem>().Single(i => i.Id == fa), true, true, true);
				string numer = null;
				Okna.PrzyOtwarciu<FmDokSzczegoly>(okno => { numer = Okna.Kontrolka(okno, "lbNumerFA").Text; okno.Close(); });
				Kliknij(fm, "btSzczegoly");
				Assert.Equal("FV/2/" + DateTime.Now.Year, numer);

				string[] pozycje = null;
				Okna.PrzyOtwarciu<FmPozycje>(okno =>
				{
					pozycje = ((ContainerListView)Okna.Kontrolka(okno, "tvPozycje")).Items.Cast<ContainerListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<object>().Select(t => t.ToString()))).ToArray();
					okno.Close();
				});
				Kliknij(fm, "btPozycje");
				Assert.Single(pozycje);
				Assert.Contains("D" + fa, pozycje[0]);
			}
		}

		/// <summary>
		/// In the main window of the start, cancelling an issued invoice shows who issued it, marks it cancelled and
		/// refreshes the list (open windows of the main window are told of it).
		/// </summary>
		[Fact]
		public void AnulowanieFakturyWOknieGlownymOdswiezaListe()
		{
			BazaDanych.Wykonaj("INSERT INTO uzytkownicy (uzyt_id, login, nazwisko_imie) VALUES (2, 'JAN', 'Jan Nowak')");
			int fa = Dokument("F", 2);
			using (var glowne = Program.OknoGlowne())
			{
				var fm = Otworz(glowne);
				Zakladka(fm, "pageFaktury");
				Lista(fm).SetItemSelected(Lista(fm).Items[0], true, true, true);
				string opis = null;
				Okna.PrzyOtwarciu<FmAnulowanie>(okno =>
				{
					opis = Okna.Kontrolka(okno, "lbDokument").Text;
					Okna.Kontrolka(okno, "edUwagi").Text = "Pomyłka";
					Okna.PrzyOtwarciu<FmListaLokalizacji>(zwroty => Okna.Kliknij(zwroty, "btOK"));
					Okna.Kliknij(okno, "btOK");
				});
				Kliknij(fm, "cmiAnuluj");

				Assert.EndsWith("Jan Nowak", opis);
				Assert.Equal("S", BazaDanych.Wartosc("SELECT status FROM dokumenty_sp WHERE doksp_id = @fa", new { fa }));
				Assert.Equal("S", Lista(fm).Items.Cast<ContainerListViewItem>().Single(i => i.Id == fa).SubItems[15].Text);
			}
		}

		/// <summary>
		/// The invoice made for a receipt on its tab has the receipt's values, both computed from its gross prices, and
		/// so are its corrections: of one line in the correction window, and the whole return.
		/// </summary>
		[Fact]
		public void FakturaDoParagonuIJejKorektyLiczaSieZCenBrutto()
		{
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa) VALUES ('K1', 'Klient')");
			int pa = (int)BazaDanych.Wstaw("INSERT INTO dokumenty_sp (rodzaj, numer, status, kontr_id, data_wystawienia) VALUES ('G', 'PRZYGOTOWANIE', 'Z', @kontrId, @data)",
				new { kontrId, data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
			int artId = (int)BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('AB', 'P1', 'Filtr')");
			BazaDanych.Wykonaj("INSERT INTO pozycje (doksp_id, art_id, ilosc, cena, nr_stawki_vat) VALUES (@pa, @artId, 2, 12.3, 1), (@pa, @artId, 3, 10.8, 2)", new { pa, artId });
			CLDokumentSp.ZwrocDokumentSp(pa).WystawDokumentSp(false, "", true, DateTime.MinValue, 1, false);
			var wartosci = "SELECT netto, vat FROM dokumenty_sp WHERE doksp_id = @id";
			int fa = 0;
			using (var komunikaty = new OknaKomunikatow(DialogResult.No))
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageParagony");
				Lista(fm).SetItemSelected(Lista(fm).Items[0], true, true, true);
				Kliknij(fm, "btFakturaParagonowa");

				Assert.Equal(new object[] { 50m, 7m }, BazaDanych.Tabela(wartosci, new { id = pa }).Rows[0].ItemArray);
				fa = Convert.ToInt32(BazaDanych.Wartosc("SELECT doksp_id FROM dokumenty_sp WHERE rodzaj = 'F' AND id_powiazanego = @pa", new { pa }));
				Assert.Equal(new object[] { 50m, 7m }, BazaDanych.Tabela(wartosci, new { id = fa }).Rows[0].ItemArray);

				Zakladka(fm, "pageFaktury");
				Lista(fm).SetItemSelected(Lista(fm).Items.Cast<ContainerListViewItem>().Single(i => i.Id == fa), true, true, true);
				Okna.PrzyOtwarciu<FmKorekta>(okno =>
				{
					Okna.PrzyOtwarciu<FmEdycjaPozKor>(o =>
					{
						((NumericUpDown)Okna.Kontrolka(o, "edIlosc")).Value = 1;
						Okna.Kliknij(o, "btZapisz");
					});
					Okna.Kliknij(okno, "btKoryguj");
					Okna.Kliknij(okno, "btZamknij");
				});
				Kliknij(fm, "btNowaKorekta");
				int korekta = Convert.ToInt32(BazaDanych.Wartosc("SELECT doksp_id FROM dokumenty_sp WHERE rodzaj = 'K' AND status = 'Z'"));
				Assert.Equal(new object[] { -10m, -2.3m }, BazaDanych.Tabela(wartosci, new { id = korekta }).Rows[0].ItemArray);

				Kliknij(fm, "btKorektyDlaFA");
				Lista(fm).SetItemSelected(Lista(fm).Items.Cast<ContainerListViewItem>().Single(i => i.Id == fa), true, true, true);
				Okna.PrzyOtwarciu<FmDokSzczegoly>(okno => Okna.Kliknij(okno, "btZapisz"));
				Kliknij(fm, "cmiZwrotCalosci");
			}
			int zwrot = Convert.ToInt32(BazaDanych.Wartosc("SELECT doksp_id FROM dokumenty_sp WHERE rodzaj = 'K' AND status = 'W'"));
			Assert.Equal(new object[] { -50m, -7m }, BazaDanych.Tabela(wartosci, new { id = zwrot }).Rows[0].ItemArray);
		}

		/// <summary>
		/// The whole return of the selected invoice stores the title and the factor typed in its details.
		/// </summary>
		[Fact]
		public void ZwrotCalosciZapisujeTytulIFaktorKorekty()
		{
			int fa = Dokument("F");
			BazaDanych.Wstaw("INSERT INTO faktorzy (nr_faktora, nazwa) VALUES (3, 'Faktor')");
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				var lista = Lista(fm);
				lista.SetItemSelected(lista.Items.Cast<ContainerListViewItem>().Single(i => i.Id == fa), true, true, true);
				Okna.PrzyOtwarciu<FmDokSzczegoly>(okno =>
				{
					Okna.Kontrolka(okno, "edTytulKorekty").Text = "Zwrot całości";
					((ComboBox)Okna.Kontrolka(okno, "cbFaktorFK")).SelectedValue = 3;
					Okna.Kliknij(okno, "btZapisz");
				});
				Kliknij(fm, "cmiZwrotCalosci");
			}

			var korekta = BazaDanych.Tabela("SELECT status, tytul_korekty, nr_faktora FROM dokumenty_sp WHERE id_powiazanego = @fa", new { fa }).Rows.Cast<System.Data.DataRow>().Single();
			Assert.Equal("W", korekta["status"]);
			Assert.Equal("Zwrot całości", korekta["tytul_korekty"]);
			Assert.Equal(3, Convert.ToInt32(korekta["nr_faktora"]));
		}

		/// <summary>
		/// An issued invoice, printed and then mailed as a PDF: the mail holds the PDF, and the PDF written beside the
		/// program is removed once the mail is sent.
		/// </summary>
		[Fact]
		public void MailZPdfFakturyUsuwaPlikPoWyslaniu()
		{
			int fa = Dokument("F");
			int kontrId = (int)BazaDanych.Wstaw("INSERT INTO kontrahenci (skrot, nazwa, email_1) VALUES ('K1', 'Klient', 'klient@example.com')");
			BazaDanych.Wykonaj("UPDATE dokumenty_sp SET kontr_id = @kontrId WHERE doksp_id = @fa", new { kontrId, fa });
			string pdf = Path.Combine(Application.StartupPath, "FV_1_" + DateTime.Now.Year + ".pdf");
			using (var komunikaty = new OknaKomunikatow(DialogResult.Yes))
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageFaktury");
				Lista(fm).SetItemSelected(Lista(fm).Items[0], true, true, true);
				Kliknij(fm, "btWydruk");
				Kliknij(fm, "btWyslijMailZPdf");
				for (var koniec = DateTime.Now.AddSeconds(5); File.Exists(pdf) && DateTime.Now < koniec; )
					Application.DoEvents();
			}

			Assert.False(File.Exists(pdf));
			string eml = File.ReadAllText(Directory.GetFiles(Path.Combine(CLConfig.Folder, "uslugi", "poczta"), "*.eml").Single());
			Assert.Contains(Path.GetFileName(pdf), eml);
		}

		/// <summary>
		/// The ZD action on a PZ lists that PZ's returns; a second click leaves that view for the PZ tab and its list.
		/// </summary>
		[Fact]
		public void WyjscieZWidokuZdDlaPzWracaDoListyPz()
		{
			int pz = Magazynowy("P"), zd = Dokument("Z");
			int pozPz = (int)BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, art_id, ilosc) SELECT @pz, art_id, 2 FROM pozycje WHERE doksp_id = @zd", new { pz, zd });
			BazaDanych.Wykonaj("UPDATE pozycje SET poz_id_zrodla = @pozPz WHERE doksp_id = @zd", new { pozPz, zd });
			using (var komunikaty = new OknaKomunikatow())
			using (var fm = Otworz())
			{
				Zakladka(fm, "pagePZ");
				Kliknij(fm, "btZddoPz");
				Assert.Equal(new[] { zd }, Wiersze(fm));
				Kliknij(fm, "btZddoPz");

				Assert.Empty(komunikaty.Teksty);
				Assert.Equal("pagePZ", ((TabControl)Okna.Kontrolka(fm, "tcDokumenty")).SelectedTab.Name);
				Assert.Equal(new[] { pz }, Wiersze(fm));
			}
		}

		/// <summary>
		/// With no customer and no row selected, the reservations and the WZ management actions and a double click on
		/// the empty pending reservations do nothing.
		/// </summary>
		[Fact]
		public void AkcjeBezWybranegoWierszaNicNieRobia()
		{
			using (var fm = Otworz())
			{
				Kliknij(fm, "btRezerwacje");
				Zaznacz(fm, "rbRezOczekujace");
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Lista(fm), new object[] { EventArgs.Empty });
				Zakladka(fm, "pageWZ");
				Kliknij(fm, "btWZ");

				Assert.Empty(Wiersze(fm));
			}
		}

		/// <summary>
		/// "No contractor" in the change of a WZ's contractor clears its contractor and its route.
		/// </summary>
		[Fact]
		public void BezKontrahentaCzysciKontrahentaWz()
		{
			int wz = Magazynowy("W");
			BazaDanych.Wykonaj("INSERT INTO kontrahenci (kontr_id, skrot, nazwa, f_miejscowosc) VALUES (5, 'K5', 'Klient', 'Opole')");
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET kontr_id = 5, trasa = 'Opole' WHERE dokmag_id = @wz", new { wz });
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageWZ");
				Lista(fm).SetItemSelected(Lista(fm).Items[0], true, true, true);
				Okna.PrzyOtwarciu<FmWyborKontr>(okno => Okna.Kliknij(okno, "btBezKontrahenta"));
				Kliknij(fm, "cmiZmienKontrahenta");
			}
			Assert.Equal(new object[] { 0L, "" }, BazaDanych.Tabela("SELECT kontr_id, trasa FROM dokumenty_mag WHERE dokmag_id = @wz", new { wz }).Rows[0].ItemArray);
		}

		/// <summary>
		/// "No contractor" in the change of a pending reservation line's contractor takes the line off its contractor.
		/// </summary>
		[Fact]
		public void BezKontrahentaCzysciKontrahentaOczekujacej()
		{
			Rezerwacja("1");
			int dokId = 0;
			new ZWSprzedaz().ImportujArtykulDoKoszyka("AB", "1", 20, "", 10m, 0, "F", 1, 1, 1, 1, 1, 1, 0, true, false, false, ref dokId, true, "");
			using (new OknaKomunikatow(DialogResult.No))
			using (var fm = Otworz())
			{
				Zaznacz(fm, "rbRezOczekujace");
				CzekajNaOczekujace(fm);
				Lista(fm).SetItemSelected(Lista(fm).Items[0], true, true, true);
				Okna.PrzyOtwarciu<FmWyborKontr>(okno => Okna.Kliknij(okno, "btBezKontrahenta"));
				Kliknij(fm, "cmiZmienKontrahenta");
			}
			Assert.Equal(0L, BazaDanych.Wartosc("SELECT p.kontr_id FROM oczekujace o JOIN pozycje p ON p.poz_id = o.oczek_id"));
		}

		/// <summary>
		/// Once the totals panel of the WZ to invoice hides again, the list ends where the panel ended.
		/// </summary>
		[Fact]
		public void UkrytePodsumowanieOddajeMiejsceLiscie()
		{
			using (var fm = Otworz())
			{
				Zakladka(fm, "pageWZ");
				Zaznacz(fm, "cbTylkoDoFakt");
				Zaznacz(fm, "cbTylkoDoFakt", false);
				Assert.Equal(Okna.Kontrolka(fm, "panPodsumowanie").Bottom, Okna.Kontrolka(fm, "pnlTabControl").Bottom);
			}
		}

		/// <summary>
		/// Without the discount right the reservation's details hide the discount column alone, the prices stay.
		/// </summary>
		[Fact]
		public void SzczegolyRezerwacjiBezPrawaRabatuPokazujaCeny()
		{
			BazaDanych.Wykonaj("DELETE FROM prawa WHERE kod = 'PRC'");
			using (var fm = Otworz())
			{
				var kolumny = ((ContainerListView)Okna.Kontrolka(fm, "szczegolyRezerwacjiContainerListView")).Columns;
				Assert.True(kolumny[5].Visible);
				Assert.False(kolumny[11].Visible);
			}
		}

		/// <summary>
		/// Mailing a reservation with status I closes that reservation, not the rows checked in the list, and takes the
		/// customer's addresses with a trailing separator; the send itself fails, as no mail server answers here, and its
		/// CSV file is removed.
		/// </summary>
		[Fact]
		public void MailRezerwacjiZamykaWysylanaRezerwacje()
		{
			int a = Rezerwacja("1"), b = Rezerwacja("2");
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET status = 'I' WHERE dokmag_id = @a", new { a });
			BazaDanych.Wykonaj("UPDATE kontrahenci SET email_1 = 'klient@example.com;'");
			var status = "SELECT status FROM dokumenty_mag WHERE dokmag_id = @id";
			object statusB = BazaDanych.Wartosc(status, new { id = b });
			Exception blad;
			using (var komunikaty = new OknaKomunikatow(DialogResult.Yes))
			using (var fm = Otworz())
			{
				Lista(fm).Items.Cast<ContainerListViewItem>().Single(i => i.Id == b).CheckBoxState = CheckState.Checked;
				Lista(fm).SetItemSelected(Lista(fm).Items.Cast<ContainerListViewItem>().Single(i => i.Id == a), true, true, true);
				blad = Record.Exception(() => typeof(FmDokumenty).GetMethod("btMail_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, new object[] { null, null }));
			}
			Assert.IsType<System.Net.Mail.SmtpException>(blad.InnerException);
			Assert.Empty(Directory.GetFiles(Environment.CurrentDirectory, "*K1.csv"));
			Assert.Equal("W", BazaDanych.Wartosc(status, new { id = a }));
			Assert.Equal(statusB, BazaDanych.Wartosc(status, new { id = b }));
		}

		/// <summary>
		/// A row refilled after its document's red flag was cleared (a PZ, which the delete keeps and reloads) loses
		/// its red number.
		/// </summary>
		[Fact]
		public void PrzeladowanyWierszTraciDawneKolory()
		{
			int pz = Magazynowy("P");
			BazaDanych.Wykonaj("UPDATE dokumenty_mag SET znacznik = 4 WHERE dokmag_id = @pz", new { pz });
			using (var komunikaty = new OknaKomunikatow(DialogResult.Yes))
			using (var fm = Otworz())
			{
				Zakladka(fm, "pagePZ");
				var wiersz = Lista(fm).Items[0];
				Assert.Equal(Color.Red, wiersz.SubItems[0].ForeColor);
				BazaDanych.Wykonaj("UPDATE dokumenty_mag SET znacznik = 0 WHERE dokmag_id = @pz", new { pz });
				Lista(fm).SetItemSelected(wiersz, true, true, true);
				Kliknij(fm, "btUsun");

				Assert.NotEqual(Color.Red, wiersz.SubItems[0].ForeColor);
			}
		}

		/// <summary>
		/// Leaving a reservation's edit frees it: a reservation that no basket module opens is unlocked, and after the
		/// edit of a pending line is cancelled the list refreshes again.
		/// </summary>
		[Fact]
		public void PorzuconaEdycjaRezerwacjiJaZwalnia()
		{
			int rz = Rezerwacja("1"), dokId = 0;
			var sprzedaz = new ZWSprzedaz();
			sprzedaz.ImportujArtykulDoKoszyka("AB", "1", 20, "", 10m, 0, "F", 1, 1, 1, 1, 1, 1, 0, true, false, false, ref dokId, true, "");
			using (var fm = Otworz())
			{
				Lista(fm).SetItemSelected(Lista(fm).Items.Cast<ContainerListViewItem>().Single(i => i.Id == rz), true, true, true);
				Kliknij(fm, "btPozycje");
				Assert.Equal(0L, BazaDanych.Wartosc("SELECT edycja_id FROM dokumenty_mag WHERE dokmag_id = @rz", new { rz }));

				Zaznacz(fm, "rbRezOczekujace");
				CzekajNaOczekujace(fm);
				Lista(fm).SetItemSelected(Lista(fm).Items[0], true, true, true);
				Okna.PrzyOtwarciu<FmEdycjaPozycji>(okno => Okna.Kliknij(okno, "btAnuluj"));
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Lista(fm), new object[] { EventArgs.Empty });
				sprzedaz.ImportujArtykulDoKoszyka("AB", "1", 1, "", 10m, 0, "F", 1, 1, 1, 1, 1, 1, 0, true, false, false, ref dokId, true, "");
				typeof(FmDokumenty).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, new object[] { null, null });
				CzekajNaOczekujace(fm);

				Assert.Equal(2, Wiersze(fm).Length);
			}
		}

		/// <summary>
		/// The start makes the missing database from the schema (in the settings folder) and reads the current user
		/// from the local setting.
		/// </summary>
		[Fact]
		public void StartZakladaBazeICzytaUzytkownika()
		{
			BazaDanych.Sciezka = null;

			Assert.True(Program.Przygotuj());
			Assert.True(File.Exists(Path.Combine(CLConfig.Folder, "Dokumenty.db")));
			Assert.Equal("ADMIN", CLUzytkownik.Uzytkownik.Login);
		}

		/// <summary>
		/// With a login that the users table lacks, the start says so and opens no window.
		/// </summary>
		[Fact]
		public void StartZNieznanymUzytkownikiemOdmawia()
		{
			CLConfig.ZapiszKlucz("Uzytkownik", "NIKT");
			var przed = Application.OpenForms.Cast<Form>().ToList();
			bool okno = false;
			using (var komunikaty = new OknaKomunikatow())
			using (var zegar = new Timer { Interval = 50 })
			{
				zegar.Tick += (s, e) => Application.OpenForms.OfType<FmDokumenty>().ToList().ForEach(f => { okno = true; f.Close(); });
				zegar.Start();
				Program.Main();

				Assert.Contains("NIKT", Assert.Single(komunikaty.Teksty));
			}
			Assert.False(okno);
			Assert.Empty(Application.OpenForms.Cast<Form>().Except(przed));
		}
	}
}
