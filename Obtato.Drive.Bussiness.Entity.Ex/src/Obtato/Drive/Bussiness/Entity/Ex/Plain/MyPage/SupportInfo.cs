/*
 * Maps a standalone support_info XML document with the same element names and string-backed
 * conversions as AuthSupportInfo, but without SequenceNo and FileId. The typed Capacity,
 * SupportDate and ProductType properties are XmlIgnore views over their string properties and hold
 * no value of their own. Only the string forms are data members, so the typed values are rebuilt
 * from text after either kind of deserialization.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using System.Globalization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName="support_info")]
    public class SupportInfo
    {
        #region シリアライズ対象（認証画面向け情報）。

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
                // Every parse failure is caught and becomes 0, whether the text is null, empty,
                // non-numeric or out of range. So "25" reads as 25 and "x" reads as 0, which
                // cannot be told apart from a real 0.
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
                // Stores the number's ToString text, so setting 25 writes "25".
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
                // Null or empty text gives DateTime.MinValue. Other text is parsed with the
                // invariant culture, and an unparseable value is not caught, so the getter throws.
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
                // Writes the invariant culture's default pattern including the time of day, which
                // the getter parses back, so a set and get round trip keeps the value to the
                // second.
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
                // Same fallback as Capacity: missing or unparseable product type text reads as 0.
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
        #endregion 
    }
}
