/*
 * Enumerates connection types, with Unbekannt as the zero default.
 */
namespace SolmeBex.Tools.Helper.Compression;

public enum Verbindung
{
	Unbekannt = 0,
	Mobilfunk = 1,
	LAN = 2
}
