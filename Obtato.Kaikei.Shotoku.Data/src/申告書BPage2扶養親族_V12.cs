/*
 * Extends the V9 dependant record with a nullable residence-abroad code, raising OnPropertyChanged
 * only when the stored value really changes, null included. The XmlInclude and KnownType
 * attributes let the V13 subclass be serialized through this type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 申告書BPage2扶養親族
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2扶養親族_V13))]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=true)]
    [DataContract]
    [KnownType(typeof(申告書BPage2扶養親族_V13))]
    public class 申告書BPage2扶養親族_V12 : 申告書BPage2扶養親族_V9
    {
        #region 国外居住区分
        /// <summary>国外居住区分</summary>
        protected Nullable<decimal> _国外居住区分;

        /// <summary>国外居住区分</summary>
        [DataMember]
        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        virtual public Nullable<decimal> 国外居住区分
        {
            get { return this._国外居住区分; }
            set
            {
                // Assigning the same value, such as 1 over 1 or null over null, passes neither
                // test and raises no event.
                Nullable<decimal> old = this._国外居住区分;
                Nullable<decimal> newe = value;
                // Without the HasValue test, changing between null and 0 would not be reported,
                // because both give 0 from GetValueOrDefault.
                if (old.GetValueOrDefault() != newe.GetValueOrDefault()
                    || old.HasValue != newe.HasValue)
                {
                    // The field is set before notifying, so handlers that read the property see
                    // the new value.
                    this._国外居住区分 = value;
                    OnPropertyChanged("国外居住区分");
                }
            }
        }
        #endregion
    }
}
