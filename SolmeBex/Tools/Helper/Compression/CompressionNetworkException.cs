using System;

namespace SolmeBex.Tools.Helper.Compression
{
    /// <summary>
    /// Represents errors that occur during compressed network communication.
    /// </summary>
    public class CompressionNetworkException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionNetworkException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public CompressionNetworkException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionNetworkException"/> class with a specified error message and a
        /// reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public CompressionNetworkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
