using System.Collections.Generic;
using System.Linq;

namespace SelroTro.Obliczenia
{
	/// <summary>
	/// The sums of a document's lines. VAT is computed from the sums of each rate: from the net sum, or for
	/// documents computed from gross prices ('B') as the gross sum of the lines less its net part. Deleted lines
	/// are left out.
	/// </summary>
	public class CLObliczenia
	{
		private readonly Dictionary<int, CLPozycjaObl> pozycje;
		private readonly decimal kurs;
		private readonly bool korekta;
		private readonly char sposobPrzeliczania;
		private readonly bool cenaWPln;

		public CLObliczenia(Dictionary<int, CLPozycjaObl> pozycje, decimal kurs, bool korekta, char sposobPrzeliczania, bool cenaWPln)
		{
			this.pozycje = pozycje;
			this.kurs = kurs;
			this.korekta = korekta;
			this.sposobPrzeliczania = sposobPrzeliczania;
			this.cenaWPln = cenaWPln;
		}

		public decimal SumaIlosci { get; private set; }
		public decimal WartoscNettoSuma { get; private set; }
		public decimal WartoscVatSuma { get; private set; }
		public decimal WartoscNettoSumaPLN { get; private set; }
		public decimal WartoscVatSumaPLN { get; private set; }
		public decimal WartoscBruttoSumaPLN => WartoscNettoSumaPLN + WartoscVatSumaPLN;

		public void WykonajObliczenia()
		{
			foreach (CLPozycjaObl p in pozycje.Values)
				p.Oblicz(kurs, korekta, cenaWPln);
			var liczone = pozycje.Values.Where(p => !p.Skasowana).ToList();
			SumaIlosci = liczone.Sum(p => korekta ? p.Ilosc - p.IloscPrzedKorekta : p.Ilosc);
			WartoscNettoSuma = 0;
			WartoscVatSuma = 0;
			WartoscNettoSumaPLN = 0;
			WartoscVatSumaPLN = 0;
			foreach (var stawka in liczone.GroupBy(p => p.ProcentVat))
			{
				decimal netto = stawka.Sum(p => p.WartoscNettoSkonto);
				decimal nettoPln = stawka.Sum(p => p.WartoscNettoSkontoPLN);
				decimal vat = CLPozycjaObl.Zaokraglij(netto * stawka.Key / 100);
				if (sposobPrzeliczania == 'B')
				{
					decimal brutto = stawka.Sum(p => p.WartoscBruttoSkonto);
					netto = CLPozycjaObl.Zaokraglij(brutto * 100 / (100 + stawka.Key));
					if (!cenaWPln)
						nettoPln = CLPozycjaObl.Zaokraglij(netto * kurs);
					vat = brutto - netto;
				}
				WartoscNettoSuma += netto;
				WartoscVatSuma += vat;
				WartoscNettoSumaPLN += nettoPln;
				WartoscVatSumaPLN += cenaWPln ? CLPozycjaObl.Zaokraglij(nettoPln * stawka.Key / 100) : CLPozycjaObl.Zaokraglij(vat * kurs);
			}
		}
	}
}
