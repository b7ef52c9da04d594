#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_V10))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_V11))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_V8")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V10))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V11))]
    public class 申告書B_V8 : 申告書B_V2_0, System.ComponentModel.INotifyPropertyChanged {
        
        private Obtato.Kaikei.Shotoku.Data.送信票設定 申告書等送信票設定Field;
        
        public 申告書B_V8() {
            this.申告書等送信票設定Field = new 送信票設定();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.Kaikei.Shotoku.Data.送信票設定 申告書等送信票設定 {
            get {
                return this.申告書等送信票設定Field;
            }
            set {
                if ((this.申告書等送信票設定Field != value)) {
                    this.申告書等送信票設定Field = value;
                    this.OnPropertyChanged("申告書等送信票設定");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="送信票設定")]
    public class 送信票設定 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_提出書類> 提出書類リストField;
        
        private System.Collections.ObjectModel.ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_その他の書類> その他の書類リストField;
        
        private string 特記事項Field;
        
        public 送信票設定() {
            this.その他の書類リストField = new System.Collections.ObjectModel.ObservableCollection<送信票_その他の書類>();
            this.提出書類リストField = new System.Collections.ObjectModel.ObservableCollection<送信票_提出書類>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("提出書類リスト", Order=0)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_提出書類> 提出書類リスト {
            get {
                return this.提出書類リストField;
            }
            set {
                if ((this.提出書類リストField != value)) {
                    this.提出書類リストField = value;
                    this.OnPropertyChanged("提出書類リスト");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("その他の書類リスト", Order=1)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Obtato.Kaikei.Shotoku.Data.送信票_その他の書類> その他の書類リスト {
            get {
                return this.その他の書類リストField;
            }
            set {
                if ((this.その他の書類リストField != value)) {
                    this.その他の書類リストField = value;
                    this.OnPropertyChanged("その他の書類リスト");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 特記事項 {
            get {
                return this.特記事項Field;
            }
            set {
                if ((this.特記事項Field != value)) {
                    this.特記事項Field = value;
                    this.OnPropertyChanged("特記事項");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="送信票_提出書類")]
    public class 送信票_提出書類 : System.ComponentModel.INotifyPropertyChanged {
        
        private int 書類IDField;
        
        private int 提出区分Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int 書類ID {
            get {
                return this.書類IDField;
            }
            set {
                if ((this.書類IDField.Equals(value) != true)) {
                    this.書類IDField = value;
                    this.OnPropertyChanged("書類ID");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int 提出区分 {
            get {
                return this.提出区分Field;
            }
            set {
                if ((this.提出区分Field.Equals(value) != true)) {
                    this.提出区分Field = value;
                    this.OnPropertyChanged("提出区分");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public SoshinhyoId Typed書類ID {
            get { return (SoshinhyoId)this.書類ID; }
            set { this.書類ID = (int)value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public SoshinhyoTeishutsuKBN Typed提出区分 {
            get { return (SoshinhyoTeishutsuKBN)this.提出区分; }
            set { this.提出区分 = (int)value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Obtato.Kaikei.Shotoku.Data.送信票書類種別 書類種別 { 
            get; 
            set; 
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="送信票_その他の書類")]
    public class 送信票_その他の書類 : System.ComponentModel.INotifyPropertyChanged {
        
        private string 関係項目等Field;
        
        private string 書類名Field;
        
        private int 提出区分Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 関係項目等 {
            get {
                return this.関係項目等Field;
            }
            set {
                if ((this.関係項目等Field != value)) {
                    this.関係項目等Field = value;
                    this.OnPropertyChanged("関係項目等");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 書類名 {
            get {
                return this.書類名Field;
            }
            set {
                if ((this.書類名Field != value)) {
                    this.書類名Field = value;
                    this.OnPropertyChanged("書類名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int 提出区分 {
            get {
                return this.提出区分Field;
            }
            set {
                if ((this.提出区分Field.Equals(value) != true)) {
                    this.提出区分Field = value;
                    this.OnPropertyChanged("提出区分");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public SoshinhyoTeishutsuKBN Typed提出区分 {
            get { return (SoshinhyoTeishutsuKBN)提出区分; }
            set { 提出区分 = (int)value; }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(雑所得業務の金額_V11))]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(雑所得業務の金額_V11))]
    public class 雑所得業務の金額 : System.ComponentModel.INotifyPropertyChanged {
        
        private decimal? _収入金額;
        
        private decimal? _必要経費;
        
        private decimal? _差引金額;

        public 雑所得業務の金額_V11 AsV110() { return this as 雑所得業務の金額_V11; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public decimal? 収入金額 {
            get {
                return this._収入金額;
            }
            set {
                if ((this._収入金額.Equals(value) != true)) {
                    this._収入金額 = value;
                    this.OnPropertyChanged("収入金額");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public decimal? 必要経費 {
            get {
                return this._必要経費;
            }
            set {
                if ((this._必要経費.Equals(value) != true)) {
                    this._必要経費 = value;
                    this.OnPropertyChanged("必要経費");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public decimal? 差引金額 {
            get {
                return this._差引金額;
            }
            set {
                if ((this._差引金額.Equals(value) != true)) {
                    this._差引金額 = value;
                    this.OnPropertyChanged("差引金額");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_V13")]
    public class 申告書B_V13 : 申告書B_V11 
    {
        private System.Collections.ObjectModel.ObservableCollection<寄附金情報> _寄附金情報Etax;

        protected Obtato.Kaikei.Shotoku.Data.外国税額控除等の金額 _外国税額控除等の金額;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public virtual System.Collections.ObjectModel.ObservableCollection<寄附金情報> 寄附金情報Etax
        {
            get
            {
                return this._寄附金情報Etax;
            }
            set
            {
                if ((this._寄附金情報Etax != value))
                {
                    this._寄附金情報Etax = value;
                    this.OnPropertyChanged("寄附金情報Etax");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public virtual Obtato.Kaikei.Shotoku.Data.外国税額控除等の金額 外国税額控除等の金額
        {
            get
            {
                return this._外国税額控除等の金額;
            }
            set
            {
                if (((object)this._外国税額控除等の金額 != (object)value))
                {
                    this._外国税額控除等の金額 = value;
                    this.OnPropertyChanged("外国税額控除等の金額");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage3譲渡所得金額の計算等_V13")]
    public class 申告書BTochiTatePage3譲渡所得金額の計算等_V13 : 申告書BTochiTatePage3譲渡所得金額の計算等 
    {
        
        protected decimal? _収入金額_長短期別合計額;
        
        protected decimal? _必要経費_長短期別合計額;
        
        protected decimal? _特別控除額_長短期別合計額;
        
        protected decimal? _差引金額_長短期別合計額;
        
        protected decimal? _譲渡所得金額_長短期別合計額;
        
        protected bool _長短期別合計額_出力あり;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public decimal? 収入金額_長短期別合計額
        {
            get
            {
                return this._収入金額_長短期別合計額;
            }
            set
            {
                if ((this._収入金額_長短期別合計額.Equals(value) != true))
                {
                    this._収入金額_長短期別合計額 = value;
                    this.OnPropertyChanged("収入金額_長短期別合計額");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public decimal? 必要経費_長短期別合計額
        {
            get
            {
                return this._必要経費_長短期別合計額;
            }
            set
            {
                if ((this._必要経費_長短期別合計額.Equals(value) != true))
                {
                    this._必要経費_長短期別合計額 = value;
                    this.OnPropertyChanged("必要経費_長短期別合計額");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public decimal? 特別控除額_長短期別合計額
        {
            get
            {
                return this._特別控除額_長短期別合計額;
            }
            set
            {
                if ((this._特別控除額_長短期別合計額.Equals(value) != true))
                {
                    this._特別控除額_長短期別合計額 = value;
                    this.OnPropertyChanged("特別控除額_長短期別合計額");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public decimal? 差引金額_長短期別合計額
        {
            get
            {
                return this._差引金額_長短期別合計額;
            }
            set
            {
                if ((this._差引金額_長短期別合計額.Equals(value) != true))
                {
                    this._差引金額_長短期別合計額 = value;
                    this.OnPropertyChanged("差引金額_長短期別合計額");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public decimal? 譲渡所得金額_長短期別合計額
        {
            get
            {
                return this._譲渡所得金額_長短期別合計額;
            }
            set
            {
                if ((this._譲渡所得金額_長短期別合計額.Equals(value) != true))
                {
                    this._譲渡所得金額_長短期別合計額 = value;
                    this.OnPropertyChanged("譲渡所得金額_長短期別合計額");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool 長短期別合計額_出力あり
        {
            get
            {
                return this._長短期別合計額_出力あり;
            }
            set
            {
                if ((this._長短期別合計額_出力あり != value))
                {
                    this._長短期別合計額_出力あり = value;
                    this.OnPropertyChanged("長短期別合計額_出力あり");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage1税金の計算_V13")]
    public class 申告書BPage1税金の計算_V13 : 申告書BPage1税金の計算_V9 
    {
        
        protected decimal? _令和6年分特別税額控除_人数;

        protected bool _令和6年分特別税額控除_人数_編集;

        protected decimal? _令和6年分特別税額控除_金額;

        protected decimal? _再々差引所得税額;

        protected bool _配偶者や親族に関する事項の住宅_Bizチェック;

        protected bool _令和6年分特別税額控除_人数_Bizチェック;

        protected bool _令和6年分特別税額控除_金額_Bizチェック;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public decimal? 令和6年分特別税額控除_人数
        {
            get
            {
                return this._令和6年分特別税額控除_人数;
            }
            set
            {
                if ((this._令和6年分特別税額控除_人数.Equals(value) != true))
                {
                    this._令和6年分特別税額控除_人数 = value;
                    this.OnPropertyChanged("令和6年分特別税額控除_人数");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool 令和6年分特別税額控除_人数_編集
        {
            get
            {
                return this._令和6年分特別税額控除_人数_編集;
            }
            set
            {
                if ((this._令和6年分特別税額控除_人数_編集 != value))
                {
                    this._令和6年分特別税額控除_人数_編集 = value;
                    this.OnPropertyChanged("令和6年分特別税額控除_人数_編集");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public decimal? 令和6年分特別税額控除_金額
        {
            get
            {
                return this._令和6年分特別税額控除_金額;
            }
            set
            {
                if ((this._令和6年分特別税額控除_金額.Equals(value) != true))
                {
                    this._令和6年分特別税額控除_金額 = value;
                    this.OnPropertyChanged("令和6年分特別税額控除_金額");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public decimal? 再々差引所得税額
        {
            get
            {
                return this._再々差引所得税額;
            }
            set
            {
                if ((this._再々差引所得税額.Equals(value) != true))
                {
                    this._再々差引所得税額 = value;
                    this.OnPropertyChanged("再々差引所得税額");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public virtual bool 配偶者や親族に関する事項の住宅_Bizチェック
        {
            get
            {
                return this._配偶者や親族に関する事項の住宅_Bizチェック;
            }
            set
            {
                if ((this._配偶者や親族に関する事項の住宅_Bizチェック != value))
                {
                    this._配偶者や親族に関する事項の住宅_Bizチェック = value;
                    this.OnPropertyChanged("配偶者や親族に関する事項の住宅_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public virtual bool 令和6年分特別税額控除_人数_Bizチェック
        {
            get
            {
                return this._令和6年分特別税額控除_人数_Bizチェック;
            }
            set
            {
                if ((this._令和6年分特別税額控除_人数_Bizチェック != value))
                {
                    this._令和6年分特別税額控除_人数_Bizチェック = value;
                    this.OnPropertyChanged("令和6年分特別税額控除_人数_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public virtual bool 令和6年分特別税額控除_金額_Bizチェック
        {
            get
            {
                return this._令和6年分特別税額控除_金額_Bizチェック;
            }
            set
            {
                if ((this._令和6年分特別税額控除_金額_Bizチェック != value))
                {
                    this._令和6年分特別税額控除_金額_Bizチェック = value;
                    this.OnPropertyChanged("令和6年分特別税額控除_金額_Bizチェック");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage2_V13")]
    public class 申告書BPage2_V13 : 申告書BPage2_V12 
    {
        
        public static readonly int 社会保険料小規模企業共済等掛金の控除_項目数 = 3;
        
        private System.Nullable<bool> _配偶者_住宅特個;

        private System.Nullable<decimal> _配偶者_その他区分;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> 配偶者_住宅特個
        {
            get
            {
                return this._配偶者_住宅特個;
            }
            set
            {
                if ((this._配偶者_住宅特個.Equals(value) != true))
                {
                    this._配偶者_住宅特個 = value;
                    this.OnPropertyChanged("配偶者_住宅特個");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> 配偶者_その他区分
        {
            get
            {
                return this._配偶者_その他区分;
            }
            set
            {
                if ((this._配偶者_その他区分.Equals(value) != true))
                {
                    this._配偶者_その他区分 = value;
                    this.OnPropertyChanged("配偶者_その他区分");
                }
            }
        }

        protected override void 社会保険料控除リスト作成()
        {
            for (int ii = this.社会保険料控除.Count; ii < 社会保険料小規模企業共済等掛金の控除_項目数; ii++)
            {
                this.社会保険料控除.Add(new 申告書BPage2社会保険料控除_V9());
            }
        }

        protected override void 扶養控除リスト作成()
        {
            for (int ii = this.扶養控除_V2.Count; ii < 扶養控除_項目数; ii++)
            {
                this.扶養控除_V2.Add( new 申告書BPage2扶養親族_V13() );
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BPage2扶養親族_V13")]
    public class 申告書BPage2扶養親族_V13 : 申告書BPage2扶養親族_V12 
    {
        
        private System.Nullable<bool> _住宅特個;

        private System.Nullable<decimal> _その他区分;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> 住宅特個
        {
            get
            {
                return this._住宅特個;
            }
            set
            {
                if ((this._住宅特個.Equals(value) != true))
                {
                    this._住宅特個 = value;
                    this.OnPropertyChanged("住宅特個");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<decimal> その他区分
        {
            get
            {
                return this._その他区分;
            }
            set
            {
                if ((this._その他区分.Equals(value) != true))
                {
                    this._その他区分 = value;
                    this.OnPropertyChanged("その他区分");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="配偶者_V13")]
    public class 配偶者_V13 : 配偶者_V9 
    {
        private System.Nullable<住宅特個区分> _住宅特個;

        private bool _住宅特個_制御;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<住宅特個区分> 住宅特個
        {
            get
            {
                return this._住宅特個;
            }
            set
            {
                if ((this._住宅特個.Equals(value) != true))
                {
                    this._住宅特個 = value;
                    this.OnPropertyChanged("住宅特個");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool 住宅特個_制御
        {
            get
            {
                return this._住宅特個_制御;
            }
            set
            {
                if ((this._住宅特個_制御 != value))
                {
                    this._住宅特個_制御 = value;
                    this.OnPropertyChanged("住宅特個_制御");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="扶養親族_V13")]
    public class 扶養親族_V13 : 扶養親族_V12 
    {
        
        private System.Nullable<住宅特個区分> _住宅特個;

        private bool _住宅特個_制御;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<住宅特個区分> 住宅特個
        {
            get
            {
                return this._住宅特個;
            }
            set
            {
                if ((this._住宅特個.Equals(value) != true))
                {
                    this._住宅特個 = value;
                    this.OnPropertyChanged("住宅特個");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool 住宅特個_制御
        {
            get
            {
                return this._住宅特個_制御;
            }
            set
            {
                if ((this._住宅特個_制御 != value))
                {
                    this._住宅特個_制御 = value;
                    this.OnPropertyChanged("住宅特個_制御");
                }
            }
        }
    }
}

#pragma warning restore 1591
