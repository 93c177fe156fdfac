using System;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A line of a basket (or of a document being edited as one): an article with its quantity, net price,
	/// discount off the retail price and cash discount (skonto), and the values worked out from them.
	/// </summary>
	public class CLArtykulWKoszyku
	{
		private decimal cena;
		private readonly bool wyliczanieUjemnegoRabatu;

		public CLArtykul Artykul { get; }
		public decimal Ilosc { get; set; }
		/// <summary>What the line is to end on: 'F' invoice, 'G' receipt, ...</summary>
		public char Docelowo { get; set; }
		public string ZmienionaNazwa { get; set; }
		public int NrWaluty { get; }
		public int PozId { get; set; }
		public int PozIdReg { get; set; }
		public int NrStawkiVat { get; }
		public string RodzajKraj { get; }
		public DateTime DataModyfikacji { get; }
		public string Uzytkownik { get; }
		public int UzytId { get; }
		public int KontrId { get; }
		public decimal StanCalkowity { get; }
		public decimal StanRezerwacji { get; }
		public decimal StanWz { get; }
		public string Uwagi { get; set; }
		public bool SztywnaCena { get; set; }
		/// <summary>Cash discount in percent, taken off the price in every value.</summary>
		public decimal Skonto { get; set; }
		/// <summary>Discount in percent off the retail price.</summary>
		public decimal Rabat { get; private set; }

		/// <param name="nrStawkiVat">0: the article's own rate.</param>
		/// <param name="pozIdReg">The line of the regeneration core that goes with it, 0 none.</param>
		public CLArtykulWKoszyku(CLArtykul artykul, decimal ilosc, char docelowo, string zmienionaNazwa, int nrWaluty, bool wyliczanieUjemnegoRabatu,
			int pozId, int nrStawkiVat, string rodzajKraj, DateTime dataModyfikacji, string uzytkownik, int uzytId, int pozIdReg, int kontrId,
			decimal stanCalkowity, decimal stanRezerwacji, decimal stanWz, string uwagi = null)
		{
			Artykul = artykul;
			Ilosc = ilosc;
			Docelowo = docelowo;
			ZmienionaNazwa = zmienionaNazwa;
			NrWaluty = nrWaluty;
			this.wyliczanieUjemnegoRabatu = wyliczanieUjemnegoRabatu;
			PozId = pozId;
			NrStawkiVat = nrStawkiVat > 0 ? nrStawkiVat : artykul.NrStawkiVat;
			RodzajKraj = rodzajKraj;
			DataModyfikacji = dataModyfikacji;
			Uzytkownik = uzytkownik;
			UzytId = uzytId;
			PozIdReg = pozIdReg;
			KontrId = kontrId;
			StanCalkowity = stanCalkowity;
			StanRezerwacji = stanRezerwacji;
			StanWz = stanWz;
			Uwagi = uwagi ?? "";
			Cena = artykul.DetalRabat;
		}

		/// <summary>
		/// Net unit price; setting it works the discount out again from the retail price.
		/// </summary>
		public decimal Cena
		{
			get { return cena; }
			set
			{
				cena = value;
				Rabat = Artykul.Detal == 0 ? 0 : Math.Round((Artykul.Detal - cena) / Artykul.Detal * 100, 2, MidpointRounding.AwayFromZero);
				if (Rabat < 0 && !wyliczanieUjemnegoRabatu)
					Rabat = 0;
			}
		}

		/// <summary>
		/// VAT in percent: none for a foreign contractor.
		/// </summary>
		public decimal VatProcent => RodzajKraj != "K" ? 0 : StawkiVat.ZwrocWartoscVat()[NrStawkiVat];

		/// <summary>
		/// Sets the discount; przeliczCene also sets the price to the retail one less the discount, taken off the
		/// gross retail price (the net then follows from the gross) when odCenyBrutto.
		/// </summary>
		public void UstawRabat(decimal rabat, bool przeliczCene, bool odCenyBrutto)
		{
			if (przeliczCene)
			{
				if (odCenyBrutto)
				{
					decimal brutto = Math.Round(Brutto(Artykul.Detal) * (1 - rabat / 100), 2, MidpointRounding.AwayFromZero);
					cena = Math.Round(brutto / (1 + VatProcent / 100), 2, MidpointRounding.AwayFromZero);
				}
				else
					cena = Math.Round(Artykul.Detal * (1 - rabat / 100), 2, MidpointRounding.AwayFromZero);
			}
			Rabat = rabat;
		}

		private decimal Brutto(decimal netto)
		{
			return Math.Round(netto * (1 + VatProcent / 100), 2, MidpointRounding.AwayFromZero);
		}

		private decimal CenaPoSkoncie => Math.Round(Cena * (1 - Skonto / 100), 2, MidpointRounding.AwayFromZero);

		public decimal CenaBrutto => Brutto(CenaPoSkoncie);

		public decimal WartoscNetto => Math.Round(CenaPoSkoncie * Ilosc, 2, MidpointRounding.AwayFromZero);

		/// <summary>
		/// Adjusting before the sale takes the gross from the gross unit price times the quantity; otherwise it is
		/// the net value plus its VAT.
		/// </summary>
		private decimal WartoscBrutto(decimal cenaNetto, PrzeliczanieDok sposob)
		{
			if (sposob == PrzeliczanieDok.AutomatyczneDostosujacePrzedSprzedaza)
				return Math.Round(Brutto(cenaNetto) * Ilosc, 2, MidpointRounding.AwayFromZero);
			return Brutto(Math.Round(cenaNetto * Ilosc, 2, MidpointRounding.AwayFromZero));
		}

		public decimal WartoscBrutto(PrzeliczanieDok sposob)
		{
			return WartoscBrutto(CenaPoSkoncie, sposob);
		}

		public decimal WartoscVAT(PrzeliczanieDok sposob)
		{
			return WartoscBrutto(sposob) - WartoscNetto;
		}

		/// <summary>
		/// Gross value at the retail price, with no discount.
		/// </summary>
		public decimal WartoscDetalBrutto(PrzeliczanieDok sposob)
		{
			return WartoscBrutto(Artykul.Detal, sposob);
		}

		public string CenaTekst()
		{
			return Cena.ToString("N2");
		}

		public string CenaBruttoText()
		{
			return CenaBrutto.ToString("N2");
		}

		public string WartoscNettoTekst()
		{
			return WartoscNetto.ToString("N2");
		}

		public string WartoscBruttoTekst(PrzeliczanieDok sposob)
		{
			return WartoscBrutto(sposob).ToString("N2");
		}
	}
}
