using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using SolmeBex.Tools.Helper.Tools;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extensions für das DataTable Objekt
	/// </summary>
	public static class DataTableExtensions
	{
		/// <summary>
		/// Auf Console ausgeben
		/// </summary>
		/// <param name="dt"></param>
		public static void OutputDataTable(this DataTable dt)
		{
			// Writes the plain-text layout, not HTML; the tab-separated columns are not padded to
			// a fixed width.
			Console.Write(OutputDataTableString(dt, false));
		}

		/// <summary>
		/// In einen String umwandeln
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="html"></param>
		/// <returns></returns>
		public static string OutputDataTableString(this DataTable dt, bool html)
		{
			StringWriter sw = new StringWriter();

			// Cell values and column names go into the markup unencoded, so a value containing "<"
			// changes the table structure.
			if (html)
			{
				sw.Write("<table border=\"1\">");
				if (!string.IsNullOrEmpty(dt.TableName))
				{
					sw.Write("<tr>");
					// The title cell spans all columns so it sits above the header row; it is
					// skipped when TableName is empty.
					sw.Write(string.Format("<th colspan=\"{0}\">", dt.Columns.Count));
					sw.Write(dt.TableName);
					sw.Write("</th>");
					sw.Write("</tr>");
				}

				sw.Write("<tr>");
				foreach (DataColumn col in dt.Columns)
				{
					sw.Write(string.Format("<th>{0}</th>", col.ColumnName));
				}
				sw.Write("</tr>");

				foreach (DataRow row in dt.Rows)
				{
					sw.Write("<tr>");
					foreach (DataColumn col in dt.Columns)
					{
						sw.Write(string.Format("<td>{0}</td>", row[col]));
					}
					sw.Write("</tr>");
				}
				sw.Write("</table>");
			}
			else
			{
				sw.WriteLine("*******************");
				sw.WriteLine(dt.TableName);
				sw.WriteLine("*******************");
				foreach (DataColumn col in dt.Columns)
				{
					sw.Write(col.ColumnName + "\t");
				}
				sw.WriteLine();

				sw.WriteLine("--------------");
				foreach (DataRow row in dt.Rows)
				{
					foreach (DataColumn col in dt.Columns)
					{
						sw.Write(row[col] + "\t");
					}
					sw.WriteLine();
					sw.WriteLine("--------------");
				}
			}

			return sw.ToString();
		}

		/// <summary>
		/// Standardmäßig speichern ohne Header und mit DefaultEncoding
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="filePathName"></param>
		public static void SaveAsFixedLength(this DataTable dt, string filePathName)
		{
			dt.SaveAsFixedLength(filePathName, false);
		}

		/// <summary>
		/// Standardmäßig speichern mit DefaultEncoding
		/// 
		/// Ignore kann verwendet werden, falls hier auch eine Spalte mit angegeben ist
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="filePathName"></param>
		/// <param name="header"></param>
		public static void SaveAsFixedLength(this DataTable dt, string filePathName, bool header)
		{
			dt.SaveAsFixedLength(filePathName, header, false, Encoding.Default);
		}

		public static void SaveAsFixedLength(this DataTable dt, string filePathName, bool header, bool append, Encoding encoding)
		{
			// Passing null for separator, quote and escape means fields are written back to back
			// with no delimiter and no quoting, only the row separator between rows.
			dt.SaveAsCSV(filePathName, append, encoding, header, null, null, null, Environment.NewLine);


		}

		/// <summary>
		/// Standardmäßig anhängend speichern, ohne Header und mit DefaultEncoding
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="filePathName"></param>
		public static void SaveAsCSV(this DataTable dt, string filePathName)
		{
			dt.SaveAsCSV(filePathName, true);
		}

		/// <summary>
		/// Default: DefaultEncoding
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="filePathName"></param>
		/// <param name="append"></param>
		public static void SaveAsCSV(this DataTable dt, string filePathName, bool append)
		{
			dt.SaveAsCSV(filePathName, append, Encoding.Default);
		}

		/// <summary>
		/// Default: DefaultEncoding
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="filePathName"></param>
		/// <param name="append"></param>
		public static void SaveAsCSV(this DataTable dt, string filePathName, bool append, bool header)
		{
			//-- Optionen standardmäßig setzen
			dt.SaveAsCSV(filePathName, append, Encoding.Default, header, ";", "\"", "\"", Environment.NewLine);
		}

		public static void SaveAsCSV(this DataTable dt, string filePathName, bool append, Encoding encoding)
		{
			//-- Optionen standardmäßig setzen
			dt.SaveAsCSV(filePathName, append, encoding, false, ";", "\"", "\"", Environment.NewLine);
		}

		/// <summary>
		/// Speichert als CSV Datei, ohne vorher alle Rows aufzuaddieren, damit wird die Speicherauslastung mit vielen Daten eingestellt
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="append"></param>
		/// <param name="textQuote"></param>
		public static void SaveAsCSV(this DataTable dt, string filePathName, bool append, Encoding encoding, bool header, string separator, string textQuote, string textEscape, string rowSeparator)
		{
			filePathName = FileSystemHelper.ResolvePath(filePathName);

			// FileShare.None keeps other readers and writers out until the stream is disposed;
			// Create truncates an existing file, Append adds to its end.
			using (FileStream file = new FileStream(filePathName, append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.None))
			{
				if (header)
				{
					string head = null;
					// Columns carrying an "Ignore" extended property are left out of the header;
					// rows are written by GetCSVLine, so the header and row columns must be kept
					// in step there.
					for (int i = 0; i < dt.Columns.Count; i++)
					{
						DataColumn col = dt.Columns[i];
						//
						//-- Alle ignorieren, welche ein ExtendedProperty Ignore gesetzt haben
						if (col.ExtendedProperties.ContainsKey("Ignore"))
							continue;
						// The separator is placed before every name except the first written one,
						// so a skipped first column leaves no leading separator.
						if (head != null) head += separator;
						string value = col.ColumnName;
						string line = null;
						if (!string.IsNullOrEmpty(textQuote))
						{
							//-- Ignore Textquotes that are readed inline
							if (!string.IsNullOrEmpty(textEscape))
							{
								// When quote and escape are the same character, doubling the
								// escape here would double the quotes twice, so that step is
								// skipped and the quote replacement below does the doubling alone.
								if (textQuote != textEscape)
								{
									value = value.Replace(textEscape, textEscape + textEscape);
								}
							}
							// Only names holding a quote, separator or row separator get quoted;
							// e.g. name a;b with ";" and "\"" becomes "a;b".
							if (value.Contains(textQuote) || value.Contains(separator) || value.Contains(rowSeparator))
							{
								value = value.Replace(textQuote, textEscape + textQuote);
								line = string.Format("{0}{1}{0}", textQuote, value);
							}
							else
							{
								line = value;
							}
						}
						else
						{
							//-- Semicolons rausnehmen
							if (!string.IsNullOrEmpty(separator))
								value = value.Replace(separator, string.Empty);
							//-- Zeilenumbrüche rausnehmen
							if (!string.IsNullOrEmpty(rowSeparator))
								value = value.Replace(rowSeparator, string.Empty);

							line = value;
						}

						head += line;
					}

					head += rowSeparator;

					//-- Header schreiben
					var bytes = encoding.GetBytes(head);
					file.Write(bytes, 0, bytes.Length);
				}

				foreach (DataRow row in dt.Rows)
				{
					string csvLine = row.GetCSVLine(separator, textQuote, textEscape, rowSeparator);
					var bytes = encoding.GetBytes(csvLine);
					file.Write(bytes, 0, bytes.Length);
				}

				file.Close();
			}
		}

		/// <summary>
		/// Prüft anhand der kompletten Zeile auf Duplikate und löscht logisch entfernt
		/// </summary>
		/// <param name="dt"></param>
		public static void RemoveDoppelteZeilen(this DataTable dt)
		{
			if (dt == null)
				return;

			// Comparing all columns removes rows that are identical in every field, ignoring case.
			List<string> spalten = dt.GetColumnNames();

			dt.RemoveDoppelteZeilen(spalten);
		}

		/// <summary>
		/// Prüft anhand der keyspalten Spalten auf Duplikate und löscht logisch entfernt
		/// </summary>
		/// <param name="dt"></param>
		public static void RemoveDoppelteZeilen(this DataTable dt, params string[] keyColumns)
		{
			// A null keyColumns array throws here, before the null check on dt.
			var list = keyColumns.ToList();
			dt.RemoveDoppelteZeilen(list);
		}

		/// <summary>
		/// Prüft anhand der keyspalten Spalten auf Duplikate und löscht logisch entfernt
		/// </summary>
		/// <param name="dt"></param>
		public static void RemoveDoppelteZeilen(this DataTable dt, List<string> keyColumns)
		{
			if (dt == null)
				return;

			Dictionary<string, object> knownRows = new Dictionary<string, object>(dt.Rows.Count);

			// The index advances only when a row is kept, because Remove shifts the following rows
			// down into the current index.
			for (int i = 0; i < dt.Rows.Count; )
			{
				DataRow row = dt.Rows[i];
				// Einen Unique Key bauen
				string uniqueKey = string.Empty;

				foreach (string c in keyColumns)
				{
					// Nicht Groß-Kleingeschrieben
					string s = row[c] == DBNull.Value ? string.Empty : row[c].ToString();

					s = s.ToLowerInvariant();

					// Each value goes in with its length, so values a_b + c and a + b_c give
					// different keys.
					uniqueKey = uniqueKey + "_" + s.Length + "_" + s;
				}

				// The first occurrence is kept and every later match is removed from the
				// collection, not just marked deleted.
				if (knownRows.ContainsKey(uniqueKey))
				{
					// Löschen
					dt.Rows.Remove(row);
				}
				else
				{
					// Hinzufügen
					knownRows.Add(uniqueKey, null);
					i++;
				}
			}
		}

		/// <summary>
		/// Findet pro Spalte den in der Länge maximalen Wert heraus und zeigt an wie viele Zeichen es sind
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static DataTable ShowMaxLengthZeilen(this DataTable dt)
		{
			// An empty table is returned as it is, not as a result table with one row.
			if (dt.Rows.Count == 0)
				return dt;

			DataTable nt = new DataTable();
			var zeile = nt.NewRow();
			for (int i = 0; i < dt.Columns.Count; i++)
			{
				var col = dt.Columns[i];
				nt.Columns.Add(col.ColumnName, typeof(string));
				var query = from r in dt.Rows.Cast<DataRow>()
				            select new
				                   {
				                   	Length = r[col].ToString().Length,
				                   	Text = r[col].ToString()
				                   };
				// The maximum is recomputed for every row, so the cost grows with the square of
				// the row count; First picks the earliest row with that length.
				var d = query.Where(e => e.Length == query.Max(x => x.Length))
					.First();

				// Format is "position. (length) text", e.g. "3. (12) Hauptstraße 1" for the third
				// column.
				zeile[col.ColumnName] = string.Format("{2}. ({0}) {1}", d.Length, d.Text, i + 1);
			}

			nt.Rows.Add(zeile);
			return nt;
		}

		public static List<string> GetColumnNames(this DataTable dt)
		{
			return dt.Columns.Cast<DataColumn>().Select(d => d.ColumnName).ToList();
		}

		public static void RemoveColumnsExcept(this DataTable dt, params string[] columns)
		{
			// Duplicate names in columns throw in ToDictionary; names are matched
			// case-sensitively.
			Dictionary<string, bool> list = columns.ToDictionary(d => d, d => true);

			// The names are copied to a list first, so removing columns does not change the
			// collection being iterated.
			foreach (string s in dt.GetColumnNames())
			{
				if (!list.ContainsKey(s))
					dt.Columns.Remove(s);
			}
		}

		[Obsolete("Die Methode mit params verwenden")]
		public static DataTable ShowDoppelteZeilen(this DataTable dt, List<string> keyColumns)
		{
			return dt.ShowDoppelteZeilen(keyColumns.ToArray());
		}

		/// <summary>
		/// Prüft anhand der keyspalten Spalten auf Duplikate und zeigt sie an
		/// </summary>
		/// <param name="dt"></param>
		public static DataTable ShowDoppelteZeilen(this DataTable dt, params string[] keyColumns)
		{
			if (dt == null)
				return null;

			DataTable newTable = dt.Clone();

			Dictionary<string, DataRow> knownRows = new Dictionary<string, DataRow>(dt.Rows.Count);
			// Makes sure the first occurrence goes into the result only once, however many
			// duplicates follow it.
			HashSet<string> addedToResult = new HashSet<string>();

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow row = dt.Rows[i];
				// Einen Unique Key bauen
				string uniqueKey = string.Empty;

				foreach (string c in keyColumns)
				{
					// Nicht Groß-Kleingeschrieben
					string s = row[c] == DBNull.Value ? string.Empty : row[c].ToString();

					s = s.ToLowerInvariant();

					uniqueKey = uniqueKey + "_" + s.Length + "_" + s;
				}

				DataRow originalRow;
				// Result rows are grouped by order of appearance, not by key: each original comes
				// just before its first duplicate.
				if (knownRows.TryGetValue(uniqueKey, out originalRow))
				{
					// Hinzufügen
					//-- Original Row hinzufügen
					if (!addedToResult.Contains(uniqueKey))
					{
						//-- Hinzufügen
						newTable.Rows.Add(originalRow.ItemArray);
						addedToResult.Add(uniqueKey);
					}
					//-- Die doppelte Row hinzfügen
					newTable.Rows.Add(row.ItemArray);
				}
				else
				{
					// Hinzufügen
					knownRows.Add(uniqueKey, row);
				}
			}

			return newTable;
		}

		/// <summary>
		/// Ersetzt NullValues mit Empty, z.B. für das Schreiben des DataTables in eine Datei
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="columnName"></param>
		public static void ReplaceNullWerte(this DataTable dt, string columnName)
		{
			DataColumn dc = dt.Columns[columnName];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow row = dt.Rows[i];
				if (row[dc] == DBNull.Value)
				{
					// Only string columns are filled; DBNull stays in columns of other types.
					if (dc.DataType == typeof(String))
					{
						row[dc] = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Kopiert eine DataTable in eine andere mit anderem Layout, bzw.: Kopiert nur die gleichen Columns heraus
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		public static void CopyToDataTable(this DataTable source, DataTable target)
		{
			foreach (DataRow row in source.Rows)
			{
				DataRow target_row = target.NewRow();
				foreach (DataColumn col in target.Columns)
				{
					// Target columns missing from the source keep their default value; values must
					// convert to the target column type or Add throws.
					if (source.Columns.Contains(col.ColumnName))
						target_row[col] = row[col.ColumnName];

				}
				target.Rows.Add(target_row);
			}
		}
	}
}
