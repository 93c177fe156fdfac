using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
	/// <summary>
	/// The text box that filters a ContainerListView (set as its FilterTextBox). A button at its right end erases
	/// the text; ToolTipEraseText is that button's tip.
	/// </summary>
	public class FilterTextBox : TextBox
	{
		private readonly Button wymaz = new Button { Text = "\u00D7", Dock = DockStyle.Right, Width = 16, FlatStyle = FlatStyle.Flat, TabStop = false, Cursor = Cursors.Default };
		private readonly ToolTip podpowiedz = new ToolTip();

		public FilterTextBox()
		{
			wymaz.FlatAppearance.BorderSize = 0;
			wymaz.Click += (s, e) => { Clear(); Focus(); };
			Controls.Add(wymaz);
		}

		public string ToolTipEraseText
		{
			get { return podpowiedz.GetToolTip(wymaz); }
			set { podpowiedz.SetToolTip(wymaz, value); }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				podpowiedz.Dispose();
			base.Dispose(disposing);
		}
	}
}
