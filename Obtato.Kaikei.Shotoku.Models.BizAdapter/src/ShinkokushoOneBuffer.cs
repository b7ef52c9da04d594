/*
 * Holds one 948-byte native table for the Shinkokusho1Rec accessors, allocated from the process
 * heap and set up by InitKsbShinkokusho1Table. Alloc, the constructor and the dispose path work as
 * a pair: HeapFree releases the block at most once, because _DtorWorks_3 nulls pContent after
 * freeing it.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	public  class ShinkokushoOneBuffer : System.IDisposable {
		protected unsafe KsbShinkokusho1Table* pContent;
		
		
		protected virtual void InitExtendValues() {
		}
		
		private unsafe static KsbShinkokusho1Table* Alloc() {
			void* memory = Module1.HeapAlloc(Module1.GetProcessHeap(), 8u, 948u);
			if (memory == null) {
				return null;
			}
			bool initialized = false;
			try {
				KsbShinkokusho1Table* result = Module1.InitKsbShinkokusho1Table( (KsbShinkokusho1Table*) memory );
				initialized = true;
				return result;
			} finally {
				if (!initialized) {
					Module1.delete(memory, memory);
				}
			}
		}
		
		private unsafe static void Free( KsbShinkokusho1Table* ptr) {
			Module1.HeapFree(Module1.GetProcessHeap(), 0u, (void*) ptr);
		}
		
		public unsafe ShinkokushoOneBuffer() {
			pContent = Alloc() ;
			InitExtendValues();
		}

		~ShinkokushoOneBuffer() {
			Dispose(false);
		}

		private void _DtorWorks() {
			_DtorWorks_3();
		}

		private unsafe void _DtorWorks_3() {
			if (pContent != null) {
				KsbShinkokusho1Table* _this = pContent;
				Free(_this);
				pContent = null;
			}
		}
		
		public unsafe KsbShinkokusho1Table* Content {
			get { return pContent ; }
			// The incoming table is handed to CopyKsbShinkokusho1Table with this buffer as the
			// target; pContent still points to the same block afterwards.
			set { Module1.CopyKsbShinkokusho1Table(pContent, value) ; /* operator = */ }
		}
		
		protected virtual void Dispose( bool disposing )
		{
			if ( disposing ) {
				_DtorWorks();
			}
			else {
				_DtorWorks_3() ;
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
