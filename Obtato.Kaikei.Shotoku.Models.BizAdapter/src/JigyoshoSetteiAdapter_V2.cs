namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	/// <summary>
	/// Adds the owner name and the My Number values.
	/// </summary>
	public class JigyoshoSetteiAdapter_V2 : JigyoshoSetteiAdapter, IJigyoshoSetteiAdapter_V2
	{
		public JigyoshoSetteiAdapter_V2() {
		}

		/// <summary>
		/// 事業主名
		/// </summary>
		public virtual unsafe string JigyonushiName {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "JigyonushiName")); }
		}

		/// <summary>
		/// マイナンバー IF用
		/// </summary>
		public virtual unsafe string MyNumber {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "MyNumber")); }
			set { ThrowIfDisposed(); Module1.JigyoshoSettei_SetText(m_pAdapter, "MyNumber", value); }
		}

		public virtual unsafe string GetMyNumber(string category, int id) {
			ThrowIfDisposed();
			return new string(Module1.JigyoshoSettei_GetMyNumber(m_pAdapter, category, id));
		}

		public virtual unsafe void SetMyNumber(string category, int id, string value) {
			ThrowIfDisposed();
			Module1.JigyoshoSettei_SetMyNumber(m_pAdapter, category, id, value);
		}
	}
}
