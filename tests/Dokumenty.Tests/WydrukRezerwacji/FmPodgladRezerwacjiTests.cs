/*
 * Opens the reservation print preview over one reservation with one line and checks the report's
 * data sources: the header, the line, and the settings driven by the form's check boxes. Values
 * are captured in the Shown handler, and the assertions run after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelroTro.Dokumenty.WydrukRezerwacji;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class FmPodgladRezerwacjiTests
	{
		/// <summary>
		/// Single throws unless exactly one data source has this name and it holds exactly one
		/// item.
		/// </summary>
		private static T Zrodlo<T>(ReportViewer podglad, string nazwa)
		{
			return ((IEnumerable<T>)podglad.LocalReport.DataSources.Single(z => z.Name == nazwa).Value).Single();
		}

		[Fact]
		public void PodgladDajeNaglowekPozycjeIUstawieniaZPolWyboru()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLUzytkownik.Uzytkownik = CLUzytkownik.ZaladujUzytkownika("ADMIN");
			long artId = BazaDanych.Wstaw("INSERT INTO artykuly (prefiks, indeks, nazwa) VALUES ('BOS', '0986', 'Klocki hamulcowe')");
			BazaDanych.Wykonaj("INSERT INTO stany (art_id, nr_magazynu, lokalizacja) VALUES (@artId, 1, 'A-01-02')", new { artId });
			// An empty route is shown as "Brak" in the header, and the remarks gain the "Uwagi: "
			// prefix.
			long dokId = BazaDanych.Wstaw("INSERT INTO dokumenty_mag (rodzaj, numer, uzyt_id, data_wystawienia, trasa, uwagi) VALUES ('X', 'RZ/5/2024', 1, '2024-03-01 10:00:00', '', 'Odbiór jutro')");
			BazaDanych.Wstaw("INSERT INTO pozycje (dokmag_id, art_id, ilosc, cena, podstawowa_cena_zbytu, nr_stawki_vat, uzyt_id) VALUES (@dokId, @artId, 2, 2.50, 3.10, 1, 1)", new { dokId, artId });

			using (var fm = new FmPodgladRezerwacji(CLDokumentMag.ZwrocDokumentMag((int)dokId)))
			{
				var podglad = (ReportViewer)fm.Controls.Find("reportViewer1", true).Single();
				RezerwacjaNaglowek naglowek = null;
				PozycjaRezerwacji pozycja = null;
				bool cenaPrzed = false, cenaPo = true;
				// Sources are read once the form is shown, and the handler closes the form itself
				// so that ShowDialog returns.
				fm.Shown += (s, e) =>
				{
					naglowek = Zrodlo<RezerwacjaNaglowek>(podglad, "RezerwacjaNaglowek");
					pozycja = Zrodlo<PozycjaRezerwacji>(podglad, "PozycjaRezerwacji");
					// Price visibility is read before and after cbCena is unticked and must go
					// from true to false; cenaPo starts true, so a missing update fails the test.
					cenaPrzed = Zrodlo<UstawieniaRaportuWydrukuRezerwacji>(podglad, "UstawieniaRaportu").WidocznoscCena;
					((CheckBox)fm.Controls.Find("cbCena", true).Single()).Checked = false;
					cenaPo = Zrodlo<UstawieniaRaportuWydrukuRezerwacji>(podglad, "UstawieniaRaportu").WidocznoscCena;
					fm.Close();
				};
				fm.ShowDialog();

				Assert.Equal("RZ/5/2024", naglowek.NumerRezerwacji);
				Assert.Equal("Brak", naglowek.Trasa);
				Assert.Equal("Uwagi: Odbiór jutro", naglowek.Uwagi);
				Assert.Equal("0986", pozycja.Indeks);
				Assert.Equal("A-01-02", pozycja.Lokalizacja);
				Assert.Equal(2m, pozycja.Ilosc);
				Assert.True(cenaPrzed);
				Assert.False(cenaPo);
			}
			// The static current user is cleared so it does not reach later tests.
			CLUzytkownik.Uzytkownik = null;
		}
	}
}
