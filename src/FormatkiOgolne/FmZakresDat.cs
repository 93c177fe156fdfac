using System;
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne
{
	/// <summary>
	/// Asks for a range of dates: from (the first of this month by default) to (today). A range that ends
	/// before it starts cannot be confirmed.
	/// </summary>
	public class FmZakresDat : Form
	{
		private readonly DateTimePicker dpOd;
		private readonly DateTimePicker dpDo;
		private readonly Button btOK;

		public FmZakresDat()
		{
			Text = "Zakres dat";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(260, 110);

			Controls.Add(new Label { Text = "Od:", Location = new System.Drawing.Point(12, 15), AutoSize = true });
			dpOd = new DateTimePicker { Name = "dpOd", Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(60, 12), Width = 180 };
			// Starts at the first day of the current month.
			dpOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			Controls.Add(dpOd);
			Controls.Add(new Label { Text = "Do:", Location = new System.Drawing.Point(12, 45), AutoSize = true });
			dpDo = new DateTimePicker { Name = "dpDo", Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(60, 42), Width = 180, Value = DateTime.Today };
			Controls.Add(dpDo);

			btOK = new Button { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(84, 76) };
			// Both handlers are attached only after both pickers and btOK exist. If they were
			// attached earlier, setting dpOd.Value would run the check while dpDo or btOK is still
			// null.
			dpOd.ValueChanged += dpData_ValueChanged;
			dpDo.ValueChanged += dpData_ValueChanged;
			var btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(165, 76) };
			Controls.Add(btOK);
			Controls.Add(btAnuluj);
			AcceptButton = btOK;
			CancelButton = btAnuluj;
		}

		private void dpData_ValueChanged(object sender, EventArgs e)
		{
			// Only the date parts are compared, so a one-day range (from equals to) can be
			// confirmed.
			btOK.Enabled = dpOd.Value.Date <= dpDo.Value.Date;
		}

		/// <summary>
		/// Readable however the dialog closed, so check DialogResult first. The time of day is cut
		/// off.
		/// </summary>
		public DateTime ZwrocDateOd()
		{
			return dpOd.Value.Date;
		}

		public DateTime ZwrocDateDo()
		{
			return dpDo.Value.Date;
		}
	}
}
