using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extensions für das List Objekt
	/// </summary>
	public static class ListExtensions
	{
		[Obsolete("ToDataTable() verwenden")]
		public static DataTable CreateDataTable<T>(this List<T> list, params string[] columns)
		{
			return list.ToDataTable(columns);
		}

		/// <summary>
		/// Erstellt ein neues DataTable aus einem Objekt und füllt es automatisch
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <param name="columns"></param>
		/// <returns></returns>
		public static DataTable ToDataTable<T>(this List<T> list, params string[] columns)
		{
			DataTable dt = new DataTable();

			if (typeof(T) == typeof(string))
			{
				// For string lists a single column is made, named after the first given name or
				// "Column".
				dt.Columns.Add(columns.Length == 0 ? "Column" : columns[0], typeof(T));
			}
			else
			{
				//-- Methode Tabelle aufbauen
				// Get the type of generic parameter
				Type modelType = typeof(T);

				// Get the properties
				PropertyInfo[] props = modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

				foreach (PropertyInfo prop in props)
				{
					if (columns.Length == 0 || columns.Contains(prop.Name))
					{
						//-- "OriginalType" um nullable zu behandeln
						Type type = prop.PropertyType;
						// Nullable<X> properties become columns of type X, because a DataColumn
						// cannot have a Nullable type; null values end up as DBNull.
						if (type.IsGenericType && type.Name == typeof(Nullable<>).Name)
							type = type.GetGenericArguments()[0];

						// Add the columns based on property name and type
						DataColumn col = new DataColumn();
						col.ColumnName = prop.Name;
						col.DataType = type;
						dt.Columns.Add(col);
					}
				}
			}
			list.FillDataTable(dt);

			return dt;
		}

		public static void FillDataTable<T>(this List<T> list, DataTable dt)
		{
			// Get the type of generic parameter
			Type modelType = typeof(T);

			// Get the properties
			PropertyInfo[] props = modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

			// Loop around on mode items
			foreach (T item in list)
			{
				// The rows are filled by AddDataRow; props is not used here.
				item.AddDataRow(dt);
			}
		}

		/// <summary>
		/// Holt das Letzte Objekt aus der List und entfernt es
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <returns></returns>
		public static T Pop<T>(this List<T> list)
		{

			if (list == null)
				throw new ArgumentNullException("list");

			// An empty list throws IndexOutOfRangeException rather than InvalidOperationException.
			if (list.Count == 0)
				throw new IndexOutOfRangeException("list.Count == 0");

			T obj = list[list.Count - 1];
			list.RemoveAt(list.Count - 1);
			return obj;
		}
	}
}
