/*
 * Flags for combining file comparison checks, e.g. MD5 | Dateigroesse has the value 9.
 */
using System;
namespace SolmeBex.Tools.Helper.Tools.FileSystemHelperClasses;

[Flags]
public enum DifferenzChecks
{
	Keine = 0,
	MD5 = 1,
	LetzteAenderung = 2,
	Erstellungsdatum = 4,
	Dateigroesse = 8
}
