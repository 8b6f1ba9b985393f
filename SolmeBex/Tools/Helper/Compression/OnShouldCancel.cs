/*
 * Polled during work; returning true requests cancellation.
 */
namespace SolmeBex.Tools.Helper.Compression;

public delegate bool OnShouldCancel();
