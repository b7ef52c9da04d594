/*
 * Adds one nullable decimal amount to the base type; this class is the item type of the 社会保険料控除の計算
 * collection in 社会保険料控除_V9. The amount is a DataMember and goes out as XML element Order 0 after
 * the base elements, and it notifies only when the amount differs.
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
    public  partial class  社会保険料控除額_V9 : 申告書B_ダイアログ社会保険料控除社会保険料控除額
    {
        ///<summary>プロパティ : うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<System.Decimal> うち年末調整等以外 { get { return this._うち年末調整等以外; } set { if (this._うち年末調整等以外 != value){ this._うち年末調整等以外 = value; OnPropertyChanged("うち年末調整等以外"); } } }
    }
}
#pragma warning restore 1591
