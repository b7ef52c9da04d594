/*
 * Holds the data needed for authentication (registration code, identification string,
 * authentication type and service version), serialized as a data contract in member order 1 to 4,
 * and offers a static mail address format check based on length, an '@' and Shift-JIS byte width.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain
{
    /// <summary>
    /// 認証時に必要な情報を保持するバッファ型
    /// </summary>
    [Serializable, DataContract]
    public class AuthenticationInfo
    {
        /// <summary>
        /// Starts as null; the setter writes only when the new value differs, which leaves the
        /// result the same as plain assignment.
        /// </summary>
        private string _Registration = null;
        /// <summary>
        /// 使用者コードを取得／設定します
        /// </summary>
        [DataMember(Order = 1)]
        public string Registration
        {
            get
            {
                return _Registration;
            }
            set
            {
                if (_Registration != value)
                {
                    _Registration = value;
                }
            }
        }
        private string _Identification = null;
        /// <summary>
        /// 初期パスワードを取得／設定します
        /// </summary>
        [DataMember(Order = 2)]
        public string Identification
        {
            get
            {
                return _Identification;
            }
            set
            {
                if (_Identification != value)
                {
                    _Identification = value;
                }
            }
        }

        private AuthenticationType _AuthType;
        /// <summary>
        /// 認証種別を取得／設定します
        /// </summary>
        [DataMember(Order = 3)]
        public AuthenticationType AuthType
        {
            get
            {
                return _AuthType;
            }
            set
            {
                if (_AuthType != value)
                {
                    _AuthType = value;
                }
            }
        }

        /// <summary>
        /// サービスのバージョン情報を保持
        /// </summary>
        [DataMember(Order = 4)]
        public Version Version { get; set; }

        /// <summary>
        /// メールアドレスの形式チェック
        /// </summary>
        public static bool MailAddressCheck(string mailAddres)
        {
            // Encoding with code page 932 (Shift-JIS) happens before any check, so a null address
            // throws here instead of returning false.
            byte[] bytes = Encoding.GetEncoding(932).GetBytes(mailAddres);

            //Ｅメールアドレスの長さと、バイト配列に変換後の長さ（SJISでの長さチェック）が一致しない時はＳＪＩＳコードで定義された文字パターン以外の文字が入ってる
            //「＠」がない時
            if (mailAddres.Length > 128 || mailAddres.IndexOf('@') == -1 || bytes.Length != mailAddres.Length)
            {
                // Example: "a@b" has 3 characters and 3 bytes and passes, while "あ@b" has 3
                // characters but 4 bytes and is rejected.
                return false;
            }
            return true;
        }
    }
}
