/*
 * Reads the account list through a native CKamokuListAdapter: a mask selects the accounts, then
 * the records are pulled out one position at a time. QueryOrigin and QueryArray return disposable
 * KamokuRecord objects whose order is the position the native list gave. Query builds on
 * QueryOrigin and turns each record into a managed KamokuDicRecord. A null m_pAdapter marks the
 * adapter as released; the constructor releases and throws if the native list is not opened.
 */
using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	public class KamokuListAdapter : System.MarshalByRefObject, IKamokuListAdapter
	{
		private unsafe CKamokuListAdapter* m_pAdapter;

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

		public unsafe KamokuListAdapter() {
			m_pAdapter = Module1.CreateKamokuListAdapter();
			if (Module1.IsKamokuListAdapterOpened(m_pAdapter) == 0) {
				_DtorWorks();
				throw new System.InvalidOperationException("data is not opened.");
			}
		}

		~KamokuListAdapter() {
			Dispose(false);
		}

		private void _DtorWorks() {
			_DtorWorks_3();
		}

		private unsafe void _DtorWorks_3() {
			lock (this) {
				CKamokuListAdapter* _this = m_pAdapter;
				if (_this == null) {
					return;
				}
				Module1.DeleteKamokuListAdapter(_this);
				m_pAdapter = null;
			}
		}

		public virtual unsafe System.Collections.Generic.IDictionary<int, CommonRec.KamokuRecord> QueryOrigin(CommonDef.KamokuMask kamokuMask) {
			ThrowIfDisposed();
			// A zero query result returns null rather than an empty dictionary, so callers must
			// test for null.
			if (Module1.KamokuList_Query(m_pAdapter, (int) kamokuMask) == 0) {
				return null;
			}

			var num = Module1.KamokuList_GetCount(m_pAdapter);
			var result = new Dictionary<int, CommonRec.KamokuRecord>();
			for (int i = 0; i < num; ++i) {
				// Records are keyed by the id found at each position; Dictionary.Add throws if the
				// native list yields the same id twice.
				var id = Module1.KamokuList_GetId(m_pAdapter, i);
				var d = new CommonRec.KamokuRecord();
				// The native record for this id is written into d.Content; d.order keeps the
				// position, so the third id gets order 2.
				Module1.KamokuList_GetRecord(m_pAdapter, id, d.Content);
				d.order = i;
				result.Add(id, d);
			}
			return result;
		}

		public virtual unsafe CommonRec.KamokuRecord[] QueryArray(CommonDef.KamokuMask kamokuMask) {
		    ThrowIfDisposed();
			if (Module1.KamokuList_Query(m_pAdapter, (int) kamokuMask) == 0) {
				return null;
			}

			var num = Module1.KamokuList_GetCount(m_pAdapter);
			// Same steps as QueryOrigin, but the array keeps position order, so result[i].order
			// equals i.
			var result = new CommonRec.KamokuRecord[num];
			for (int i = 0; i < num; ++i) {
				var id = Module1.KamokuList_GetId(m_pAdapter, i);
				var d = new CommonRec.KamokuRecord();
				Module1.KamokuList_GetRecord(m_pAdapter, id, d.Content);
				d.order = i;
				result[i] = d;
			}
			return result;
		}


		/// <summary>
		/// Same query as QueryOrigin, with each record copied into a managed KamokuDicRecord.
		/// </summary>
		public virtual System.Collections.Generic.IDictionary<int, KamokuDicRecord> Query(CommonDef.KamokuMask kamokuMask) {
			// Query makes no disposal check of its own; QueryOrigin makes it.
			var origin = QueryOrigin(kamokuMask);
			if (origin == null) {
				return null;
			}

			var result = new Dictionary<int, KamokuDicRecord>();
			foreach (var pair in origin) {
				CommonRec.KamokuRecord d = pair.Value;
				result.Add(pair.Key, new KamokuDicRecord {
					order = d.order, addInfo = d.addInfo, code = d.code, dcSide = d.dcSide,
					gokeiKamokuType = d.gokeiKamokuType, hojoCommonId = d.hojoCommonId, hojoKeikoku = d.hojoKeikoku,
					hojoNum = d.hojoNum, id = d.id, isKanjo = d.isKanjo, kamokuGroup = d.kamokuGroup,
					kessanShoItemId = d.kessanShoItemId, koteiKanjoId = d.koteiKanjoId, name = d.name,
					oyaKanjoId = d.oyaKanjoId, roundMethod = d.roundMethod, showFlg = d.showFlg,
					shuyakuFlg = d.shuyakuFlg, statusFlg = d.statusFlg, userId = d.userId, useType = d.useType,
					yoyakuFlg = d.yoyakuFlg
				});
				// Each KamokuRecord is disposed once its fields are copied, so no record from
				// QueryOrigin outlives this call.
				d.Dispose();
			}
			return result;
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
