/*
 * Maps a result XML document holding a status code, an error message, a registration state and a
 * user id. RegisteredString carries the raw obtato_id_regist_state text, and Registered converts
 * it on each access without storing anything. The element names mix underscores with a hyphen and
 * must match exactly.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "result")]
    public class RegisterInfo
    {
        #region シリアライズ対象（認証画面向け情報）。
        /// <summary>ステータスコード。</summary>
        /// <remarks>1 byte＋NUL</remarks>
        [DataMember]
        [XmlElement(ElementName = "status_code")]
        public string StatusCode { get; set; }

        /// <summary>エラーメッセージ。</summary>
        /// <remarks>255 byte＋NUL</remarks>
        [DataMember]
        [XmlElement(ElementName = "error-message")]
        public string ErrorMessage { get; set; }

        /// <summary>ユーザー登録状態。</summary>
        /// <remarks>1 byte</remarks>
        [DataMember]
        [XmlElement(ElementName = "obtato_id_regist_state")]
        public string RegisteredString { get; set; }

        /// <summary>ユーザー登録状態。</summary>
        /// <remarks>1 byte</remarks>
        [XmlIgnore()]
        public Int32 Registered
        {
            get
            {
                // Missing, empty or non-numeric state text is caught and reads as 0, so 0 also
                // stands for unreadable input. Setting 1 stores "1".
                try
                {
                    return Int32.Parse(this.RegisteredString);
                }
                catch
                {
                    return 0;
                }
            }

            set
            {
                this.RegisteredString = value.ToString();
            }
        }

        /// <summary>ユーザーID。</summary>
        /// <remarks>25 byte</remarks>
        [DataMember]
        [XmlElement(ElementName = "user_id")]
        public string UserId { get; set; }

        #endregion // シリアライズ対象（認証画面向け情報）。ここまで。
    }
}
