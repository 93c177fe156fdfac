using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.ModulBazowy
{
	/// <summary>
	/// The base of the program's modules: the module's description for the registry (CLModuly), its actions and
	/// texts, the contractor it is narrowed to, the parameter another module hands it, and its spreadsheet export.
	/// </summary>
	public class FmModulBazowy : Form
	{
		private object parametrModulu;

		/// <summary>
		/// The page of a list that a query asks for.
		/// </summary>
		public enum ZapytanieStrona
		{
			STRONA_FIRST,
			STRONA_LAST,
			STRONA_DOWN,
			STRONA_UP,
			KLAWISZ,
			DATA,
			ODSWIEZ,
		}

		/// <summary>
		/// A module's window sees its shortcut keys before its controls do.
		/// </summary>
		public FmModulBazowy()
		{
			KeyPreview = true;
		}

		public string Nazwa { get; set; }
		public string Opis { get; set; }
		public string Wersja { get; set; }
		public bool Instalacja { get; set; }
		public string TypModulu { get; set; }
		public string Kod { get; set; }
		public Keys SkrotKlawiszowy { get; set; }
		public Image Ikona { get; set; }

		/// <summary>
		/// The modules' icons by name.
		/// </summary>
		public CLListaIkon ListaIkon { get; } = new CLListaIkon();

		public CLActionList ActionList { get; } = new CLActionList();

		public CLKomunikaty Teksty { get; } = new CLKomunikaty();

		/// <summary>
		/// The contractor the module is narrowed to; 0 for all contractors.
		/// </summary>
		public int KontrId { get; private set; }

		/// <summary>
		/// The data sets the spreadsheet export writes, and the name of its file.
		/// </summary>
		public List<DataSet> ExportDane { get; set; } = new List<DataSet>();
		public string ExportNazwaPliku { get; set; } = "";

		/// <summary>
		/// What another module asks of this one; each value set is handed to UstawParametrModulu.
		/// </summary>
		public object ParametrModulu
		{
			get { return parametrModulu; }
			set
			{
				parametrModulu = value;
				UstawParametrModulu();
			}
		}

		/// <summary>
		/// Narrows the module to a contractor (0: all contractors); skrot is the contractor's short name.
		/// </summary>
		public void UstawKontekstKontrahenta(int kontrId, string skrot)
		{
			KontrId = kontrId;
		}

		/// <summary>
		/// Acts on a new ParametrModulu; a module that takes parameters overrides it.
		/// </summary>
		protected virtual void UstawParametrModulu()
		{
		}

		/// <summary>
		/// Whether the export is to be refused now.
		/// </summary>
		public virtual bool BlokowacEksport()
		{
			return false;
		}

		/// <summary>
		/// The data sets to export, with ExportNazwaPliku set for them.
		/// </summary>
		public virtual List<DataSet> DajDaneExportu()
		{
			return ExportDane;
		}
	}
}
