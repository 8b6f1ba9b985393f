/*
 * Implements the shared compression contract using gzip. Compressing streams a file into a stream
 * that stays owned by the caller. Decompressing writes into a temporary file first, polling for
 * cancellation and reporting progress after each 4096-byte chunk. The target is replaced only
 * after the whole stream has been read.
 */
using System;
using System.IO;
using System.IO.Compression;
namespace SolmeBex.Tools.Helper.Compression.Gzip;

public class GZipCompression : CompressionBase
{
	public override CompressionMethod CompressionMethod => Compression.CompressionMethod.GZip;

	public override string ContentType => "application/gzip";

	public override string FileExtension => ".gz";

	public override void CompressToStream(string filePath, Stream outStream)
	{
		if (!outStream.CanWrite)
		{
			throw new ArgumentException("Der Ausgangsstream ist nicht beschreibbar", "outStream");
		}
		using FileStream fileStream = File.OpenRead(filePath);
		// leaveOpen keeps outStream usable for the caller after Close flushes the gzip footer into
		// it.
		using (GZipStream gZipStream = new GZipStream(outStream, CompressionMode.Compress, leaveOpen: true))
		{
			fileStream.CopyTo(gZipStream);
			gZipStream.Close();
		}
		fileStream.Close();
	}

	public override void DecompressStream(Stream inStream, string targetPath, long originalFileSize, long compressedFileSize)
	{
		if (!inStream.CanRead)
		{
			throw new ArgumentException("Der Eingangsstream ist nicht lesbar", "inStream");
		}
		// Unless a selector is set, the temp file takes the target's name with a "~" prefix in the
		// same folder, e.g. C:\d\a.txt becomes C:\d\~a.txt.
		string tempPath = ((CompressionHelper.TempPathSelector == null) ? Path.Combine(Path.GetDirectoryName(targetPath), "~" + Path.GetFileName(targetPath)) : CompressionHelper.TempPathSelector(targetPath, FileExtension));
		using (GZipStream gZipStream = new GZipStream(inStream, CompressionMode.Decompress))
		{
			using FileStream fileStream = File.Create(tempPath);
			byte[] buffer = new byte[4096];
			int count;
			while ((count = gZipStream.Read(buffer, 0, buffer.Length)) > 0)
			{
				// On cancel, the partial temp file is deleted and the target is left untouched.
				if (OnShouldCancel())
				{
					fileStream.Close();
					File.Delete(tempPath);
					return;
				}
				fileStream.Write(buffer, 0, count);
				OnProgressChanged(fileStream.Position, originalFileSize, Path.GetFileName(targetPath), CompressionMethod, CompressionStatus.Download);
			}
			fileStream.Close();
			gZipStream.Close();
		}
		File.Copy(tempPath, targetPath, overwrite: true);
		File.Delete(tempPath);
	}
}
