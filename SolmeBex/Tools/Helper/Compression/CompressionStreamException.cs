using System;
using System.IO;

namespace SolmeBex.Tools.Helper.Compression
{
    /// <summary>
    /// Represents an error while decompressing a stream; it carries the whole input that was read.
    /// </summary>
    public class CompressionStreamException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionStreamException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="stream">The input of the failed decompression.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public CompressionStreamException(string message, MemoryStream stream, Exception innerException)
            : base(message, innerException)
        {
            Stream = stream;
        }

        /// <summary>
        /// The input of the failed decompression, e.g. to save it for analysis.
        /// </summary>
        public MemoryStream Stream { get; }
    }
}
