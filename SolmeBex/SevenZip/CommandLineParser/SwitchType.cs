/*
 * Enumerates the kinds of command-line switch that a parser can recognize.
 */
namespace SevenZip.CommandLineParser;

public enum SwitchType
{
	Simple = 0,
	PostMinus = 1,
	LimitedPostString = 2,
	UnLimitedPostString = 3,
	PostChar = 4
}
