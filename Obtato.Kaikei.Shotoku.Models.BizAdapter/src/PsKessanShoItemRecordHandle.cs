/*
 * Owns one 54-byte native PsKessanShoItemRecord. Alloc takes the block from the process heap and
 * has Module1.InitKessanShoItemRecord fill it, then the constructor runs InitExtendValues. Content
 * exposes the pointer, and Dispose frees the block and clears the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public class PsKessanShoItemRecordHandle : IDisposable
	{
		protected unsafe PsKessanShoItemRecord* pContent;

		protected virtual void InitExtendValues()
		{
		}

		private static unsafe PsKessanShoItemRecord* Alloc()
		{
			PsKessanShoItemRecord* ptr = (PsKessanShoItemRecord*)Module1.HeapAlloc(Module1.GetProcessHeap(), 8u, 54u);
			// If the heap returns null, the record is not initialised, the handle keeps a null
			// pointer and Content returns it.
			if (ptr != null)
			{
				Module1.InitKessanShoItemRecord(ptr);
			}
			return ptr;
		}

		private static unsafe void Free(PsKessanShoItemRecord* ptr)
		{
			Module1.HeapFree(Module1.GetProcessHeap(), 0u, (void*)ptr);
		}

		public unsafe PsKessanShoItemRecordHandle()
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
			PsKessanShoItemRecord* pContent = this.pContent;
			if (pContent != null)
			{
				Module1.HeapFree(Module1.GetProcessHeap(), 0u, pContent);
				this.pContent = null;
			}
		}

		public unsafe PsKessanShoItemRecord* Content
		{
			get
			{
				return pContent;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool d)
		{
			// The flag is ignored; a second call finds the pointer already null and frees nothing.
			FreeContent();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
