/*
 * Each public Dodaj builds a CLAkcja bound to the given controls, keeps it in the list and returns
 * it to the caller.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// The actions of a window.
	/// </summary>
	public class CLActionList
	{
		private readonly List<CLAkcja> akcje = new List<CLAkcja>();

		public CLAkcja Dodaj(string nazwa, ToolStripMenuItem menu, Button przycisk, string tekst, string podpowiedz, string kod)
		{
			return Dodaj(new CLAkcja(nazwa, menu, przycisk, tekst, podpowiedz, kod));
		}

		public CLAkcja Dodaj(string nazwa, ToolStripMenuItem menu, ToolStripMenuItem menuKontekstowe, ToolStripButton przyciskPaska, string tekst, string podpowiedz, string kod)
		{
			return Dodaj(new CLAkcja(nazwa, menu, menuKontekstowe, przyciskPaska, tekst, podpowiedz, kod));
		}

		/// <summary>
		/// Returns the same instance it stored, so the caller's later changes to Enabled or Visible
		/// act on the listed action.
		/// </summary>
		private CLAkcja Dodaj(CLAkcja akcja)
		{
			akcje.Add(akcja);
			return akcja;
		}
	}
}
