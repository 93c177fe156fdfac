/*
 * Holds the company's name, read from dane_podmiotu by DanePodmiotuGospodarczego.
 */
namespace SelroTro.ObiektyDanych.DanePodmiotuGosp
{
	public class DanePodstawowePodmiotu
	{
		public string Nazwa { get; set; }
	}
}
