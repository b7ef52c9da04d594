/*
 * Base for classes that write values into an in-memory byte stream and read them back. Strings are
 * stored as a 4-byte length followed by code page 932 bytes, and structs as their marshaled bytes,
 * so the reads must follow the same sequence as the writes. ReadAll loads the buffer from a COM
 * IStream that begins with a 4-byte length.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace Obtato.CommonApp.Print.rfd
{
    public abstract class FilingCommon
    {
        protected MemoryStream memstream;
        private Encoding enc = Encoding.GetEncoding(932);

        protected void WriteData(string txt)
        {
            // Null and empty strings both write only a zero length and read back as ""; "AB"
            // writes the int 2 as four bytes and then two bytes, six bytes in all.
            if (string.IsNullOrEmpty(txt))
            {
                this.WriteData(0);
                return;
            }
            this.WriteData(enc.GetByteCount(txt));
            WriteData(enc.GetBytes(txt));
        }
        protected void WriteData<T>(T obj) where T : struct
        {
            // The struct is marshaled into a pinned array sized by Marshal.SizeOf, and the handle
            // is freed even if marshaling fails.
            int iSize = Marshal.SizeOf(obj);
            byte[] bSendData = new byte[iSize];
            GCHandle gch = GCHandle.Alloc(bSendData, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(obj, gch.AddrOfPinnedObject(), true);
                WriteData(bSendData);
            }
            finally
            {
                gch.Free();
            }
        }
        protected void WriteData(byte[] buf)
        {
            // The stream is created on the first write.
            if (memstream == null)
            {
                memstream = new MemoryStream();
            }
            memstream.Write(buf, 0, buf.Length);
        }

        protected bool ReadData(ref string txt)
        {
            var length = 0;
            this.ReadData(ref length);
            if (length != 0)
            {
                byte[] buf;
                this.ReadData(out buf, length);
                txt = enc.GetString(buf);
            }
            else
            {
                txt = "";
            }
            return true;
        }
        protected bool ReadData<T>(ref T obj) where T : struct
        {
            var iSize = Marshal.SizeOf(obj);

            byte[] bRecvData;
            if (ReadData(out bRecvData, iSize))
            {
                var gch = GCHandle.Alloc(bRecvData, GCHandleType.Pinned);
                try
                {
                    obj = (T)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(T));
                    return true;
                }
                finally
                {
                    gch.Free();
                }
            }
            return false;
        }
        protected bool ReadData(out byte[] buf, int length)
        {
            buf = null;
            // Returns false only when no stream exists; otherwise it reads length bytes from the
            // current position.
            if (memstream == null)
            {
                return false;
            }

            byte[] bRecvData = new byte[length];
            memstream.Read(bRecvData, 0, length);

            buf = bRecvData;

            return true;
        }

        /// <summary>
        /// 全データをストリームに格納
        /// </summary>
        /// <param name="cstream"></param>
        /// <returns></returns>
        protected bool ReadAll(IStream cstream)
        {
            if (cstream == null)
            {
                return false;
            }

            // Seeks to the start, reads the 4-byte length, and copies that many bytes into a new
            // MemoryStream that replaces any existing one, so later reads start at its beginning.
            cstream.Seek(0, 0, IntPtr.Zero);

            byte[] len = new byte[4];
            cstream.Read(len, 4, IntPtr.Zero);
            int llen = BitConverter.ToInt32(len, 0);

            byte[] bRecvData = new byte[llen];
            cstream.Read(bRecvData, llen, IntPtr.Zero);
            memstream = new MemoryStream(bRecvData);

            return true;
        }
    }
}
