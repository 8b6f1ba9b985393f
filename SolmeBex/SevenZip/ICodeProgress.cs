/*
 * Contract for receiving input and output byte counts and a cancel flag from a coder.
 */
namespace SevenZip;

public interface ICodeProgress
{
	bool ShouldCancel { get; }

	void SetProgress(long inSize, long outSize);
}
