/*
 * Callback given a file system entry before deletion, returning a bool.
 */
using System.IO;
namespace SolmeBex.Tools.Helper.Tools;

public delegate bool OnBeforeFileDeleteHandler(FileSystemInfo info);
