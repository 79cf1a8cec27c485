using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.IO;

namespace IMClient
{
    /// <summary>
    /// This class enables the ability to move a .Net MemoryStream object to an OLE IStream object
    /// </summary>
    public class StreamWrapper : IStream
    {
        private MemoryStream stream;

        /// <summary>
        /// Standard constructor to wrap a Memory object into an IStream object
        /// </summary>
        /// <param name="stream">The MemoryStream to convert to an IStream</param>
        public StreamWrapper(MemoryStream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream", "Can't wrap null stream.");
            }
            this.stream = stream;
        }

        /// <summary>
        /// Exposes a MemoryStream to COM as an IStream for reads only. Write, size, copy, commit
        /// and lock calls throw NotImplementedException. The stream is held, not copied, so later
        /// changes to it show through.
        /// </summary>
        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            // Each Read continues from the current position, which Seek sets. The byte count
            // written to pcbRead, when it is given, is never more than cb.
            Int32 bytesRead = stream.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.WriteInt32(pcbRead, bytesRead);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            // dwOrigin is cast straight to SeekOrigin, which lines up with the COM values 0, 1 and
            // 2. The new position is written back as 64 bits when a pointer is given.
            long newPosition = stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.WriteInt64(plibNewPosition, newPosition);
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            throw (new NotImplementedException());
        }

        public void SetSize(long libNewSize)
        {
            throw (new NotImplementedException());
        }

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            throw (new NotImplementedException());
        }

        public void Commit(int grfCommitFlags)
        {
            throw (new NotImplementedException());
        }

        public void Revert()
        {
            throw (new NotImplementedException());
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            throw (new NotImplementedException());
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            throw (new NotImplementedException());
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            throw (new NotImplementedException());
        }

        public void Clone(out IStream ppstm)
        {
            throw (new NotImplementedException());
        }
    }
}
