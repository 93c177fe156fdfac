/*
 * EksportujDoExcela asks for a path and, unless the dialog is cancelled, hands it to Zapisz, which
 * streams every table of every data set into one workbook and calls Komorka for each cell. Every
 * element and attribute is written in the spreadsheet namespace held in Arkusz. Each sheet starts
 * with a row of column names, then one row per data row.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace SelroTro.Ogolne
{
	/// <summary>
	/// Exports tables to a spreadsheet file that Excel opens (XML Spreadsheet 2003): one sheet per table.
	/// </summary>
	public class CLEksport
	{
		private const string Arkusz = "urn:schemas-microsoft-com:office:spreadsheet";

		/// <summary>
		/// Writes every table of the data sets to the file the user picks, starting from nazwaPliku; otworz opens
		/// the file afterwards.
		/// </summary>
		public void EksportujDoExcela(DataSet[] dane, string nazwaPliku, bool otworz)
		{
			string sciezka;
			using (var dialog = new SaveFileDialog())
			{
				dialog.Filter = "Arkusz XML programu Excel (*.xml)|*.xml";
				dialog.DefaultExt = "xml";
				dialog.FileName = nazwaPliku;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				sciezka = dialog.FileName;
			}
			Zapisz(dane, sciezka);
			if (otworz)
				Process.Start(sciezka);
		}

		private static void Zapisz(DataSet[] dane, string sciezka)
		{
			using (XmlWriter xml = XmlWriter.Create(sciezka, new XmlWriterSettings { Indent = true }))
			{
				xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				xml.WriteStartElement("Workbook", Arkusz);
				// Binds the ss prefix to the same namespace, so attributes come out as ss:Name and
				// ss:Type.
				xml.WriteAttributeString("xmlns", "ss", null, Arkusz);
				int numer = 0;
				foreach (DataSet zestaw in dane)
					foreach (DataTable tabela in zestaw.Tables)
					{
						numer++;
						// The number runs across all data sets, so two tables with the same name
						// still get different sheet names.
						string nazwa = numer + " " + tabela.TableName;
						xml.WriteStartElement("Worksheet", Arkusz);
						// Cut to 31 characters, Excel's limit for a sheet name.
						xml.WriteAttributeString("Name", Arkusz, nazwa.Length > 31 ? nazwa.Substring(0, 31) : nazwa);
						xml.WriteStartElement("Table", Arkusz);
						xml.WriteStartElement("Row", Arkusz);
						foreach (DataColumn kolumna in tabela.Columns)
							Komorka(xml, "String", kolumna.ColumnName);
						xml.WriteEndElement();
						foreach (DataRow wiersz in tabela.Rows)
						{
							xml.WriteStartElement("Row", Arkusz);
							foreach (DataColumn kolumna in tabela.Columns)
							{
								object wartosc = wiersz[kolumna];
								// Only these types become Number cells, written in invariant
								// culture so the decimal separator is a dot; dates, floats and
								// DBNull go out as text.
								if (wartosc is decimal || wartosc is double || wartosc is int || wartosc is long)
									Komorka(xml, "Number", Convert.ToString(wartosc, CultureInfo.InvariantCulture));
								else
									Komorka(xml, "String", Convert.ToString(wartosc));
							}
							xml.WriteEndElement();
						}
						xml.WriteEndElement();
						xml.WriteEndElement();
					}
				xml.WriteEndElement();
			}
		}

		private static void Komorka(XmlWriter xml, string typ, string tekst)
		{
			xml.WriteStartElement("Cell", Arkusz);
			xml.WriteStartElement("Data", Arkusz);
			xml.WriteAttributeString("Type", Arkusz, typ);
			xml.WriteString(tekst);
			xml.WriteEndElement();
			xml.WriteEndElement();
		}
	}
}
