using System;
using System.IO;
namespace SolmeBex.Tools.Helper.Compression.Tar;

/// <summary>
/// Writes an entry's content into the archive, at most the size given in the header.
/// </summary>
public class DataWriter : IArchiveDataWriter
{
	private readonly Stream stream;
	private long remainingBytes;

	public DataWriter(Stream data, long dataSizeInBytes)
	{
		stream = data;
		remainingBytes = dataSizeInBytes;
	}

	/// <summary>
	/// False once the whole size has been written.
	/// </summary>
	public bool CanWrite => remainingBytes > 0;

	/// <summary>
	/// Writes count bytes of buffer, or only as many as are left, and returns the number written.
	/// </summary>
	public int Write(byte[] buffer, int count)
	{
		int written = (int)Math.Min(count, remainingBytes);
		stream.Write(buffer, 0, written);
		remainingBytes -= written;
		return written;
	}
}
