/*
 * Sink that reports whether it still accepts data and writes bytes from a buffer.
 */
namespace SolmeBex.Tools.Helper.Compression.Tar;

public interface IArchiveDataWriter
{
	bool CanWrite { get; }

	int Write(byte[] buffer, int count);
}
