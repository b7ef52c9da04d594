/*
 * Helpers that own unmanaged memory handed to native code and release it through Dispose.
 * UnicodeStringMarshaler copies a managed string into unmanaged memory and writes the address into
 * the caller's pointer, and NativeBuffer passes its pointer to Module1.FreeNativeBuffer.
 * marshal_context disposes every object put in its _clean_up_list together, so memory handed out
 * stays valid until the context is disposed.
 */
namespace msclr.interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    internal class context_node_base
    {
        public context_node_base()
        {
        }

        /// <summary>
        /// Static, so NativeBuffer, UnicodeStringMarshaler and every other subclass share this one
        /// value.
        /// </summary>
        public static bool _Needs_Context = true;
    }

    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// CleanUp disposes the entries in insertion order and skips entries that are not
        /// IDisposable.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void CleanUp()
        {
            IDisposable disposable;
            LinkedList<object>.Enumerator enumerator = this._clean_up_list.GetEnumerator();
            // An empty list skips the loop, so disposing an empty context does nothing.
            if (enumerator.MoveNext())
            {
                do
                {
                    disposable = enumerator.Current as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// The list is cleaned up only when disposing is true; with false it is left untouched.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.CleanUp();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class NativeBuffer : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FinalizeBuffer()
        {
            sbyte* ptr = this._ptr;
            if (ptr != null)
            {
                // The pointer is not reset after FreeNativeBuffer frees it, so calling Dispose
                // twice calls FreeNativeBuffer twice on the same pointer.
                Module1.FreeNativeBuffer((void*) ptr);
            }
        }

        /// <summary>
        /// Both branches pass a non-null _ptr to Module1.FreeNativeBuffer. The disposing flag
        /// changes only which path gets there.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                sbyte* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.FreeNativeBuffer((void*) ptr);
                }
            }
            else
            {
                this.FinalizeBuffer();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnicodeStringMarshaler(ushort** toObject, string fromObject)
            : base()
        {
            IntPtr ptr;
            // StringToHGlobalUni allocates a null-terminated UTF-16 copy. For a null fromObject it
            // returns IntPtr.Zero, so *toObject becomes null and Dispose frees nothing.
            this._ip = Marshal.StringToHGlobalUni(fromObject);
            ptr = this._ip;
            *toObject = (ushort*) ptr.ToPointer();
        }

        private void FinalizeString()
        {
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

        /// <summary>
        /// FreeHGlobal is the release that matches StringToHGlobalUni. The pointer written to the
        /// caller must not be used after this runs.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (this._ip != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(this._ip);
                }
            }
            else
            {
                this.FinalizeString();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
