/*
 * Allocates a 160-byte native KamokuRecord from the process heap and zeroes its first two ints.
 * Subclasses set their own fields through InitExtendValues, and Dispose frees the block and leaves
 * Content null.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public partial class KamokuRecordHandle : IDisposable
	{
		protected unsafe KamokuRecord* pContent;

		protected virtual void InitExtendValues()
		{
		}

		private static unsafe KamokuRecord* Alloc()
		{
			// The 160 bytes cover every offset KamokuRecord reads, up to the int at 152. If the
			// allocation fails, null is returned and the handle holds null.
			KamokuRecord* ptr = (KamokuRecord*)Module1.HeapAlloc(Module1.GetProcessHeap(), 8u, 160u);
			// The two zeroed ints are the kanjo and hojo ids that KamokuRecord.id reads.
			if (ptr != null)
			{
				*(int*)ptr = 0;
				*((int*)ptr + 1) = 0;
			}
			return ptr;
		}

		private static unsafe void Free(KamokuRecord* ptr)
		{
			Module1.HeapFree(Module1.GetProcessHeap(), 0u, (void*)ptr);
		}

		public unsafe KamokuRecordHandle()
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
			KamokuRecord* pContent = this.pContent;
			if (pContent != null)
			{
				Module1.HeapFree(Module1.GetProcessHeap(), 0u, pContent);
				this.pContent = null;
			}
		}

		public unsafe KamokuRecord* Content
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
