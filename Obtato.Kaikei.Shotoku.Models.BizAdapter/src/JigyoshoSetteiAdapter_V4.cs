namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	/// <summary>
	/// Adds the electronic-books setting.
	/// </summary>
	public class JigyoshoSetteiAdapter_V4 : JigyoshoSetteiAdapter_V3, IJigyoshoSetteiAdapter_V4
	{
		public JigyoshoSetteiAdapter_V4() {
		}

		/// <summary>
		/// is_denshi_chobo_on
		/// </summary>
		public virtual unsafe bool IsDenshiChoboOn {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsDenshiChoboOn") != 0; }
		}
	}
}
