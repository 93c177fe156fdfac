using System.Data;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// A branch of the company (a row of the branches table filie).
	/// </summary>
	public class CLFilia
	{
		public int FiliaId { get; set; }
		public string Skrot { get; private set; }

		/// <summary>
		/// 'T' when the branch sells goods on consignment.
		/// </summary>
		public char Komis { get; private set; }

		/// <summary>
		/// Whether the branch fetches its suppliers' consignment WZ documents.
		/// </summary>
		public bool PobieranieWzKomis { get; private set; }

		/// <summary>
		/// Whether WZ lines are released by scanning them.
		/// </summary>
		public bool SkanowanieWzWlaczone { get; private set; }

		public CLFilia()
		{
		}

		public CLFilia(DataRow wiersz)
		{
			FiliaId = System.Convert.ToInt32(wiersz["filia_id"]);
			Skrot = wiersz["skrot"].ToString();
			Komis = wiersz["komis"].ToString()[0];
			PobieranieWzKomis = wiersz["pobieranie_wz_komis"].ToString() == "T";
			SkanowanieWzWlaczone = wiersz["skanowanie_wz"].ToString() == "T";
		}

		/// <summary>
		/// The branch's main warehouse.
		/// </summary>
		public CLMagazyn ZwrocMagazynGlowny()
		{
			return new CLMagazyn(BazaDanych.Tabela("SELECT * FROM magazyny WHERE filia_id = @FiliaId AND glowny = 'T' ORDER BY nr_magazynu LIMIT 1", new { FiliaId }).Rows[0]);
		}
	}
}
