/*
 * Owns one zeroed 493-byte native table, taken from the process heap and set up by
 * InitKsbFuyoJohoTable, which FuyoJohoRec reads and writes through pContent. The block lives until
 * Dispose or the finalizer; both paths end in _DtorWorks_3, which frees it with HeapFree and nulls
 * pContent, so a second release does nothing.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	public  class FuyoJohoBuffer : System.IDisposable {
		protected unsafe KsbFuyoJohoTable* pContent;
		
		
		protected virtual void InitExtendValues() {
		}
		
		private unsafe static KsbFuyoJohoTable* Alloc() {
			// Flag 8 asks HeapAlloc for zero-filled memory; when it fails, null is returned and
			// the constructor stores that null as is.
			void* memory = Module1.HeapAlloc(Module1.GetProcessHeap(), 8u, 493u);
			if (memory == null) {
				return null;
			}
			bool initialized = false;
			try {
				KsbFuyoJohoTable* result = Module1.InitKsbFuyoJohoTable( (KsbFuyoJohoTable*) memory );
				initialized = true;
				return result;
			} finally {
				if (!initialized) {
					Module1.delete(memory, memory);
				}
			}
		}
		
		private unsafe static void Free( KsbFuyoJohoTable* ptr) {
			Module1.HeapFree(Module1.GetProcessHeap(), 0u, (void*) ptr);
		}
		
		public unsafe FuyoJohoBuffer() {
			pContent = Alloc() ;
			// Runs after allocation; an override runs before the derived constructor's body, so it
			// can only rely on pContent.
			InitExtendValues();
		}

		~FuyoJohoBuffer() {
			Dispose(false);
		}

		private void _DtorWorks() {
			_DtorWorks_3();
		}

		private unsafe void _DtorWorks_3() {
			if (pContent != null) {
				KsbFuyoJohoTable* _this = pContent;
				Free(_this);
				pContent = null;
			}
		}
		
		public unsafe KsbFuyoJohoTable* Content {
			get { return pContent ; }
			set { Module1.CopyKsbFuyoJohoTable(pContent, value) ; /* operator = */ }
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
