using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych.DanePodmiotuGosp
{
	/// <summary>
	/// The company's own data, as the user has entered it in the company data table.
	/// </summary>
	public class DanePodmiotuGospodarczego : IDanePodmiotu<DanePodmiotuGospodarczego>
	{
		public DanePodstawowePodmiotu DanePodstawowe { get; private set; }
		public AdresPodmiotu Adres { get; private set; }

		public IDanePodmiotu<DanePodmiotuGospodarczego> ZwrocDaneOPodmiocieGosp()
		{
			DataRow wiersz = BazaDanych.Tabela("SELECT nazwa, kod, miasto, ulica FROM dane_podmiotu LIMIT 1").Rows[0];
			DanePodstawowe = new DanePodstawowePodmiotu { Nazwa = wiersz["nazwa"].ToString() };
			Adres = new AdresPodmiotu { Kod = wiersz["kod"].ToString(), Miasto = wiersz["miasto"].ToString(), Ulica = wiersz["ulica"].ToString() };
			return this;
		}
	}
}
