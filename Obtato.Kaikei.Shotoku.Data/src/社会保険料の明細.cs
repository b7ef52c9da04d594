/*
 * Holds one detail row of a nullable enum, a free string and a nullable decimal amount, and raises
 * PropertyChanged only when a stored value really changes. Elements are ordered 0 to 2 for
 * XmlSerializer, and null members are kept as nil elements.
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
    public  partial class  社会保険料の明細 : System.ComponentModel.INotifyPropertyChanged
    {
        ///<summary>プロパティ : 年末調整等での申告</summary>
        private System.Nullable<年末調整等での申告> _年末調整等での申告;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<年末調整等での申告> 年末調整等での申告 { get { return this._年末調整等での申告; } set { if (this._年末調整等での申告 != value){ this._年末調整等での申告 = value; OnPropertyChanged("年末調整等での申告"); } } }

        ///<summary>プロパティ : 種類</summary>
        private System.String _種類;
        /// <summary>
        /// This is a plain string, not an enum, so any text is accepted. A change is detected by
        /// ordinal value comparison.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 1)]
        public System.String 種類 { get { return this._種類; } set { if (this._種類 != value){ this._種類 = value; OnPropertyChanged("種類"); } } }

        ///<summary>プロパティ : 支払保険料</summary>
        private System.Nullable<System.Decimal> _支払保険料;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 2)]
        public System.Nullable<System.Decimal> 支払保険料 { get { return this._支払保険料; } set { if (this._支払保険料 != value){ this._支払保険料 = value; OnPropertyChanged("支払保険料"); } } }

        /// <summary>
        /// Passes this object as sender and the property name given by each setter, so listeners
        /// can tell which field changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) { System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged; if (handler != null){ handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
#pragma warning restore 1591
