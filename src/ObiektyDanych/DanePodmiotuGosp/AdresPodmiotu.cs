/*
 * Postal code, city and street of the company, filled from dane_podmiotu.
 */
namespace SelroTro.ObiektyDanych.DanePodmiotuGosp
{
	public class AdresPodmiotu
	{
		public string Kod { get; set; }
		public string Miasto { get; set; }
		public string Ulica { get; set; }
	}
}
