/*
 * Enumerates four shadow corners numbered 1 to 4; no member has the value 0.
 */
namespace SolmeBex.Tools.Helper.Tools;

public enum DropShadowDirections
{
	TOP_RIGHT = 1,
	BOTTOM_RIGHT = 2,
	BOTTOM_LEFT = 3,
	TOP_LEFT = 4
}
