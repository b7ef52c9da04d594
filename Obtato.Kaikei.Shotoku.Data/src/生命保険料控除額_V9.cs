/*
 * Extends the base dialog type with a flag, a collection of 生命保険料の明細 rows, five nullable decimal
 * amounts serialized in XML Order 2 to 6, and two totals kept only in memory. Each setter stores a
 * value and calls the inherited OnPropertyChanged only when it differs from the current one.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.ObjectModel;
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
    public  partial class  生命保険料控除額_V9 : 申告書B_ダイアログ生命保険料控除額_V3_0
    {
        ///<summary>プロパティ : 提出省略</summary>
        private System.Nullable<System.Boolean> _提出省略;
        /// <summary>
        /// Null, true and false are three distinct states. Changing among them notifies, and
        /// repeating one does not.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<System.Boolean> 提出省略 { get { return this._提出省略; } set { if (this._提出省略 != value){ this._提出省略 = value; OnPropertyChanged("提出省略"); } } }

        ///<summary>プロパティ : 生命保険料の明細</summary>
        private System.Collections.ObjectModel.ObservableCollection<生命保険料の明細> _生命保険料の明細;
        /// <summary>
        /// Replacing the whole collection notifies, but edits to rows or to the collection's
        /// membership do not reach this object's PropertyChanged. Listeners that care about those
        /// must subscribe to the collection or to each row. Replacing the collection with null is
        /// allowed and counts as a change.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<生命保険料の明細> 生命保険料の明細 { get { return this._生命保険料の明細; } set { if (this._生命保険料の明細 != value){ this._生命保険料の明細 = value; OnPropertyChanged("生命保険料の明細"); } } }

        ///<summary>プロパティ : 旧生命保険料_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _旧生命保険料_うち年末調整等以外;
        /// <summary>
        /// Amounts are nullable decimals, so unset (null) stays distinct from 0. Going from 0 to
        /// null or from null to 0 is a change.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 2)]
        public System.Nullable<System.Decimal> 旧生命保険料_うち年末調整等以外 { get { return this._旧生命保険料_うち年末調整等以外; } set { if (this._旧生命保険料_うち年末調整等以外 != value){ this._旧生命保険料_うち年末調整等以外 = value; OnPropertyChanged("旧生命保険料_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 旧個人年金保険料_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _旧個人年金保険料_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 3)]
        public System.Nullable<System.Decimal> 旧個人年金保険料_うち年末調整等以外 { get { return this._旧個人年金保険料_うち年末調整等以外; } set { if (this._旧個人年金保険料_うち年末調整等以外 != value){ this._旧個人年金保険料_うち年末調整等以外 = value; OnPropertyChanged("旧個人年金保険料_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 新生命保険料_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _新生命保険料_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 4)]
        public System.Nullable<System.Decimal> 新生命保険料_うち年末調整等以外 { get { return this._新生命保険料_うち年末調整等以外; } set { if (this._新生命保険料_うち年末調整等以外 != value){ this._新生命保険料_うち年末調整等以外 = value; OnPropertyChanged("新生命保険料_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 新個人年金保険料_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _新個人年金保険料_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 5)]
        public System.Nullable<System.Decimal> 新個人年金保険料_うち年末調整等以外 { get { return this._新個人年金保険料_うち年末調整等以外; } set { if (this._新個人年金保険料_うち年末調整等以外 != value){ this._新個人年金保険料_うち年末調整等以外 = value; OnPropertyChanged("新個人年金保険料_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 介護医療保険料_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _介護医療保険料_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 6)]
        public System.Nullable<System.Decimal> 介護医療保険料_うち年末調整等以外 { get { return this._介護医療保険料_うち年末調整等以外; } set { if (this._介護医療保険料_うち年末調整等以外 != value){ this._介護医療保険料_うち年末調整等以外 = value; OnPropertyChanged("介護医療保険料_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 支払保険料_計</summary>
        private System.Nullable<System.Decimal> _支払保険料_計;
        /// <summary>
        /// XmlIgnore without DataMember keeps this total out of both serialized forms. Any value
        /// set here is lost on a save and reload and comes back null.
        /// </summary>
        [XmlIgnore]
        public System.Nullable<System.Decimal> 支払保険料_計 { get { return this._支払保険料_計; } set { if (this._支払保険料_計 != value){ this._支払保険料_計 = value; OnPropertyChanged("支払保険料_計"); } } }

        ///<summary>プロパティ : うち年末調整等以外_計</summary>
        private System.Nullable<System.Decimal> _うち年末調整等以外_計;
        /// <summary>
        /// Also kept only in memory. Because of the setter's equality check, assigning 5000 while
        /// 5000.00 is held raises no event and leaves 5000.00 in place.
        /// </summary>
        [XmlIgnore]
        public System.Nullable<System.Decimal> うち年末調整等以外_計 { get { return this._うち年末調整等以外_計; } set { if (this._うち年末調整等以外_計 != value){ this._うち年末調整等以外_計 = value; OnPropertyChanged("うち年末調整等以外_計"); } } }
    }
}
#pragma warning restore 1591
