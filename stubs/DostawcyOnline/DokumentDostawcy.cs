// Part of the stand-in for the suppliers' online documents service: a document as the service hands it out.
using System;

namespace SelroTro.DostawcyOnline.UslugiZewnetrzne
{
	public class DokumentDostawcy
	{
		/// <summary>
		/// The service's id of the document, by which its fetch is confirmed.
		/// </summary>
		public string Id { get; set; }
		public string Rodzaj { get; set; }
		public string Numer { get; set; }
		public DateTime DataWystawienia { get; set; }
		public DateTime? TerminPlatnosci { get; set; }
		public decimal WartoscBrutto { get; set; }
		public PozycjaDokumentuDostawcy[] Pozycje { get; set; }
	}

	public class PozycjaDokumentuDostawcy
	{
		public string Prefiks { get; set; }
		public string Indeks { get; set; }
		public string Nazwa { get; set; }
		public decimal Ilosc { get; set; }

		/// <summary>
		/// The net unit price.
		/// </summary>
		public decimal Cena { get; set; }

		/// <summary>
		/// The VAT rate in %.
		/// </summary>
		public decimal StawkaVat { get; set; }
	}
}
