// Stand-in for Microsoft.Reporting.WinForms (Microsoft's Report Viewer control), which no package registry serves.
// It renders nothing of an .rdlc layout: it shows each data source it is given as a titled grid, so a preview
// shows the same data the real report would bind. Only the members the program calls are here.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
	public enum ZoomMode
	{
		FullPage
	}

	public class ReportDataSource
	{
		public ReportDataSource()
		{
		}

		public ReportDataSource(string name, object dataSourceValue)
		{
			Name = name;
			Value = dataSourceValue;
		}

		public string Name { get; set; }

		public object Value { get; set; }
	}

	public class ReportDataSourceCollection : Collection<ReportDataSource>
	{
	}

	public class LocalReport
	{
		public LocalReport()
		{
			DataSources = new ReportDataSourceCollection();
		}

		public ReportDataSourceCollection DataSources { get; private set; }

		public string ReportEmbeddedResource { get; set; }
	}

	public class ReportViewer : UserControl
	{
		private readonly FlowLayoutPanel _strona;
		private PageSettings _ustawieniaStrony;

		public ReportViewer()
		{
			LocalReport = new LocalReport();
			_strona = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
			Controls.Add(_strona);
		}

		public LocalReport LocalReport { get; private set; }

		public ZoomMode ZoomMode { get; set; }

		public PageSettings GetPageSettings()
		{
			if (_ustawieniaStrony == null)
				_ustawieniaStrony = new PageSettings { Margins = new Margins(100, 100, 100, 100) };
			return _ustawieniaStrony;
		}

		public void SetPageSettings(PageSettings pageSettings)
		{
			_ustawieniaStrony = pageSettings;
		}

		/// <summary>
		/// Lays the data sources out anew: a title and a read-only grid for each, in the order they were added.
		/// </summary>
		public void RefreshReport()
		{
			_strona.SuspendLayout();
			_strona.Controls.Clear();
			foreach (ReportDataSource zrodlo in LocalReport.DataSources)
			{
				_strona.Controls.Add(new Label { Text = zrodlo.Name, AutoSize = true });
				var siatka = new DataGridView
				{
					ReadOnly = true,
					AllowUserToAddRows = false,
					RowHeadersVisible = false,
					AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
					Width = Math.Max(ClientSize.Width - 30, 200),
					Height = 150
				};
				siatka.DataSource = zrodlo.Value is IList || zrodlo.Value is IListSource ? zrodlo.Value : null;
				_strona.Controls.Add(siatka);
			}
			_strona.ResumeLayout();
		}
	}
}
