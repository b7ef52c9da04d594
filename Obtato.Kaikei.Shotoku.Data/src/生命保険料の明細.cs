/*
 * Holds one detail row: a nullable 年末調整等での申告 value, a nullable 生命保険料の区分 value, a string and a
 * nullable decimal amount. Its own OnPropertyChanged raises PropertyChanged only when a setter
 * receives a value different from the stored one. Both DataContract and ordered XML attributes are
 * applied, and elements are written in Order 0 to 3.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
// ReSharper disable RedundantExtendsListEntry
// ReSharper disable InconsistentNaming
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable PartialMethodWithSinglePart
#pragma warning disable 1591,0108,0114
namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [XmlRoot(IsNullable=true)]
    [DataContract]
    public  partial class  生命保険料の明細 : System.ComponentModel.INotifyPropertyChanged
    {
        ///<summary>プロパティ : 年末調整等での申告</summary>
        private System.Nullable<年末調整等での申告> _年末調整等での申告;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<年末調整等での申告> 年末調整等での申告 { get { return this._年末調整等での申告; } set { if (this._年末調整等での申告 != value){ this._年末調整等での申告 = value; OnPropertyChanged("年末調整等での申告"); } } }

        ///<summary>プロパティ : 保険料の区分</summary>
        private System.Nullable<生命保険料の区分> _保険料の区分;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 1)]
        public System.Nullable<生命保険料の区分> 保険料の区分 { get { return this._保険料の区分; } set { if (this._保険料の区分 != value){ this._保険料の区分 = value; OnPropertyChanged("保険料の区分"); } } }

        ///<summary>プロパティ : 保険会社等の名称</summary>
        private System.String _保険会社等の名称;
        /// <summary>
        /// String != compares text by value, ordinal and case-sensitive, so assigning an equal
        /// string from another instance raises nothing. Null versus an empty string counts as a
        /// change.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 2)]
        public System.String 保険会社等の名称 { get { return this._保険会社等の名称; } set { if (this._保険会社等の名称 != value){ this._保険会社等の名称 = value; OnPropertyChanged("保険会社等の名称"); } } }

        ///<summary>プロパティ : 支払保険料</summary>
        private System.Nullable<System.Decimal> _支払保険料;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 3)]
        public System.Nullable<System.Decimal> 支払保険料 { get { return this._支払保険料; } set { if (this._支払保険料 != value){ this._支払保険料 = value; OnPropertyChanged("支払保険料"); } } }

        /// <summary>
        /// The delegate is read once into a local so the null check and the call see the same value
        /// even if subscribers change concurrently. With no subscribers nothing happens.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) { System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged; if (handler != null){ handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
#pragma warning restore 1591
