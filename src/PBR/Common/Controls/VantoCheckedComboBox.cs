using System.Collections.Generic;
using System.Windows.Forms;

namespace PBR.Common.Controls
{
	/// <summary>
	/// A combo whose items are ticked in a drop-down list; the box shows the ticked items' texts (DisplayMember)
	/// joined by ValueSeparator. It opens on a click or F4.
	/// </summary>
	public class VantoCheckedComboBox : TextBox
	{
		private readonly CheckedListBox lista = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
		private readonly ToolStripDropDown rozwijana = new ToolStripDropDown { Padding = Padding.Empty };
		private string valueSeparator = ", ";

		public VantoCheckedComboBox()
		{
			ReadOnly = true;
			BackColor = System.Drawing.SystemColors.Window;
			lista.ItemCheck += (s, e) => UstawTekst(e.Index, e.NewValue == CheckState.Checked);
			rozwijana.Items.Add(new ToolStripControlHost(lista) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
		}

		public CheckedListBox.ObjectCollection Items => lista.Items;

		public CheckedListBox.CheckedItemCollection CheckedItems => lista.CheckedItems;

		public string DisplayMember
		{
			get { return lista.DisplayMember; }
			set { lista.DisplayMember = value; UstawTekst(-1, false); }
		}

		public string ValueSeparator
		{
			get { return valueSeparator; }
			set { valueSeparator = value; UstawTekst(-1, false); }
		}

		public void SetItemChecked(int indeks, bool zaznaczony)
		{
			lista.SetItemChecked(indeks, zaznaczony);
		}

		/// <summary>
		/// The box's text, with the item of index zmieniany about to become ticked or not.
		/// </summary>
		private void UstawTekst(int zmieniany, bool zaznaczony)
		{
			var teksty = new List<string>();
			for (int i = 0; i < lista.Items.Count; i++)
				if (i == zmieniany ? zaznaczony : lista.GetItemChecked(i))
					teksty.Add(lista.GetItemText(lista.Items[i]));
			Text = string.Join(valueSeparator, teksty);
		}

		private void Rozwin()
		{
			var host = rozwijana.Items[0];
			host.Size = new System.Drawing.Size(Width, System.Math.Min(10, System.Math.Max(1, lista.Items.Count)) * lista.ItemHeight + 4);
			rozwijana.Show(this, 0, Height);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Rozwin();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.Down && e.Alt)
				Rozwin();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				rozwijana.Dispose();
			base.Dispose(disposing);
		}
	}
}
