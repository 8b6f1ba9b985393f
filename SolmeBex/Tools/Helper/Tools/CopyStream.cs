/*
 * Provides a read-only, forward-only stream over stream1 that writes every chunk it returns into
 * stream2 as well. After the reader is done, stream2 holds exactly the bytes that were consumed.
 * When disposed, it closes each underlying stream unless that stream's leave-open flag is set.
 */
using System;
using System.IO;

namespace SolmeBex.Tools.Helper.Tools
{
    /// <summary>
    /// Read-only stream over stream1 that writes every byte read from it into stream2 as well, e.g. to
    /// keep a copy of the input.
    /// </summary>
    public class CopyStream : Stream
    {
        private readonly Stream stream1;
        private readonly Stream stream2;
        private readonly bool leaveOpenStream1;
        private readonly bool leaveOpenStream2;

        public CopyStream(Stream stream1, Stream stream2, bool leaveOpenStream1, bool leaveOpenStream2)
        {
            this.stream1 = stream1;
            this.stream2 = stream2;
            this.leaveOpenStream1 = leaveOpenStream1;
            this.leaveOpenStream2 = leaveOpenStream2;
        }

        public override bool CanRead => true;
        /// <summary>
        /// Seeking and Position are refused because a jump in stream1 would leave stream2 out of
        /// step with what was actually read.
        /// </summary>
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => throw new NotSupportedException();
        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = stream1.Read(buffer, offset, count);
            // Only the bytes actually read are copied. If 4096 are asked for and stream1 returns
            // 100, stream2 gets those 100 bytes. At the end of stream1, zero bytes are written.
            stream2.Write(buffer, offset, read);
            return read;
        }

        /// <summary>
        /// Flush goes to stream2 because it is the only stream this class writes to.
        /// </summary>
        public override void Flush() => stream2.Flush();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!leaveOpenStream1) stream1.Dispose();
                if (!leaveOpenStream2) stream2.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
