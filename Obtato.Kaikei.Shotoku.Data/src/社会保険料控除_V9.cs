/*
 * Extends the base deduction type with two flags, a nullable decimal amount, two collections and
 * two totals kept only in memory. One collection holds 社会保険料控除額_V9 items and the other holds
 * 社会保険料の明細 rows; both serialize as repeated elements at Order 3 and 4. Each setter raises the
 * inherited OnPropertyChanged only when the new value differs, and collections are compared by
 * reference.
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
    public  partial class  社会保険料控除_V9 : 申告書B_ダイアログ社会保険料控除
    {
        ///<summary>プロパティ : 源泉徴収票の入力</summary>
        private System.Nullable<System.Boolean> _源泉徴収票の入力;
        /// <summary>
        /// A nullable bool: null is a third state apart from false, and it serializes as a nil
        /// element rather than being omitted.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<System.Boolean> 源泉徴収票の入力 { get { return this._源泉徴収票の入力; } set { if (this._源泉徴収票の入力 != value){ this._源泉徴収票の入力 = value; OnPropertyChanged("源泉徴収票の入力"); } } }

        ///<summary>プロパティ : 源泉徴収票の金額</summary>
        private System.Nullable<System.Decimal> _源泉徴収票の金額;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 1)]
        public System.Nullable<System.Decimal> 源泉徴収票の金額 { get { return this._源泉徴収票の金額; } set { if (this._源泉徴収票の金額 != value){ this._源泉徴収票の金額 = value; OnPropertyChanged("源泉徴収票の金額"); } } }

        ///<summary>プロパティ : 提出省略</summary>
        private System.Nullable<System.Boolean> _提出省略;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 2)]
        public System.Nullable<System.Boolean> 提出省略 { get { return this._提出省略; } set { if (this._提出省略 != value){ this._提出省略 = value; OnPropertyChanged("提出省略"); } } }

        ///<summary>プロパティ : 社会保険料控除額_V9</summary>
        private System.Collections.ObjectModel.ObservableCollection<社会保険料控除額_V9> _社会保険料控除の計算;
        /// <summary>
        /// The backing field and the property have different names. DataMember and XmlElement take
        /// the property name, so that name is the one used in both serialized forms.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 3)]
        public System.Collections.ObjectModel.ObservableCollection<社会保険料控除額_V9> 社会保険料控除の計算 { get { return this._社会保険料控除の計算; } set { if (this._社会保険料控除の計算 != value){ this._社会保険料控除の計算 = value; OnPropertyChanged("社会保険料控除の計算"); } } }

        ///<summary>プロパティ : 社会保険料の明細</summary>
        private System.Collections.ObjectModel.ObservableCollection<社会保険料の明細> _社会保険料の明細;
        /// <summary>
        /// Adding a row to this collection raises no PropertyChanged here. Only assigning a
        /// different collection instance does.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true,Order = 4)]
        public System.Collections.ObjectModel.ObservableCollection<社会保険料の明細> 社会保険料の明細 { get { return this._社会保険料の明細; } set { if (this._社会保険料の明細 != value){ this._社会保険料の明細 = value; OnPropertyChanged("社会保険料の明細"); } } }

        ///<summary>プロパティ : 支払保険料_計</summary>
        private System.Nullable<System.Decimal> _支払保険料_計;
        /// <summary>
        /// Neither serializer stores this total, so it starts null after loading and stays null
        /// until assigned.
        /// </summary>
        [XmlIgnore]
        public System.Nullable<System.Decimal> 支払保険料_計 { get { return this._支払保険料_計; } set { if (this._支払保険料_計 != value){ this._支払保険料_計 = value; OnPropertyChanged("支払保険料_計"); } } }

        ///<summary>プロパティ : うち年末調整等以外_計</summary>
        private System.Nullable<System.Decimal> _うち年末調整等以外_計;
        [XmlIgnore]
        public System.Nullable<System.Decimal> うち年末調整等以外_計 { get { return this._うち年末調整等以外_計; } set { if (this._うち年末調整等以外_計 != value){ this._うち年末調整等以外_計 = value; OnPropertyChanged("うち年末調整等以外_計"); } } }
    }
}
#pragma warning restore 1591
