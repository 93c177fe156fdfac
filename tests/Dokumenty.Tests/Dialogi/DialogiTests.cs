/*
 * Drives the program's small dialogs as a user would and checks what each hands back. A dialog the
 * test creates itself is opened through Pokaz, which runs the steps once the form has shown. A
 * dialog opened inside a static method of the form's class is reached through Okna.PrzyOtwarciu,
 * registered before that call because the call blocks until the dialog closes. Tests that read or
 * write rows first point the database at a new file with NowaBaza.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.MotoDB;
using SelroTro.Slowniki;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class DialogiTests
	{
		/// <summary>
		/// Runs the action from the form's Shown handler, so it acts inside ShowDialog's modal
		/// loop, and gives back what ShowDialog returns.
		/// </summary>
		private static DialogResult Pokaz(Form okno, Action akcja)
		{
			okno.Shown += (s, e) =>
			{
				akcja();
				// When the action did not end the dialog, as when a check refuses OK, the form is
				// closed here; without this ShowDialog would never return and the test would hang.
				if (okno.DialogResult == DialogResult.None)
					okno.Close();
			};
			return okno.ShowDialog();
		}

		private static void NowaBaza()
		{
			// A new GUID-named file under the temp folder, so rows written by one test never reach
			// another.
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		}

		[Fact]
		public void ZakresDatOddajeWybraneDaty()
		{
			using (var fm = new FmZakresDat())
			{
				var wynik = Pokaz(fm, () =>
				{
					((DateTimePicker)Okna.Kontrolka(fm, "dpOd")).Value = new DateTime(2024, 3, 1);
					((DateTimePicker)Okna.Kontrolka(fm, "dpDo")).Value = new DateTime(2024, 3, 31);
					Okna.Kliknij(fm, "btOK");
				});
				Assert.Equal(DialogResult.OK, wynik);
				Assert.Equal(new DateTime(2024, 3, 1), fm.ZwrocDateOd());
				Assert.Equal(new DateTime(2024, 3, 31), fm.ZwrocDateDo());
			}
		}

		[Fact]
		public void ZakresDatKonczacySiePrzedPoczatkiemNieDaSieZatwierdzic()
		{
			using (var fm = new FmZakresDat())
			{
				// The end date is set earlier than the start, 1 to 31 March reversed, so OK must
				// be refused.
				var wynik = Pokaz(fm, () =>
				{
					((DateTimePicker)Okna.Kontrolka(fm, "dpDo")).Value = new DateTime(2024, 3, 1);
					((DateTimePicker)Okna.Kontrolka(fm, "dpOd")).Value = new DateTime(2024, 3, 31);
					Okna.Kliknij(fm, "btOK");
				});
				Assert.NotEqual(DialogResult.OK, wynik);
			}
		}

		[Fact]
		public void FiltrUwagOddajeTekstBezSpacjiAPustegoNiePrzyjmuje()
		{
			using (var fm = new FmFiltrUwagi())
			{
				Assert.NotEqual(DialogResult.OK, Pokaz(fm, () =>
				{
					Okna.Kontrolka(fm, "edFiltr").Text = "   ";
					Okna.Kliknij(fm, "btOK");
				}));
			}
			using (var fm = new FmFiltrUwagi())
			{
				Assert.Equal(DialogResult.OK, Pokaz(fm, () =>
				{
					// Spaces around the filter are trimmed: " pilne " comes back as "pilne", while
					// spaces alone were refused above.
					Okna.Kontrolka(fm, "edFiltr").Text = " pilne ";
					Okna.Kliknij(fm, "btOK");
				}));
				Assert.Equal("pilne", fm.ZwrocFiltr());
			}
		}

		[Fact]
		public void AnulowanieOddajePowodIWyborKoszyka()
		{
			NowaBaza();
			using (var fm = new FmAnulowanie("FV/1/2024", "01.03.2024", "", false, false, 1))
			{
				Assert.Equal(DialogResult.OK, Pokaz(fm, () =>
				{
					Okna.Kontrolka(fm, "edUwagi").Text = "Pomyłka w cenie";
					((CheckBox)Okna.Kontrolka(fm, "cbDoKoszyka")).Checked = true;
					Okna.Kliknij(fm, "btOK");
				}));
				Assert.Equal("Pomyłka w cenie", fm.ZwrocUwagi());
				Assert.True(fm.do_koszyka);
			}
		}

		[Fact]
		public void AnulowanieBezPowoduNieDaSieZatwierdzic()
		{
			NowaBaza();
			using (var fm = new FmAnulowanie("FV/1/2024", "01.03.2024", "", false, false, 1))
			{
				Assert.NotEqual(DialogResult.OK, Pokaz(fm, () => Okna.Kliknij(fm, "btOK")));
			}
		}

		[Fact]
		public void FakturaDoParagonuNieOddajeTowaruDoKoszyka()
		{
			NowaBaza();
			// Only the fifth argument differs from the tests above, true here; with it do_koszyka
			// stays false even though the box is checked and OK clicked.
			using (var fm = new FmAnulowanie("FV/1/2024", "01.03.2024", "", false, true, 1))
			{
				Pokaz(fm, () =>
				{
					Okna.Kontrolka(fm, "edUwagi").Text = "Zwrot";
					((CheckBox)Okna.Kontrolka(fm, "cbDoKoszyka")).Checked = true;
					Okna.Kliknij(fm, "btOK");
				});
				Assert.False(fm.do_koszyka);
			}
		}

		[Fact]
		public void AdnotacjeOddajaWybranaANicNieWybraneToNull()
		{
			NowaBaza();
			// One annotation row, so the dialog's list has an item at index 0 to pick.
			BazaDanych.Wstaw("INSERT INTO adnotacje (rodzaj, nazwa, tekst) VALUES ('F', 'Odwrotne obciążenie', 'Odwrotne obciążenie')");
			using (var fm = new FmAdnotacje(true, 0))
			{
				// OK with nothing selected gives WybranaAdnotacja null rather than the only row.
				Pokaz(fm, () => Okna.Kliknij(fm, "btOK"));
				Assert.Null(fm.WybranaAdnotacja);
			}
			using (var fm = new FmAdnotacje(true, 0))
			{
				Pokaz(fm, () =>
				{
					((ListView)Okna.Kontrolka(fm, "lvAdnotacje")).Items[0].Selected = true;
					Okna.Kliknij(fm, "btOK");
				});
				Assert.Equal("Odwrotne obciążenie", fm.WybranaAdnotacja.Nazwa);
			}
		}

		[Fact]
		public void WyborLiczbyZOgraniczeniemNieOddajeWiecejNizMaksimum()
		{
			// Registered before FormShow, which opens the dialog itself and blocks until it
			// closes; the timer finds the shown form and acts inside its loop.
			Okna.PrzyOtwarciu<FmWyborLiczby>(fm =>
			{
				Okna.Kontrolka(fm, "edLiczba").Text = "7";
				Okna.Kliknij(fm, "btOK");
			});
			// 7 is typed but 5 comes back, with DlgResult still OK, so the value is held to the
			// limit rather than refused.
			Assert.Equal(5, FmWyborLiczby.FormShow(5, 0, "Ilość:", true, 5));
			Assert.Equal(DialogResult.OK, FmWyborLiczby.DlgResult);
		}

		[Fact]
		public void WyborLiczbyAnulowanyDajeZero()
		{
			Okna.PrzyOtwarciu<FmWyborLiczby>(fm => Okna.Kliknij(fm, "btAnuluj"));
			// Cancelling yields 0 whatever value the dialog was opened with, here 12.5; DlgResult
			// is a static member read after the call.
			Assert.Equal(0, FmWyborLiczby.FormShow(12.5m, 2, "Koszt transportu:", false, 0));
			Assert.Equal(DialogResult.Cancel, FmWyborLiczby.DlgResult);
		}

		[Fact]
		public void DataSprzedazyInnaNizDzisiejszaWracaADzisiejszaNie()
		{
			Okna.PrzyOtwarciu<FmWyborDaty>(fm =>
			{
				((DateTimePicker)Okna.Kontrolka(fm, "dpData")).Value = DateTime.Today.AddDays(-3);
				Okna.Kliknij(fm, "btOK");
			});
			Assert.Equal(DateTime.Today.AddDays(-3), FmWyborDaty.ZwrocDateSprzedazyMP("F"));

			// OK with the picker left as it opened gives DateTime.MinValue rather than a date.
			Okna.PrzyOtwarciu<FmWyborDaty>(fm => Okna.Kliknij(fm, "btOK"));
			Assert.Equal(DateTime.MinValue, FmWyborDaty.ZwrocDateSprzedazyMP("F"));
		}

		[Fact]
		public void ListaDostawcowOddajeZaznaczonychKazdegoRaz()
		{
			// Supplier 7 appears twice, and the list shows two items, so rows are merged by id.
			var oczekujace = new DataTable();
			oczekujace.Columns.Add("id_dostawcy_wiodacego", typeof(int));
			oczekujace.Columns.Add("skrot");
			oczekujace.Rows.Add(7, "INTERCARS");
			oczekujace.Rows.Add(9, "AUTOPARTNER");
			oczekujace.Rows.Add(7, "INTERCARS");
			using (var fm = new FmListaDostawcow(oczekujace))
			{
				Pokaz(fm, () =>
				{
					var lista = (CheckedListBox)Okna.Kontrolka(fm, "lbDostawcy");
					Assert.Equal(2, lista.Items.Count);
					// Unchecking item 0, supplier 7, leaves only 9 in the result, so the other
					// item starts checked.
					lista.SetItemChecked(0, false);
					Okna.Kliknij(fm, "btOK");
				});
				Assert.Equal(new[] { 9 }, fm.ZwrocListeDostawcow());
			}
		}

		[Fact]
		public void ListaDostawcowBezZaznaczonegoNieDaSieZatwierdzic()
		{
			var oczekujace = new DataTable();
			oczekujace.Columns.Add("id_dostawcy_wiodacego", typeof(int));
			oczekujace.Columns.Add("skrot");
			oczekujace.Rows.Add(7, "INTERCARS");
			using (var fm = new FmListaDostawcow(oczekujace))
			{
				// With its only supplier unchecked nothing is chosen, and OK is refused.
				Assert.NotEqual(DialogResult.OK, Pokaz(fm, () =>
				{
					((CheckedListBox)Okna.Kontrolka(fm, "lbDostawcy")).SetItemChecked(0, false);
					Okna.Kliknij(fm, "btOK");
				}));
			}
		}

		[Fact]
		public void RodzajWydrukuBruttoDajeB()
		{
			Okna.PrzyOtwarciu<FmPrintKind>(fm =>
			{
				((RadioButton)Okna.Kontrolka(fm, "rbBrutto")).Checked = true;
				Okna.Kliknij(fm, "btOK");
			});
			Assert.Equal("B", FmPrintKind.GetProformaPrintKind().GetString());
		}

		[Fact]
		public void PobieranieFakturInnychDostawcowToNieSelroTro()
		{
			using (var fm = new FmOnlineInvoices())
			{
				Pokaz(fm, () =>
				{
					((RadioButton)Okna.Kontrolka(fm, "rbInni")).Checked = true;
					Okna.Kliknij(fm, "btOK");
				});
				Assert.False(fm.IsSelroTro());
			}
		}
	}
}
