using System;
using System.IO;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extensions für das Stream Objekt
	/// </summary>
	public static class StreamExtensions
	{
		/// <summary>
		/// Liest den Stream ab der aktuellen Position als Base64-Text; ein suchbarer Stream steht danach
		/// wieder an seiner Position.
		/// </summary>
		public static string ToBase64(this Stream stream)
		{
			long position = stream.CanSeek ? stream.Position : 0;
			using (MemoryStream ms = new MemoryStream())
			{
				stream.CopyTo(ms);
				if (stream.CanSeek)
					stream.Position = position;

				return Convert.ToBase64String(ms.ToArray());
			}
		}
	}
}
