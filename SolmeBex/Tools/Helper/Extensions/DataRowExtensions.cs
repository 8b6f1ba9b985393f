using System;
using System.Data;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extensions für das DataRow Objekt
	/// </summary>
	public static class DataRowExtensions
	{
		/// <summary>
		/// Gibt die Zeile als CSV-Zeile zurück, mit den Regeln des Headers in SaveAsCSV: Spalten mit
		/// ExtendedProperty Ignore fehlen, am Ende steht der Zeilentrenner.
		/// </summary>
		public static string GetCSVLine(this DataRow row, string separator, string textQuote, string textEscape, string rowSeparator)
		{
			string csvLine = null;
			bool first = true;
			foreach (DataColumn col in row.Table.Columns)
			{
				//-- Alle ignorieren, welche ein ExtendedProperty Ignore gesetzt haben
				if (col.ExtendedProperties.ContainsKey("Ignore"))
					continue;
				if (!first) csvLine += separator;
				first = false;
				string value = row[col] == DBNull.Value ? string.Empty : row[col].ToString();
				if (!string.IsNullOrEmpty(textQuote))
				{
					if (!string.IsNullOrEmpty(textEscape) && textQuote != textEscape)
						value = value.Replace(textEscape, textEscape + textEscape);
					if (value.Contains(textQuote) || value.Contains(separator) || value.Contains(rowSeparator))
						value = string.Format("{0}{1}{0}", textQuote, value.Replace(textQuote, textEscape + textQuote));
				}
				else
				{
					//-- Trenner und Zeilenumbrüche rausnehmen
					if (!string.IsNullOrEmpty(separator))
						value = value.Replace(separator, string.Empty);
					if (!string.IsNullOrEmpty(rowSeparator))
						value = value.Replace(rowSeparator, string.Empty);
				}
				csvLine += value;
			}
			return csvLine + rowSeparator;
		}
	}
}
