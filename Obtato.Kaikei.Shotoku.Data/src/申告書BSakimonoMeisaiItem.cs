/*
 * Holds one amount row as two parallel lists, 本書き and 外書き, plus an item name and two totals. It
 * raises PropertyChanged when a property is replaced with a different value. The constructor
 * leaves both lists and both totals null. 申告書BSakimonoMeisai's factory fills the lists, but
 * nothing here keeps the totals in step with the list contents.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 先物取引計算明細書の明細項目データ
    /// </summary>
    [System.Serializable(), XmlRoot]
    [System.Runtime.Serialization.DataContract()]
    public class 申告書BSakimonoMeisaiItem : INotifyPropertyChanged
    {
        public 申告書BSakimonoMeisaiItem()
        {
            // 項目名 starts as string.Empty rather than null.
            this._項目名 = string.Empty;
            _本書き = null;
            _外書き = null;
            _本書き合計 = null;
            _外書き合計 = null;
        }

        protected string _項目名;
        /// <summary>
        /// 項目名
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public virtual string 項目名
        {
            get { return _項目名; }
            set
            {
                // String != compares text, so assigning an equal string from another source raises
                // nothing.
                if (this._項目名 != value)
                {
                    this._項目名 = value;
                    this.OnPropertyChanged("項目名");
                }
            }
        }

        protected ObservableCollection<decimal?> _本書き;
        /// <summary>
        /// 本書き
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public virtual ObservableCollection<decimal?> 本書き
        {
            get { return _本書き; }
            set
            {
                // List setters compare references. Edits inside a list raise only that list's
                // CollectionChanged, not this event.
                if (this._本書き != value)
                {
                    this._本書き = value;
                    this.OnPropertyChanged("本書き");
                }
            }
        }

        /// <summary>
        /// Nothing here requires 外書き to match 本書き in length; equal length holds only for lists
        /// built by 申告書BSakimonoMeisai.CreateMeisaiDecimalItem.
        /// </summary>
        protected ObservableCollection<decimal?> _外書き;
        /// <summary>
        /// 外書き
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public virtual ObservableCollection<decimal?> 外書き
        {
            get { return _外書き; }
            set
            {
                if (this._外書き != value)
                {
                    this._外書き = value;
                    this.OnPropertyChanged("外書き");
                }
            }
        }

        /// <summary>
        /// Stored independently of 本書き. Adding or changing list entries leaves it unchanged until a
        /// caller assigns it.
        /// </summary>
        protected decimal? _本書き合計;
        /// <summary>
        /// 本書き合計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public virtual decimal? 本書き合計
        {
            get { return _本書き合計; }
            set
            {
                // Nullable comparison: null and 0 differ, so the first assignment of 0 raises the
                // event.
                if (this._本書き合計 != value)
                {
                    this._本書き合計 = value;
                    this.OnPropertyChanged("本書き合計");
                }
            }
        }

        protected decimal? _外書き合計;
        /// <summary>
        /// 外書き合計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public virtual decimal? 外書き合計
        {
            get { return _外書き合計; }
            set
            {
                if (this._外書き合計 != value)
                {
                    this._外書き合計 = value;
                    this.OnPropertyChanged("外書き合計");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so the null check and the call use the same
            // delegate.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
