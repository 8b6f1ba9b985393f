/*
 * Enumerates the stages reported with progress, with Unbekannt as the zero default.
 */
namespace SolmeBex.Tools.Helper.Compression;

public enum CompressionStatus
{
	Unbekannt = 0,
	ServerKomprimiert = 1,
	Download = 2,
	ClientDekomprimiert = 3
}
