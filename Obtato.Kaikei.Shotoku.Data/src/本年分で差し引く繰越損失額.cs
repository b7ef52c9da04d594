/*
 * Top of a three-level tree: this object lists 本年分で差し引く繰越年分 entries, each of those lists
 * 本年分で差し引く繰越損失種類 items, and only the leaf items carry an amount. Each level raises PropertyChanged
 * only when its own property is replaced, not when nested lists or values change.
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
    public class 本年分で差し引く繰越損失額 : System.ComponentModel.INotifyPropertyChanged
    {
        public 本年分で差し引く繰越損失額()
        {
            // The list exists from construction, so callers can Add without a null check.
            // DataContractSerializer does not run constructors, so data loaded that way without
            // this member leaves it null.
            _繰越年分 = new ObservableCollection<本年分で差し引く繰越年分>();
        }

        protected ObservableCollection<本年分で差し引く繰越年分> _繰越年分;

        /// <summary>
        /// 繰越年分
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public virtual ObservableCollection<本年分で差し引く繰越年分> 繰越年分
        {
            get
            {
                return this._繰越年分;
            }
            set
            {
                // Reference comparison: a new list with equal contents still counts as a change.
                if ((this._繰越年分 == value))
                {
                    return;
                }
                this._繰越年分 = value;
                this.OnPropertyChanged("繰越年分");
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
