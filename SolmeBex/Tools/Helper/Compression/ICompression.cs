/*
 * Common contract for a compression method: its identity, MIME type and extension, progress and
 * cancel events, file-to-stream compression and stream-to-file decompression.
 */
using System.IO;
namespace SolmeBex.Tools.Helper.Compression;

public interface ICompression
{
	CompressionMethod CompressionMethod { get; }

	string ContentType { get; }

	string FileExtension { get; }

	event OnDecompressionProgressChanged ProgressChanged;

	event OnShouldCancel ShouldCancel;

	void CompressToStream(string filePath, Stream outStream);

	void DecompressStream(Stream inStream, string targetPath, long originalFileSize, long compressedFileSize);
}
