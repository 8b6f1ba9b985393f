using System;
using System.IO;
namespace SolmeBex.Tools.Helper.Compression.Tar;

/// <summary>
/// Writes a tar archive into a stream: per file a header, the content and zero padding to 512 bytes;
/// Close ends the archive with two empty blocks and leaves the stream open.
/// </summary>
public class LegacyTarWriter : IDisposable
{
	private bool isClosed;

	public LegacyTarWriter(Stream writeStream)
	{
		OutStream = writeStream;
	}

	protected Stream OutStream { get; }

	/// <summary>
	/// Writes the file from disk under its file name, with ids 0 and mode 644.
	/// </summary>
	public void Write(string fileName)
	{
		using FileStream fileStream = File.OpenRead(fileName);
		WriteHeader(Path.GetFileName(fileName), File.GetLastWriteTime(fileName), fileStream.Length, 0, 0, Convert.ToInt32("644", 8));
		WriteContent(fileStream.Length, fileStream);
		AlignTo512(fileStream.Length, isStreaming: false);
	}

	/// <summary>
	/// Header with numeric ids and no user or group names.
	/// </summary>
	protected virtual void WriteHeader(string name, DateTime lastModificationTime, long count, int userId, int groupId, int mode)
	{
		UsTarHeader usTarHeader = new UsTarHeader
		{
			FileName = name,
			LastModification = lastModificationTime,
			SizeInBytes = count,
			UserId = userId,
			GroupId = groupId,
			Mode = mode
		};
		OutStream.Write(usTarHeader.GetHeaderValue(), 0, usTarHeader.HeaderSize);
	}

	/// <summary>
	/// Copies exactly count bytes of data; data that ends sooner throws.
	/// </summary>
	protected void WriteContent(long count, Stream data)
	{
		byte[] buffer = new byte[81920];
		while (count > 0)
		{
			int read = data.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
			if (read == 0)
			{
				throw new EndOfStreamException("Der Datenstrom endet vor der angegebenen Größe");
			}
			OutStream.Write(buffer, 0, read);
			count -= read;
		}
	}

	/// <summary>
	/// Pads with zeros to the next 512-byte boundary, counted from size, or when isStreaming from the
	/// output stream's position.
	/// </summary>
	protected void AlignTo512(long size, bool isStreaming)
	{
		long rest = (isStreaming ? OutStream.Position : size) % 512;
		if (rest != 0)
		{
			OutStream.Write(new byte[512 - rest], 0, (int)(512 - rest));
		}
	}

	public virtual void Close()
	{
		if (!isClosed)
		{
			isClosed = true;
			OutStream.Write(new byte[1024], 0, 1024);
			OutStream.Flush();
		}
	}

	public void Dispose()
	{
		Close();
	}
}
