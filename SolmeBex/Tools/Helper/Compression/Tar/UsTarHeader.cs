using System;
using System.Text;
namespace SolmeBex.Tools.Helper.Compression.Tar;

/// <summary>
/// The 512-byte ustar header of one regular file; numbers are octal text, names UTF-8.
/// </summary>
public class UsTarHeader
{
	public string FileName { get; set; }

	public DateTime LastModification { get; set; }

	public long SizeInBytes { get; set; }

	/// <summary>
	/// Only the low 21 bits fit the header's 7 octal digits, e.g. for ids taken from a hash code.
	/// </summary>
	public int UserId { get; set; }

	public string UserName { get; set; }

	public int GroupId { get; set; }

	public string GroupName { get; set; }

	public int Mode { get; set; }

	public int HeaderSize => 512;

	public byte[] GetHeaderValue()
	{
		byte[] header = new byte[HeaderSize];
		WriteText(header, 0, 100, FileName);
		WriteOctal(header, 100, 8, Mode);
		WriteOctal(header, 108, 8, UserId & 0x1FFFFF);
		WriteOctal(header, 116, 8, GroupId & 0x1FFFFF);
		WriteOctal(header, 124, 12, SizeInBytes);
		WriteOctal(header, 136, 12, new DateTimeOffset(LastModification).ToUnixTimeSeconds());
		header[156] = (byte)'0';
		WriteText(header, 257, 6, "ustar");
		WriteText(header, 263, 2, "00");
		WriteText(header, 265, 32, UserName);
		WriteText(header, 297, 32, GroupName);
		// The checksum is the byte sum with its own field counted as eight spaces.
		long checksum = 8 * ' ';
		for (int i = 0; i < header.Length; i++)
		{
			checksum += header[i];
		}
		WriteOctal(header, 148, 7, checksum);
		header[155] = (byte)' ';
		return header;
	}

	private static void WriteText(byte[] header, int offset, int length, string text)
	{
		if (text != null)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			Array.Copy(bytes, 0, header, offset, Math.Min(bytes.Length, length));
		}
	}

	/// <summary>
	/// length - 1 octal digits, padded with zeros, and a closing NUL.
	/// </summary>
	private static void WriteOctal(byte[] header, int offset, int length, long value)
	{
		WriteText(header, offset, length - 1, Convert.ToString(value, 8).PadLeft(length - 1, '0'));
	}
}
