/*
 * Holds a 転記 flag and four nullable decimal amounts. It raises PropertyChanged when a setter
 * stores a different value. Every setter works the same way: it compares the new value with the
 * stored field and returns early when they are equal; otherwise it stores the value and calls
 * OnPropertyChanged with the property's name as a literal string. CreateDefault builds an instance
 * only for nendo values from y2021年 onward and returns null for earlier ones, so callers must
 * check the result before use.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 分離課税の先物取引の所得等金額の計算
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Runtime.Serialization.DataContract()]
    public class 分離課税の先物取引の所得等金額の計算 : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as false until a setter or CreateDefault changes it.
        /// </summary>
        protected bool _転記;

        /// <summary>
        /// 転記
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public virtual bool 転記
        {
            get
            {
                return this._転記;
            }
            set
            {
                // An equal assignment returns before the event, so assigning the same value again
                // produces no notification.
                if ((this._転記 == value))
                {
                    return;
                }
                this._転記 = value;
                // Keep this literal equal to the property name if the property is renamed, because
                // subscribers receive only this string.
                this.OnPropertyChanged("転記");
            }
        }

        /// <summary>
        /// Null means no amount and is kept apart from zero. Nullable == treats null and 0 as
        /// unequal, so setting 0 over null stores it and raises the event.
        /// </summary>
        protected decimal? _収入金額;

        /// <summary>
        /// 収入金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public virtual decimal? 収入金額
        {
            get
            {
                return this._収入金額;
            }
            set
            {
                if ((this._収入金額 == value))
                {
                    return;
                }
                this._収入金額 = value;
                this.OnPropertyChanged("収入金額");
            }
        }

        protected decimal? _必要経費等;

        /// <summary>
        /// 必要経費等
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public virtual decimal? 必要経費等
        {
            get
            {
                return this._必要経費等;
            }
            set
            {
                if ((this._必要経費等 == value))
                {
                    return;
                }
                this._必要経費等 = value;
                this.OnPropertyChanged("必要経費等");
            }
        }

        /// <summary>
        /// Stored as given; nothing in this class derives it from 収入金額 and 必要経費等.
        /// </summary>
        protected decimal? _差引金額;

        /// <summary>
        /// 差引金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public virtual decimal? 差引金額
        {
            get
            {
                return this._差引金額;
            }
            set
            {
                if ((this._差引金額 == value))
                {
                    return;
                }
                this._差引金額 = value;
                this.OnPropertyChanged("差引金額");
            }
        }

        protected decimal? _所得金額;

        /// <summary>
        /// 所得金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public virtual decimal? 所得金額
        {
            get
            {
                return this._所得金額;
            }
            set
            {
                if ((this._所得金額 == value))
                {
                    return;
                }
                this._所得金額 = value;
                this.OnPropertyChanged("所得金額");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A nendo equal to y2021年 or any later value takes the first branch.
        /// </summary>
        public static 分離課税の先物取引の所得等金額の計算 CreateDefault(JNendo currentNendo)
        {
            if (currentNendo >= JNendo.y2021年)
            {
                // The initializer goes through the 転記 setter, but a new object has no subscribers
                // yet, so no event is raised.
                return new 分離課税の先物取引の所得等金額の計算
                {
                    転記 = true,
                };
            }
            else 
            {
                // Earlier years get no instance at all rather than an empty one.
                return null;
            }
        }
    }
}
