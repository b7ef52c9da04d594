/*
 * Represents one entry in the 繰越年分 list of 本年分で差し引く繰越損失額. It holds its own list of 本年分で差し引く繰越損失種類
 * items, each carrying one 金額. The constructor creates an empty list, so the getter is not null on
 * a newly constructed instance.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 先物取引に関わる損失額の計算で使用するクラス
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Runtime.Serialization.DataContract()]
    public class 本年分で差し引く繰越年分 : System.ComponentModel.INotifyPropertyChanged
    {
        public 本年分で差し引く繰越年分()
        {
            _繰越損失種類 = new ObservableCollection<本年分で差し引く繰越損失種類>();
        }

        /// <summary>
        /// Adding or removing items changes this list in place. That raises only the list's
        /// CollectionChanged, never this object's PropertyChanged.
        /// </summary>
        protected ObservableCollection<本年分で差し引く繰越損失種類> _繰越損失種類;

        /// <summary>
        /// 繰越損失種類
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public virtual ObservableCollection<本年分で差し引く繰越損失種類> 繰越損失種類
        {
            get
            {
                return this._繰越損失種類;
            }
            set
            {
                // Comparison is by reference, so assigning a different list with the same items
                // still raises the event, and null can be assigned.
                if ((this._繰越損失種類 == value))
                {
                    return;
                }
                this._繰越損失種類 = value;
                this.OnPropertyChanged("繰越損失種類");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
