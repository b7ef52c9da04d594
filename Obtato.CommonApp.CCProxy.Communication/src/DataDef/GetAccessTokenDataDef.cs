/*
 * Data shapes for access-token handling. One is a result pairing access-token info with
 * authentication info. The other is a data-contract response whose "response" member wraps a
 * token's result code and its lifetime in seconds.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef{
    #region BizResult
    public class GetAccessTokenBizResult
    {
        public AccessTokenInfo AccessTokenInfo { get; set; }
        public UniIDAuthInfo UniIDAuthInfo { get; set; }
    }
    #endregion

    [DataContract]
    public class AccessTokenExpireResponseDto
    {
        /// <summary>
        /// アクセス権取得情報
        /// </summary>
        [DataMember(Name = "response")]
        public TokenExpire Response { get; set; }
    }

	#region Response
    [DataContract]
    public class TokenExpire
    {
        /// <summary>
        /// 処理結果
        /// </summary>
        [DataMember(Name = "result")]
        public Int32 Result { get; set; }

        /// <summary>
        /// アクセストークン有効期限(秒)
        /// </summary>
        [DataMember(Name = "expires_in")]
        public Int32? ExpiresIn { get; set; }

        /// <summary>
        /// 正常終了分岐用のプロパティ
        /// </summary>
        [XmlIgnore]
        public bool IsSuccess
        {
            // A Result of 0 is the only success code. IsSuccess has no DataMember attribute, so
            // data-contract serialization skips it in the same way XML serialization does.
            get { return this.Result == 0; }
        }
    }
	#endregion
}
