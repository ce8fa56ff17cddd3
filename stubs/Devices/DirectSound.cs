// Stand-in for Managed DirectX DirectSound, a sound device that this machine lacks. Only the types
// and members that wavClass uses. A buffer keeps what is written to it and whether it is playing;
// nothing is sent to a speaker.
using System;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1, Priority = 2, WritePrimary = 3 }

    public enum WaveFormatTag { Pcm = 1 }

    public enum LockFlag { None = 0, FromWriteCursor = 1, EntireBuffer = 2 }

    public enum BufferPlayFlags { Default = 0, Looping = 1 }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels;
        public int SamplesPerSecond;
        public short BitsPerSample;
        public short BlockAlign;
        public int AverageBytesPerSecond;
    }

    public class BufferDescription
    {
        public int BufferBytes;
        public bool ControlVolume;
        public WaveFormat Format;
        public bool GlobalFocus;
    }

    public class Device : IDisposable
    {
        public void SetCooperativeLevel(IntPtr window, CooperativeLevel level) { }

        public void Dispose() { }
    }

    public struct BufferStatus
    {
        public bool Playing;
    }

    public class Buffer : IDisposable
    {
        /// <summary>Every buffer made since start, so a test can see what reached the device.</summary>
        public static readonly List<Buffer> Created = new List<Buffer>();

        private readonly byte[] data;
        private int writePosition;
        private bool playing;

        protected Buffer(BufferDescription desc)
        {
            data = new byte[desc.BufferBytes];
            lock (Created) Created.Add(this);
        }

        public int Volume { get; set; }

        /// <summary>All bytes written so far.</summary>
        public long BytesWritten { get; private set; }

        public byte[] Data { get { lock (data) return (byte[])data.Clone(); } }

        public int WritePosition { get { lock (data) return writePosition; } }

        public BufferStatus Status { get { return new BufferStatus { Playing = playing }; } }

        /// <summary>Writes at the given offset, wrapping round the end of the buffer.</summary>
        public void Write(int bufferStartingLocation, byte[] buffer, LockFlag flag)
        {
            lock (data)
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                    data[(bufferStartingLocation + i) % data.Length] = buffer[i];
                }
                writePosition = (bufferStartingLocation + buffer.Length) % data.Length;
                BytesWritten += buffer.Length;
            }
        }

        public void Play(int priority, BufferPlayFlags flags) { playing = true; }

        public void Stop() { playing = false; }

        /// <summary>Releases the buffer: it plays no more.</summary>
        public void Dispose() { playing = false; }
    }

    public class SecondaryBuffer : Buffer
    {
        public SecondaryBuffer(BufferDescription desc, Device parent) : base(desc) { }
    }
}
