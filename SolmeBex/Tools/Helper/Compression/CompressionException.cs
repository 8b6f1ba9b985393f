using System;

namespace SolmeBex.Tools.Helper.Compression
{
    /// <summary>
    /// Represents errors in compressed data, e.g. input that is not in the expected format.
    /// </summary>
    public class CompressionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public CompressionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionException"/> class with a specified error message and a
        /// reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public CompressionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
