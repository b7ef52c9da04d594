/*
 * Owns one native KamokuGroup block. The constructor takes the block from Alloc and then runs the
 * overridable InitExtendValues hook, Content hands out the raw pointer, and both Dispose paths
 * return the block to the process heap.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public partial class KamokuGroupHandle : IDisposable
	{
		protected unsafe KamokuGroup* pContent;

		protected virtual void InitExtendValues()
		{
		}

		private static unsafe void Free(KamokuGroup* ptr)
		{
			Module1.HeapFree(Module1.GetProcessHeap(), 0u, (void*)ptr);
		}

		public unsafe KamokuGroupHandle()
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
			KamokuGroup* pContent = this.pContent;
			if (pContent != null)
			{
				Module1.HeapFree(Module1.GetProcessHeap(), 0u, pContent);
				this.pContent = null;
			}
		}

		public unsafe KamokuGroup* Content
		{
			get
			{
				return pContent;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
		{
			// The flag is ignored, so both paths free the block; a repeated call finds null and
			// does nothing.
			FreeContent();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
