using System;
using System.Data;
using System.Linq;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enhtält Extensions für DataColumns
	/// </summary>
	public static class DataColumnExtensions
	{
		/// <summary>
		/// Verschiebt eine Column hinter eine angegebene Column
		/// Reiht die Column nach L hinter K ein:
		/// Vor Ändern: A B C D E F G H I J K L M
		/// Nach Ändern: A B C D E F G H I J K | L M
		/// </summary>
		/// <param name="col"></param>
		/// <param name="afterColumnName"></param>
		public static void MoveColumn(this DataColumn col, string afterColumnName)
		{
			// A null afterColumnName moves the column to the front.
			if (afterColumnName != null && !col.Table.Columns.Contains(afterColumnName))
				throw new ArgumentException("Die Spalte " + afterColumnName + " existiert nicht im DataTable");

			if (afterColumnName == null)
				col.SetOrdinal(0);
			else
			{
				int i = col.Table.Columns.IndexOf(afterColumnName);
				// When the column stands before the anchor (always so when the anchor is last),
				// taking it out shifts the anchor left, so SetOrdinal(i) puts it right behind.
				if (i + 1 == col.Table.Columns.Count || col.Ordinal < i)
					col.SetOrdinal(i);
				else
					col.SetOrdinal(i + 1);
			}
		}
	}
}
