using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    [GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [Serializable]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書B_ダイアログ不動産所得")]
    [DesignerCategory("code")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public class 申告書B_ダイアログ不動産所得 : INotifyPropertyChanged
    {
        #region フィールド

        private decimal? 収入金額Field = default(decimal?);
        private bool 収入金額_編集Field = default(bool);
        private decimal? 所得金額Field = default(decimal?);
        private bool 所得金額_編集Field = default(bool);
        private decimal? 負債利子額Field = default(decimal?);
        private bool 負債利子額_編集Field = default(bool);
        private bool 負債利子額_制御Field = default(bool);
        private decimal? 差引所得金額Field = default(decimal?);
        private bool 不動産科目使用Field = default(bool);

        #endregion

        #region プロパティ

        [XmlElementAttribute(IsNullable = true, Order = 0)]
        [DataMemberAttribute]
        public decimal? 収入金額
        {
            get
            {
                return this.収入金額Field;
            }
            set
            {
                if ((this.収入金額Field != value))
                {
                    this.収入金額Field = value;
                    OnPropertyChanged("収入金額");
                }
            }
        }

        [XmlElementAttribute(Order = 1)]
        [DataMemberAttribute]
        public bool 収入金額_編集
        {
            get
            {
                return this.収入金額_編集Field;
            }
            set
            {
                if ((this.収入金額_編集Field != value))
                {
                    this.収入金額_編集Field = value;
                    OnPropertyChanged("収入金額_編集");
                }
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 2)]
        [DataMemberAttribute]
        public decimal? 所得金額
        {
            get
            {
                return this.所得金額Field;
            }
            set
            {
                if ((this.所得金額Field != value))
                {
                    this.所得金額Field = value;
                    OnPropertyChanged("所得金額");
                }
            }
        }

        [XmlElementAttribute(Order = 3)]
        [DataMemberAttribute]
        public bool 所得金額_編集
        {
            get
            {
                return this.所得金額_編集Field;
            }
            set
            {
                if ((this.所得金額_編集Field != value))
                {
                    this.所得金額_編集Field = value;
                    OnPropertyChanged("所得金額_編集");
                }
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 4)]
        [DataMemberAttribute]
        public decimal? 負債利子額
        {
            get
            {
                return this.負債利子額Field;
            }
            set
            {
                if ((this.負債利子額Field != value))
                {
                    this.負債利子額Field = value;
                    OnPropertyChanged("負債利子額");
                }
            }
        }

        [XmlElementAttribute(Order = 5)]
        [DataMemberAttribute]
        public bool 負債利子額_編集
        {
            get
            {
                return this.負債利子額_編集Field;
            }
            set
            {
                if ((this.負債利子額_編集Field != value))
                {
                    this.負債利子額_編集Field = value;
                    OnPropertyChanged("負債利子額_編集");
                }
            }
        }

        [XmlElementAttribute(Order = 6)]
        [DataMemberAttribute]
        public bool 負債利子額_制御
        {
            get
            {
                return this.負債利子額_制御Field;
            }
            set
            {
                if ((this.負債利子額_制御Field != value))
                {
                    this.負債利子額_制御Field = value;
                    OnPropertyChanged("負債利子額_制御");
                }
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 7)]
        [DataMemberAttribute]
        public decimal? 差引所得金額
        {
            get
            {
                return this.差引所得金額Field;
            }
            set
            {
                if ((this.差引所得金額Field != value))
                {
                    this.差引所得金額Field = value;
                    OnPropertyChanged("差引所得金額");
                }
            }
        }

        [XmlElementAttribute(Order = 8)]
        [DataMemberAttribute]
        public bool 不動産科目使用
        {
            get
            {
                return this.不動産科目使用Field;
            }
            set
            {
                if ((this.不動産科目使用Field != value))
                {
                    this.不動産科目使用Field = value;
                    OnPropertyChanged("不動産科目使用");
                }
            }
        }

        #endregion

        #region INotifyPropertyChangedメンバ

        /// <summary>
        /// プロパティ変更通知イベント。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更イベントメソッド。
        /// 値が変更されたとき通知メッセージを送信
        /// </summary>
        /// <param name='propertyName'>プロパティ名</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region データ長プロパティ

        public virtual int 収入金額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 所得金額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 負債利子額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 差引所得金額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 収入金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 所得金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 負債利子額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 差引所得金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        #endregion

    }
}

namespace Obtato.Kaikei.Shotoku.Data
{
    [GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [Serializable]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書B_ダイアログ配当所得")]
    [DesignerCategory("code")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public class 申告書B_ダイアログ配当所得 : INotifyPropertyChanged
    {
        #region フィールド

        private decimal? 収入金額Field = default(decimal?);
        private decimal? 負債利子Field = default(decimal?);
        private decimal? 配当所得金額Field = default(decimal?);

        #endregion

        #region プロパティ

        [XmlElementAttribute(IsNullable = true, Order = 0)]
        [DataMemberAttribute]
        public decimal? 収入金額
        {
            get
            {
                return this.収入金額Field;
            }
            set
            {
                if ((this.収入金額Field != value))
                {
                    this.収入金額Field = value;
                    OnPropertyChanged("収入金額");
                }
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 1)]
        [DataMemberAttribute]
        public decimal? 負債利子
        {
            get
            {
                return this.負債利子Field;
            }
            set
            {
                if ((this.負債利子Field != value))
                {
                    this.負債利子Field = value;
                    OnPropertyChanged("負債利子");
                }
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 2)]
        [DataMemberAttribute]
        public decimal? 配当所得金額
        {
            get
            {
                return this.配当所得金額Field;
            }
            set
            {
                if ((this.配当所得金額Field != value))
                {
                    this.配当所得金額Field = value;
                    OnPropertyChanged("配当所得金額");
                }
            }
        }

        #endregion

        #region INotifyPropertyChangedメンバ

        /// <summary>
        /// プロパティ変更通知イベント。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更イベントメソッド。
        /// 値が変更されたとき通知メッセージを送信
        /// </summary>
        /// <param name='propertyName'>プロパティ名</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region データ長プロパティ

        public virtual int 収入金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 負債利子_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 配当所得金額_totalDigits
        {
            get
            {
                return 10;
            }
        }

        public virtual int 収入金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 負債利子_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 配当所得金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        #endregion

    }
}

namespace Obtato.Kaikei.Shotoku.Data
{
    [GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [Serializable]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書B_ダイアログ雑所得")]
    [DesignerCategory("code")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [KnownType(typeof(Obtato.Kaikei.Shotoku.Data.雑所得_V9))]
    [XmlIncludeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.雑所得_V9))]
    public class 申告書B_ダイアログ雑所得 : INotifyPropertyChanged
    {
        #region フィールド

        private Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得雑所得の金額の計算 雑所得の金額の計算Field = default(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得雑所得の金額の計算);
        private Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得その他の雑所得の金額 その他の雑所得の金額Field = default(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得その他の雑所得の金額);

        #endregion

        public 申告書B_ダイアログ雑所得()
        {
            this.その他の雑所得の金額Field = new Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得その他の雑所得の金額();
            this.雑所得の金額の計算Field = new Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得雑所得の金額の計算();
        }

        #region プロパティ

        [XmlElementAttribute(Order = 0)]
        [DataMemberAttribute]
        public Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得雑所得の金額の計算 雑所得の金額の計算
        {
            get
            {
                return this.雑所得の金額の計算Field;
            }
            set
            {
                if ((this.雑所得の金額の計算Field != value))
                {
                    this.雑所得の金額の計算Field = value;
                    OnPropertyChanged("雑所得の金額の計算");
                }
            }
        }

        [XmlElementAttribute(Order = 1)]
        [DataMemberAttribute]
        public Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ雑所得その他の雑所得の金額 その他の雑所得の金額
        {
            get
            {
                return this.その他の雑所得の金額Field;
            }
            set
            {
                if ((this.その他の雑所得の金額Field != value))
                {
                    this.その他の雑所得の金額Field = value;
                    OnPropertyChanged("その他の雑所得の金額");
                }
            }
        }

        #endregion

        #region INotifyPropertyChangedメンバ

        /// <summary>
        /// プロパティ変更通知イベント。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更イベントメソッド。
        /// 値が変更されたとき通知メッセージを送信
        /// </summary>
        /// <param name='propertyName'>プロパティ名</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        public 雑所得_V9 AsV90()
        {
            return (this as 雑所得_V9);
        }

    }
}

namespace Obtato.Kaikei.Shotoku.Data
{
    [GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [Serializable]
    [XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書B_ダイアログ雑所得雑所得の金額の計算")]
    [DesignerCategory("code")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public class 申告書B_ダイアログ雑所得雑所得の金額の計算 : INotifyPropertyChanged
    {
        #region フィールド

        private decimal? 収入金額Field = default(decimal?);
        private decimal? 雑所得Field = default(decimal?);

        #endregion

        #region プロパティ

        [XmlElementAttribute(IsNullable = true, Order = 0)]
        [DataMemberAttribute]
        public decimal? 収入金額
        {
            get
            {
                return this.収入金額Field;
            }
            set
            {
                if ((this.収入金額Field != value))
                {
                    this.収入金額Field = value;
                    OnPropertyChanged("収入金額");
                }
            }
        }

        [XmlElementAttribute(IsNullable = true, Order = 1)]
        [DataMemberAttribute]
        public decimal? 雑所得
        {
            get
            {
                return this.雑所得Field;
            }
            set
            {
                if ((this.雑所得Field != value))
                {
                    this.雑所得Field = value;
                    OnPropertyChanged("雑所得");
                }
            }
        }

        #endregion

        #region INotifyPropertyChangedメンバ

        /// <summary>
        /// プロパティ変更通知イベント。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更イベントメソッド。
        /// 値が変更されたとき通知メッセージを送信
        /// </summary>
        /// <param name='propertyName'>プロパティ名</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region データ長プロパティ

        public virtual int 収入金額_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 雑所得_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 収入金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 雑所得_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        #endregion

    }
}
