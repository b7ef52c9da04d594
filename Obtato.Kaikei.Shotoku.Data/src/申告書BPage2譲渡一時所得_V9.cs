/*
 * Row type for the 雑所得等 list of 申告書BPage2_V9, which asks 申告書B.CreateList for three of them. It
 * adds a bool? flag and a nullable decimal amount, each with a change-checked setter. It also
 * registers the V11 subclass for both serializers.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [XmlInclude(typeof(申告書BPage2譲渡一時所得_V11))]
    [XmlRoot(IsNullable = true)]
    [DataContract]
    [KnownType(typeof(申告書BPage2譲渡一時所得_V11))]
    public class 申告書BPage2譲渡一時所得_V9 : 申告書BPage2雑所得等_V2_0
    {
        /// <summary>
        /// The flag and the amount are independent. Setting 通算前後の差額 neither computes nor clears
        /// 差引金額通算前.
        /// </summary>
        private bool? _通算前後の差額;

        private decimal? _差引金額通算前;

        /// <summary>
        /// 通算前後の差額 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public bool? 通算前後の差額
        {
            get
            {
                return this._通算前後の差額;
            }
            set
            {
                if (this._通算前後の差額 == value)
                {
                    return;
                }
                this._通算前後の差額 = value;
                this.OnPropertyChanged("通算前後の差額");
            }
        }

        /// <summary>
        /// 差引金額通算前 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public decimal? 差引金額通算前
        {
            get
            {
                return this._差引金額通算前;
            }
            set
            {
                // A null amount means unset, distinct from zero. Null to null returns here without
                // a notification.
                if (this._差引金額通算前 == value)
                {
                    return;
                }
                this._差引金額通算前 = value;
                this.OnPropertyChanged("差引金額通算前");
            }
        }
    }
}
