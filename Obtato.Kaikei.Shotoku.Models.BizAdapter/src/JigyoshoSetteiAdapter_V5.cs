/*
 * Extends the V4 adapter with one query on the native CJigyoshoSetteiAdapter and its own release
 * step, which deletes that adapter under a lock and nulls m_pAdapter before the base class runs
 * its own Dispose.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	public class JigyoshoSetteiAdapter_V5 : JigyoshoSetteiAdapter_V4, IJigyoshoSetteiAdapter_V5
	{
		/// <summary> 

		/// 初期化コンストラクタ

		/// </summary>
		/// <returns> 戻り値なし </returns>

		public JigyoshoSetteiAdapter_V5() {
		}

		private void _DtorWorks() {
			_DtorWorks_3();
		}

		private unsafe void _DtorWorks_3() {
			lock (this) {
				CJigyoshoSetteiAdapter* _this = m_pAdapter;
				if (_this == null) {
					return;
				}
				Module1.DeleteJigyoshoSetteiAdapter(_this);
				m_pAdapter = null;
			}
		}

		/// <summary> 

		///  確定申告 - 設定情報での課税期間開始日の有無

		/// </summary>
		public virtual unsafe bool IsExistKazeiKikanKaishibi {
        	get { ThrowIfDisposed(); return Module1.JigyoshoSettei_IsExistKazeiKikanKaishibi(m_pAdapter); }
        }

		/// <summary> 

		/// 内部リソースの解放

		/// </summary>
		/// <returns> 戻り値なし </returns>
		protected override void Dispose(bool disposing) {

			if (disposing) {
				try {
					_DtorWorks();
				}
				finally {
					// The finally lets the base cleanup run even if deleting the native adapter
					// throws.
					base.Dispose(true);
				}
				return;
			}

			try {
				_DtorWorks_3();
			}
			finally {
				base.Dispose(false);
			}
		}
	}
}
