// Stands in for Managed DirectX's DirectSound assembly (Microsoft.DirectX.DirectSound): the
// capture buffer, its description and the wave format of its samples. The buffer holds the bytes
// its description asks for and reads them out as arrays of samples; no sound hardware writes into
// it here, so it holds silence and its write cursor stays at the start. Only the members the
// program calls are here.
using System;

namespace Microsoft.DirectX.DirectSound
{
    public enum WaveFormatTag
    {
        Pcm = 1
    }

    /// <summary>
    /// The layout of the samples: channels, rate, bits per sample and the bytes of one frame.
    /// </summary>
    public struct WaveFormat
    {
        public WaveFormatTag FormatTag { get; set; }

        public short Channels { get; set; }

        public int SamplesPerSecond { get; set; }

        public int AverageBytesPerSecond { get; set; }

        public short BlockAlign { get; set; }

        public short BitsPerSample { get; set; }
    }

    public class CaptureBufferDescription
    {
        public WaveFormat Format { get; set; }

        public int BufferBytes { get; set; }
    }

    public enum LockFlag
    {
        /// <summary>
        /// The read starts at the given offset past the write cursor instead of the buffer's start.
        /// </summary>
        FromWriteCursor = 1
    }

    /// <summary>
    /// A capture buffer on an open capture device. It is circular: a read that runs past the end
    /// goes on at the start.
    /// </summary>
    public class CaptureBuffer : IDisposable
    {
        private readonly byte[] mData;

        public CaptureBuffer(CaptureBufferDescription desc, Capture parent)
        {
            if (desc == null)
            {
                throw new ArgumentNullException("desc");
            }
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            if (desc.BufferBytes <= 0)
            {
                throw new ArgumentException("The buffer must hold at least one byte.", "desc");
            }
            mData = new byte[desc.BufferBytes];
        }

        /// <summary>
        /// Starts capturing into the buffer. No sound hardware writes into it here, so the bytes
        /// stay silent and the write cursor stays where it is.
        /// </summary>
        public void Start(bool looping)
        {
        }

        /// <summary>
        /// Stops capturing. Nothing writes into the buffer here, so there is nothing to stop.
        /// </summary>
        public void Stop()
        {
        }

        /// <summary>
        /// Releases the buffer. It holds no native memory here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Reads an array of the given element type and dimensions from the buffer's bytes, from
        /// the given offset (past the write cursor with <see cref="LockFlag.FromWriteCursor"/>,
        /// which stays at the start here).
        /// </summary>
        public Array Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            Array data = Array.CreateInstance(returnedDataType, ranks);
            int length = Buffer.ByteLength(data);
            if (length > mData.Length)
            {
                throw new ArgumentException("The array is larger than the buffer.", "ranks");
            }

            byte[] bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                bytes[i] = mData[(bufferStartingLocation + i) % mData.Length];
            }
            Buffer.BlockCopy(bytes, 0, data, 0, length);
            return data;
        }
    }
}
