using System;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// アクセストークン情報
    /// </summary>
    /// <remarks>アクセストークンチェック結果用</remarks>
    public class AccessTokenInfo
    {
        /// <summary>
        /// アクセストークン
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 有効期間(秒)
        /// </summary>
        private int expiresIn;
        /// <summary>
        /// A-T有効期間
        /// </summary>
        /// <remarks>プロパティセット時に有効期限(日付)も合わせて設定</remarks>
        public int ExpiresIn 
        {
            get { return expiresIn; }
            set
            {
                expiresIn = value;
                // The expiry instant is stamped from the local clock at the moment of assignment,
                // so it counts from when the value arrives here, not from when the server issued
                // it. For example, 3600 set at 10:00 gives 11:00.
                expireDateTime = System.DateTime.Now.AddSeconds(value);
            }
        }
        /// <summary>
        /// 有効期限
        /// </summary>
        private System.DateTime expireDateTime;
        public System.DateTime ExpireDateTime { get { return expireDateTime; } }

        /// <summary>
        /// アクセストークン情報初期化
        /// </summary>
        public void Clear()
        {
            this.AccessToken = string.Empty;
            // Setting 0 runs the setter, so ExpireDateTime also moves to now and the token reads
            // as expired.
            this.ExpiresIn = 0;
        }
    }
}    
