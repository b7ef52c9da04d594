/*
 * Adds to the base dialog type one nullable decimal total that is marked XmlIgnore and carries no
 * DataMember, so neither serializer stores it. It is null on any freshly deserialized instance
 * until assigned, and its setter notifies only on an actual change.
 */
using System;
using System.Xml.Serialization;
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
    public  partial class  小規模企業共済等掛金控除_V9 : 申告書B_ダイアログ小規模企業共済等掛金控除額
    {
        ///<summary>プロパティ : うち年末調整等以外_計</summary>
        private System.Nullable<System.Decimal> _うち年末調整等以外_計;
        [XmlIgnore]
        public System.Nullable<System.Decimal> うち年末調整等以外_計 { get { return this._うち年末調整等以外_計; } set { if (this._うち年末調整等以外_計 != value){ this._うち年末調整等以外_計 = value; OnPropertyChanged("うち年末調整等以外_計"); } } }
    }
}
#pragma warning restore 1591
