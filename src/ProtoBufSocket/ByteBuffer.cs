/*
 * Fixed-capacity byte writer. Allocate sizes the buffer once, each write appends at the current
 * position, and GetBytes copies out only the bytes written so far.
 */
using System;

namespace ProtoBufSocket
{
    public class ByteBuffer
    {
        byte[] mBuffer;
        int mPosition = 0;

        /// <summary>
        /// Private, so buffers only come from Allocate.
        /// </summary>
        ByteBuffer(int capacity)
        {
            mBuffer = new byte[capacity];
        }

        public static ByteBuffer Allocate(int capacity)
        {
            return new ByteBuffer(capacity);
        }

        //网络字节序(大端)
        public void WriteInt(int value)
        {
            // Most significant byte first, so 258 gives 00 00 01 02.
            WriteBytes(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        public void WriteBytes(byte[] bytes)
        {
            // The buffer never grows, so writing past its capacity makes BlockCopy throw.
            Buffer.BlockCopy(bytes, 0, mBuffer, mPosition, bytes.Length);
            mPosition += bytes.Length;
        }

        public byte[] GetBytes()
        {
            byte[] result = new byte[mPosition];
            Buffer.BlockCopy(mBuffer, 0, result, 0, mPosition);
            return result;
        }
    }
}
