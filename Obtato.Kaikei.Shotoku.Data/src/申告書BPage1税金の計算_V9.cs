/*
 * Adds one nullable decimal, 住宅借入金等特別控除区分2, to the page-1 tax record, with a change-checked
 * setter.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// XmlInclude and KnownType let both serializers handle a 申告書BPage1税金の計算_V13 through a
    /// reference typed as this class.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(申告書BPage1税金の計算_V13))]
    [XmlRoot(IsNullable = true)]
    [DataContract]
    [KnownType(typeof(申告書BPage1税金の計算_V13))]
    public class 申告書BPage1税金の計算_V9 : 申告書BPage1税金の計算_V4_0
    {
        private decimal? _住宅借入金等特別控除区分2;

        /// <summary>
        /// 住宅借入金等特別控除区分2 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public decimal? 住宅借入金等特別控除区分2
        {
            get
            {
                return this._住宅借入金等特別控除区分2;
            }
            set
            {
                if (this._住宅借入金等特別控除区分2 == value)
                {
                    return;
                }
                // The field is written before OnPropertyChanged runs, so a handler that reads the
                // property sees the new value.
                this._住宅借入金等特別控除区分2 = value;
                this.OnPropertyChanged("住宅借入金等特別控除区分2");
            }
        }
    }
}
