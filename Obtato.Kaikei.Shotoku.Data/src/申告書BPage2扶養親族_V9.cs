/*
 * Row type for the 扶養控除_V2 list of 申告書BPage2_V9; it adds six independent bool? flags to
 * 申告書BPage2扶養控除_V2_0. Each flag has three states, null, false and true. Each setter writes its
 * field and calls the inherited OnPropertyChanged only on a real change. XmlInclude and KnownType
 * register the V12 and V13 subclasses, so both serializers can read or write them through a
 * reference typed as this class.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [XmlInclude(typeof(申告書BPage2扶養親族_V12))]
    [XmlInclude(typeof(申告書BPage2扶養親族_V13))]
    [KnownType(typeof(申告書BPage2扶養親族_V12))]
    [KnownType(typeof(申告書BPage2扶養親族_V13))]
    [XmlRoot(IsNullable = true)]
    [DataContract]
    public class 申告書BPage2扶養親族_V9 : 申告書BPage2扶養控除_V2_0
    {
        /// <summary>
        /// Null means the flag was never set. Every property here uses XmlElement IsNullable, so a
        /// null is written as a nil element instead of being dropped.
        /// </summary>
        private bool? _障害者;

        /// <summary>
        /// 障害者 and 特別障害者 are stored separately. Setting one neither checks nor clears the other, so
        /// callers must keep them consistent.
        /// </summary>
        private bool? _特別障害者;

        private bool? _国外居住_年調;

        private bool? _住民税_16;

        private bool? _住民税_別居;

        /// <summary>
        /// Element order follows Order 0 to 5, matching this field order. These elements are
        /// written after the inherited ones, and a new element here needs its own Order.
        /// </summary>
        private bool? _その他_調整;

        /// <summary>
        /// 障害者 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public bool? 障害者
        {
            get
            {
                return this._障害者;
            }
            set
            {
                // Assigning false over null is a change and notifies. Assigning null over null is
                // not.
                if (this._障害者 == value)
                {
                    return;
                }
                // The field is set first and the notification sent second, so handlers see the
                // updated flag.
                this._障害者 = value;
                this.OnPropertyChanged("障害者");
            }
        }

        /// <summary>
        /// 特別障害者 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public bool? 特別障害者
        {
            get
            {
                return this._特別障害者;
            }
            set
            {
                if (this._特別障害者 == value)
                {
                    return;
                }
                this._特別障害者 = value;
                this.OnPropertyChanged("特別障害者");
            }
        }

        /// <summary>
        /// 国外居住_年調 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 2)]
        public bool? 国外居住_年調
        {
            get
            {
                return this._国外居住_年調;
            }
            set
            {
                if (this._国外居住_年調 == value)
                {
                    return;
                }
                this._国外居住_年調 = value;
                this.OnPropertyChanged("国外居住_年調");
            }
        }

        /// <summary>
        /// 住民税_16 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 3)]
        public bool? 住民税_16
        {
            get
            {
                return this._住民税_16;
            }
            set
            {
                if (this._住民税_16 == value)
                {
                    return;
                }
                // Like the other flags, 住民税_16 has its own field; this class ties it to no other
                // value.
                this._住民税_16 = value;
                this.OnPropertyChanged("住民税_16");
            }
        }

        /// <summary>
        /// 住民税_別居 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 4)]
        public bool? 住民税_別居
        {
            get
            {
                return this._住民税_別居;
            }
            set
            {
                if (this._住民税_別居 == value)
                {
                    return;
                }
                this._住民税_別居 = value;
                this.OnPropertyChanged("住民税_別居");
            }
        }

        /// <summary>
        /// その他_調整 を取得または設定します。
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 5)]
        public bool? その他_調整
        {
            get
            {
                return this._その他_調整;
            }
            set
            {
                if (this._その他_調整 == value)
                {
                    return;
                }
                // The literal must match the property name; the compiler does not check it.
                this._その他_調整 = value;
                this.OnPropertyChanged("その他_調整");
            }
        }
    }
}
