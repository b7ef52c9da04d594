/*
 * Holds one row of 外国税額控除等 amounts: a 種別 enum and nine nullable decimal amounts. Each value sits
 * in a protected field and is exposed through a virtual property. Every setter compares with the
 * lifted != operator, stores only a changed value and then calls OnPropertyChanged, which raises
 * PropertyChanged with the property name for any subscriber. The XmlElement Order values 0 to 9
 * fix the element sequence in XML, and DataMember marks the same properties for data-contract
 * serialization. No member computes one amount from another; each value is stored exactly as
 * assigned.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 外国税額控除額の金額
    /// </summary>
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [DataContract]
    public class 外国税額控除等の金額 : INotifyPropertyChanged
    {
        /// <summary>種別</summary>
        protected 外国税額控除等種別 _種別;
        /// <summary>区分</summary>
        protected Nullable<decimal> _区分;
        /// <summary>外国税額控除等</summary>
        protected Nullable<decimal> _外国税額控除等;
        /// <summary>所得税_1</summary>
        protected Nullable<decimal> _所得税_1;
        /// <summary>所得税_14</summary>
        protected Nullable<decimal> _所得税_14;
        /// <summary>所得税_16又は17</summary>
        protected Nullable<decimal> _所得税_16又は17;
        /// <summary>所得税_7</summary>
        protected Nullable<decimal> _所得税_7;
        /// <summary>復興特別所得税_2</summary>
        protected Nullable<decimal> _復興特別所得税_2;
        /// <summary>復興特別所得税_15</summary>
        protected Nullable<decimal> _復興特別所得税_15;
        /// <summary>復興特別所得税_9</summary>
        protected Nullable<decimal> _復興特別所得税_9;

        /// <summary>
        /// 種別 is written first in XML (Order 0). Until it is set, it holds the enum's zero value
        /// rather than null.
        /// </summary>
        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 0)]
        virtual public 外国税額控除等種別 種別
        {
            get
            {
                return this._種別;
            }
            set
            {
                if ((value != this._種別))
                {
                    this._種別 = value;
                    this.OnPropertyChanged("種別");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        virtual public Nullable<decimal> 区分
        {
            get
            {
                return this._区分;
            }
            set
            {
                // The lifted != operator treats null and 0 as different, so null→0 is stored and
                // notified. 1.0 and 1.00 are equal decimals, so assigning 1.00 over 1.0 keeps the
                // old scale and raises nothing.
                if ((value != this._区分))
                {
                    this._区分 = value;
                    this.OnPropertyChanged("区分");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 2)]
        virtual public Nullable<decimal> 外国税額控除等
        {
            get
            {
                return this._外国税額控除等;
            }
            set
            {
                // Same rule as 区分: a change of presence or of numeric value is stored, and a value
                // that is equal as a decimal is ignored.
                if ((value != this._外国税額控除等))
                {
                    this._外国税額控除等 = value;
                    this.OnPropertyChanged("外国税額控除等");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 3)]
        virtual public Nullable<decimal> 所得税_1
        {
            get
            {
                return this._所得税_1;
            }
            set
            {
                // Setting null over a stored amount counts as a change, so clearing a field is
                // reported like any other edit.
                if ((value != this._所得税_1))
                {
                    this._所得税_1 = value;
                    this.OnPropertyChanged("所得税_1");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 4)]
        virtual public Nullable<decimal> 所得税_14
        {
            get
            {
                return this._所得税_14;
            }
            set
            {
                if ((value != this._所得税_14))
                {
                    this._所得税_14 = value;
                    this.OnPropertyChanged("所得税_14");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 5)]
        virtual public Nullable<decimal> 所得税_16又は17
        {
            get
            {
                return this._所得税_16又は17;
            }
            set
            {
                // The comparison works the same in every amount setter, so 0 and null stay
                // distinguishable for each line.
                if ((value != this._所得税_16又は17))
                {
                    this._所得税_16又は17 = value;
                    this.OnPropertyChanged("所得税_16又は17");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 6)]
        virtual public Nullable<decimal> 所得税_7
        {
            get
            {
                return this._所得税_7;
            }
            set
            {
                if ((value != this._所得税_7))
                {
                    this._所得税_7 = value;
                    this.OnPropertyChanged("所得税_7");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 7)]
        virtual public Nullable<decimal> 復興特別所得税_2
        {
            get
            {
                return this._復興特別所得税_2;
            }
            set
            {
                if ((value != this._復興特別所得税_2))
                {
                    this._復興特別所得税_2 = value;
                    this.OnPropertyChanged("復興特別所得税_2");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 8)]
        virtual public Nullable<decimal> 復興特別所得税_15
        {
            get
            {
                return this._復興特別所得税_15;
            }
            set
            {
                if ((value != this._復興特別所得税_15))
                {
                    this._復興特別所得税_15 = value;
                    this.OnPropertyChanged("復興特別所得税_15");
                }
            }
        }

        [DataMember]
        [System.Xml.Serialization.XmlElement(Order = 9)]
        virtual public Nullable<decimal> 復興特別所得税_9
        {
            get
            {
                return this._復興特別所得税_9;
            }
            set
            {
                // This is the last element in XML order (Order 9). Renumbering any Order value
                // changes the element sequence written and expected.
                if ((value != this._復興特別所得税_9))
                {
                    this._復興特別所得税_9 = value;
                    this.OnPropertyChanged("復興特別所得税_9");
                }
            }
        }




        ///<summary>Entity内のProperty値が変更したさいに呼び出されます</summary>
        ///<param name="propertyName">名称</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot leave a null delegate being invoked.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers, the new value is still stored, but no event args are created.
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        ///<summary>Entity内のProperty値が変更したさいに呼び出されます</summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
