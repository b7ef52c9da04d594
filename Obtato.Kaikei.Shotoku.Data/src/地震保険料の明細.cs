/*
 * Holds one detail row made of two nullable enum values, a string and two nullable decimal
 * amounts. Each setter raises PropertyChanged only when the new value differs from the stored one,
 * so a bound view hears only about real edits. Every data property carries both DataMember and an
 * ordered XmlElement, so the same instance can go through DataContractSerializer or XmlSerializer.
 * With IsNullable set, a null member is written as an element marked xsi:nil instead of being
 * dropped.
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
    public  partial class  地震保険料の明細 : System.ComponentModel.INotifyPropertyChanged
    {
        ///<summary>プロパティ : 年末調整等での申告</summary>
        private System.Nullable<年末調整等での申告> _年末調整等での申告;
        /// <summary>
        /// Lifted nullable comparison applies here: null to null is no change and raises nothing,
        /// while null to any enum value, or back to null, counts as a change.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<年末調整等での申告> 年末調整等での申告 { get { return this._年末調整等での申告; } set { if (this._年末調整等での申告 != value){ this._年末調整等での申告 = value; OnPropertyChanged("年末調整等での申告"); } } }

        ///<summary>プロパティ : 保険契約の区分</summary>
        private System.Nullable<地震保険契約の区分> _保険契約の区分;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 1)]
        public System.Nullable<地震保険契約の区分> 保険契約の区分 { get { return this._保険契約の区分; } set { if (this._保険契約の区分 != value){ this._保険契約の区分 = value; OnPropertyChanged("保険契約の区分"); } } }

        ///<summary>プロパティ : 保険会社等の名称</summary>
        private System.String _保険会社等の名称;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 2)]
        public System.String 保険会社等の名称 { get { return this._保険会社等の名称; } set { if (this._保険会社等の名称 != value){ this._保険会社等の名称 = value; OnPropertyChanged("保険会社等の名称"); } } }

        ///<summary>プロパティ : 地震保険料</summary>
        private System.Nullable<System.Decimal> _地震保険料;
        /// <summary>
        /// Decimal equality ignores scale, so assigning 1.00 while 1.0 is stored counts as equal.
        /// The setter then keeps 1.0 and raises no event.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 3)]
        public System.Nullable<System.Decimal> 地震保険料 { get { return this._地震保険料; } set { if (this._地震保険料 != value){ this._地震保険料 = value; OnPropertyChanged("地震保険料"); } } }

        ///<summary>プロパティ : 旧長期損害保険料</summary>
        private System.Nullable<System.Decimal> _旧長期損害保険料;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 4)]
        public System.Nullable<System.Decimal> 旧長期損害保険料 { get { return this._旧長期損害保険料; } set { if (this._旧長期損害保険料 != value){ this._旧長期損害保険料 = value; OnPropertyChanged("旧長期損害保険料"); } } }

        /// <summary>
        /// The event is copied to a local before the null test, so a handler removed by another
        /// thread between the test and the call cannot cause a null dereference. The method is
        /// virtual so a subclass can hook every change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) { System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged; if (handler != null){ handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
#pragma warning restore 1591
