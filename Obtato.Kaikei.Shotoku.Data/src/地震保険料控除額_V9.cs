/*
 * Extends the base dialog type with a flag, a collection of 地震保険料の明細 rows and four nullable
 * decimal amounts, plus two decimal totals kept only in memory. Setters raise change notification
 * through OnPropertyChanged, which is not declared here and so comes from the base type. The
 * serialized members use XmlElement Order 0 to 5, and XmlSerializer writes the base type's
 * elements before these.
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
    public  partial class  地震保険料控除額_V9 : 申告書B_ダイアログ地震保険料控除額
    {
        ///<summary>プロパティ : 提出省略</summary>
        private System.Nullable<System.Boolean> _提出省略;
        /// <summary>
        /// A nullable bool has three states: null, true and false. Moving between any two of them
        /// raises a change.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<System.Boolean> 提出省略 { get { return this._提出省略; } set { if (this._提出省略 != value){ this._提出省略 = value; OnPropertyChanged("提出省略"); } } }

        ///<summary>プロパティ : 地震保険料の明細</summary>
        private System.Collections.ObjectModel.ObservableCollection<地震保険料の明細> _地震保険料の明細;
        /// <summary>
        /// The comparison is by reference, so reassigning the same collection raises nothing.
        /// Adding or removing rows inside it raises only the collection's own CollectionChanged,
        /// not PropertyChanged on this object. With XmlElement on a collection, XmlSerializer
        /// writes each row as a separate element named after this property, with no wrapper
        /// element.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 1)]
        public System.Collections.ObjectModel.ObservableCollection<地震保険料の明細> 地震保険料の明細 { get { return this._地震保険料の明細; } set { if (this._地震保険料の明細 != value){ this._地震保険料の明細 = value; OnPropertyChanged("地震保険料の明細"); } } }

        ///<summary>プロパティ : 地震保険料のみ_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _地震保険料のみ_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 2)]
        public System.Nullable<System.Decimal> 地震保険料のみ_うち年末調整等以外 { get { return this._地震保険料のみ_うち年末調整等以外; } set { if (this._地震保険料のみ_うち年末調整等以外 != value){ this._地震保険料のみ_うち年末調整等以外 = value; OnPropertyChanged("地震保険料のみ_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 地震保険料_兼_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _地震保険料_兼_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 3)]
        public System.Nullable<System.Decimal> 地震保険料_兼_うち年末調整等以外 { get { return this._地震保険料_兼_うち年末調整等以外; } set { if (this._地震保険料_兼_うち年末調整等以外 != value){ this._地震保険料_兼_うち年末調整等以外 = value; OnPropertyChanged("地震保険料_兼_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 旧長期損害保険料_兼_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _旧長期損害保険料_兼_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 4)]
        public System.Nullable<System.Decimal> 旧長期損害保険料_兼_うち年末調整等以外 { get { return this._旧長期損害保険料_兼_うち年末調整等以外; } set { if (this._旧長期損害保険料_兼_うち年末調整等以外 != value){ this._旧長期損害保険料_兼_うち年末調整等以外 = value; OnPropertyChanged("旧長期損害保険料_兼_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 旧長期損害保険料のみ_うち年末調整等以外</summary>
        private System.Nullable<System.Decimal> _旧長期損害保険料のみ_うち年末調整等以外;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 5)]
        public System.Nullable<System.Decimal> 旧長期損害保険料のみ_うち年末調整等以外 { get { return this._旧長期損害保険料のみ_うち年末調整等以外; } set { if (this._旧長期損害保険料のみ_うち年末調整等以外 != value){ this._旧長期損害保険料のみ_うち年末調整等以外 = value; OnPropertyChanged("旧長期損害保険料のみ_うち年末調整等以外"); } } }

        ///<summary>プロパティ : 支払保険料_計</summary>
        private System.Nullable<System.Decimal> _支払保険料_計;
        /// <summary>
        /// This total has neither DataMember nor an XML element, so neither serializer persists it.
        /// After deserialization it is null until some code assigns it.
        /// </summary>
        [XmlIgnore]
        public System.Nullable<System.Decimal> 支払保険料_計 { get { return this._支払保険料_計; } set { if (this._支払保険料_計 != value){ this._支払保険料_計 = value; OnPropertyChanged("支払保険料_計"); } } }

        ///<summary>プロパティ : うち年末調整等以外_計</summary>
        private System.Nullable<System.Decimal> _うち年末調整等以外_計;
        /// <summary>
        /// Like the total above, this one lives only in memory, and setting it to the value it
        /// already holds raises no event.
        /// </summary>
        [XmlIgnore]
        public System.Nullable<System.Decimal> うち年末調整等以外_計 { get { return this._うち年末調整等以外_計; } set { if (this._うち年末調整等以外_計 != value){ this._うち年末調整等以外_計 = value; OnPropertyChanged("うち年末調整等以外_計"); } } }
    }
}
#pragma warning restore 1591
