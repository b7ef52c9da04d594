using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ログイン画面で得た認可コードと、トークン取得に使う値の組です。
    /// </summary>
    [DataContract]
    public class AuthCodeInfo
    {
        /// <summary>認可コード</summary>
        [DataMember]
        public string AuthCode { get; set; }

        /// <summary>リダイレクトURI</summary>
        [DataMember]
        public string RedirectUri { get; set; }

        /// <summary>PKCEのコード検証値</summary>
        [DataMember]
        public string CodeVerifier { get; set; }
    }
}
