namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// アクセストークンリフレッシャーの戻り値を表すクラスです。
    /// </summary>
    public class TokenRefresherResult
    {
        /// <summary>
        /// 戻り値取得アクセストークンの返却値を設定または取得します。
        /// </summary>
        public GetTokensBizResult Result { get; set; }

        /// <summary>
        /// アクセストークンリフレッシャーの戻り値のステータスを指定または取得します。
        /// </summary>
        public TokenRefresherStatus Status { get; set; }
    }
}
