using System;
using System.IO;
using System.Xml.Serialization;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extensions für das String Objekt
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Kürzt den Text auf höchstens maxLength Zeichen; kürzere Texte bleiben, wie sie sind.
		/// </summary>
		public static string Truncate(this string value, int maxLength)
		{
			if (value == null || value.Length <= maxLength)
				return value;

			return value.Substring(0, maxLength);
		}

		/// <summary>
		/// Wandelt Base64-Text in einen MemoryStream
		/// </summary>
		public static Stream ToStream(this string base64)
		{
			return new MemoryStream(Convert.FromBase64String(base64));
		}

		/// <summary>
		/// Erstellt ein Objekt aus XML, das mit ToXml erzeugt wurde
		/// </summary>
		public static T ToObjectFromXml<T>(this string xml)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			using (StringReader reader = new StringReader(xml))
			{
				return (T)serializer.Deserialize(reader);
			}
		}
	}
}
