/*
 * Extends the base type with one nullable 配偶者扶養親族調整区分 value, the same member and type that 扶養親族_V9
 * adds. KnownType and XmlInclude let a 配偶者_V13 instance be serialized wherever this type is
 * declared and read back as 配偶者_V13.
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
    [DataContract]
    [XmlRoot(IsNullable=true)]
    [KnownType(typeof(配偶者_V13))]
    [XmlInclude(typeof(配偶者_V13))]
    public  partial class  配偶者_V9 : 申告書B_ダイアログ本人該当事項等配偶者_V3_0
    {
        ///<summary>プロパティ : 調整</summary>
        private System.Nullable<配偶者扶養親族調整区分> _調整;
        [DataMember]
        [XmlElement(IsNullable = true,Order = 0)]
        public System.Nullable<配偶者扶養親族調整区分> 調整 { get { return this._調整; } set { if (this._調整 != value){ this._調整 = value; OnPropertyChanged("調整"); } } }
    }
}
#pragma warning restore 1591
