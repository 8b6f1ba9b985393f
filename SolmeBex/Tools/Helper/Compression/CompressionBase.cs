/*
 * Provides the shared base for compression methods. Subclasses supply the method, content type,
 * file extension and the compress and decompress steps. The base gives them a helper that copies a
 * file unchanged into a stream, and two events: one for progress, one for asking whether to
 * cancel. OnProgressChanged turns byte counts into a percentage for ProgressChanged subscribers.
 * OnShouldCancel lets a subscriber ask for the work to stop.
 */
using System.IO;

namespace SolmeBex.Tools.Helper.Compression
{
    public abstract class CompressionBase : ICompression
    {
        public abstract CompressionMethod CompressionMethod { get; }
        public abstract string ContentType { get; }
        public abstract string FileExtension { get; }

        public abstract void CompressToStream(string filePath, Stream outStream);
        public abstract void DecompressStream(Stream inStream, string targetPath, long originalFileSize, long compressedFileSize);

        public event OnDecompressionProgressChanged ProgressChanged;
        public event OnShouldCancel ShouldCancel;

        protected void StreamFile(string filePath, Stream outStream)
        {
            using (var fs = File.OpenRead(filePath))
            {
                // The file's bytes are written unchanged at outStream's current position, and only
                // the file stream is disposed, so outStream stays open for the caller.
                fs.CopyTo(outStream);
                fs.Close();
            }
        }

        protected virtual void OnProgressChanged(long bytesAktuell, long bytesGesamt, string fileName, CompressionMethod compressionMethod, CompressionStatus status)
        {
            // A total of zero is replaced by one, so the percentage division below cannot throw.
            bytesGesamt = bytesGesamt != 0 ? bytesGesamt : 1;
            // Integer division truncates: 50 of 200 bytes gives 25, and 199 of 200 gives 99, not
            // 100.
            ProgressChanged?.Invoke((int)((bytesAktuell * 100) / bytesGesamt), bytesAktuell, bytesGesamt, fileName, compressionMethod, status);
        }

        /// <summary>
        /// With no subscriber the answer is false, so work goes on.
        /// </summary>
        protected virtual bool OnShouldCancel() => ShouldCancel?.Invoke() ?? false;
    }
}
