using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// The program's list: owner-drawn rows in columns under a header, with check boxes, selection, a text filter
	/// (FilterTextBox), sorting by a column's SortDataType, paging (ZmianaStrony asks the owner for more rows when
	/// the selection goes past the loaded ones) and a column layout kept in the local settings.
	/// </summary>
	public class ContainerListView : Control
	{
		private const int SzerokoscPolaZaznaczenia = 18;
		private const int MarginesGranicy = 4;

		private readonly VScrollBar pionowy = new VScrollBar { Dock = DockStyle.Right, Visible = false };
		private readonly HScrollBar poziomy = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
		private readonly List<ContainerListViewItem> zaznaczone = new List<ContainerListViewItem>();
		private readonly List<ContainerListViewColumnHeader> sortowanie = new List<ContainerListViewColumnHeader>();
		private List<ContainerListViewItem> widoczne = new List<ContainerListViewItem>();
		private bool widoczneNieaktualne;
		private bool maPionowy, maPoziomy;
		private int przesY, przesX;
		private int blokada;
		private string filtr = "";
		private FilterTextBox filterTextBox;
		private bool checkedListView;
		private int defaultItemHeight = 20;
		private string kluczKolumn;

		// Mouse: the header column pressed, the column whose width is dragged, the row a drag may start from.
		private ContainerListViewColumnHeader wcisnietaKolumna, zmienianaKolumna;
		private ContainerListViewItem przeciagany;
		private Point poczatekPrzeciagania;
		private bool ostatnioWNaglowku;

		public ContainerListView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Items = new ContainerListViewItemCollection(this);
			Columns = new ContainerListViewColumnHeaderCollection(this);
			pionowy.ValueChanged += (s, e) => { przesY = pionowy.Value; Invalidate(); };
			poziomy.ValueChanged += (s, e) => { przesX = poziomy.Value; Invalidate(); };
			Controls.Add(pionowy);
			Controls.Add(poziomy);
		}

		public event EventHandler SelectedItemsChanged;
		/// <summary>
		/// The user changed a row's check box.
		/// </summary>
		public event ContainerListViewEventHandler ItemCheckedChange;
		/// <summary>
		/// A header was clicked. With no handler the list sorts by that column itself.
		/// </summary>
		public event ContainerListViewEventHandler ColumnClick;
		public event ItemDragEventHandler ItemDrag;
		/// <summary>
		/// With Stronicowanie on, the selection was moved past the last or first row.
		/// </summary>
		public event EventHandler<ZmianaStronyEventArgs> ZmianaStrony;

		public ContainerListViewItemCollection Items { get; }
		public ContainerListViewColumnHeaderCollection Columns { get; }

		public bool AllowColumnReorder { get; set; }
		public Color BackColorAlternating { get; set; }
		public Color GridLineColor { get; set; } = Color.Silver;
		public GridLines GridLines { get; set; }
		/// <summary>
		/// The row under the mouse becomes selected.
		/// </summary>
		public bool HoverSelection { get; set; }
		/// <summary>
		/// The selection is drawn grey while the list has no focus.
		/// </summary>
		public bool InactiveColors { get; set; }
		/// <summary>
		/// Shown on a right click on a row.
		/// </summary>
		public ContextMenuStrip ItemContextMenu { get; set; }
		/// <summary>
		/// A right click on the header offers the columns to show or hide.
		/// </summary>
		public bool KonfigurujKolumny { get; set; }
		/// <summary>
		/// The Left and Right keys scroll the columns.
		/// </summary>
		public bool ScrollPoziomyKlawisz { get; set; }
		public bool ToolTipNaCalejKolumnie { get; set; }
		public bool Stronicowanie { get; set; }
		/// <summary>
		/// Rows to a page: a list holding fewer has everything loaded and asks for no more pages.
		/// </summary>
		public int RozmiarStrony { get; set; } = 50;
		/// <summary>
		/// While a filter is typed, paging goes on (true) or stops (false: the owner has loaded all it filters).
		/// </summary>
		public bool FilterStronicowanieObslugaWewnetrzna { get; set; }

		public bool CheckedListView
		{
			get { return checkedListView; }
			set { checkedListView = value; Zmieniono(); }
		}

		public int DefaultItemHeight
		{
			get { return defaultItemHeight; }
			set { defaultItemHeight = value; Zmieniono(); }
		}

		public int HeaderHeight => Font.Height + 7;

		/// <summary>
		/// The text box whose text filters the rows: only rows with the text in a shown column stay visible.
		/// </summary>
		public FilterTextBox FilterTextBox
		{
			get { return filterTextBox; }
			set
			{
				if (filterTextBox != null)
					filterTextBox.TextChanged -= FiltrZmieniony;
				filterTextBox = value;
				if (filterTextBox != null)
					filterTextBox.TextChanged += FiltrZmieniony;
			}
		}

		/// <summary>
		/// How far the rows are scrolled, in pixels.
		/// </summary>
		public int VScrollBarValue
		{
			get { return przesY; }
			set
			{
				UstawPaski();
				przesY = Math.Max(0, Math.Min(value, Widoczne.Count * DefaultItemHeight - WysokoscOkna));
				UstawPaski();
				Invalidate();
			}
		}

		public ContainerListViewSelectedItemCollection SelectedItems => new ContainerListViewSelectedItemCollection(zaznaczone);

		public List<ContainerListViewItem> CheckedItems => Items.Where(e => e.CheckBoxState == CheckState.Checked).ToList();

		public ContainerListViewItem FirstVisibleItem => Widoczne.FirstOrDefault();

		public ContainerListViewItem LastVisibleItem => Widoczne.LastOrDefault();

		/// <summary>
		/// The columns the list is sorted by, the first deciding first.
		/// </summary>
		public ContainerListViewColumnHeader[] SortColumns => sortowanie.ToArray();

		#region Rows, selection, checks

		/// <summary>
		/// The rows that pass the filter, in the list's order.
		/// </summary>
		private List<ContainerListViewItem> Widoczne
		{
			get
			{
				if (widoczneNieaktualne)
				{
					widoczneNieaktualne = false;
					widoczne = new List<ContainerListViewItem>();
					var kolumny = Columns.Where(k => k.Visible).Select(k => k.Index).ToList();
					foreach (var element in Items)
					{
						bool pasuje = filtr.Length == 0 || kolumny.Any(k => k < element.SubItems.Count
							&& element.SubItems[k].Text.IndexOf(filtr, StringComparison.CurrentCultureIgnoreCase) >= 0);
						element.indeksWidoczny = pasuje ? widoczne.Count : -1;
						if (pasuje)
							widoczne.Add(element);
					}
				}
				return widoczne;
			}
		}

		/// <summary>
		/// Something shown changed: the visible rows are worked out again and the list redrawn.
		/// </summary>
		internal void Zmieniono()
		{
			widoczneNieaktualne = true;
			if (blokada == 0)
				Invalidate();
		}

		internal void Usunieto(ICollection<ContainerListViewItem> usuniete)
		{
			foreach (var element in usuniete)
				element.indeksWidoczny = -1;
			zaznaczone.RemoveAll(usuniete.Contains);
			Zmieniono();
		}

		/// <summary>
		/// The row's top in the content, negative when the row is not visible.
		/// </summary>
		internal int PolozenieY(ContainerListViewItem element)
		{
			var lista = Widoczne;
			return element.indeksWidoczny * DefaultItemHeight;
		}

		internal ContainerListViewItem Sasiedni(ContainerListViewItem element, int o)
		{
			var lista = Widoczne;
			int indeks = element.indeksWidoczny + o;
			return element.indeksWidoczny >= 0 && indeks >= 0 && indeks < lista.Count ? lista[indeks] : null;
		}

		public void BeginUpdate()
		{
			blokada++;
		}

		/// <summary>
		/// Ends an update: the rows, those added during it too, stand in the order of the sort columns.
		/// </summary>
		public void EndUpdate()
		{
			if (blokada > 0)
				blokada--;
			if (blokada == 0)
			{
				Sort(true);
				UstawPaski();
				Invalidate();
			}
		}

		/// <summary>
		/// Selects the row alone (zaznacz) or takes it out of the selection, taking the focus (fokus) and
		/// scrolling the row into view (pokaz) if asked.
		/// </summary>
		public void SetItemSelected(ContainerListViewItem element, bool zaznacz, bool fokus = false, bool pokaz = false)
		{
			if (element == null)
				return;
			bool zmiana;
			if (zaznacz)
			{
				zmiana = zaznaczone.Count != 1 || zaznaczone[0] != element;
				zaznaczone.Clear();
				zaznaczone.Add(element);
			}
			else
				zmiana = zaznaczone.Remove(element);
			if (fokus)
				Focus();
			if (pokaz)
				EnsureVisible();
			Invalidate();
			if (zmiana)
				SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Scrolls the current (last selected) row into view.
		/// </summary>
		public void EnsureVisible()
		{
			var element = zaznaczone.LastOrDefault();
			if (element == null || element.Y < 0)
				return;
			if (element.Y < przesY)
				VScrollBarValue = element.Y;
			else if (element.Y + DefaultItemHeight > przesY + WysokoscOkna)
				VScrollBarValue = element.Y + DefaultItemHeight - WysokoscOkna;
		}

		/// <summary>
		/// Scrolls so that the selected row is the top one.
		/// </summary>
		public void MoveSelectionTop()
		{
			var element = zaznaczone.LastOrDefault();
			if (element != null && element.Y >= 0)
				VScrollBarValue = element.Y;
		}

		/// <summary>
		/// Scrolls so that the selected row is the bottom one.
		/// </summary>
		public void MoveSelectionBottom()
		{
			var element = zaznaczone.LastOrDefault();
			if (element != null && element.Y >= 0)
				VScrollBarValue = element.Y + DefaultItemHeight - WysokoscOkna;
		}

		/// <summary>
		/// The visible row at the height y of the rows' content (y from the top of the rows plus VScrollBarValue).
		/// </summary>
		public ContainerListViewItem GetItemAt(int y)
		{
			int indeks = y < 0 ? -1 : y / DefaultItemHeight;
			return indeks >= 0 && indeks < Widoczne.Count ? Widoczne[indeks] : null;
		}

		/// <summary>
		/// Finds the first visible row whose first cell (or any cell: wszystkieKolumny) is the text (dokladnie) or
		/// begins with it, ignoring case; selects it (zaznacz) and scrolls to it (pokaz).
		/// </summary>
		public ContainerListViewItem Locate(string tekst, bool zaznacz, bool pokaz, bool dokladnie, bool wszystkieKolumny)
		{
			foreach (var element in Widoczne)
				foreach (var komorka in wszystkieKolumny ? element.SubItems : element.SubItems.Take(1))
					if (dokladnie ? string.Equals(komorka.Text, tekst, StringComparison.CurrentCultureIgnoreCase)
						: komorka.Text.StartsWith(tekst, StringComparison.CurrentCultureIgnoreCase))
					{
						if (zaznacz)
							SetItemSelected(element, true, false, pokaz);
						else if (pokaz)
							VScrollBarValue = element.Y;
						return element;
					}
			return null;
		}

		public void ClearCheckedItems()
		{
			foreach (var element in Items)
				if (element.CheckBoxState == CheckState.Checked)
					element.CheckBoxState = CheckState.Unchecked;
		}

		/// <summary>
		/// The user's change of the selected rows' check boxes.
		/// </summary>
		private void PrzelaczZaznaczenie(IEnumerable<ContainerListViewItem> elementy)
		{
			foreach (var element in elementy.Where(e => e.CheckEnabled).ToList())
			{
				element.CheckBoxState = element.CheckBoxState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
				ItemCheckedChange?.Invoke(this, new ContainerListViewEventArgs(null));
			}
		}

		/// <summary>
		/// Moves the selection o rows down (up when negative). Past the last or first row a paged list first asks
		/// its owner for the next or previous page.
		/// </summary>
		private void PrzesunZaznaczenie(int o)
		{
			var biezacy = zaznaczone.LastOrDefault();
			int cel = biezacy == null || biezacy.indeksWidoczny < 0 ? 0 : biezacy.indeksWidoczny + o;
			if (biezacy != null && (cel < 0 || cel >= Widoczne.Count) && Stronicowanie && Items.Count >= RozmiarStrony
				&& (filtr.Length == 0 || FilterStronicowanieObslugaWewnetrzna))
			{
				ZmianaStrony?.Invoke(this, new ZmianaStronyEventArgs(o > 0 ? KierunekStrony.DOL : KierunekStrony.GORA));
				if (biezacy.indeksWidoczny < 0 || zaznaczone.LastOrDefault() != biezacy)
					return;
				cel = biezacy.indeksWidoczny + o;
			}
			if (Widoczne.Count > 0)
				SetItemSelected(Widoczne[Math.Max(0, Math.Min(cel, Widoczne.Count - 1))], true, false, true);
		}

		#endregion

		#region Filter

		private void FiltrZmieniony(object sender, EventArgs e)
		{
			FilterEditBox_TextChanged();
		}

		/// <summary>
		/// Filters the rows by the filter box's text. A selected row that no longer shows gives way to the first
		/// visible one.
		/// </summary>
		public void FilterEditBox_TextChanged()
		{
			filtr = filterTextBox == null ? "" : filterTextBox.Text.Trim();
			Zmieniono();
			var lista = Widoczne;
			if (zaznaczone.RemoveAll(e => e.indeksWidoczny < 0) > 0 || zaznaczone.Count == 0)
				SetItemSelected(lista.FirstOrDefault(), true);
			VScrollBarValue = 0;
			EnsureVisible();
		}

		/// <summary>
		/// Clears the filter, and gives the list the focus if asked.
		/// </summary>
		public void ResetFilter(bool fokusNaListe)
		{
			if (filterTextBox != null)
				filterTextBox.Text = "";
			FilterEditBox_TextChanged();
			if (fokusNaListe)
				Focus();
		}

		#endregion

		#region Sorting

		/// <summary>
		/// Sorts again by the sort columns (all of them, or only the first).
		/// </summary>
		public void Sort(bool multimplesort)
		{
			var klucze = multimplesort ? sortowanie.ToList() : sortowanie.Take(1).ToList();
			if (klucze.Count == 0)
				return;
			Items.elementy = Items.elementy.OrderBy(e => e, Comparer<ContainerListViewItem>.Create((a, b) =>
			{
				foreach (var k in klucze)
				{
					int wynik = Porownaj(Tekst(a, k), Tekst(b, k), k.SortDataType);
					if (wynik != 0)
						return k.InternalSortOrder == SortOrder.Descending ? -wynik : wynik;
				}
				return 0;
			})).ToList();
			Zmieniono();
		}

		/// <summary>
		/// Sorts by the column in the given order: as the only sort column, or (MultiSort) ahead of the earlier ones.
		/// </summary>
		public void Sort(int kolumna, SortOrder kierunek, bool MultiSort)
		{
			var naglowek = Columns[kolumna];
			if (!MultiSort)
				WyczyscSortowanie();
			sortowanie.Remove(naglowek);
			sortowanie.Insert(0, naglowek);
			naglowek.InternalSortOrder = kierunek;
			Sort(true);
		}

		public void Sort(int kolumna, bool rosnaco, bool MultiSort)
		{
			Sort(kolumna, rosnaco ? SortOrder.Ascending : SortOrder.Descending, MultiSort);
		}

		internal void WyczyscSortowanie()
		{
			foreach (var k in sortowanie)
				k.InternalSortOrder = SortOrder.None;
			sortowanie.Clear();
		}

		private static string Tekst(ContainerListViewItem element, ContainerListViewColumnHeader kolumna)
		{
			return kolumna.Index < element.SubItems.Count ? element.SubItems[kolumna.Index].Text : "";
		}

		/// <summary>
		/// Texts compared as the column's type says. A text that is no number or date comes before all that are.
		/// </summary>
		private static int Porownaj(string a, string b, SortDataType typ)
		{
			switch (typ)
			{
				case SortDataType.Integer:
				case SortDataType.Number:
				case SortDataType.Numeric:
				case SortDataType.Decimal:
					return Nullable.Compare(Liczba(a), Liczba(b));
				case SortDataType.Date:
				case SortDataType.DateTime:
					return Nullable.Compare(Data(a), Data(b));
				default:
					return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
			}
		}

		/// <summary>
		/// A number as the lists show it: spaces between thousands, a comma or a point before the decimals.
		/// </summary>
		private static decimal? Liczba(string tekst)
		{
			decimal liczba;
			string czysty = new string(tekst.Where(z => !char.IsWhiteSpace(z)).ToArray()).Replace(',', '.');
			return decimal.TryParse(czysty, NumberStyles.Number, CultureInfo.InvariantCulture, out liczba) ? liczba : (decimal?)null;
		}

		private static DateTime? Data(string tekst)
		{
			DateTime data;
			return DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out data) ? data : (DateTime?)null;
		}

		/// <summary>
		/// A header click: the owner's ColumnClick, or else a sort by the column, ascending first, reversed by a
		/// second click.
		/// </summary>
		private void KliknietoKolumne(ContainerListViewColumnHeader kolumna)
		{
			if (ColumnClick != null)
				ColumnClick(this, new ContainerListViewEventArgs(kolumna));
			else if (!kolumna.OmitDefaultSortColumnClick)
				Sort(kolumna.Index, sortowanie.FirstOrDefault() == kolumna && kolumna.InternalSortOrder == SortOrder.Ascending
					? SortOrder.Descending : SortOrder.Ascending, false);
		}

		#endregion

		#region Column layout

		/// <summary>
		/// Applies the widths, order and hidden columns saved for this list (and the given variant of it); a column
		/// the code has hidden stays hidden. ZapiszKonfigKolumn saves under the same name.
		/// </summary>
		public void UstawKolumny(string wariant = "")
		{
			kluczKolumn = KluczKolumn(wariant);
			var zapisane = CLConfig.OdczytajWartosc(kluczKolumn).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (zapisane.Length != Columns.Count)
				return;
			for (int i = 0; i < zapisane.Length; i++)
			{
				var pola = zapisane[i].Split(',');
				Columns[i].Width = int.Parse(pola[0]);
				Columns[i].Visible = Columns[i].Visible && pola[1] == "1";
				Columns[i].DisplayIndex = int.Parse(pola[2]);
			}
		}

		public void ZapiszKonfigKolumn()
		{
			CLConfig.ZapiszKlucz(kluczKolumn ?? KluczKolumn(""),
				string.Join(";", Columns.Select(k => k.Width + "," + (k.Visible ? "1" : "0") + "," + k.DisplayIndex)));
		}

		private string KluczKolumn(string wariant)
		{
			return "Kolumny." + FindForm()?.Name + "." + Name + "." + wariant;
		}

		/// <summary>
		/// The shown columns in their order on screen.
		/// </summary>
		private List<ContainerListViewColumnHeader> KolumnyWidoczne()
		{
			return Columns.Where(k => k.Visible).OrderBy(k => k.DisplayIndex).ThenBy(k => k.Index).ToList();
		}

		private void PrzeniesKolumne(ContainerListViewColumnHeader kolumna, ContainerListViewColumnHeader przed)
		{
			var kolejnosc = Columns.OrderBy(k => k.DisplayIndex).ThenBy(k => k.Index).ToList();
			kolejnosc.Remove(kolumna);
			kolejnosc.Insert(kolejnosc.IndexOf(przed) + (przed.DisplayIndex > kolumna.DisplayIndex ? 1 : 0), kolumna);
			for (int i = 0; i < kolejnosc.Count; i++)
				kolejnosc[i].DisplayIndex = i;
			Zmieniono();
		}

		private void PokazMenuKolumn(Point punkt)
		{
			var menu = new ContextMenuStrip();
			foreach (var kolumna in Columns)
			{
				var k = kolumna;
				var pozycja = new ToolStripMenuItem(k.Text) { Checked = k.Visible, CheckOnClick = true };
				pozycja.CheckedChanged += (s, e) => k.Visible = pozycja.Checked;
				menu.Items.Add(pozycja);
			}
			menu.Closed += (s, e) => BeginInvoke(new Action(menu.Dispose));
			menu.Show(this, punkt);
		}

		#endregion

		#region Geometry and scrolling

		private int SzerokoscTresci => (CheckedListView ? SzerokoscPolaZaznaczenia : 0) + Columns.Where(k => k.Visible).Sum(k => k.Width);

		private int WysokoscOkna => Math.Max(0, ClientSize.Height - HeaderHeight - (maPoziomy ? poziomy.Height : 0));

		private int SzerokoscOkna => Math.Max(0, ClientSize.Width - (maPionowy ? pionowy.Width : 0));

		/// <summary>
		/// Shows the scroll bars the content needs and keeps the scroll offsets within it.
		/// </summary>
		private void UstawPaski()
		{
			int wysokosc = Widoczne.Count * DefaultItemHeight, szerokosc = SzerokoscTresci;
			maPionowy = wysokosc > ClientSize.Height - HeaderHeight;
			maPoziomy = szerokosc > ClientSize.Width - (maPionowy ? pionowy.Width : 0);
			maPionowy = wysokosc > ClientSize.Height - HeaderHeight - (maPoziomy ? poziomy.Height : 0);
			przesY = Math.Max(0, Math.Min(przesY, wysokosc - WysokoscOkna));
			przesX = Math.Max(0, Math.Min(przesX, szerokosc - SzerokoscOkna));
			UstawPasek(pionowy, maPionowy, wysokosc, WysokoscOkna, DefaultItemHeight, przesY);
			UstawPasek(poziomy, maPoziomy, szerokosc, SzerokoscOkna, 20, przesX);
		}

		private static void UstawPasek(ScrollBar pasek, bool widoczny, int tresc, int okno, int krok, int wartosc)
		{
			pasek.Visible = widoczny;
			if (!widoczny)
				return;
			pasek.Maximum = Math.Max(wartosc, tresc - 1);
			pasek.LargeChange = Math.Max(1, okno);
			pasek.SmallChange = krok;
			if (pasek.Value != wartosc)
				pasek.Value = wartosc;
		}

		/// <summary>
		/// The shown column at the point of the header, and whether the point is on its right border.
		/// </summary>
		private ContainerListViewColumnHeader KolumnaW(int x, out bool granica)
		{
			int lewa = (CheckedListView ? SzerokoscPolaZaznaczenia : 0) - przesX;
			foreach (var kolumna in KolumnyWidoczne())
			{
				int prawa = lewa + kolumna.Width;
				granica = Math.Abs(x - prawa) <= MarginesGranicy;
				if (granica || x >= lewa && x < prawa)
					return kolumna;
				lewa = prawa;
			}
			granica = false;
			return null;
		}

		private ContainerListViewItem ElementW(Point punkt)
		{
			return punkt.Y < HeaderHeight ? null : GetItemAt(punkt.Y - HeaderHeight + przesY);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UstawPaski();
		}

		#endregion

		#region Drawing

		protected override void OnPaint(PaintEventArgs e)
		{
			UstawPaski();
			var g = e.Graphics;
			int wysokosc = DefaultItemHeight, szerokosc = SzerokoscOkna;
			int poczatek = (CheckedListView ? SzerokoscPolaZaznaczenia : 0) - przesX;
			var kolumny = KolumnyWidoczne();
			var lista = Widoczne;
			bool aktywna = Focused || !InactiveColors;
			int dol = HeaderHeight;
			using (var siatka = new Pen(GridLineColor))
			{
				g.SetClip(new Rectangle(0, HeaderHeight, szerokosc, WysokoscOkna));
				for (int i = przesY / wysokosc; i < lista.Count && i * wysokosc - przesY < WysokoscOkna; i++)
				{
					var element = lista[i];
					int y = HeaderHeight + i * wysokosc - przesY;
					bool zaznaczony = zaznaczone.Contains(element);
					Color tlo = zaznaczony ? (aktywna ? SystemColors.Highlight : SystemColors.ControlDark)
						: !element.BackColor.IsEmpty ? element.BackColor
						: i % 2 == 1 && !BackColorAlternating.IsEmpty ? BackColorAlternating : BackColor;
					using (var pedzel = new SolidBrush(tlo))
						g.FillRectangle(pedzel, 0, y, szerokosc, wysokosc);
					if (CheckedListView)
						RysujPoleZaznaczenia(g, element, new Rectangle(poczatek - SzerokoscPolaZaznaczenia + 2, y + (wysokosc - 13) / 2, 13, 13));
					int x = poczatek;
					foreach (var kolumna in kolumny)
					{
						if (kolumna.Index < element.SubItems.Count)
							RysujKomorke(g, element, element.SubItems[kolumna.Index], kolumna, new Rectangle(x, y, kolumna.Width, wysokosc), zaznaczony);
						x += kolumna.Width;
						if (GridLines != GridLines.None)
							g.DrawLine(siatka, x - 1, y, x - 1, y + wysokosc - 1);
					}
					if (GridLines != GridLines.None)
						g.DrawLine(siatka, 0, y + wysokosc - 1, x - 1, y + wysokosc - 1);
					dol = y + wysokosc;
				}
				if (GridLines == GridLines.VerticalAndHorizontal)
				{
					int x = poczatek;
					foreach (var kolumna in kolumny)
					{
						x += kolumna.Width;
						g.DrawLine(siatka, x - 1, dol, x - 1, HeaderHeight + WysokoscOkna);
					}
				}
				g.ResetClip();
			}
			RysujNaglowek(g, kolumny, poczatek);
		}

		private static void RysujPoleZaznaczenia(Graphics g, ContainerListViewItem element, Rectangle pole)
		{
			var stan = element.CheckEnabled ? ButtonState.Normal : ButtonState.Inactive;
			if (element.CheckBoxState == CheckState.Indeterminate)
				ControlPaint.DrawMixedCheckBox(g, pole, stan | ButtonState.Checked);
			else
				ControlPaint.DrawCheckBox(g, pole, stan | (element.CheckBoxState == CheckState.Checked ? ButtonState.Checked : 0));
		}

		private void RysujKomorke(Graphics g, ContainerListViewItem element, ContainerListViewSubItem komorka, ContainerListViewColumnHeader kolumna, Rectangle pole, bool zaznaczony)
		{
			pole.Inflate(-2, 0);
			if (komorka.ItemImage != null)
			{
				g.DrawImage(komorka.ItemImage, pole.X, pole.Y + (pole.Height - komorka.ItemImage.Height) / 2);
				pole = new Rectangle(pole.X + komorka.ItemImage.Width + 2, pole.Y, pole.Width - komorka.ItemImage.Width - 2, pole.Height);
			}
			Color kolor = zaznaczony ? SystemColors.HighlightText
				: !komorka.ForeColor.IsEmpty ? komorka.ForeColor : !element.ForeColor.IsEmpty ? element.ForeColor : ForeColor;
			TextRenderer.DrawText(g, komorka.Text, Font, pole, kolor, Wyrownanie(kolumna.ContentAlign));
		}

		private void RysujNaglowek(Graphics g, List<ContainerListViewColumnHeader> kolumny, int x)
		{
			g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HeaderHeight);
			foreach (var kolumna in kolumny)
			{
				var pole = new Rectangle(x, 0, kolumna.Width, HeaderHeight);
				ControlPaint.DrawBorder3D(g, pole, kolumna == wcisnietaKolumna ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
				string strzalka = kolumna.InternalSortOrder == SortOrder.Ascending ? " \u25B2" : kolumna.InternalSortOrder == SortOrder.Descending ? " \u25BC" : "";
				pole.Inflate(-3, 0);
				TextRenderer.DrawText(g, kolumna.Text + strzalka, Font, pole, SystemColors.ControlText, Wyrownanie(kolumna.ContentAlign));
				x += kolumna.Width;
			}
		}

		private static TextFormatFlags Wyrownanie(ContentAlignment wyrownanie)
		{
			var flagi = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
			if ((wyrownanie & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				return flagi | TextFormatFlags.HorizontalCenter;
			if ((wyrownanie & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				return flagi | TextFormatFlags.Right;
			return flagi;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		#endregion

		#region Mouse and keyboard

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			ostatnioWNaglowku = e.Y < HeaderHeight;
			if (ostatnioWNaglowku)
			{
				bool granica;
				var kolumna = KolumnaW(e.X, out granica);
				if (e.Button == MouseButtons.Left && kolumna != null)
				{
					if (granica)
						zmienianaKolumna = kolumna;
					else
						wcisnietaKolumna = kolumna;
					Invalidate();
				}
				return;
			}
			var element = ElementW(e.Location);
			if (element == null)
				return;
			if (e.Button == MouseButtons.Left && CheckedListView && e.X + przesX < SzerokoscPolaZaznaczenia)
				PrzelaczZaznaczenie(new[] { element });
			if (e.Button == MouseButtons.Left && ModifierKeys.HasFlag(Keys.Control))
			{
				if (!zaznaczone.Remove(element))
					zaznaczone.Add(element);
				Invalidate();
				SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
			}
			else if (e.Button == MouseButtons.Left || !zaznaczone.Contains(element))
				SetItemSelected(element, true);
			if (e.Button == MouseButtons.Left)
			{
				przeciagany = element;
				poczatekPrzeciagania = e.Location;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (zmienianaKolumna != null)
			{
				int lewa = (CheckedListView ? SzerokoscPolaZaznaczenia : 0) - przesX
					+ KolumnyWidoczne().TakeWhile(k => k != zmienianaKolumna).Sum(k => k.Width);
				zmienianaKolumna.Width = Math.Max(MarginesGranicy * 2, e.X - lewa);
				return;
			}
			bool granica = false;
			Cursor = e.Y < HeaderHeight && KolumnaW(e.X, out granica) != null && granica ? Cursors.VSplit : Cursors.Default;
			if (przeciagany != null && e.Button == MouseButtons.Left
				&& (Math.Abs(e.X - poczatekPrzeciagania.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - poczatekPrzeciagania.Y) > SystemInformation.DragSize.Height))
			{
				var element = przeciagany;
				przeciagany = null;
				ItemDrag?.Invoke(this, new ItemDragEventArgs(MouseButtons.Left, element));
			}
			else if (HoverSelection && e.Button == MouseButtons.None)
			{
				var element = ElementW(e.Location);
				if (element != null && !zaznaczone.Contains(element))
					SetItemSelected(element, true);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			przeciagany = null;
			if (zmienianaKolumna != null)
			{
				zmienianaKolumna = null;
				return;
			}
			bool granica;
			var kolumna = e.Y < HeaderHeight ? KolumnaW(e.X, out granica) : null;
			var wcisnieta = wcisnietaKolumna;
			wcisnietaKolumna = null;
			Invalidate();
			if (wcisnieta != null && kolumna == wcisnieta)
				KliknietoKolumne(kolumna);
			else if (wcisnieta != null && kolumna != null && AllowColumnReorder)
				PrzeniesKolumne(wcisnieta, kolumna);
			else if (e.Button == MouseButtons.Right && e.Y < HeaderHeight && KonfigurujKolumny)
				PokazMenuKolumn(e.Location);
			else if (e.Button == MouseButtons.Right && ElementW(e.Location) != null)
				ItemContextMenu?.Show(this, e.Location);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (!ostatnioWNaglowku)
				base.OnDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			VScrollBarValue = przesY - Math.Sign(e.Delta) * 3 * DefaultItemHeight;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// Space and Insert change the selected rows' check boxes (before the owner's KeyDown, which may move on);
		/// the arrows, page keys, Home and End move the selection.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (CheckedListView && (e.KeyCode == Keys.Space || e.KeyCode == Keys.Insert))
				PrzelaczZaznaczenie(zaznaczone);
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			int strona = Math.Max(1, WysokoscOkna / DefaultItemHeight - 1);
			switch (e.KeyCode)
			{
				case Keys.Down: PrzesunZaznaczenie(1); break;
				case Keys.Up: PrzesunZaznaczenie(-1); break;
				case Keys.PageDown: PrzesunZaznaczenie(strona); break;
				case Keys.PageUp: PrzesunZaznaczenie(-strona); break;
				case Keys.Home: SetItemSelected(FirstVisibleItem, true, false, true); break;
				case Keys.End: SetItemSelected(LastVisibleItem, true, false, true); break;
				case Keys.Left:
				case Keys.Right:
					if (ScrollPoziomyKlawisz)
					{
						przesX += e.KeyCode == Keys.Right ? 20 : -20;
						UstawPaski();
						Invalidate();
					}
					break;
				default: return;
			}
			e.Handled = true;
		}

		#endregion
	}
}
