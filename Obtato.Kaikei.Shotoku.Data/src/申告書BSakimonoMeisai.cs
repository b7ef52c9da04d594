/*
 * Holds the editable input for the 明細書: a 所得区分 choice, two string lists, one date list and
 * thirteen amount items. Each amount item is a 申告書BSakimonoMeisaiItem with parallel 本書き and 外書き
 * lists. A new instance has 所得区分 set to 雑所得用 and every other member null, so CreateMeisai or
 * explicit assignment must come before any code indexes into a list. CreateMeisai replaces each
 * member through its property setter with a fresh three-entry collection, and every setter
 * compares by reference, so edits inside a list or item are not reported by this class.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 申告書BSakimonoMeisai。先物取引計算明細書の入力データ。
    /// </summary>
    [System.Serializable(), XmlRoot]
    [System.Runtime.Serialization.DataContract()]
    public class 申告書BSakimonoMeisai : INotifyPropertyChanged
    {
        /// <summary>
        /// Writes fields directly rather than through properties, so no PropertyChanged is raised
        /// during construction.
        /// </summary>
        public 申告書BSakimonoMeisai()
        {
            _所得区分 = 先物取引計算明細書所得区分.雑所得用; //初期値は雑所得
            // Each list and item starts null. Reading 種類[0] or 数量.本書き before CreateMeisai or a
            // setter assignment throws NullReferenceException.
            _種類 = null;
            _決済年月日 = null;
            _数量 = null;
            _決済の方法 = null;
            _差金等決済に係る利益又は損失の額 = null;
            _譲渡による収入金額 = null;
            _その他の収入 = null;
            _総収入金額_計 = null;
            _手数料等 = null;
            _項目2に係る取得費 = null;
            _その他の経費7 = null;
            _その他の経費8 = null;
            _その他の経費9 = null;
            _その他の経費_小計 = null;
            _必要経費等_計 = null;
            _所得金額 = null;
        }

        protected 先物取引計算明細書所得区分 _所得区分;
        /// <summary>
        /// 所得区分
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public virtual 先物取引計算明細書所得区分 所得区分
        {
            get { return _所得区分; }
            set
            {
                if (this._所得区分 != value)
                {
                    this._所得区分 = value;
                    this.OnPropertyChanged("所得区分");
                }
            }
        }

        /// <summary>
        /// CreateMeisai fills this list with string.Empty entries rather than null.
        /// </summary>
        protected ObservableCollection<string> _種類;
        /// <summary>
        /// 種類
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public virtual ObservableCollection<string> 種類
        {
            get { return _種類; }
            set
            {
                // Reference comparison: assigning another list with identical strings still raises
                // the event. Add or item replacement inside the list never reaches this
                // PropertyChanged; observe the list's CollectionChanged for that.
                if (this._種類 != value)
                {
                    this._種類 = value;
                    this.OnPropertyChanged("種類");
                }
            }
        }

        /// <summary>
        /// CreateMeisai fills this list with null entries, one per position.
        /// </summary>
        protected ObservableCollection<DateTime?> _決済年月日;
        /// <summary>
        /// 決済年月日
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public virtual ObservableCollection<DateTime?> 決済年月日
        {
            get { return _決済年月日; }
            set
            {
                if (this._決済年月日 != value)
                {
                    this._決済年月日 = value;
                    this.OnPropertyChanged("決済年月日");
                }
            }
        }

        /// <summary>
        /// Amount members are references to 申告書BSakimonoMeisaiItem objects. Changes to an item's
        /// own 本書き, 外書き or totals raise that item's PropertyChanged, not this object's.
        /// </summary>
        protected 申告書BSakimonoMeisaiItem _数量;
        /// <summary>
        /// 数量
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public virtual 申告書BSakimonoMeisaiItem 数量
        {
            get { return _数量; }
            set
            {
                if (this._数量 != value)
                {
                    this._数量 = value;
                    this.OnPropertyChanged("数量");
                }
            }
        }

        /// <summary>
        /// Filled like 種類, with string.Empty entries.
        /// </summary>
        protected ObservableCollection<string> _決済の方法;
        /// <summary>
        /// 決済の方法
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public virtual ObservableCollection<string> 決済の方法
        {
            get { return _決済の方法; }
            set
            {
                if (this._決済の方法 != value)
                {
                    this._決済の方法 = value;
                    this.OnPropertyChanged("決済の方法");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _差金等決済に係る利益又は損失の額;
        /// <summary>
        /// 差金等決済に係る利益又は損失の額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 5)]
        public virtual 申告書BSakimonoMeisaiItem 差金等決済に係る利益又は損失の額
        {
            get { return _差金等決済に係る利益又は損失の額; }
            set
            {
                if (this._差金等決済に係る利益又は損失の額 != value)
                {
                    this._差金等決済に係る利益又は損失の額 = value;
                    this.OnPropertyChanged("差金等決済に係る利益又は損失の額");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _譲渡による収入金額;
        /// <summary>
        /// 譲渡による収入金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 6)]
        public virtual 申告書BSakimonoMeisaiItem 譲渡による収入金額
        {
            get { return _譲渡による収入金額; }
            set
            {
                if (this._譲渡による収入金額 != value)
                {
                    this._譲渡による収入金額 = value;
                    this.OnPropertyChanged("譲渡による収入金額");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _その他の収入;
        /// <summary>
        /// その他の収入
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 7)]
        public virtual 申告書BSakimonoMeisaiItem その他の収入
        {
            get { return _その他の収入; }
            set
            {
                if (this._その他の収入 != value)
                {
                    this._その他の収入 = value;
                    this.OnPropertyChanged("その他の収入");
                }
            }
        }

        /// <summary>
        /// Stored as assigned; no code in this class sums the income items into 総収入金額_計.
        /// </summary>
        protected 申告書BSakimonoMeisaiItem _総収入金額_計;
        /// <summary>
        /// 総収入金額_計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 8)]
        public virtual 申告書BSakimonoMeisaiItem 総収入金額_計
        {
            get { return _総収入金額_計; }
            set
            {
                if (this._総収入金額_計 != value)
                {
                    this._総収入金額_計 = value;
                    this.OnPropertyChanged("総収入金額_計");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _手数料等;
        /// <summary>
        /// 手数料等
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 9)]
        public virtual 申告書BSakimonoMeisaiItem 手数料等
        {
            get { return _手数料等; }
            set
            {
                if (this._手数料等 != value)
                {
                    this._手数料等 = value;
                    this.OnPropertyChanged("手数料等");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _項目2に係る取得費;
        /// <summary>
        /// 項目2に係る取得費
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 10)]
        public virtual 申告書BSakimonoMeisaiItem 項目2に係る取得費
        {
            get { return _項目2に係る取得費; }
            set
            {
                if (this._項目2に係る取得費 != value)
                {
                    this._項目2に係る取得費 = value;
                    this.OnPropertyChanged("項目2に係る取得費");
                }
            }
        }

        /// <summary>
        /// その他の経費7, 8 and 9 carry only amounts here. Each item's name is held in the item's own
        /// 項目名, which starts as string.Empty.
        /// </summary>
        protected 申告書BSakimonoMeisaiItem _その他の経費7;
        /// <summary>
        /// その他の経費7
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 11)]
        public virtual 申告書BSakimonoMeisaiItem その他の経費7
        {
            get { return _その他の経費7; }
            set
            {
                if (this._その他の経費7 != value)
                {
                    this._その他の経費7 = value;
                    this.OnPropertyChanged("その他の経費7");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _その他の経費8;
        /// <summary>
        /// その他の経費8
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 12)]
        public virtual 申告書BSakimonoMeisaiItem その他の経費8
        {
            get { return _その他の経費8; }
            set
            {
                if (this._その他の経費8 != value)
                {
                    this._その他の経費8 = value;
                    this.OnPropertyChanged("その他の経費8");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _その他の経費9;
        /// <summary>
        /// その他の経費9
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 13)]
        public virtual 申告書BSakimonoMeisaiItem その他の経費9
        {
            get { return _その他の経費9; }
            set
            {
                if (this._その他の経費9 != value)
                {
                    this._その他の経費9 = value;
                    this.OnPropertyChanged("その他の経費9");
                }
            }
        }

        /// <summary>
        /// Stored only; this class does not derive it from その他の経費7 to 9.
        /// </summary>
        protected 申告書BSakimonoMeisaiItem _その他の経費_小計;
        /// <summary>
        /// その他の経費_小計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 14)]
        public virtual 申告書BSakimonoMeisaiItem その他の経費_小計
        {
            get { return _その他の経費_小計; }
            set
            {
                if (this._その他の経費_小計 != value)
                {
                    this._その他の経費_小計 = value;
                    this.OnPropertyChanged("その他の経費_小計");
                }
            }
        }

        protected 申告書BSakimonoMeisaiItem _必要経費等_計;
        /// <summary>
        /// 必要経費等_計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 15)]
        public virtual 申告書BSakimonoMeisaiItem 必要経費等_計
        {
            get { return _必要経費等_計; }
            set
            {
                if (this._必要経費等_計 != value)
                {
                    this._必要経費等_計 = value;
                    this.OnPropertyChanged("必要経費等_計");
                }
            }
        }

        /// <summary>
        /// 所得金額 is likewise stored, not computed, by this class.
        /// </summary>
        protected 申告書BSakimonoMeisaiItem _所得金額;
        /// <summary>
        /// 所得金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 16)]
        public virtual 申告書BSakimonoMeisaiItem 所得金額
        {
            get { return _所得金額; }
            set
            {
                if (this._所得金額 != value)
                {
                    this._所得金額 = value;
                    this.OnPropertyChanged("所得金額");
                }
            }
        }
        /// <summary>
        /// Virtual, so a subclass can intercept every notification. The handler is copied to a
        /// local before the null check.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;



        /// <summary>
        /// 各項目の入力コレクションを3件ずつ作成する。
        /// </summary>
        public void CreateMeisai()
        {

            // Also resets 所得区分. Calling CreateMeisai on a populated instance returns it to 雑所得用
            // and discards every list entered so far. This setter raises an event only if the
            // previous value was different.
            this.所得区分 = 先物取引計算明細書所得区分.雑所得用;
            // Each call builds a new collection, so the reference check in every setter sees a
            // change. PropertyChanged fires once for each of the 16 members assigned here, plus
            // once for 所得区分 if it changed.
            this.種類 = CreateStringCollection(3);
            this.決済年月日 = CreateDateTimeCollection(3);
            this.数量 = CreateMeisaiDecimalItem(3);
            this.決済の方法 = CreateStringCollection(3);
            this.差金等決済に係る利益又は損失の額 = CreateMeisaiDecimalItem(3);
            this.譲渡による収入金額 = CreateMeisaiDecimalItem(3);
            this.その他の収入 = CreateMeisaiDecimalItem(3);
            this.総収入金額_計 = CreateMeisaiDecimalItem(3);
            this.手数料等 = CreateMeisaiDecimalItem(3);
            this.項目2に係る取得費 = CreateMeisaiDecimalItem(3);
            this.その他の経費7 = CreateMeisaiDecimalItem(3);
            this.その他の経費8 = CreateMeisaiDecimalItem(3);
            this.その他の経費9 = CreateMeisaiDecimalItem(3);
            this.その他の経費_小計 = CreateMeisaiDecimalItem(3);
            this.必要経費等_計 = CreateMeisaiDecimalItem(3);
            this.所得金額 = CreateMeisaiDecimalItem(3);
        }

        /// <summary>
        /// Builds an item whose 本書き and 外書き lists each hold numElements null entries; for example,
        /// 3 gives two lists of [null, null, null]. 項目名 stays string.Empty and both totals stay
        /// null from the item's constructor. Zero or a negative count leaves both lists empty.
        /// </summary>
        private 申告書BSakimonoMeisaiItem CreateMeisaiDecimalItem(int numElements)
        {
            申告書BSakimonoMeisaiItem retV = new 申告書BSakimonoMeisaiItem();
            // Assigning through the new item's setters raises nothing, because the item has no
            // subscribers yet.
            retV.本書き = new ObservableCollection<decimal?>();
            retV.外書き = new ObservableCollection<decimal?>();
            // データ生成
            for (int cnt = 0; cnt < numElements; cnt++)
            {
                // Both lists grow in the same loop, so a list pair built here always has equal
                // length.
                retV.本書き.Add(null);
                retV.外書き.Add(null);
            }
            return retV;
        }


        /// <summary>
        /// Entries are string.Empty, not null, so a fresh position reads as an empty string. A
        /// count of zero or less yields an empty list.
        /// </summary>
        private ObservableCollection<string> CreateStringCollection(int numElements)
        {
            ObservableCollection<string> retV = new ObservableCollection<string>();
            for (int cnt = 0; cnt < numElements; cnt++)
            {
                retV.Add(string.Empty);
            }

            return retV;
        }

        private ObservableCollection<DateTime?> CreateDateTimeCollection(int numElements)
        {
            ObservableCollection<DateTime?> retV = new ObservableCollection<DateTime?>();
            for (int cnt = 0; cnt < numElements; cnt++)
            {
                // The date list uses null entries, unlike the string lists.
                retV.Add(null);
            }

            return retV;
        }
    }
}
