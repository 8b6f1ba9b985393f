/*
 * Progress callback carrying a percentage, byte counts, file name, method and stage.
 */
namespace SolmeBex.Tools.Helper.Compression;

public delegate void OnDecompressionProgressChanged(int prozent, long bytesAktuell, long bytesGesamt, string fileName, CompressionMethod compressionMethod, CompressionStatus status);
