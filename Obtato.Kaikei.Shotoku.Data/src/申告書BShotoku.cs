namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlInclude(typeof(退職所得金額の計算_V11))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute( Name="退職所得金額の計算_V4_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(退職所得金額の計算_V11))]
    public class 退職所得金額の計算_V4_0 : 退職所得金額の計算, INotifyPropertyChanged
    {
        
        private System.Nullable<decimal> 特定役員分退職所得控除額_特定役員Field;
        
        private string 所得の生ずる場所_特定役員Field;
        
        private System.Nullable<decimal> 収入金額_特定役員Field;
        
        private System.Nullable<decimal> 差引金額_特定役員Field;
        
        private System.Nullable<decimal> 収入金額_合計Field;
        
        private System.Nullable<decimal> 退職所得控除額_合計Field;
        
        private System.Nullable<decimal> 差引金額_合計Field;
        
        private System.Nullable<decimal> 通算前所得_一般Field;
        
        private System.Nullable<decimal> 通算前所得_特定役員Field;
        
        private bool 区分_一般Field;
        
        private bool 区分_特定役員Field;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特定役員分退職所得控除額_特定役員
        {
            get
            {
                return this.特定役員分退職所得控除額_特定役員Field;
            }
            set
            {
                if ((this.特定役員分退職所得控除額_特定役員Field.GetValueOrDefault() != value.GetValueOrDefault() || 特定役員分退職所得控除額_特定役員Field.HasValue !=
                  value.HasValue))
                {
                    this.特定役員分退職所得控除額_特定役員Field = value;
                    this.OnPropertyChanged("特定役員分退職所得控除額_特定役員");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 所得の生ずる場所_特定役員
        {
            get
            {
                return this.所得の生ずる場所_特定役員Field;
            }
            set
            {
                if ((this.所得の生ずる場所_特定役員Field != value))
                {
                    this.所得の生ずる場所_特定役員Field = value;
                    this.OnPropertyChanged("所得の生ずる場所_特定役員");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額_特定役員
        {
            get
            {
                return this.収入金額_特定役員Field;
            }
            set
            {
                if ((this.収入金額_特定役員Field.GetValueOrDefault() != value.GetValueOrDefault() || 収入金額_特定役員Field.HasValue != value.HasValue))
                {
                    this.収入金額_特定役員Field = value;
                    this.OnPropertyChanged("収入金額_特定役員");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_特定役員
        {
            get
            {
                return this.差引金額_特定役員Field;
            }
            set
            {
                if ((this.差引金額_特定役員Field.GetValueOrDefault() != value.GetValueOrDefault() || 差引金額_特定役員Field.HasValue != value.HasValue))
                {
                    this.差引金額_特定役員Field = value;
                    this.OnPropertyChanged("差引金額_特定役員");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額_合計
        {
            get
            {
                return this.収入金額_合計Field;
            }
            set
            {
                if ((this.収入金額_合計Field.GetValueOrDefault() != value.GetValueOrDefault() || 収入金額_合計Field.HasValue != value.HasValue))
                {
                    this.収入金額_合計Field = value;
                    this.OnPropertyChanged("収入金額_合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職所得控除額_合計
        {
            get
            {
                return this.退職所得控除額_合計Field;
            }
            set
            {
                if ((this.退職所得控除額_合計Field.GetValueOrDefault() != value.GetValueOrDefault() || 退職所得控除額_合計Field.HasValue != value.HasValue))
                {
                    this.退職所得控除額_合計Field = value;
                    this.OnPropertyChanged("退職所得控除額_合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_合計
        {
            get
            {
                return this.差引金額_合計Field;
            }
            set
            {
                if ((this.差引金額_合計Field.GetValueOrDefault() != value.GetValueOrDefault() || 差引金額_合計Field.HasValue != value.HasValue))
                {
                    this.差引金額_合計Field = value;
                    this.OnPropertyChanged("差引金額_合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 通算前所得_一般
        {
            get
            {
                return this.通算前所得_一般Field;
            }
            set
            {
                if ((this.通算前所得_一般Field.GetValueOrDefault() != value.GetValueOrDefault() || 通算前所得_一般Field.HasValue !=
                  value.HasValue))
                {
                    this.通算前所得_一般Field = value;
                    this.OnPropertyChanged("通算前所得_一般");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 通算前所得_特定役員
        {
            get
            {
                return this.通算前所得_特定役員Field;
            }
            set
            {
                if ((this.通算前所得_特定役員Field.GetValueOrDefault() != value.GetValueOrDefault() || 通算前所得_特定役員Field.HasValue
                     != value.HasValue))
                {
                    this.通算前所得_特定役員Field = value;
                    this.OnPropertyChanged("通算前所得_特定役員");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 区分_一般
        {
            get
            {
                return this.区分_一般Field;
            }
            set
            {
                if ((this.区分_一般Field != value))
                {
                    this.区分_一般Field = value;
                    this.OnPropertyChanged("区分_一般");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 区分_特定役員
        {
            get
            {
                return this.区分_特定役員Field;
            }
            set
            {
                if ((this.区分_特定役員Field != value))
                {
                    this.区分_特定役員Field = value;
                    this.OnPropertyChanged("区分_特定役員");
                }
            }
        }
        
        public virtual System.Int32 特定役員分退職所得控除額_特定役員_totalDigits { get { return 9;} }
        
        public virtual System.Int32 所得の生ずる場所_特定役員_totalDigits { get { return 40;} }
        
        public virtual System.Int32 収入金額_特定役員_totalDigits { get { return 9;} }
        
        public virtual System.Int32 差引金額_特定役員_totalDigits { get { return 9;} }
        
        public virtual System.Int32 収入金額_合計_totalDigits { get { return 9;} }
        
        public virtual System.Int32 退職所得控除額_合計_totalDigits { get { return 9;} }
        
        public virtual System.Int32 差引金額_合計_totalDigits { get { return 9;} }
        
        public virtual System.Int32 通算前所得_一般_totalDigits { get { return 9;} }
        
        public virtual System.Int32 通算前所得_特定役員_totalDigits { get { return 9;} }
        
        public virtual System.Int32 特定役員分退職所得控除額_特定役員_fractionDigits { get { return 0;} }
        
        public virtual System.Int32 収入金額_特定役員_fractionDigits { get { return 0;} }
        
        public virtual System.Int32 差引金額_特定役員_fractionDigits { get { return 0;} }
        
        public virtual System.Int32 収入金額_合計_fractionDigits { get { return 0;} }
        
        public virtual System.Int32 退職所得控除額_合計_fractionDigits { get { return 0;} }
        
        public virtual System.Int32 差引金額_合計_fractionDigits { get { return 0;} }
        
        public virtual System.Int32 通算前所得_一般_fractionDigits { get { return 0;} }
        
        public virtual System.Int32 通算前所得_特定役員_fractionDigits { get { return 0;} }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlInclude(typeof(申告書B_スライディングボード_V4_0))]
    [XmlInclude(typeof(申告書B_スライディングボード_V9))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute( Name="申告書B_スライディングボード_V3_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_スライディングボード_V4_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_スライディングボード_V9))]
    public class 申告書B_スライディングボード_V3_0 : 申告書B_スライディングボード, INotifyPropertyChanged
    {
        
        private bool 事業専従者_専従者控除額_金額設定エラーField;
        
        private 内訳書過去データ 取り込み用過去データField;

        public 申告書B_スライディングボード_V3_0()
        {
            this.取り込み用過去データField = new 内訳書過去データ();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 事業専従者_専従者控除額_金額設定エラー
        {
            get
            {
                return this.事業専従者_専従者控除額_金額設定エラーField;
            }
            set
            {
                if ((this.事業専従者_専従者控除額_金額設定エラーField != value))
                {
                    this.事業専従者_専従者控除額_金額設定エラーField = value;
                    this.OnPropertyChanged("事業専従者_専従者控除額_金額設定エラー");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 内訳書過去データ 取り込み用過去データ
        {
            get
            {
                return this.取り込み用過去データField;
            }
            set
            {
                if ((object.ReferenceEquals(this.取り込み用過去データField, value) != true))
                {
                    this.取り込み用過去データField = value;
                    this.OnPropertyChanged("取り込み用過去データ");
                }
            }
        }
        
        public static 申告書B_スライディングボード_V3_0 CreateDefault()
        {
            return 申告書B_スライディングボード.CreatePageAndMeisai(new 申告書B_スライディングボード_V3_0()) as 申告書B_スライディングボード_V3_0;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute( Name="内訳書過去データ")]
    public class 内訳書過去データ : INotifyPropertyChanged
    {
        
        private 申告書BShotoku shotokuField;
        
        private 申告書BIryouhi iryouhiField;

        public 内訳書過去データ()
        {
            this.iryouhiField = new 申告書BIryouhi();
            this.shotokuField = new 申告書BShotoku();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShotoku Shotoku
        {
            get
            {
                return this.shotokuField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shotokuField, value) != true))
                {
                    this.shotokuField = value;
                    this.OnPropertyChanged("Shotoku");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BIryouhi Iryouhi
        {
            get
            {
                return this.iryouhiField;
            }
            set
            {
                if ((object.ReferenceEquals(this.iryouhiField, value) != true))
                {
                    this.iryouhiField = value;
                    this.OnPropertyChanged("Iryouhi");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute( Name="申告書BShotoku")]
    public class 申告書BShotoku : INotifyPropertyChanged
    {
        
        private B表氏名Type 名前Field;
        
        private System.Nullable<decimal> 年分Field;
        
        private 住所Type 住所_上段Field;
        
        private 住所Type 住所_下段Field;
        
        private bool 所得の内訳書形式Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BShotoku明細> 明細Field;
        
        private bool 所得の種類で集計するField;
        
        private bool 所得の内訳書に必要な項目を入力するField;

        public 申告書BShotoku()
        {
            this.明細Field = new System.Collections.ObjectModel.ObservableCollection<申告書BShotoku明細>();
            this.住所_下段Field = new 住所Type();
            this.住所_上段Field = new 住所Type();
            this.名前Field = new B表氏名Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 名前
        {
            get
            {
                return this.名前Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.名前Field, value) != true))
                {
                    this.名前Field = value;
                    this.OnPropertyChanged("名前");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年分
        {
            get
            {
                return this.年分Field;
            }
            set
            {
                if ((this.年分Field.GetValueOrDefault() != value.GetValueOrDefault() || 年分Field.HasValue != value.HasValue))
                {
                    this.年分Field = value;
                    this.OnPropertyChanged("年分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_上段
        {
            get
            {
                return this.住所_上段Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.住所_上段Field, value) != true))
                {
                    this.住所_上段Field = value;
                    this.OnPropertyChanged("住所_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_下段
        {
            get
            {
                return this.住所_下段Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.住所_下段Field, value) != true))
                {
                    this.住所_下段Field = value;
                    this.OnPropertyChanged("住所_下段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得の内訳書形式
        {
            get
            {
                return this.所得の内訳書形式Field;
            }
            set
            {
                if ((this.所得の内訳書形式Field != value))
                {
                    this.所得の内訳書形式Field = value;
                    this.OnPropertyChanged("所得の内訳書形式");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("明細", Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BShotoku明細> 明細
        {
            get
            {
                return this.明細Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.明細Field, value) != true))
                {
                    this.明細Field = value;
                    this.OnPropertyChanged("明細");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得の種類で集計する
        {
            get
            {
                return this.所得の種類で集計するField;
            }
            set
            {
                if ((this.所得の種類で集計するField != value))
                {
                    this.所得の種類で集計するField = value;
                    this.OnPropertyChanged("所得の種類で集計する");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得の内訳書に必要な項目を入力する
        {
            get
            {
                return this.所得の内訳書に必要な項目を入力するField;
            }
            set
            {
                if ((this.所得の内訳書に必要な項目を入力するField != value))
                {
                    this.所得の内訳書に必要な項目を入力するField = value;
                    this.OnPropertyChanged("所得の内訳書に必要な項目を入力する");
                }
            }
        }
        
        public virtual System.Int32 年分_totalDigits { get { return 2;} }
        
        public virtual System.Int32 明細_totalDigits { get { return 100;} }
        
        public virtual System.Int32 年分_fractionDigits { get { return 0;} }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public void CreateMeisai()
        {
            if( this.明細 == null )
            {
                this.明細 = new System.Collections.ObjectModel.ObservableCollection<申告書BShotoku明細>();
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlInclude(typeof(申告書BShotoku明細_V3_0))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute( Name="申告書BShotoku明細")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShotoku明細_V3_0))]
    public class 申告書BShotoku明細 : INotifyPropertyChanged
    {
        
        private string orderField;
        
        private string 所得の種類Field;
        
        private string 種目Field;
        
        private 住所1行Type 住所Field;
        
        private B表氏名Type 氏名Field;
        
        private string 電話番号Field;
        
        private string 電話番号_市外局番Field;
        
        private string 電話番号_市内局番Field;
        
        private string 電話番号_加入者番号Field;
        
        private System.Nullable<decimal> 所得の基因となる資産の数量Field;
        
        private System.Nullable<decimal> 収入金額Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        private System.Nullable<System.DateTime> 支払確定年月又は支払を受けた年月Field;
        
        private bool 申告分離課税に該当する_CheckField;

        public 申告書BShotoku明細()
        {
            this.氏名Field = new B表氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Order
        {
            get
            {
                return this.orderField;
            }
            set
            {
                if ((this.orderField != value))
                {
                    this.orderField = value;
                    this.OnPropertyChanged("Order");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 所得の種類
        {
            get
            {
                return this.所得の種類Field;
            }
            set
            {
                if ((this.所得の種類Field != value))
                {
                    this.所得の種類Field = value;
                    this.OnPropertyChanged("所得の種類");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 種目
        {
            get
            {
                return this.種目Field;
            }
            set
            {
                if ((this.種目Field != value))
                {
                    this.種目Field = value;
                    this.OnPropertyChanged("種目");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所
        {
            get
            {
                return this.住所Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.住所Field, value) != true))
                {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 氏名
        {
            get
            {
                return this.氏名Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.氏名Field, value) != true))
                {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 電話番号
        {
            get
            {
                return this.電話番号Field;
            }
            set
            {
                if ((this.電話番号Field != value))
                {
                    this.電話番号Field = value;
                    this.OnPropertyChanged("電話番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 電話番号_市外局番
        {
            get
            {
                return this.電話番号_市外局番Field;
            }
            set
            {
                if ((this.電話番号_市外局番Field != value))
                {
                    this.電話番号_市外局番Field = value;
                    this.OnPropertyChanged("電話番号_市外局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 電話番号_市内局番
        {
            get
            {
                return this.電話番号_市内局番Field;
            }
            set
            {
                if ((this.電話番号_市内局番Field != value))
                {
                    this.電話番号_市内局番Field = value;
                    this.OnPropertyChanged("電話番号_市内局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 電話番号_加入者番号
        {
            get
            {
                return this.電話番号_加入者番号Field;
            }
            set
            {
                if ((this.電話番号_加入者番号Field != value))
                {
                    this.電話番号_加入者番号Field = value;
                    this.OnPropertyChanged("電話番号_加入者番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得の基因となる資産の数量
        {
            get
            {
                return this.所得の基因となる資産の数量Field;
            }
            set
            {
                if ((this.所得の基因となる資産の数量Field.GetValueOrDefault() != value.GetValueOrDefault() || 所得の基因となる資産の数量Field.HasValue != value.HasValue))
                {
                    this.所得の基因となる資産の数量Field = value;
                    this.OnPropertyChanged("所得の基因となる資産の数量");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 収入金額
        {
            get
            {
                return this.収入金額Field;
            }
            set
            {
                if ((this.収入金額Field.GetValueOrDefault() != value.GetValueOrDefault() || 収入金額Field.HasValue != value.HasValue))
                {
                    this.収入金額Field = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額
        {
            get
            {
                return this.源泉徴収税額Field;
            }
            set
            {
                if ((this.源泉徴収税額Field.GetValueOrDefault() != value.GetValueOrDefault() || 源泉徴収税額Field.HasValue != value.HasValue))
                {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 支払確定年月又は支払を受けた年月
        {
            get
            {
                return this.支払確定年月又は支払を受けた年月Field;
            }
            set
            {
                if ((this.支払確定年月又は支払を受けた年月Field.HasValue!=value.HasValue || this.支払確定年月又は支払を受けた年月Field.GetValueOrDefault() != value.GetValueOrDefault()))
                {
                    this.支払確定年月又は支払を受けた年月Field = value;
                    this.OnPropertyChanged("支払確定年月又は支払を受けた年月");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 申告分離課税に該当する_Check
        {
            get
            {
                return this.申告分離課税に該当する_CheckField;
            }
            set
            {
                if ((this.申告分離課税に該当する_CheckField != value))
                {
                    this.申告分離課税に該当する_CheckField = value;
                    this.OnPropertyChanged("申告分離課税に該当する_Check");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute( Name="申告書BShotoku明細_V3_0")]
    public class 申告書BShotoku明細_V3_0 : 申告書BShotoku明細, INotifyPropertyChanged
    {
        
        private System.Nullable<decimal> 必要経費等Field;

        public 申告書BShotoku明細_V3_0()
        {
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費等
        {
            get
            {
                return this.必要経費等Field;
            }
            set
            {
                if ((this.必要経費等Field.GetValueOrDefault() != value.GetValueOrDefault() || 必要経費等Field.HasValue != value.HasValue))
                {
                    this.必要経費等Field = value;
                    this.OnPropertyChanged("必要経費等");
                }
            }
        }
    }
}
