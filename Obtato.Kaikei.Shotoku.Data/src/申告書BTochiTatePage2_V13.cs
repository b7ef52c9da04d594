/*
 * Adds two string fields, 土地_実測_文字列 and 土地_公簿等_文字列, to the 申告書B土地建物 第2表 data, serialized in that
 * order. Each setter stores a changed value and then calls the inherited OnPropertyChanged.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 申告書B土地建物　第2表のデータ
    /// </summary>
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true,ElementName = "申告書BTochiTatePage2_V13")]
    [DataContract(Name = "申告書BTochiTatePage2_V13")]
    public class 申告書BTochiTatePage2_V13 : 申告書BTochiTatePage2_V2_0
    {
        /// <summary>
        /// This field is private and the property is not virtual, so derived types can change the
        /// value only through this setter and its notification.
        /// </summary>
        private string _土地_実測_文字列;        

        /// <summary>
        /// 土地_実測_文字列
        /// </summary>
        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string 土地_実測_文字列
        {
            set
            {
                // String value comparison: equal text, or both null, is ignored, while null versus
                // empty counts as a change.
                if (_土地_実測_文字列 != value)
                {
                    this._土地_実測_文字列 = value;
                    OnPropertyChanged("土地_実測_文字列");
                }
            }
            get
            {
                return this._土地_実測_文字列;
            }
        }

        private string _土地_公簿等_文字列;

        /// <summary>
        /// 土地_公簿等_文字列
        /// </summary>
        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string 土地_公簿等_文字列
        {
            set
            {
                // Same change rule as 土地_実測_文字列.
                if (_土地_公簿等_文字列 != value)
                {
                    this._土地_公簿等_文字列 = value;
                    OnPropertyChanged("土地_公簿等_文字列");
                }
            }
            get
            {
                return this._土地_公簿等_文字列;
            }
        }
    }
}
