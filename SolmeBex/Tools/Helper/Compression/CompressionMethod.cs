/*
 * Enumerates the available compression methods, with Unbekannt as the zero default.
 */
namespace SolmeBex.Tools.Helper.Compression;

public enum CompressionMethod
{
	Unbekannt = 0,
	Uncompressed = 1,
	SevenZip = 2,
	SevenZipA = 3,
	XZ = 4,
	GZip = 5
}
