/*
 * Writes tar entries using UsTarHeader on top of LegacyTarWriter. Each entry is a header, then the
 * payload, then AlignTo512 padding. Payloads come either from a stream or from a delegate. The
 * delegate is called repeatedly with a DataWriter limited to the declared size.
 */
using System;
using System.IO;
namespace SolmeBex.Tools.Helper.Compression.Tar;

public class TarWriter : LegacyTarWriter
{
	public TarWriter(Stream writeStream)
		: base(writeStream)
	{
	}

	protected override void WriteHeader(string name, DateTime lastModificationTime, long count, int userId, int groupId, int mode)
	{
		// The numeric IDs are also written as octal strings into the name fields, e.g. userId 1000
		// gives "1750".
		UsTarHeader usTarHeader = new UsTarHeader
		{
			FileName = name,
			LastModification = lastModificationTime,
			SizeInBytes = count,
			UserId = userId,
			UserName = Convert.ToString(userId, 8),
			GroupId = groupId,
			GroupName = Convert.ToString(groupId, 8),
			Mode = mode
		};
		base.OutStream.Write(usTarHeader.GetHeaderValue(), 0, usTarHeader.HeaderSize);
	}

	protected virtual void WriteHeader(string name, DateTime lastModificationTime, long count, string userName, string groupName, int mode)
	{
		// Here the IDs come from the names' string hash codes, which can be negative.
		UsTarHeader usTarHeader = new UsTarHeader
		{
			FileName = name,
			LastModification = lastModificationTime,
			SizeInBytes = count,
			UserId = userName.GetHashCode(),
			UserName = userName,
			GroupId = groupName.GetHashCode(),
			GroupName = groupName,
			Mode = mode
		};
		base.OutStream.Write(usTarHeader.GetHeaderValue(), 0, usTarHeader.HeaderSize);
	}

	public virtual void Write(string name, long dataSizeInBytes, string userName, string groupName, int mode, DateTime lastModificationTime, WriteDataDelegate writeDelegate)
	{
		// The DataWriter is bound to OutStream and to dataSizeInBytes before the header is
		// written.
		DataWriter dataWriter = new DataWriter(base.OutStream, dataSizeInBytes);
		WriteHeader(name, lastModificationTime, dataSizeInBytes, userName, groupName, mode);
		// writeDelegate is invoked for as long as dataWriter reports it can accept more bytes.
		while (dataWriter.CanWrite)
		{
			writeDelegate(dataWriter);
		}
		AlignTo512(dataSizeInBytes, isStreaming: false);
	}

	/// <summary>
	/// userName and groupName go into the header's name fields.
	/// </summary>
	public void Write(Stream data, long dataSizeInBytes, string fileName, string userName, string groupName, int mode, DateTime lastModificationTime)
	{
		WriteHeader(fileName, lastModificationTime, dataSizeInBytes, userName, groupName, mode);
		WriteContent(dataSizeInBytes, data);
		AlignTo512(dataSizeInBytes, isStreaming: false);
	}
}
