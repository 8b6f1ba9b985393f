/*
 * Implements the compression contract with 7z/LZMA. Compression checks that the stream is writable
 * and the file exists, then hands off to SevenZipHelper. Decompression decodes in-process only
 * when no executable path is configured. In that case it reads the input through a CopyStream
 * paired with a MemoryStream and writes to a temporary file. It forwards progress and cancel to
 * this object's handlers and then copies the result over the target.
 */
using System;
using System.IO;
using SolmeBex.Tools.Compression._7Zip;
using SolmeBex.Tools.Helper.Tools;
namespace SolmeBex.Tools.Helper.Compression._7Zip;

public class SevenZipCompression : CompressionBase
{
	public override CompressionMethod CompressionMethod => Compression.CompressionMethod.SevenZip;

	public override string ContentType => "application/x-lzma";

	public override string FileExtension => ".7z";

	public override void CompressToStream(string filePath, Stream outStream)
	{
		if (!outStream.CanWrite)
		{
			throw new ArgumentException("Ausgangsstream ist nicht beschreibbar", "outStream");
		}
		FileInfo fileInfo = new FileInfo(filePath);
		if (!fileInfo.Exists)
		{
			throw new FileNotFoundException("Datei nicht gefunden", filePath);
		}
		SevenZipHelper.CompressToStream(filePath, outStream, true);
	}

	public override void DecompressStream(Stream inStream, string targetPath, long originalFileSize, long compressedFileSize)
	{
		if (!inStream.CanRead)
		{
			throw new ArgumentException("Eingangsstream ist nicht lesbar", "inStream");
		}
		// Same temp-path rule as the gzip coder: a "~" prefix in the target's folder unless a
		// selector is set.
		string tempPath = ((CompressionHelper.TempPathSelector == null) ? Path.Combine(Path.GetDirectoryName(targetPath), "~" + Path.GetFileName(targetPath)) : CompressionHelper.TempPathSelector(targetPath, FileExtension));
		// When PathToExecutable is set, this block is skipped and tempPath is copied to the target
		// directly.
		if (string.IsNullOrEmpty(SevenZipHelper.PathToExecutable))
		{
			MemoryStream memoryStream = new MemoryStream();
			using CopyStream copyStream = new CopyStream(inStream, memoryStream, leaveOpenStream1: false, leaveOpenStream2: true);
			try
			{
				// The cancel lambda stores the last answer so that cleanup can run after
				// DecompressStream returns.
				bool canceled = false;
				SevenZipHelper.DecompressStream(copyStream, tempPath, originalFileSize, delegate(int progress, long bytesAktuell, long bytesGesamt, string fileName, CompressionMethod compressionMethod, CompressionStatus compressionStatus)
				{
					OnProgressChanged(bytesAktuell, bytesGesamt, Path.GetFileName(targetPath), compressionMethod, compressionStatus);
				}, () => canceled = OnShouldCancel());
				if (canceled)
				{
					File.Delete(tempPath);
					copyStream.Close();
					memoryStream.Close();
					memoryStream.Dispose();
					return;
				}
			}
			catch (CompressionException ex)
			{
				// On a decode failure, the partial output is removed and the rest of the input is
				// read through copyStream before memoryStream is handed to the thrown exception.
				if (File.Exists(tempPath))
				{
					File.Delete(tempPath);
				}
				byte[] buffer = new byte[1024];
				while (copyStream.Read(buffer, 0, buffer.Length) > 0)
				{
				}
				throw new CompressionStreamException(ex.Message, memoryStream, ex);
			}
			copyStream.Close();
			memoryStream.Close();
			memoryStream.Dispose();
		}
		File.Copy(tempPath, targetPath, overwrite: true);
		File.Delete(tempPath);
	}
}
