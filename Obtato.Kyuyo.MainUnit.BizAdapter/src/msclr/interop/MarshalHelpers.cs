/*
 * Hands managed data to native code and releases the unmanaged memory afterwards. marshal_context
 * keeps a list of objects and, when disposed, disposes each one that implements IDisposable,
 * skipping the rest. UnicodeStringMarshaler copies a string into unmanaged memory and writes the
 * pointer to a caller's variable; NativeBufferHolder frees a raw buffer through
 * Module1.FreeRawBlock. Both release memory on Dispose or from their finalizer, and Dispose
 * suppresses the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;

        public context_node_base()
        {
        }
    }

    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Items are disposed in the order they were added to the list.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void ReleaseCleanupList()
        {
            foreach (object item in _clean_up_list)
            {
                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// This class has no finalizer, so disposing is false only if a derived class passes it,
        /// and then nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseCleanupList();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class NativeBufferHolder : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FreeBuffer()
        {
            sbyte* ptr = _ptr;
            if (ptr != null)
            {
                Module1.FreeRawBlock(ptr);
            }
        }

        /// <summary>
        /// Ignores disposing: the native buffer is freed on both the Dispose and finalizer paths,
        /// since it is not a managed object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            FreeBuffer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NativeBufferHolder()
        {
            Dispose(false);
        }
    }

    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// StringToHGlobalUni copies the string as UTF-16 with a terminating null, e.g. "ab" takes
        /// three 2-byte units; the pointer written to *toObject is valid only until this object
        /// frees it.
        /// </summary>
        public unsafe UnicodeStringMarshaler(ushort** toObject, string fromObject)
        {
            _ip = Marshal.StringToHGlobalUni(fromObject);
            *toObject = (ushort*)_ip.ToPointer();
        }

        private void FreeString()
        {
            // A null fromObject gives IntPtr.Zero, which this check skips.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            FreeString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~UnicodeStringMarshaler()
        {
            Dispose(false);
        }
    }
}
