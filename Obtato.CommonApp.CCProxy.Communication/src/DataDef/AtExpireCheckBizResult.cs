namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// アクセストークン有効期限チェックのBizResult
    /// </summary>
    public class AtExpireCheckBizResult
    {
        /// <summary>
        /// アクセストークン有効期限情報
        /// </summary>
        public TokenExpire TokenExpire { get; set; }
        /// <summary>
        /// 失敗した詳細
        /// </summary>
        public UniIDAuthErrorType ErrorType { get; set; }
        /// <summary>
        /// 正常終了確認のフラグ
        /// true（成功）/ false（失敗）
        /// </summary>
        public bool Status { get; set; }
    }
}
