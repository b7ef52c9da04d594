/*
 * Keeps a 68-byte native option block on the process heap and exposes it as typed properties.
 * NativeOptionHolder allocates and initializes the block, hands its raw address out through
 * Content for native calls, and frees it once on Dispose or finalization. KakuteiShinkokuB writes
 * its defaults into the block and maps each property to one four-byte int slot.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// Owns the pointer from construction until ReleaseContent clears it; derived classes write
    /// into the block through pContent.
    /// </summary>
    public unsafe class NativeOptionHolder : IDisposable
    {
        protected KAKUTEISHINKOKUB_OPTION* pContent;
        /// <summary>
        /// Called from the base constructor right after allocation, so an override runs before the
        /// derived constructor body and cannot rely on anything that body sets.
        /// </summary>
        protected virtual void InitExtendValues() { }

        ~NativeOptionHolder() { DestroyContent(); }
        private static KAKUTEISHINKOKUB_OPTION* Alloc()
        {
            // Requests 68 bytes, which covers the seventeen four-byte slots KakuteiShinkokuB uses
            // at offsets 0 through 64.
            void* pVoid = Module1.HeapAlloc(Module1.GetProcessHeap(), 8u, 68u);
            KAKUTEISHINKOKUB_OPTION* pObject = (KAKUTEISHINKOKUB_OPTION*)pVoid;
            try
            {
                // A null heap result yields null without calling the initializer; otherwise the
                // initializer's returned pointer becomes the content.
                return null != pVoid ? Module1.InitKakuteiShinkokuOption(((KAKUTEISHINKOKUB_OPTION*)pVoid)) : null;
            }
            catch
            {
                Module1.OperatorDelete((void*)pObject, pVoid);
                throw;
            }
        }
        private static void Free(KAKUTEISHINKOKUB_OPTION* ptr)
        {
            Module1.HeapFree(Module1.GetProcessHeap(), 0, (void*)ptr);
        }
        /// <summary>
        /// Allocation comes before InitExtendValues so an override already has a block to write
        /// into.
        /// </summary>
        public NativeOptionHolder()
        {
            pContent = Alloc();
            InitExtendValues();
        }

        private void DestroyContent() { ReleaseContent(); }
        /// <summary>
        /// Frees the block on the same process heap Alloc used and nulls the pointer, so a second
        /// Dispose or the finalizer then does nothing.
        /// </summary>
        private void ReleaseContent()
        {
            KAKUTEISHINKOKUB_OPTION* pValue = pContent;
            if(null != pValue)
            {
                KAKUTEISHINKOKUB_OPTION* pVoid = pValue;
                Module1.HeapFree(Module1.GetProcessHeap(), 0, (void*)pVoid);
                pContent = null;
            }
        }
        /// <summary>
        /// Returns the raw native address for native calls to read or fill. It is null after
        /// disposal, and it must not be used beyond the holder's lifetime.
        /// </summary>
        public KAKUTEISHINKOKUB_OPTION* Content { get { return pContent; } }
        /// <summary>
        /// Both branches free the block the same way; being virtual lets a subclass release its own
        /// state first.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if(disposing)
            {
                DestroyContent();
            }
            else
            {
                ReleaseContent();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running once the block has already been freed.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Serves only as a container for the option types nested in it.
    /// </summary>
    public class PrintOption
    {
        public PrintOption()
        {
        }

        /// <summary>
        /// After construction, MinusValueFormat is Minus (slot 0 holds 0) and every bool option is
        /// true (slots 4 through 64 hold 1).
        /// </summary>
        public unsafe class KakuteiShinkokuB : NativeOptionHolder
        {
            public KakuteiShinkokuB() : base()
            {
                // flag turns true only after every default is written. If any write throws, the
                // finally block frees the native block before the exception leaves the
                // constructor.
                bool flag = false;
                try
                {
                    *(int*)(this.pContent) = 0;
                    *(int*)((byte*)this.pContent + 4) = 1;
                    *(int*)((byte*)this.pContent + 8) = 1;
                    *(int*)((byte*)this.pContent + 12) = 1;
                    *(int*)((byte*)this.pContent + 16) = 1;
                    *(int*)((byte*)this.pContent + 20) = 1;
                    *(int*)((byte*)this.pContent + 24) = 1;
                    *(int*)((byte*)this.pContent + 28) = 1;
                    *(int*)((byte*)this.pContent + 32) = 1;
                    *(int*)((byte*)this.pContent + 36) = 1;
                    *(int*)((byte*)this.pContent + 64) = 1;
                    *(int*)((byte*)this.pContent + 40) = 1;
                    *(int*)((byte*)this.pContent + 44) = 1;
                    *(int*)((byte*)this.pContent + 48) = 1;
                    *(int*)((byte*)this.pContent + 52) = 1;
                    *(int*)((byte*)this.pContent + 56) = 1;
                    *(int*)((byte*)this.pContent + 60) = 1;
                    flag = true;
                }
                finally
                {
                    if(!(flag))
                    {
                        Dispose(true);
                    }
                }
            }
            /// <summary>
            /// Casts slot 0 straight to the enum, so a stored number other than 0, 1 or 2 comes
            /// back as an unnamed enum value.
            /// </summary>
            public MinusValueFormatType MinusValueFormat {
                get { return (PrintOption.MinusValueFormatType)(*(int*)(this.pContent)); }
                set { *(int*)(this.pContent) = (int)value; }
            }
            /// <summary>
            /// Each bool property reads its slot as true when it is nonzero and writes 1 or 0. A
            /// native 2 therefore reads as true but becomes 1 once it is set back.
            /// </summary>
            public bool bPrintNendo_1 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 4); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 4) = value ? 1 : 0; }
                }
            public bool bPrintJusho_1 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 8); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 8) = value ? 1 : 0; }
                }
            public bool bPrintShimei_1 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 12); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 12) = value ? 1 : 0; }
                }
            public bool bPrintYago_1 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 16); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 16) = value ? 1 : 0; }
                }
            public bool bPrintDenwaBango {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 20); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 20) = value ? 1 : 0; }
                }
            public bool bPrintBango_1 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 24); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 24) = value ? 1 : 0; }
                }
            public bool bPrintKisoKojo {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 28); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 28) = value ? 1 : 0; }
                }
            public bool bPrintYoteiNozei {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 32); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 32) = value ? 1 : 0; }
                }
            public bool bPrintShurui {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 36); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 36) = value ? 1 : 0; }
                }
            /// <summary>
            /// This option sits at offset 64, after the _2 group and bPrintFuyoKojo, so property
            /// order here does not follow slot order.
            /// </summary>
            public bool bPrintZeirishi {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 64); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 64) = value ? 1 : 0; }
                }
            public bool bPrintNendo_2 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 40); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 40) = value ? 1 : 0; }
                }
            public bool bPrintBango_2 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 44); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 44) = value ? 1 : 0; }
                }
            public bool bPrintJusho_2 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 48); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 48) = value ? 1 : 0; }
                }
            public bool bPrintYago_2 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 52); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 52) = value ? 1 : 0; }
                }
            public bool bPrintShimei_2 {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 56); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 56) = value ? 1 : 0; }
                }
            public bool bPrintFuyoKojo {
                [return: MarshalAs(UnmanagedType.U1)]get { return 0 != *(int*)((byte*)this.pContent + 60); }
                [param: MarshalAs(UnmanagedType.U1)]set { *(int*)((byte*)this.pContent + 60) = value ? 1 : 0; }
                }
        }

        /// <summary>
        /// The numbers, not the declaration order, are what slot 0 stores; Minus (0) is the
        /// constructor default.
        /// </summary>
        public enum MinusValueFormatType
        {
            Minus = 0,
            BlackTriangle = 2,
            WhiteTriangle = 1
        }
    }
}
