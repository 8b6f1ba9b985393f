/*
 * Enumerates the sixteen German federal states numbered 1 to 16, with Unknown as zero and Hessen
 * last at 16.
 */
namespace SolmeBex.Tools.Helper.Tools;

public enum Bundeslaender
{
	Unknown = 0,
	Baden_Wuerttemberg = 1,
	Bayern = 2,
	Berlin = 3,
	Brandenburg = 4,
	Bremen = 5,
	Hamburg = 6,
	Mecklenburg_Vorpommern = 7,
	Niedersachsen = 8,
	Nordrhein_Westfalen = 9,
	Rheinland_Pfalz = 10,
	Saarland = 11,
	Sachsen = 12,
	Sachsen_Anhalt = 13,
	Schleswig_Holstein = 14,
	Thueringen = 15,
	Hessen = 16
}
