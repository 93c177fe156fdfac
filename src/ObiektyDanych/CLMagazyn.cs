using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
	public class CLMagazyn
	{
		public int NrMagazynu { get; private set; }
		public string Nazwa { get; private set; }
		public bool Aktywny { get; private set; }

		/// <summary>
		/// From a row of the warehouses table.
		/// </summary>
		public CLMagazyn(DataRow wiersz)
		{
			NrMagazynu = Convert.ToInt32(wiersz["nr_magazynu"]);
			Nazwa = wiersz["nazwa"].ToString();
			Aktywny = wiersz["aktywny"].ToString() == "T";
		}
	}
}
