/*
 * Maps a target path and a file extension to a temporary file path.
 */
namespace SolmeBex.Tools.Helper.Compression;

public delegate string OnSelectTempPath(string targetPath, string extension);
