/*
 * Checks the guard against a negative cash balance: after a single KP of 100 into register 1, a
 * withdrawal of exactly 100 is allowed and one of 100.01 is refused.
 */
using System;
using System.IO;
using SelroTro.MotoDB;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.Dokumenty.Tests
{
	public class KasaTests
	{
		[Fact]
		public void WyplataPonizejStanuKasyJestOdrzucona()
		{
			BazaDanych.Sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			CLKasa.WystawDokumentKP(0, "FV/1/2024", 100m, 1, 0, false, false, 1);

			Assert.True(CLKasa.SprawdzCzyKwNieSpowodujeStanuUjemnegoKasy(1, -100m).Status);
			Assert.False(CLKasa.SprawdzCzyKwNieSpowodujeStanuUjemnegoKasy(1, -100.01m).Status);
		}
	}
}
