using System;
using System.IO;
using SharpCompress.Compressors.LZMA;
using SolmeBex.Tools.Helper.Compression;
namespace SolmeBex.Tools.Compression._7Zip;

/// <summary>
/// LZMA in the 7-Zip "LZMA alone" form (.lzma): 5 bytes coder properties, the uncompressed size as
/// 8 bytes little-endian, then the compressed data.
/// </summary>
public static class SevenZipHelper
{
	/// <summary>
	/// Pfad zu einer 7-Zip Programmdatei; leer, wenn LZMA im eigenen Prozess läuft.
	/// </summary>
	public static string PathToExecutable { get; set; }

	/// <summary>
	/// Komprimiert die Datei in den Stream; leaveOpen lässt outStream danach offen.
	/// </summary>
	public static void CompressToStream(string filePath, Stream outStream, bool leaveOpen)
	{
		using (FileStream fileStream = File.OpenRead(filePath))
		{
			// The encoder writes nothing before the first data, so the header can go ahead of it.
			using LzmaStream lzmaStream = new LzmaStream(new LzmaEncoderProperties(), false, outStream);
			outStream.Write(lzmaStream.Properties, 0, lzmaStream.Properties.Length);
			outStream.Write(BitConverter.GetBytes(fileStream.Length), 0, 8);
			fileStream.CopyTo(lzmaStream);
		}
		if (!leaveOpen)
		{
			outStream.Close();
		}
	}

	/// <summary>
	/// Dekomprimiert inStream nach targetPath. Ungültige Daten geben eine CompressionException; gibt
	/// shouldCancel true zurück, endet das Entpacken und die Datei bleibt unvollständig.
	/// </summary>
	public static void DecompressStream(Stream inStream, string targetPath, long originalFileSize, OnDecompressionProgressChanged progress, OnShouldCancel shouldCancel)
	{
		byte[] properties = new byte[5];
		byte[] size = new byte[8];
		if (inStream.ReadAtLeast(properties, 5, throwOnEndOfStream: false) < 5 || inStream.ReadAtLeast(size, 8, throwOnEndOfStream: false) < 8)
		{
			throw new CompressionException("Die Daten sind zu kurz für LZMA");
		}
		long outSize = BitConverter.ToInt64(size, 0);
		using FileStream fileStream = File.Create(targetPath);
		try
		{
			// Not disposed: that would close inStream, which the caller still reads.
			LzmaStream lzmaStream = new LzmaStream(properties, inStream, -1L, outSize);
			byte[] buffer = new byte[65536];
			int count;
			while ((count = lzmaStream.Read(buffer, 0, buffer.Length)) > 0)
			{
				if (shouldCancel != null && shouldCancel())
				{
					return;
				}
				fileStream.Write(buffer, 0, count);
				progress?.Invoke((int)(fileStream.Position * 100 / Math.Max(originalFileSize, 1L)), fileStream.Position, originalFileSize, Path.GetFileName(targetPath), CompressionMethod.SevenZip, CompressionStatus.ClientDekomprimiert);
			}
		}
		catch (Exception ex)
		{
			throw new CompressionException("Die Daten sind kein gültiges LZMA: " + ex.Message, ex);
		}
		// A size of -1 is unknown: then the data ends at its end marker.
		if (outSize != -1L && fileStream.Length != outSize)
		{
			throw new CompressionException("Die LZMA-Daten sind unvollständig");
		}
	}
}
