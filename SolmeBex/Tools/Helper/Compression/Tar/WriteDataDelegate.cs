/*
 * Callback that writes an entry's payload into the given archive writer.
 */
namespace SolmeBex.Tools.Helper.Compression.Tar;

public delegate void WriteDataDelegate(IArchiveDataWriter writer);
