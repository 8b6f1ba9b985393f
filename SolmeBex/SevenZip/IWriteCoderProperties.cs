/*
 * Contract for writing a coder's properties out to a stream.
 */
using System.IO;
namespace SevenZip;

public interface IWriteCoderProperties
{
	void WriteCoderProperties(Stream outStream);
}
