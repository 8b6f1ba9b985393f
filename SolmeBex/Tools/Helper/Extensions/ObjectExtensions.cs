using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using SolmeBex.Tools.Helper.DataTypes.Objects;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extensions für alle Objekte
	/// </summary>
	public static class ObjectExtensions
	{
		/// <summary>
		/// Serialisiert das Objekt mit dem XmlSerializer seines Laufzeittyps
		/// </summary>
		public static string ToXml(this object obj)
		{
			XmlSerializer serializer = new XmlSerializer(obj.GetType());
			using (StringWriter writer = new StringWriter())
			{
				serializer.Serialize(writer, obj);
				return writer.ToString();
			}
		}

		/// <summary>
		/// Kopiert die öffentlichen Eigenschaften gleichen Namens und passenden Typs nach target;
		/// andere bleiben, wie sie sind. Ohne overwriteExisting werden nur leere (null) Ziele gefüllt.
		/// </summary>
		public static void CloneProperties(this object source, object target, bool overwriteExisting)
		{
			foreach (PropertyInfo prop in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				PropertyInfo targetProp = target.GetType().GetProperty(prop.Name, BindingFlags.Public | BindingFlags.Instance);
				if (targetProp == null || !prop.CanRead || !targetProp.CanWrite || prop.GetIndexParameters().Length > 0
					|| !targetProp.PropertyType.IsAssignableFrom(prop.PropertyType))
					continue;

				if (overwriteExisting || targetProp.GetValue(target, null) == null)
					targetProp.SetValue(target, prop.GetValue(source, null), null);
			}
		}

		/// <summary>
		/// Vergleicht über CompareObject&lt;T&gt; mit dem Laufzeittyp von x (oder y, wenn x null ist),
		/// damit auch Member und Listeneinträge mit ihren Feldern und Eigenschaften verglichen werden.
		/// </summary>
		public static CompareResult CompareObject<T>(this T x, T y, string classPath, List<object> memory, int maxLevel, int curLevel)
		{
			Type type = ((object)x ?? y)?.GetType() ?? typeof(T);
			object comparer = Activator.CreateInstance(typeof(CompareObject<>).MakeGenericType(type));
			return (CompareResult)comparer.GetType().GetMethod("Compare")
				.Invoke(comparer, BindingFlags.DoNotWrapExceptions, null, new object[] { x, y, classPath, memory, maxLevel, curLevel }, null);
		}

		/// <summary>
		/// Fügt das Objekt als Zeile an: jede Spalte bekommt die gleichnamige Eigenschaft (null als
		/// DBNull); ein String füllt die erste Spalte.
		/// </summary>
		public static void AddDataRow<T>(this T item, DataTable dt)
		{
			DataRow row = dt.NewRow();
			if (item is string)
			{
				row[0] = item;
			}
			else
			{
				foreach (DataColumn col in dt.Columns)
				{
					PropertyInfo prop = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance);
					if (prop != null)
						row[col] = prop.GetValue(item, null) ?? DBNull.Value;
				}
			}
			dt.Rows.Add(row);
		}
	}
}
