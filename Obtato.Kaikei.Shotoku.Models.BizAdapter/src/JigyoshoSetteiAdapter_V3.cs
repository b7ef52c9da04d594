namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	/// <summary>
	/// Adds the consumption-tax settings and the My Number output status.
	/// </summary>
	public class JigyoshoSetteiAdapter_V3 : JigyoshoSetteiAdapter_V2, IJigyoshoSetteiAdapter_V3
	{
		public JigyoshoSetteiAdapter_V3() {
		}

		/// <summary>
		/// is_menzei
		/// </summary>
		public virtual unsafe bool IsMenzei {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsMenzei") != 0; }
		}

		/// <summary>
		/// is_kani_kazei
		/// </summary>
		public virtual unsafe bool IsKaniKazei {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsKaniKazei") != 0; }
		}

		/// <summary>
		/// Records whether My Number data has been output.
		/// </summary>
		public virtual unsafe void SetMyNumberOutputStatus(bool hasOutput) {
			ThrowIfDisposed();
			Module1.JigyoshoSettei_SetInt(m_pAdapter, "MyNumberOutputStatus", hasOutput ? 1 : 0);
		}
	}
}
