using System;
using System.Windows.Forms;
using SelroTro.MotoDB;

namespace SelroTro.ObiektyDanych
{
	/// <summary>
	/// An action of a window, bound to its menu items and button, open to the users who hold its right: the
	/// right code from the rights table (prawa) for the current user; "ALL" or "" is open to everyone. An
	/// action whose right the user lacks stays disabled, and so do its controls.
	/// </summary>
	public class CLAkcja
	{
		private readonly ToolStripMenuItem menu;
		private readonly ToolStripMenuItem menuKontekstowe;
		private readonly ToolStripButton przyciskPaska;
		private readonly Button przycisk;
		private bool wlaczona = true;
		private bool widoczna = true;
		private bool zaznaczona;

		/// <summary>
		/// Whether the current user holds the action's right.
		/// </summary>
		public bool Prawo { get; private set; }

		/// <summary>
		/// An action with no controls, to ask whether the user holds the right kod.
		/// </summary>
		public CLAkcja(string kod)
		{
			UstawKod(kod);
		}

		/// <summary>
		/// An action named nazwa, bound to a menu item and a button, which take tekst (and the menu item
		/// podpowiedz as its tooltip).
		/// </summary>
		public CLAkcja(string nazwa, ToolStripMenuItem menu, Button przycisk, string tekst, string podpowiedz, string kod)
		{
			this.menu = menu;
			this.przycisk = przycisk;
			if (menu != null)
			{
				menu.Text = tekst;
				menu.ToolTipText = podpowiedz;
			}
			if (przycisk != null)
				przycisk.Text = tekst;
			UstawKod(kod);
		}

		/// <summary>
		/// An action named nazwa, bound to a menu item, a context menu item and a tool bar button, which take
		/// tekst and the tooltip podpowiedz.
		/// </summary>
		public CLAkcja(string nazwa, ToolStripMenuItem menu, ToolStripMenuItem menuKontekstowe, ToolStripButton przyciskPaska, string tekst, string podpowiedz, string kod)
		{
			this.menu = menu;
			this.menuKontekstowe = menuKontekstowe;
			this.przyciskPaska = przyciskPaska;
			foreach (ToolStripItem element in new ToolStripItem[] { menu, menuKontekstowe, przyciskPaska })
				if (element != null)
				{
					element.Text = tekst;
					element.ToolTipText = podpowiedz;
				}
			UstawKod(kod);
		}

		public bool Enabled
		{
			get { return wlaczona && Prawo; }
			set
			{
				wlaczona = value;
				PokazWlaczenie();
			}
		}

		public bool Visible
		{
			get { return widoczna; }
			set
			{
				widoczna = value;
				foreach (ToolStripItem element in new ToolStripItem[] { menu, menuKontekstowe, przyciskPaska })
					if (element != null)
						element.Visible = value;
				if (przycisk != null)
					przycisk.Visible = value;
			}
		}

		public bool Checked
		{
			get { return zaznaczona; }
			set
			{
				zaznaczona = value;
				foreach (ToolStripMenuItem element in new[] { menu, menuKontekstowe })
					if (element != null)
						element.Checked = value;
				if (przyciskPaska != null)
					przyciskPaska.Checked = value;
			}
		}

		/// <summary>
		/// Binds the action to another right code.
		/// </summary>
		public void UstawKod(string kod)
		{
			Prawo = SprawdzPrawo(kod);
			PokazWlaczenie();
		}

		/// <summary>
		/// Whether the current user holds the right kod ("ALL" and "" are everyone's).
		/// </summary>
		public static bool SprawdzPrawo(string kod)
		{
			if (kod == "ALL" || kod == "")
				return true;
			return Convert.ToInt32(BazaDanych.Wartosc("SELECT COUNT(*) FROM prawa WHERE uzyt_id = @uzytId AND kod = @kod",
				new { uzytId = CLUzytkownik.Uzytkownik.Uzyt_id, kod })) > 0;
		}

		private void PokazWlaczenie()
		{
			foreach (ToolStripItem element in new ToolStripItem[] { menu, menuKontekstowe, przyciskPaska })
				if (element != null)
					element.Enabled = Enabled;
			if (przycisk != null)
				przycisk.Enabled = Enabled;
		}
	}
}
