/*
 * Compresses a file into a sibling .gz file, or decompresses one back. The source file is deleted
 * unless keepOriginal is true. The one-argument overloads always delete it.
 */
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
namespace SolmeBex.Tools.Helper.Compression.Gzip;

public static class GzipHelper
{
	public static void Compress(string filePathName)
	{
		Compress(filePathName, keepOriginal: false);
	}

	public static void Compress(string filePathName, bool keepOriginal)
	{
		// The output path is the input path with .gz appended, e.g. a.txt becomes a.txt.gz, and
		// File.Create overwrites any existing file there.
		string gzPath = filePathName + ".gz";
		using (FileStream fileStream = File.OpenRead(filePathName))
		{
			using FileStream destination = File.Create(gzPath);
			using GZipStream stream = new GZipStream(destination, CompressionMode.Compress);
			fileStream.CopyTo(stream);
		}
		if (!keepOriginal)
		{
			File.Delete(filePathName);
		}
	}

	public static void Decompress(string filePathName)
	{
		Decompress(filePathName, keepOriginal: false);
	}

	public static void Decompress(string filePathName, bool keepOriginal)
	{
		using (FileStream fileStream = File.OpenRead(filePathName))
		{
			// Only a trailing ".gz" is stripped, e.g. logs/a.txt.gz becomes logs/a.txt.
			string path = Regex.Replace(filePathName, "\\.gz$", string.Empty);
			using (FileStream destination = File.Create(path))
			{
				using GZipStream stream = new GZipStream(fileStream, CompressionMode.Decompress);
				stream.CopyTo(destination);
			}
		}
		if (!keepOriginal)
		{
			File.Delete(filePathName);
		}
	}
}
