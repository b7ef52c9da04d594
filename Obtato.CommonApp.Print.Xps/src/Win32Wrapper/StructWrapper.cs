using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    /// <summary>
    /// Reads and writes the fields of a native record in an unmanaged buffer by byte offset.
    /// Strings are fixed-length, null-terminated slots in the wrapper's encoding (code page 932
    /// unless another is given); a bool takes 4 bytes like a Win32 BOOL.
    /// </summary>
    public abstract class StructWrapper : IDisposable
    {
        private readonly bool _ownsBuffer;

        /// <summary>
        /// Start of the wrapped record.
        /// </summary>
        public IntPtr BufferPtr { get; private set; }

        /// <summary>
        /// Encoding of the fixed-length string slots.
        /// </summary>
        protected Encoding Encode { get; private set; }

        /// <param name="buffer">record</param>
        /// <param name="flg">true: the buffer was allocated with AllocHGlobal for this wrapper and is freed by Dispose</param>
        /// <param name="encode">encoding of the string slots</param>
        protected StructWrapper(IntPtr buffer, bool flg, Encoding encode)
        {
            this.BufferPtr = buffer;
            this._ownsBuffer = flg;
            this.Encode = encode;
        }

        protected StructWrapper(IntPtr buffer, bool flg) : this(buffer, flg, Encoding.GetEncoding(932)) { }

        protected StructWrapper(IntPtr buffer) : this(buffer, false) { }

        /// <summary>
        /// Allocates a zero-filled buffer of the given byte size, freed by Dispose.
        /// </summary>
        protected StructWrapper(int size) : this(Marshal.AllocHGlobal(size), true)
        {
            Marshal.Copy(new byte[size], 0, this.BufferPtr, size);
        }

        /// <summary>
        /// The record as XML; the element is what the XElement constructor of the subclass reads.
        /// </summary>
        public abstract XElement GetXElement();

        protected T GetValue<T>(int offset) where T : struct
        {
            IntPtr p = IntPtr.Add(BufferPtr, offset);
            object value;
            if (typeof(T) == typeof(bool)) value = Marshal.ReadInt32(p) != 0;
            else if (typeof(T) == typeof(Int16)) value = Marshal.ReadInt16(p);
            else if (typeof(T) == typeof(UInt16)) value = (UInt16)Marshal.ReadInt16(p);
            else if (typeof(T) == typeof(Int32)) value = Marshal.ReadInt32(p);
            else if (typeof(T) == typeof(UInt32)) value = (UInt32)Marshal.ReadInt32(p);
            else if (typeof(T) == typeof(double)) value = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(p));
            else value = Marshal.PtrToStructure(p, typeof(T));
            return (T)value;
        }

        protected void SetValue<T>(int offset, T value) where T : struct
        {
            IntPtr p = IntPtr.Add(BufferPtr, offset);
            object v = value;
            if (v is bool) Marshal.WriteInt32(p, (bool)v ? 1 : 0);
            else if (v is Int16) Marshal.WriteInt16(p, (Int16)v);
            else if (v is UInt16) Marshal.WriteInt16(p, unchecked((Int16)(UInt16)v));
            else if (v is Int32) Marshal.WriteInt32(p, (Int32)v);
            else if (v is UInt32) Marshal.WriteInt32(p, unchecked((Int32)(UInt32)v));
            else if (v is double) Marshal.WriteInt64(p, BitConverter.DoubleToInt64Bits((double)v));
            else Marshal.StructureToPtr(v, p, false);
        }

        /// <summary>
        /// Reads a string slot of <paramref name="length"/> bytes up to its terminating null.
        /// </summary>
        protected string GetValue(int offset, int length)
        {
            byte[] bytes = new byte[length];
            Marshal.Copy(IntPtr.Add(BufferPtr, offset), bytes, 0, length);
            int nullSize = Encode.GetByteCount("\0");
            int end = 0;
            while (end + nullSize <= length && !IsNull(bytes, end, nullSize))
            {
                end += nullSize;
            }
            return Encode.GetString(bytes, 0, end);
        }

        /// <summary>
        /// Writes a string into a slot of <paramref name="length"/> bytes; the text is cut so
        /// that the terminating null always fits, and the rest of the slot is cleared.
        /// </summary>
        protected void SetValue(int offset, int length, string value)
        {
            byte[] slot = new byte[length];
            int nullSize = Encode.GetByteCount("\0");
            string text = value ?? string.Empty;
            while (Encode.GetByteCount(text) > length - nullSize)
            {
                text = text.Substring(0, text.Length - 1);
            }
            Encode.GetBytes(text, 0, text.Length, slot, 0);
            Marshal.Copy(slot, 0, IntPtr.Add(BufferPtr, offset), length);
        }

        protected string ConvertToBase64(int offset, int length)
        {
            byte[] bytes = new byte[length];
            Marshal.Copy(IntPtr.Add(BufferPtr, offset), bytes, 0, length);
            return Convert.ToBase64String(bytes);
        }

        protected void ConvertFromBase64(string base64, int offset, int length)
        {
            byte[] bytes = Convert.FromBase64String(base64);
            Marshal.Copy(bytes, 0, IntPtr.Add(BufferPtr, offset), Math.Min(length, bytes.Length));
        }

        private static bool IsNull(byte[] bytes, int index, int size)
        {
            for (int i = 0; i < size; i++)
            {
                if (bytes[index + i] != 0) return false;
            }
            return true;
        }

        public void Dispose()
        {
            if (_ownsBuffer && BufferPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(BufferPtr);
            }
            BufferPtr = IntPtr.Zero;
        }
    }
}
