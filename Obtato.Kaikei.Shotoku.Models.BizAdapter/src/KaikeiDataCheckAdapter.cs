/*
 * Wraps a native CKaikeiDataCheckAdapter and forwards each data check to a Module1 function,
 * returning its result unchanged. The constructor creates the native adapter and throws unless it
 * reports itself opened. Each public member first calls ThrowIfDisposed, which treats a null
 * m_pAdapter as disposed. Dispose, the finalizer and a failed constructor all release through
 * _DtorWorks_3, which deletes the adapter once under a lock and nulls the pointer.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	public class KaikeiDataCheckAdapter : System.MarshalByRefObject, IKaikeiDataCheckAdapter
	{
		/// <summary>
		/// Null means not created or already released; ThrowIfDisposed and _DtorWorks_3 both depend
		/// on that.
		/// </summary>
		private unsafe CKaikeiDataCheckAdapter* m_pAdapter;

		/// <summary> 
		/// 例外 【ObjectDisposedException】 を送出可能性を示す内部関数
		/// </summary>
		/// <returns> 戻り値なし </returns>
		private unsafe void ThrowIfDisposed() {
			if (m_pAdapter == null) {
				throw new System.ObjectDisposedException(GetType().ToString());
			}
		}

		/// <summary> 
		/// 初期化コンストラクタ
		/// </summary>

		public unsafe KaikeiDataCheckAdapter() {
			m_pAdapter = Module1.CreateKaikeiDataCheckAdapter();
			if (Module1.IsKaikeiDataCheckAdapterOpened(m_pAdapter) == 0) {
				// Releasing here nulls m_pAdapter, so the finalizer that still runs for this
				// half-built object finds nothing left to delete.
				_DtorWorks();
				throw new System.InvalidOperationException("data is not opened.");
			}
		}

		~KaikeiDataCheckAdapter() {
			Dispose(false);
		}

		private void _DtorWorks() {
			_DtorWorks_3();
		}

		private unsafe void _DtorWorks_3() {
			// The lock makes read, delete and null one step, so two threads calling Dispose delete
			// the adapter only once.
			lock (this) {
				CKaikeiDataCheckAdapter* _this = m_pAdapter;
				if (_this == null) {
					return;
				}
				Module1.DeleteKaikeiDataCheckAdapter(_this);
				m_pAdapter = null;
			}
		}

		/// <summary> 
		/// データ構造の変更有無
		/// </summary>
		public virtual unsafe int IsDataChanged() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsDataChanged(m_pAdapter);
		}
		
		/// <summary> 
		/// 複合勘定ALL0の有効判定
		/// </summary>
		public virtual unsafe int IsValidFukugoZandaka() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsValidFukugoZandaka(m_pAdapter);
		}
		
		/// <summary> 
		/// 期首残高の一致判定
		/// </summary>
		public virtual unsafe int IsValidBeginBalance() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsValidBeginBalance(m_pAdapter);
		}

		/// <summary> 
		/// 対差引合計額の不一致判定
		/// </summary>
		public virtual unsafe int IsValidBalance() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsValidBalance(m_pAdapter);
		}

		[System.FlagsAttribute()]
		public enum BalanceCheck
		{

			/// <summary>期末残高が一致し期首残高が不一致</summary>
			DiffYearBalance = 2,

			/// <summary>期首残高が一致し期末残高が不一致</summary>
			DiffBeginBalance = 1,

			/// <summary>期末残高・期首残高が一致</summary>
			Equal = 0,
		}


		/// <summary> 
		/// 対差引合計額の不一致判定
		/// </summary>
		public unsafe KaikeiDataCheckAdapter.BalanceCheck IsValidBalance2() {
			// The native int is cast straight to the flags enum with no range check; 3 reads as
			// DiffBeginBalance | DiffYearBalance, meaning both balances differ.
			ThrowIfDisposed();
        	return (BalanceCheck) Module1.KaikeiDataCheck_IsValidBalance2(m_pAdapter);
		}

		/// <summary> 
		/// 未確定勘定の有効判定
		/// </summary>
		public virtual unsafe int IsValidMikakuteiKanjo() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsValidMikakuteiKanjo(m_pAdapter);
		}

		/// <summary> 
		/// 承認状態処理期等の存在判定
		/// </summary>
		public virtual unsafe int IsValidShonin() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsValidShonin(m_pAdapter);
		}

		/// <summary> 
		/// 承認状態処理期間等の存在判定（前年度繰越処理済）
		/// </summary>
		public virtual unsafe int IsValidShoninPrevNendo() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsValidShoninPrevNendo(m_pAdapter);
		}

		/// <summary> 
		/// 白色・青色科目残高の存在判定
		/// </summary>
		public virtual unsafe int[] IsValidZandakaShiroiro(int isMain) {
			ThrowIfDisposed();
			// A nonzero check result ends the call with an empty array; only a zero result leads
			// to collecting ids.
			if (Module1.KaikeiDataCheck_IsValidZandakaShiroiro(m_pAdapter, isMain) != 0) {
				return new int[0];
			}

			// Ids are fetched by position with the same isMain flag; for a count of 3, positions
			// 0, 1 and 2 fill result in that order.
			var num = Module1.KaikeiDataCheck_GetZandakaShiroiroCount(m_pAdapter, isMain);

			var result = new int[num];
			for (int i = 0; i < num; ++i) {
				result[i] = Module1.KaikeiDataCheck_GetZandakaShiroiroId(m_pAdapter, isMain, i);
			}

		    return result;
		}

		/// <summary> 
		/// 科目未登録科目名の取得
		/// </summary>
		public virtual unsafe string GetKamokuName(int id) {
			ThrowIfDisposed();
			// The native text is copied into a new managed string on each call.
			return new string(Module1.KaikeiDataCheck_GetKamokuName(m_pAdapter, id));
		}

		/// <summary> 
		/// 複合仕訳科目名の取得
		/// </summary>
		public virtual unsafe string FukugoKamokuName {
			get {
				ThrowIfDisposed();
				return new string(Module1.KaikeiDataCheck_GetFukugoKamokuName(m_pAdapter));
			}
        }
        
		/// <summary> 
		/// 使用制限仕訳の有効判定
		/// </summary>
		public virtual unsafe int IsValidUsageLimitShiwake() {
			ThrowIfDisposed();
        	return Module1.KaikeiDataCheck_IsValidUsageLimitShiwake(m_pAdapter);
        }

		/// <summary> 
		/// Dispose(true) ： Disposeメソッドからの呼び出し
		///   アンマネージドリソースをリリースすることに加え、マネージドリソースもリリースする
		/// Dispose(false) ： ファイナライザからの呼び出し
		///   アンマネージドリソースのみリリースする
		/// </summary>
		protected virtual void Dispose(bool disposing)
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
