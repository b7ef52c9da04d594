/*
 * Describes one support_info entry of the authentication response, with the XML-bound string
 * properties holding the raw text. The XmlIgnore properties Capacity, SupportDate and ProductType
 * convert to and from those strings on each access and store nothing themselves. SequenceNo is
 * bound as Int32 directly, so a non-numeric seq_no fails XML deserialization. FileId has no XML
 * attribute, so XmlSerializer still writes and reads it as a FileId element.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Globalization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage
{
    [Serializable]
    [DataContract]
    public class AuthSupportInfo
    {
        #region シリアライズ対象（認証画面向け情報）。

        /// <summary>通信番号。</summary>
        /// <remarks>18 byte＋NUL</remarks>
        [DataMember]
        [XmlElement(ElementName = "seq_no")]
        public Int32 SequenceNo { get; set; }

        /// <summary>契約番号。</summary>
        /// <remarks>18 byte</remarks>
        [DataMember]
        [XmlElement(ElementName = "account_num")]
        public string CustomerNo { get; set; }
        
        /// <summary>認証結果。</summary>
        /// <remarks>9 byte</remarks>
        [DataMember]
        [XmlElement(ElementName = "result")]
        public string Result { get; set; }

        /// <summary>エラーコード。</summary>
        /// <remarks>3 byte＋NUL</remarks>
        [DataMember]
        [XmlElement(ElementName = "error-code")]
        public string ErrorCode { get; set; }

        /// <summary>ステータスコード。</summary>
        /// <remarks>1 byte＋NUL</remarks>
        [DataMember]
        [XmlElement(ElementName = "status-code")]
        public string StatusCode { get; set; }

        /// <summary>エラーメッセージ。</summary>
        /// <remarks>255 byte＋NUL</remarks>
        [DataMember]
        [XmlElement(ElementName = "message")]
        public string ErrorMessage { get; set; }

        /// <summary>ユーザー数。</summary>
        /// <remarks>2 byte＋NUL</remarks>
        [XmlIgnore()]
        public Int32 Capacity
        {
            get
            {
                // Any parse failure is caught and reported as 0, including null, empty,
                // non-numeric or out-of-range text. So "12" gives 12, while "" and "12a" both give
                // 0, and a real 0 cannot be told apart from bad input.
                try
                {
                    return Int32.Parse(this.CapacityString);
                }
                catch
                {
                    return 0;
                }
            }

            set
            {
                // Stores the number's ToString text, so setting 7 writes "7" to the capacity
                // element.
                this.CapacityString = value.ToString();
            }
        }

        /// <summary>ユーザー数。</summary>
        /// <remarks>2 byte＋NUL</remarks>
        [DataMember]
        [XmlElement(ElementName = "capacity")]
        public string CapacityString { get; set; }

        /// <summary>サポート期限。</summary>
        /// <remarks>10 byte</remarks>
        [XmlIgnore()]
        public DateTime SupportDate
        {
            get
            {
                // Null or empty text maps to DateTime.MinValue as the no-date value. Any other
                // text is parsed with the invariant culture, and unlike Capacity, malformed text
                // is not caught and throws.
                if (this.SupportDateString == null || this.SupportDateString == String.Empty)
                {
                    return System.DateTime.MinValue;
                }

                return System.DateTime.Parse(
                    this.SupportDateString,
                    System.Globalization.CultureInfo.InvariantCulture
                    );
            }

            set
            {
                // Formats with the invariant culture's default pattern, which includes the time of
                // day. The getter parses that same pattern back, so setting and then reading keeps
                // the value to the second.
                this.SupportDateString = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>サポート期限。</summary>
        /// <remarks>10 byte</remarks>
        [DataMember]
        [XmlElement(ElementName = "support_limit")]
        public string SupportDateString { get; set; }

        /// <summary>製品タイプ</summary>
        /// <remarks>1 byte＋NUL</remarks>
        [XmlIgnore()]
        public Int32 ProductType
        {
            get
            {
                // Same rule as Capacity: missing or unparseable text reads as 0.
                try
                {
                    return Int32.Parse(ProductTypeString);
                }
                catch
                {
                    return 0;
                }
            }

            set
            {
                ProductTypeString = value.ToString();
            }
        }

        /// <summary>
        /// 製品タイプ
        /// </summary>
        [DataMember]
        [XmlElement(ElementName = "product_type")]
        public string ProductTypeString { get; set; }
        #endregion // シリアライズ対象（認証画面向け情報）。ここまで。

        /// <summary>
        /// 顧客FileId
        /// </summary>
        [DataMember]
        public long FileId { get; set; }

        #region Constructor
        public AuthSupportInfo()
        {

        }
        #endregion
    }
}
