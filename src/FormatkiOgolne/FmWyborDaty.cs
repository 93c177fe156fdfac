using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne
{
	/// <summary>
	/// Asks for the sale date of a document being issued. The date is handed back only when it differs from
	/// today; today or a cancel give DateTime.MinValue, which the issuing code reads as "no separate sale date".
	/// </summary>
	public class FmWyborDaty : Form
	{
		private readonly DateTimePicker dpData;

		private FmWyborDaty(string rodzaj)
		{
			Text = "Data sprzedaży (" + rodzaj + ")";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(260, 80);

			Controls.Add(new Label { Text = "Data sprzedaży:", Location = new Point(12, 15), AutoSize = true });
			dpData = new DateTimePicker { Name = "dpData", Format = DateTimePickerFormat.Short, Location = new Point(110, 12), Width = 138, Value = DateTime.Today };
			Controls.Add(dpData);

			var btOK = new Button { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(92, 46) };
			var btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(173, 46) };
			Controls.Add(btOK);
			Controls.Add(btAnuluj);
			AcceptButton = btOK;
			CancelButton = btAnuluj;
		}

		public static DateTime ZwrocDateSprzedazyMP(string rodzaj)
		{
			using (var fm = new FmWyborDaty(rodzaj))
			{
				if (fm.ShowDialog() != DialogResult.OK || fm.dpData.Value.Date == DateTime.Today)
					return DateTime.MinValue;
				return fm.dpData.Value.Date;
			}
		}
	}
}
