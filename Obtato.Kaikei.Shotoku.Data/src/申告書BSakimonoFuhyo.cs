/*
 * Defines three serializable data classes whose values are nullable decimal amounts, two bool
 * flags and, on the top class, two collections of row objects. Each property setter stores a new
 * value only when it differs from the current one and then raises PropertyChanged with the
 * property's own name, so bound views refresh once per real change. The top class owns the two row
 * collections, and CreateMeisai fills each of them with three blank rows. The same members carry
 * markers for binary, XML and data-contract serialization, so a change to a member's shape affects
 * all three formats.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Obtato.Kaikei.Shotoku.Data {
    /// <summary>
    /// XmlElement(Order) is set on every serialized property. XmlSerializer rejects a class where
    /// only some members have Order, so any new public property here needs its own Order.
    /// DataMember has no Order, so DataContractSerializer writes members in its default ordinal
    /// name order instead.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute]
    [DataContract()]
    public class 申告書BSakimonoFuhyo : INotifyPropertyChanged {
        #region 本年分の先物取引に係る雑所得等の金額
        /// <summary>
        /// The field is protected, so a subclass that writes it directly skips the change
        /// notification the setter raises.
        /// </summary>
        protected decimal? _本年分の先物取引に係る雑所得等の金額;
        [XmlElement(Order = 0)]
        [DataMember()]
        public virtual decimal? 本年分の先物取引に係る雑所得等の金額 {
            get { return _本年分の先物取引に係る雑所得等の金額; }
            set {
                // This is lifted decimal? comparison: null equals null, and null never equals a
                // number. Decimal equality ignores scale, so if 1.0m is stored, setting 1.00m
                // counts as equal, keeps 1.0m and raises no event.
                if (_本年分の先物取引に係る雑所得等の金額 != value) {
                    _本年分の先物取引に係る雑所得等の金額 = value;
                    OnPropertyChanged("本年分の先物取引に係る雑所得等の金額");
                }
            }
        }
        #endregion
        #region 本年分の先物取引に係る雑所得等の金額_編集チェック
        /// <summary>
        /// Defaults to false. The setter raises an event only on a real false/true flip.
        /// </summary>
        protected bool _本年分の先物取引に係る雑所得等の金額_編集チェック;
        [XmlElement(Order = 1)]
        [DataMember()]
        public virtual bool 本年分の先物取引に係る雑所得等の金額_編集チェック {
            get { return _本年分の先物取引に係る雑所得等の金額_編集チェック; }
            set {
                if (_本年分の先物取引に係る雑所得等の金額_編集チェック != value) {
                    _本年分の先物取引に係る雑所得等の金額_編集チェック = value;
                    OnPropertyChanged("本年分の先物取引に係る雑所得等の金額_編集チェック");
                }
            }
        }
        #endregion
        #region 本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック
        /// <summary>
        /// Uses the same flip-only notification as the flag above. Its value comes from outside,
        /// because no code in this class reads it.
        /// </summary>
        protected bool _本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック;
        [XmlElement(Order = 2)]
        [DataMember()]
        public virtual bool 本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック {
            get { return _本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック; }
            set {
                if (_本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック != value) {
                    _本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック = value;
                    OnPropertyChanged("本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック");
                }
            }
        }
        #endregion
        #region 翌年以後に繰り越される先物取引に係る損失の計算
        /// <summary>
        /// Null until CreateMeisai runs or a deserializer assigns it. Callers must check for null
        /// before enumerating it.
        /// </summary>
        protected ObservableCollection<申告書BSakimonoFuhyoSonshitsu> _翌年以後に繰り越される先物取引に係る損失の計算;
        [XmlElement(Order = 3)]
        [DataMember()]
        public virtual ObservableCollection<申告書BSakimonoFuhyoSonshitsu> 翌年以後に繰り越される先物取引に係る損失の計算 {
            get { return _翌年以後に繰り越される先物取引に係る損失の計算; }
            set {
                // Compares references only. Assigning a new collection with identical rows still
                // raises PropertyChanged. Adding or removing rows inside the existing collection
                // raises the collection's own CollectionChanged instead, never this class's
                // PropertyChanged.
                if (_翌年以後に繰り越される先物取引に係る損失の計算 != value) {
                    _翌年以後に繰り越される先物取引に係る損失の計算 = value;
                    OnPropertyChanged("翌年以後に繰り越される先物取引に係る損失の計算");
                }
            }
        }
        #endregion
        #region 翌年以後に繰り越される雑損失の計算
        /// <summary>
        /// Follows the same rules as the other collection: null by default, reference comparison on
        /// set, and item changes reported by the collection itself.
        /// </summary>
        protected ObservableCollection<申告書BSakimonoFuhyoZatsusonshitsu> _翌年以後に繰り越される雑損失の計算;
        [XmlElement(Order = 4)]
        [DataMember()]
        public virtual ObservableCollection<申告書BSakimonoFuhyoZatsusonshitsu> 翌年以後に繰り越される雑損失の計算 {
            get { return _翌年以後に繰り越される雑損失の計算; }
            set {
                if (_翌年以後に繰り越される雑損失の計算 != value) {
                    _翌年以後に繰り越される雑損失の計算 = value;
                    OnPropertyChanged("翌年以後に繰り越される雑損失の計算");
                }
            }
        }
        #endregion
        #region 先物取引に係る雑所得等の金額の差引金額又は損失額
        /// <summary>
        /// Nothing in these classes computes this amount from the rows. Whatever fills the rows
        /// must also set this value so the two stay consistent.
        /// </summary>
        protected decimal? _先物取引に係る雑所得等の金額の差引金額又は損失額;
        [XmlElement(Order = 5)]
        [DataMember()]
        public virtual decimal? 先物取引に係る雑所得等の金額の差引金額又は損失額 {
            get { return _先物取引に係る雑所得等の金額の差引金額又は損失額; }
            set {
                if (_先物取引に係る雑所得等の金額の差引金額又は損失額 != value) {
                    _先物取引に係る雑所得等の金額の差引金額又は損失額 = value;
                    OnPropertyChanged("先物取引に係る雑所得等の金額の差引金額又は損失額");
                }
            }
        }
        #endregion
        #region 申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額
        /// <summary>
        /// This is the first of four stored amounts. All are plain nullable values with no
        /// cross-check between them here, so null means "not entered" rather than zero.
        /// </summary>
        protected decimal? _申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額;
        [XmlElement(Order = 6)]
        [DataMember()]
        public virtual decimal? 申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額 {
            get { return _申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額; }
            set {
                if (_申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額 != value) {
                    _申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額 = value;
                    OnPropertyChanged("申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額");
                }
            }
        }
        #endregion
        #region 申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額
        protected decimal? _申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額;
        [XmlElement(Order = 7)]
        [DataMember()]
        public virtual decimal? 申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額 {
            get { return _申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額; }
            set {
                if (_申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額 != value) {
                    _申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額 = value;
                    OnPropertyChanged("申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額");
                }
            }
        }
        #endregion
        #region 申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額
        protected decimal? _申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額;
        [XmlElement(Order = 8)]
        [DataMember()]
        public virtual decimal? 申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額 {
            get { return _申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額; }
            set {
                if (_申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額 != value) {
                    _申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = value;
                    OnPropertyChanged("申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額");
                }
            }
        }
        #endregion
        #region 申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額
        /// <summary>
        /// This amount has the same nullable, change-only-on-difference behaviour as the three
        /// amounts before it.
        /// </summary>
        protected decimal? _申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額;
        [XmlElement(Order = 9)]
        [DataMember()]
        public virtual decimal? 申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額 {
            get { return _申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額; }
            set {
                if (_申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額 != value) {
                    _申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = value;
                    OnPropertyChanged("申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額");
                }
            }
        }
        #endregion
        /// <summary>
        /// The string passed in must match a property name exactly, or listeners bound by name will
        /// not refresh. The method is virtual, so subclasses can hook every change in one place.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            // With no subscribers the event field is null, and this check keeps the call from
            // throwing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Always replaces both collections, even when they already hold rows, so earlier rows and
        /// any references callers kept to them are dropped. Each assignment raises PropertyChanged
        /// because a new instance never equals the old reference. For example, after the call each
        /// collection holds three rows, and every property in every row is null.
        /// </summary>
        public void CreateMeisai() {
            this.翌年以後に繰り越される先物取引に係る損失の計算 = new ObservableCollection<申告書BSakimonoFuhyoSonshitsu>();
            this.翌年以後に繰り越される雑損失の計算 = new ObservableCollection<申告書BSakimonoFuhyoZatsusonshitsu>();
            // The loop adds one row to each collection per pass, so both lists stay the same
            // length. Rows at the same index are separate objects with no link between them.
            for (int i = 0; i < 3; i++) {
                var sonshitsu = new 申告書BSakimonoFuhyoSonshitsu();
                this.翌年以後に繰り越される先物取引に係る損失の計算.Add( sonshitsu );

                var zatsusonshitsu = new 申告書BSakimonoFuhyoZatsusonshitsu();
                this.翌年以後に繰り越される雑損失の計算.Add( zatsusonshitsu );
            }
        }
    }
    /// <summary>
    /// Holds one row of the first collection. Its five nullable amounts use the same change-only
    /// setter and notification pattern as the parent class.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute]
    [DataContract()]
    public class 申告書BSakimonoFuhyoSonshitsu : INotifyPropertyChanged {
        #region 年分
        /// <summary>
        /// This is a nullable decimal, not an integer or date type, so any numeric value passes and
        /// no range is enforced here.
        /// </summary>
        protected decimal? _年分;
        [XmlElement(Order = 0)]
        [DataMember()]
        public virtual decimal? 年分 {
            get { return _年分; }
            set {
                if (_年分 != value) {
                    _年分 = value;
                    OnPropertyChanged("年分");
                }
            }
        }
        #endregion
        #region 前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額
        protected decimal? _前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額;
        [XmlElement(Order = 1)]
        [DataMember()]
        public virtual decimal? 前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額 {
            get { return _前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額; }
            set {
                if (_前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額 != value) {
                    _前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額 = value;
                    OnPropertyChanged("前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額");
                }
            }
        }
        #endregion
        #region 本年分で差し引く先物取引の差金等決済に係る所得の損失の額
        protected decimal? _本年分で差し引く先物取引の差金等決済に係る所得の損失の額;
        [XmlElement(Order = 2)]
        [DataMember()]
        public virtual decimal? 本年分で差し引く先物取引の差金等決済に係る所得の損失の額 {
            get { return _本年分で差し引く先物取引の差金等決済に係る所得の損失の額; }
            set {
                if (_本年分で差し引く先物取引の差金等決済に係る所得の損失の額 != value) {
                    _本年分で差し引く先物取引の差金等決済に係る所得の損失の額 = value;
                    OnPropertyChanged("本年分で差し引く先物取引の差金等決済に係る所得の損失の額");
                }
            }
        }
        #endregion
        #region 翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額
        protected decimal? _翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額;
        [XmlElement(Order = 3)]
        [DataMember()]
        public virtual decimal? 翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額 {
            get { return _翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額; }
            set {
                if (_翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額 != value) {
                    _翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額 = value;
                    OnPropertyChanged("翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額");
                }
            }
        }
        #endregion
        #region 先物取引に係る雑所得等の金額の差引金額
        /// <summary>
        /// No code in this class derives this value from the other amounts in the row. It is stored
        /// exactly as supplied.
        /// </summary>
        protected decimal? _先物取引に係る雑所得等の金額の差引金額;
        [XmlElement(Order = 4)]
        [DataMember()]
        public virtual decimal? 先物取引に係る雑所得等の金額の差引金額 {
            get { return _先物取引に係る雑所得等の金額の差引金額; }
            set {
                if (_先物取引に係る雑所得等の金額の差引金額 != value) {
                    _先物取引に係る雑所得等の金額の差引金額 = value;
                    OnPropertyChanged("先物取引に係る雑所得等の金額の差引金額");
                }
            }
        }
        #endregion
        /// <summary>
        /// This handler is separate from the parent's. A row change does not raise the parent's
        /// PropertyChanged, so listeners must subscribe to each row.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// Holds one row of the second collection. It has four nullable amounts and the same
    /// notification pattern.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute]
    [DataContract()]
    public class 申告書BSakimonoFuhyoZatsusonshitsu : INotifyPropertyChanged {
        #region 年分
        protected decimal? _年分;
        [XmlElement(Order = 0)]
        [DataMember()]
        public virtual decimal? 年分 {
            get { return _年分; }
            set {
                if (_年分 != value) {
                    _年分 = value;
                    OnPropertyChanged("年分");
                }
            }
        }
        #endregion
        #region 前年分までに引ききれなかった雑損失の額
        protected decimal? _前年分までに引ききれなかった雑損失の額;
        [XmlElement(Order = 1)]
        [DataMember()]
        public virtual decimal? 前年分までに引ききれなかった雑損失の額 {
            get { return _前年分までに引ききれなかった雑損失の額; }
            set {
                if (_前年分までに引ききれなかった雑損失の額 != value) {
                    _前年分までに引ききれなかった雑損失の額 = value;
                    OnPropertyChanged("前年分までに引ききれなかった雑損失の額");
                }
            }
        }
        #endregion
        #region 左のうち総合課税の所得等から差し引く雑損失
        /// <summary>
        /// This value and the next are not checked against 前年分までに引ききれなかった雑損失の額. Any relation among
        /// the three must be kept by the code that sets them.
        /// </summary>
        protected decimal? _左のうち総合課税の所得等から差し引く雑損失;
        [XmlElement(Order = 2)]
        [DataMember()]
        public virtual decimal? 左のうち総合課税の所得等から差し引く雑損失 {
            get { return _左のうち総合課税の所得等から差し引く雑損失; }
            set {
                if (_左のうち総合課税の所得等から差し引く雑損失 != value) {
                    _左のうち総合課税の所得等から差し引く雑損失 = value;
                    OnPropertyChanged("左のうち総合課税の所得等から差し引く雑損失");
                }
            }
        }
        #endregion
        #region 左のうち先物取引の差金等決済に係る所得から差し引く雑損失
        protected decimal? _左のうち先物取引の差金等決済に係る所得から差し引く雑損失;
        [XmlElement(Order = 3)]
        [DataMember()]
        public virtual decimal? 左のうち先物取引の差金等決済に係る所得から差し引く雑損失 {
            get { return _左のうち先物取引の差金等決済に係る所得から差し引く雑損失; }
            set {
                if (_左のうち先物取引の差金等決済に係る所得から差し引く雑損失 != value) {
                    _左のうち先物取引の差金等決済に係る所得から差し引く雑損失 = value;
                    OnPropertyChanged("左のうち先物取引の差金等決済に係る所得から差し引く雑損失");
                }
            }
        }
        #endregion
        /// <summary>
        /// This follows the same null-guarded raise as the other two classes. Subscribers attach
        /// per row instance.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
