/*
 * Owns one native CodeSet block. The constructor takes the block from Alloc and then runs the
 * InitExtendValues hook, Content exposes the raw pointer, and either Dispose path frees the block
 * on the process heap.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public partial class CodeSetHandle : IDisposable
	{
		protected unsafe CodeSet* pContent;

		protected virtual void InitExtendValues()
		{
		}

		private static unsafe void Free(CodeSet* ptr)
		{
			Module1.HeapFree(Module1.GetProcessHeap(), 0u, (void*)ptr);
		}

		public unsafe CodeSetHandle()
		{
			pContent = Alloc();
			InitExtendValues();
		}

		private void Destroy()
		{
			FreeContent();
		}

		private unsafe void FreeContent()
		{
			CodeSet* pContent = this.pContent;
			if (pContent != null)
			{
				Module1.HeapFree(Module1.GetProcessHeap(), 0u, pContent);
				// The pointer is cleared after the free, so a second Dispose finds null and does
				// nothing, and Content returns null from then on.
				this.pContent = null;
			}
		}

		public unsafe CodeSet* Content
		{
			get
			{
				return pContent;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
		{
			FreeContent();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
