/*
 * Extends 申告書BShinkoku4Page1_V4_0 with two nullable decimal totals and a pair of check flags. Each
 * value is stored in its own field and announced through the inherited OnPropertyChanged only on a
 * real change. XmlInclude and KnownType let the V11 subclass pass through a reference typed as
 * this class.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [XmlInclude(typeof(申告書BShinkoku4Page1_V11))]
    [XmlRoot(IsNullable = true)]
    [DataContract]
    [KnownType(typeof(申告書BShinkoku4Page1_V11))]
    public class 申告書BShinkoku4Page1_V9 : 申告書BShinkoku4Page1_V4_0
    {
        private decimal? _分離課税_特別控除額の合計額;

        /// <summary>
        /// Null means no total has been entered, which is distinct from a total of zero. Its
        /// nullable XmlElement writes the null as a nil element.
        /// </summary>
        private decimal? _上場株式等_源泉徴収税額の合計額;

        /// <summary>
        /// A plain bool, unlike its neighbours. It starts as false and can never be null, and its
        /// XmlElement leaves out IsNullable because a value type cannot be nil.
        /// </summary>
        private bool _上場株式等_源泉徴収税額の合計額_編集チェック;

        /// <summary>
        /// The 表示チェック flag is a bool? with three states, separate from the plain 編集チェック flag.
        /// Nothing here keeps the two in step.
        /// </summary>
        private bool? _上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック;

        /// <summary>
        /// 分離課税_特別控除額の合計額 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public decimal? 分離課税_特別控除額の合計額
        {
            get
            {
                return this._分離課税_特別控除額の合計額;
            }
            set
            {
                if (this._分離課税_特別控除額の合計額 == value)
                {
                    return;
                }
                this._分離課税_特別控除額の合計額 = value;
                this.OnPropertyChanged("分離課税_特別控除額の合計額");
            }
        }

        /// <summary>
        /// 上場株式等_源泉徴収税額の合計額 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public decimal? 上場株式等_源泉徴収税額の合計額
        {
            get
            {
                return this._上場株式等_源泉徴収税額の合計額;
            }
            set
            {
                if (this._上場株式等_源泉徴収税額の合計額 == value)
                {
                    return;
                }
                this._上場株式等_源泉徴収税額の合計額 = value;
                this.OnPropertyChanged("上場株式等_源泉徴収税額の合計額");
            }
        }

        /// <summary>
        /// 上場株式等_源泉徴収税額の合計額_編集チェック を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(Order = 2)]
        public bool 上場株式等_源泉徴収税額の合計額_編集チェック
        {
            get
            {
                return this._上場株式等_源泉徴収税額の合計額_編集チェック;
            }
            set
            {
                // For a plain bool the comparison is exact: assigning the current value returns
                // early with no notification.
                if (this._上場株式等_源泉徴収税額の合計額_編集チェック == value)
                {
                    return;
                }
                this._上場株式等_源泉徴収税額の合計額_編集チェック = value;
                this.OnPropertyChanged("上場株式等_源泉徴収税額の合計額_編集チェック");
            }
        }

        /// <summary>
        /// 上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 3)]
        public bool? 上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック
        {
            get
            {
                return this._上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック;
            }
            set
            {
                // Null to null returns early. Null to false counts as a change and notifies.
                if (this._上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック == value)
                {
                    return;
                }
                this._上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック = value;
                this.OnPropertyChanged("上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック");
            }
        }
    }
}
