/*
 * Presents a native UDT socket handle as a forward-only System.IO.Stream, so ordinary stream
 * readers and writers can use it. Read and Write pin a slice of the caller's buffer and pass its
 * address to the UDTWrapper native calls. A negative native result becomes an IOException carrying
 * the library's last error text. Length, Position, Seek and SetLength throw NotSupportedException.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Planet.Service.Network
{
    /// <summary>
    /// Reads and writes a connected UDT socket handle. Closing the stream leaves the socket open;
    /// UDTNetworkService.CloseSocket closes it.
    /// </summary>
    public class UdtStream : Stream
    {
        /// <summary>
        /// Passed unchanged to every native call; the stream does not own or close it.
        /// </summary>
        private readonly int _handle;

        public UdtStream(int handle)
        {
            _handle = handle;
        }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

        /// <summary>
        /// Write hands every byte to the native send before returning and nothing is buffered in
        /// this class, so Flush has nothing to push.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Blocks until data arrives; a negative result from the library throws IOException.
        /// </summary>
        public override unsafe int Read(byte[] buffer, int offset, int count)
        {
            // Returning early also avoids taking &buffer[offset] when offset equals buffer.Length,
            // which would throw IndexOutOfRangeException for an empty request at the end of the
            // buffer.
            if (count == 0) return 0;
            int read;
            // fixed pins the array while the native call writes into it. The call may return fewer
            // than count bytes, so callers that need an exact amount must loop.
            fixed (byte* p = &buffer[offset]) read = UDTWrapper.UDTWrapper._RecvData(_handle, (IntPtr)p, count);
            if (read < 0) throw new IOException(LastError());
            return read;
        }

        public override unsafe void Write(byte[] buffer, int offset, int count)
        {
            // A send may be partial, so the loop advances offset and shrinks count by each result.
            // For example, writing 1000 bytes where the first send takes 600 leads to a second
            // send of the remaining 400 from offset + 600.
            while (count > 0)
            {
                int sent;
                fixed (byte* p = &buffer[offset]) sent = UDTWrapper.UDTWrapper._SendData(_handle, (IntPtr)p, count);
                if (sent < 0) throw new IOException(LastError());
                offset += sent;
                count -= sent;
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the library's last error description, an ANSI C string, to a managed string for
        /// the exception message.
        /// </summary>
        private static string LastError()
        {
            return Marshal.PtrToStringAnsi(UDTWrapper.UDTWrapper._GetLastErrorDescr());
        }
    }
}
