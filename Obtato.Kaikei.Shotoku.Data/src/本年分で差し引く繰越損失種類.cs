/*
 * A leaf item holding one nullable 金額 that raises PropertyChanged when the value changes; it sits
 * in the 繰越損失種類 list of 本年分で差し引く繰越年分.
 */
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
    public class 本年分で差し引く繰越損失種類 : System.ComponentModel.INotifyPropertyChanged
    {

        #region プロパティグループ

        /// <summary>
        /// No constructor sets it, so it starts as null, which is distinct from an amount of zero.
        /// </summary>
        protected decimal? _金額;

        /// <summary>
        /// 金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public virtual decimal? 金額
        {
            get
            {
                return this._金額;
            }
            set
            {
                // With nullable equality, null over null returns early, while null to 5 or 5 to
                // null both store the value and notify.
                if ((this._金額 == value))
                {
                    return;
                }
                this._金額 = value;
                this.OnPropertyChanged("金額");
            }
        }

        #endregion プロパティグループ

        #region イベント

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local before the null check so the check and the call see
            // the same delegate.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion イベント
    }
}
