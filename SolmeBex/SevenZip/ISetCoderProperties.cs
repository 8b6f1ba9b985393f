/*
 * Contract for passing parallel arrays of property IDs and values to a coder.
 */
namespace SevenZip;

public interface ISetCoderProperties
{
	void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
}
