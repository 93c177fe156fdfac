using System;
using SelroTro.Ogolne.Pozycje;

namespace SelroTro.Obliczenia
{
	/// <summary>
	/// The calculated values of one document line: prices after the discount (skonto), net, VAT and gross
	/// values in the document's currency and in PLN. A correction line's values are the differences between
	/// after and before. The values come from CLObliczenia.WykonajObliczenia.
	/// </summary>
	public class CLPozycjaObl
	{
		private readonly decimal procentVat;
		private readonly bool cenaBrutto;
		private readonly decimal cenaBruttoPrzedKorektaSkonto;

		/// <param name="oznaczenie">"B": the price is gross (receipts), otherwise net</param>
		/// <param name="skasowana">a deleted line: shown, but left out of the sums</param>
		/// <param name="bezSkonta">the discount does not apply to the line</param>
		public CLPozycjaObl(decimal cena, decimal ilosc, decimal procentVat, string oznaczenie, decimal cenaPrzedKorekta, decimal iloscPrzedKorekta,
			decimal skonto, bool skasowana, bool bezSkonta)
		{
			this.procentVat = procentVat;
			cenaBrutto = oznaczenie == "B";
			Ilosc = ilosc;
			IloscPrzedKorekta = iloscPrzedKorekta;
			Skasowana = skasowana;
			decimal procentSkonta = bezSkonta ? 0 : skonto;
			CenaNettoSkonto = Netto(cena.ApplySkonto(procentSkonta));
			CenaNettoPrzedKorektaSkonto = Netto(cenaPrzedKorekta.ApplySkonto(procentSkonta));
			CenaBruttoSkonto = cenaBrutto ? cena.ApplySkonto(procentSkonta) : Zaokraglij(CenaNettoSkonto * (100 + procentVat) / 100);
			cenaBruttoPrzedKorektaSkonto = cenaBrutto ? cenaPrzedKorekta.ApplySkonto(procentSkonta) : Zaokraglij(CenaNettoPrzedKorektaSkonto * (100 + procentVat) / 100);
		}

		public decimal Ilosc { get; }
		public decimal IloscPrzedKorekta { get; }
		public bool Skasowana { get; }
		public decimal ProcentVat => procentVat;
		public decimal CenaNettoSkonto { get; }
		public decimal CenaNettoPrzedKorektaSkonto { get; }
		public decimal CenaBruttoSkonto { get; }

		public decimal WartoscBruttoSkonto { get; private set; }
		public decimal WartoscNettoSkonto { get; private set; }
		public decimal WartoscVatSkonto { get; private set; }
		public decimal WartoscNettoSkontoPLN { get; private set; }
		public decimal WartoscVatSkontoPLN { get; private set; }
		public decimal WartoscBruttoSkontoPLN => WartoscNettoSkontoPLN + WartoscVatSkontoPLN;

		private decimal Netto(decimal cena)
		{
			return cenaBrutto ? Zaokraglij(cena * 100 / (100 + procentVat)) : cena;
		}

		internal static decimal Zaokraglij(decimal wartosc)
		{
			return Math.Round(wartosc, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// The line's values at the rate kurs. A correction's values are after minus before. cenaWPln: PLN from the
		/// price converted first (PZ after the change of currency calculation), otherwise from the value.
		/// </summary>
		internal void Oblicz(decimal kurs, bool korekta, bool cenaWPln)
		{
			WartoscBruttoSkonto = Zaokraglij(Ilosc * CenaBruttoSkonto) - (korekta ? Zaokraglij(IloscPrzedKorekta * cenaBruttoPrzedKorektaSkonto) : 0);
			WartoscNettoSkonto = Zaokraglij(Ilosc * CenaNettoSkonto) - (korekta ? Zaokraglij(IloscPrzedKorekta * CenaNettoPrzedKorektaSkonto) : 0);
			WartoscVatSkonto = Zaokraglij(WartoscNettoSkonto * procentVat / 100);
			if (cenaWPln)
				WartoscNettoSkontoPLN = Zaokraglij(Ilosc * Zaokraglij(CenaNettoSkonto * kurs))
					- (korekta ? Zaokraglij(IloscPrzedKorekta * Zaokraglij(CenaNettoPrzedKorektaSkonto * kurs)) : 0);
			else
				WartoscNettoSkontoPLN = Zaokraglij(WartoscNettoSkonto * kurs);
			WartoscVatSkontoPLN = Zaokraglij(WartoscNettoSkontoPLN * procentVat / 100);
		}
	}
}
