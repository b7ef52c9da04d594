namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BShinkoku3_V4_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BShinkoku3_V8_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BShinkoku3_V11))]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku3")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku3_V4_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku3_V8_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BShinkoku3_V11))]
    public class 申告書BShinkoku3 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 年分Field;
        
        private 屋号Type 屋号Field;
        
        private 住所Type 住所_上段Field;
        
        private 住所Type 住所_下段Field;
        
        private B表フリガナType フリガナField;
        
        private B表氏名Type 氏名Field;
        
        private string 事業主番号Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BShinkoku3特例適用条文> 特例適用条文Field;
        
        private bool 特例適用条文_編集チェックField;
        
        private bool 特例適用条文_編集チェック_表示チェックField;
        
        private bool 特例適用条文_警告_BizチェックField;
        
        private bool 特例適用条文_情報_BizチェックField;
        
        private System.Nullable<decimal> シ収入金額_分離課税_短期譲渡_一般分Field;
        
        private bool シ収入金額_分離課税_短期譲渡_一般分_編集チェックField;
        
        private System.Nullable<decimal> ス収入金額_分離課税_短期譲渡_軽減分Field;
        
        private bool ス収入金額_分離課税_短期譲渡_軽減分_編集チェックField;
        
        private bool 収入金額_分離課税_短期譲渡_警告_BizチェックField;
        
        private bool 収入金額_分離課税_短期譲渡_情報_BizチェックField;
        
        private System.Nullable<decimal> セ収入金額_分離課税_長期譲渡_一般分Field;
        
        private bool セ収入金額_分離課税_長期譲渡_一般分_編集チェックField;
        
        private System.Nullable<decimal> ソ収入金額_分離課税_長期譲渡_特定分Field;
        
        private bool ソ収入金額_分離課税_長期譲渡_特定分_編集チェックField;
        
        private System.Nullable<decimal> タ収入金額_分離課税_長期譲渡_軽課分Field;
        
        private bool タ収入金額_分離課税_長期譲渡_軽課分_編集チェックField;
        
        private bool 収入金額_分離課税_長期譲渡_警告_BizチェックField;
        
        private bool 収入金額_分離課税_長期譲渡_情報_BizチェックField;
        
        private System.Nullable<decimal> チ収入金額_分離課税_株式等の譲渡_未公開分Field;
        
        private bool チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェックField;
        
        private bool チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> ツ収入金額_分離課税_株式等の譲渡_上場分Field;
        
        private bool ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェックField;
        
        private bool ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField;
        
        private bool 収入金額_分離課税_株式等の譲渡_警告_BizチェックField;
        
        private bool 収入金額_分離課税_株式等の譲渡_情報_BizチェックField;
        
        private System.Nullable<decimal> テ収入金額_分離課税_上場株式等の配当Field;
        
        private bool テ収入金額_分離課税_上場株式等の配当_編集チェックField;
        
        private System.Nullable<decimal> ト収入金額_分離課税_先物取引Field;
        
        private System.Nullable<decimal> ナ収入金額_山林Field;
        
        private System.Nullable<decimal> ニ収入金額_退職Field;
        
        private bool 所得金額_分離課税_短期譲渡_情報_BizチェックField;
        
        private bool 所得金額_分離課税_短期譲渡_警告_BizチェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_短期譲渡_一般分Field;
        
        private bool 所得金額_分離課税_短期譲渡_一般分_編集チェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_短期譲渡_軽減分Field;
        
        private bool 所得金額_分離課税_短期譲渡_軽減分_編集チェックField;
        
        private bool 所得金額_分離課税_長期譲渡_情報_BizチェックField;
        
        private bool 所得金額_分離課税_長期譲渡_警告_BizチェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_長期譲渡_一般分Field;
        
        private bool 所得金額_分離課税_長期譲渡_一般分_編集チェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_長期譲渡_特定分Field;
        
        private bool 所得金額_分離課税_長期譲渡_特定分_編集チェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_長期譲渡_軽課分Field;
        
        private bool 所得金額_分離課税_長期譲渡_軽課分_編集チェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_株式等の譲渡_未公開分Field;
        
        private bool 所得金額_分離課税_株式等の譲渡_未公開分_編集チェックField;
        
        private bool 所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_株式等の譲渡_上場分Field;
        
        private bool 所得金額_分離課税_株式等の譲渡_上場分_編集チェックField;
        
        private bool 所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_上場株式等の配当Field;
        
        private bool 所得金額_分離課税_上場株式等の配当_編集チェックField;
        
        private System.Nullable<decimal> 所得金額_分離課税_先物取引Field;
        
        private System.Nullable<decimal> 所得金額_山林Field;
        
        private bool 所得金額_山林_BizチェックField;
        
        private System.Nullable<decimal> 所得金額_退職Field;
        
        private bool 所得金額_退職_BizチェックField;
        
        private System.Nullable<decimal> 税金の計算_総合課税の合計額Field;
        
        private System.Nullable<decimal> 税金の計算_所得から差し引かれる金額Field;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_65Field;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_66Field;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_67Field;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_68Field;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_69Field;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_70Field;
        
        private bool 税金の計算_課税される所得金額_対応分_70_BizチェックField;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_71Field;
        
        private System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_72Field;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_73Field;
        
        private bool 税金の計算_税額_対応分_73_編集チェックField;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_74Field;
        
        private bool 税金の計算_税額_対応分_74_編集チェックField;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_75Field;
        
        private bool 税金の計算_税額_対応分_75_編集チェックField;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_76Field;
        
        private bool 税金の計算_税額_対応分_76_編集チェックField;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_77Field;
        
        private bool 税金の計算_税額_対応分_77_編集チェックField;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_78Field;
        
        private bool 税金の計算_税額_対応分_78_編集チェックField;
        
        private bool 税金の計算_税額_対応分_78_BizチェックField;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_79Field;
        
        private bool 税金の計算_税額_対応分_79_BizチェックField;
        
        private System.Nullable<decimal> 税金の計算_税額_対応分_80Field;
        
        private bool 税金の計算_税額_対応分_80_BizチェックField;
        
        private System.Nullable<decimal> 税金の計算_からまでの合計Field;
        
        private System.Nullable<decimal> その他_株式等_本年分のから差し引く繰越損失額Field;
        
        private bool その他_株式等_本年分のから差し引く繰越損失額_編集チェックField;
        
        private bool その他_株式等_本年分のから差し引く繰越損失額_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> その他_株式等_翌年以降に繰り越される損失の金額Field;
        
        private bool その他_株式等_翌年以降に繰り越される損失の金額_編集チェックField;
        
        private bool その他_株式等_翌年以降に繰り越される損失の金額_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> その他_配当_本年分のから差し引く繰越損失額Field;
        
        private bool その他_配当_本年分のから差し引く繰越損失額_編集チェックField;
        
        private bool その他_配当_本年分のから差し引く繰越損失額_編集チェック_表示チェックField;
        
        private System.Nullable<decimal> その他_先物取引_本年分のから差し引く繰越損失額Field;
        
        private System.Nullable<decimal> その他_先物取引_翌年以降に繰り越される損失の金額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項> 分離課税の短期_長期譲渡所得に関する事項Field;
        
        private bool 分離課税の短期_長期譲渡所得に関する事項_BizチェックField;
        
        private bool 分離課税の短期_長期譲渡所得に関する事項_情報_BizチェックField;
        
        private bool 分離課税の短期_長期譲渡所得に関する事項_警告_BizチェックField;
        
        private System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_合計Field;
        
        private bool 分離課税の上場株式等の配当所得に関する事項_編集チェックField;
        
        private bool 分離課税の上場株式等の配当所得に関する事項_警告_BizチェックField;
        
        private bool 分離課税の上場株式等の配当所得に関する事項_情報_BizチェックField;
        
        private 住所Type 分離課税の上場株式等の配当所得に関する事項_住所Field;
        
        private System.Nullable<decimal> 分離課税の上場株式等の配当所得に関する事項_収入金額Field;
        
        private System.Nullable<decimal> 分離課税の上場株式等の配当所得に関する事項_負債の利子Field;
        
        private System.Nullable<decimal> 分離課税の上場株式等の配当所得に関する事項_差引金額Field;
        
        private 住所Type 退職所得に関する事項_所得の生ずる場所_住所Field;
        
        private System.Nullable<decimal> 退職所得に関する事項_退職所得控除額Field;
        
        private 申告書BShinkoku3OCR印刷オプション oCR印刷オプションField;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 申告書BShinkoku3() {
            this.oCR印刷オプションField = new 申告書BShinkoku3OCR印刷オプション();
            this.退職所得に関する事項_所得の生ずる場所_住所Field = new 住所Type();
            this.分離課税の上場株式等の配当所得に関する事項_住所Field = new 住所Type();
            this.分離課税の短期_長期譲渡所得に関する事項Field = new System.Collections.ObjectModel.ObservableCollection<申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項>();
            this.特例適用条文Field = new System.Collections.ObjectModel.ObservableCollection<申告書BShinkoku3特例適用条文>();
            this.氏名Field = new B表氏名Type();
            this.フリガナField = new B表フリガナType();
            this.住所_下段Field = new 住所Type();
            this.住所_上段Field = new 住所Type();
            this.屋号Field = new 屋号Type();
            this.税金の計算_総合課税の合計額Field = new System.Nullable<decimal>(((decimal)(0)));
            this.税金の計算_所得から差し引かれる金額Field = new System.Nullable<decimal>(((decimal)(380000)));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 年分 {
            get {
                return this.年分Field;
            }
            set {
                if ((this.年分Field.Equals(value) != true)) {
                    this.年分Field = value;
                    this.OnPropertyChanged("年分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 屋号Type 屋号 {
            get {
                return this.屋号Field;
            }
            set {
                if ((object.ReferenceEquals(this.屋号Field, value) != true)) {
                    this.屋号Field = value;
                    this.OnPropertyChanged("屋号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_上段 {
            get {
                return this.住所_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_上段Field, value) != true)) {
                    this.住所_上段Field = value;
                    this.OnPropertyChanged("住所_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_下段 {
            get {
                return this.住所_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_下段Field, value) != true)) {
                    this.住所_下段Field = value;
                    this.OnPropertyChanged("住所_下段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((object.ReferenceEquals(this.フリガナField, value) != true)) {
                    this.フリガナField = value;
                    this.OnPropertyChanged("フリガナ");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 事業主番号 {
            get {
                return this.事業主番号Field;
            }
            set {
                if ((string.Equals(this.事業主番号Field, value) != true)) {
                    this.事業主番号Field = value;
                    this.OnPropertyChanged("事業主番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("特例適用条文", Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BShinkoku3特例適用条文> 特例適用条文 {
            get {
                return this.特例適用条文Field;
            }
            set {
                if ((object.ReferenceEquals(this.特例適用条文Field, value) != true)) {
                    this.特例適用条文Field = value;
                    this.OnPropertyChanged("特例適用条文");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特例適用条文_編集チェック {
            get {
                return this.特例適用条文_編集チェックField;
            }
            set {
                if ((this.特例適用条文_編集チェックField.Equals(value) != true)) {
                    this.特例適用条文_編集チェックField = value;
                    this.OnPropertyChanged("特例適用条文_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特例適用条文_編集チェック_表示チェック {
            get {
                return this.特例適用条文_編集チェック_表示チェックField;
            }
            set {
                if ((this.特例適用条文_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.特例適用条文_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("特例適用条文_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特例適用条文_警告_Bizチェック {
            get {
                return this.特例適用条文_警告_BizチェックField;
            }
            set {
                if ((this.特例適用条文_警告_BizチェックField.Equals(value) != true)) {
                    this.特例適用条文_警告_BizチェックField = value;
                    this.OnPropertyChanged("特例適用条文_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特例適用条文_情報_Bizチェック {
            get {
                return this.特例適用条文_情報_BizチェックField;
            }
            set {
                if ((this.特例適用条文_情報_BizチェックField.Equals(value) != true)) {
                    this.特例適用条文_情報_BizチェックField = value;
                    this.OnPropertyChanged("特例適用条文_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> シ収入金額_分離課税_短期譲渡_一般分 {
            get {
                return this.シ収入金額_分離課税_短期譲渡_一般分Field;
            }
            set {
                if ((this.シ収入金額_分離課税_短期譲渡_一般分Field.Equals(value) != true)) {
                    this.シ収入金額_分離課税_短期譲渡_一般分Field = value;
                    this.OnPropertyChanged("シ収入金額_分離課税_短期譲渡_一般分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool シ収入金額_分離課税_短期譲渡_一般分_編集チェック {
            get {
                return this.シ収入金額_分離課税_短期譲渡_一般分_編集チェックField;
            }
            set {
                if ((this.シ収入金額_分離課税_短期譲渡_一般分_編集チェックField.Equals(value) != true)) {
                    this.シ収入金額_分離課税_短期譲渡_一般分_編集チェックField = value;
                    this.OnPropertyChanged("シ収入金額_分離課税_短期譲渡_一般分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ス収入金額_分離課税_短期譲渡_軽減分 {
            get {
                return this.ス収入金額_分離課税_短期譲渡_軽減分Field;
            }
            set {
                if ((this.ス収入金額_分離課税_短期譲渡_軽減分Field.Equals(value) != true)) {
                    this.ス収入金額_分離課税_短期譲渡_軽減分Field = value;
                    this.OnPropertyChanged("ス収入金額_分離課税_短期譲渡_軽減分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ス収入金額_分離課税_短期譲渡_軽減分_編集チェック {
            get {
                return this.ス収入金額_分離課税_短期譲渡_軽減分_編集チェックField;
            }
            set {
                if ((this.ス収入金額_分離課税_短期譲渡_軽減分_編集チェックField.Equals(value) != true)) {
                    this.ス収入金額_分離課税_短期譲渡_軽減分_編集チェックField = value;
                    this.OnPropertyChanged("ス収入金額_分離課税_短期譲渡_軽減分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_分離課税_短期譲渡_警告_Bizチェック {
            get {
                return this.収入金額_分離課税_短期譲渡_警告_BizチェックField;
            }
            set {
                if ((this.収入金額_分離課税_短期譲渡_警告_BizチェックField.Equals(value) != true)) {
                    this.収入金額_分離課税_短期譲渡_警告_BizチェックField = value;
                    this.OnPropertyChanged("収入金額_分離課税_短期譲渡_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_分離課税_短期譲渡_情報_Bizチェック {
            get {
                return this.収入金額_分離課税_短期譲渡_情報_BizチェックField;
            }
            set {
                if ((this.収入金額_分離課税_短期譲渡_情報_BizチェックField.Equals(value) != true)) {
                    this.収入金額_分離課税_短期譲渡_情報_BizチェックField = value;
                    this.OnPropertyChanged("収入金額_分離課税_短期譲渡_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> セ収入金額_分離課税_長期譲渡_一般分 {
            get {
                return this.セ収入金額_分離課税_長期譲渡_一般分Field;
            }
            set {
                if ((this.セ収入金額_分離課税_長期譲渡_一般分Field.Equals(value) != true)) {
                    this.セ収入金額_分離課税_長期譲渡_一般分Field = value;
                    this.OnPropertyChanged("セ収入金額_分離課税_長期譲渡_一般分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool セ収入金額_分離課税_長期譲渡_一般分_編集チェック {
            get {
                return this.セ収入金額_分離課税_長期譲渡_一般分_編集チェックField;
            }
            set {
                if ((this.セ収入金額_分離課税_長期譲渡_一般分_編集チェックField.Equals(value) != true)) {
                    this.セ収入金額_分離課税_長期譲渡_一般分_編集チェックField = value;
                    this.OnPropertyChanged("セ収入金額_分離課税_長期譲渡_一般分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ソ収入金額_分離課税_長期譲渡_特定分 {
            get {
                return this.ソ収入金額_分離課税_長期譲渡_特定分Field;
            }
            set {
                if ((this.ソ収入金額_分離課税_長期譲渡_特定分Field.Equals(value) != true)) {
                    this.ソ収入金額_分離課税_長期譲渡_特定分Field = value;
                    this.OnPropertyChanged("ソ収入金額_分離課税_長期譲渡_特定分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ソ収入金額_分離課税_長期譲渡_特定分_編集チェック {
            get {
                return this.ソ収入金額_分離課税_長期譲渡_特定分_編集チェックField;
            }
            set {
                if ((this.ソ収入金額_分離課税_長期譲渡_特定分_編集チェックField.Equals(value) != true)) {
                    this.ソ収入金額_分離課税_長期譲渡_特定分_編集チェックField = value;
                    this.OnPropertyChanged("ソ収入金額_分離課税_長期譲渡_特定分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> タ収入金額_分離課税_長期譲渡_軽課分 {
            get {
                return this.タ収入金額_分離課税_長期譲渡_軽課分Field;
            }
            set {
                if ((this.タ収入金額_分離課税_長期譲渡_軽課分Field.Equals(value) != true)) {
                    this.タ収入金額_分離課税_長期譲渡_軽課分Field = value;
                    this.OnPropertyChanged("タ収入金額_分離課税_長期譲渡_軽課分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool タ収入金額_分離課税_長期譲渡_軽課分_編集チェック {
            get {
                return this.タ収入金額_分離課税_長期譲渡_軽課分_編集チェックField;
            }
            set {
                if ((this.タ収入金額_分離課税_長期譲渡_軽課分_編集チェックField.Equals(value) != true)) {
                    this.タ収入金額_分離課税_長期譲渡_軽課分_編集チェックField = value;
                    this.OnPropertyChanged("タ収入金額_分離課税_長期譲渡_軽課分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_分離課税_長期譲渡_警告_Bizチェック {
            get {
                return this.収入金額_分離課税_長期譲渡_警告_BizチェックField;
            }
            set {
                if ((this.収入金額_分離課税_長期譲渡_警告_BizチェックField.Equals(value) != true)) {
                    this.収入金額_分離課税_長期譲渡_警告_BizチェックField = value;
                    this.OnPropertyChanged("収入金額_分離課税_長期譲渡_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_分離課税_長期譲渡_情報_Bizチェック {
            get {
                return this.収入金額_分離課税_長期譲渡_情報_BizチェックField;
            }
            set {
                if ((this.収入金額_分離課税_長期譲渡_情報_BizチェックField.Equals(value) != true)) {
                    this.収入金額_分離課税_長期譲渡_情報_BizチェックField = value;
                    this.OnPropertyChanged("収入金額_分離課税_長期譲渡_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> チ収入金額_分離課税_株式等の譲渡_未公開分 {
            get {
                return this.チ収入金額_分離課税_株式等の譲渡_未公開分Field;
            }
            set {
                if ((this.チ収入金額_分離課税_株式等の譲渡_未公開分Field.Equals(value) != true)) {
                    this.チ収入金額_分離課税_株式等の譲渡_未公開分Field = value;
                    this.OnPropertyChanged("チ収入金額_分離課税_株式等の譲渡_未公開分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック {
            get {
                return this.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェックField;
            }
            set {
                if ((this.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェックField.Equals(value) != true)) {
                    this.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェックField = value;
                    this.OnPropertyChanged("チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック {
            get {
                return this.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField;
            }
            set {
                if ((this.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ツ収入金額_分離課税_株式等の譲渡_上場分 {
            get {
                return this.ツ収入金額_分離課税_株式等の譲渡_上場分Field;
            }
            set {
                if ((this.ツ収入金額_分離課税_株式等の譲渡_上場分Field.Equals(value) != true)) {
                    this.ツ収入金額_分離課税_株式等の譲渡_上場分Field = value;
                    this.OnPropertyChanged("ツ収入金額_分離課税_株式等の譲渡_上場分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック {
            get {
                return this.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェックField;
            }
            set {
                if ((this.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェックField.Equals(value) != true)) {
                    this.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェックField = value;
                    this.OnPropertyChanged("ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック {
            get {
                return this.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField;
            }
            set {
                if ((this.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_分離課税_株式等の譲渡_警告_Bizチェック {
            get {
                return this.収入金額_分離課税_株式等の譲渡_警告_BizチェックField;
            }
            set {
                if ((this.収入金額_分離課税_株式等の譲渡_警告_BizチェックField.Equals(value) != true)) {
                    this.収入金額_分離課税_株式等の譲渡_警告_BizチェックField = value;
                    this.OnPropertyChanged("収入金額_分離課税_株式等の譲渡_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 収入金額_分離課税_株式等の譲渡_情報_Bizチェック {
            get {
                return this.収入金額_分離課税_株式等の譲渡_情報_BizチェックField;
            }
            set {
                if ((this.収入金額_分離課税_株式等の譲渡_情報_BizチェックField.Equals(value) != true)) {
                    this.収入金額_分離課税_株式等の譲渡_情報_BizチェックField = value;
                    this.OnPropertyChanged("収入金額_分離課税_株式等の譲渡_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> テ収入金額_分離課税_上場株式等の配当 {
            get {
                return this.テ収入金額_分離課税_上場株式等の配当Field;
            }
            set {
                if ((this.テ収入金額_分離課税_上場株式等の配当Field.Equals(value) != true)) {
                    this.テ収入金額_分離課税_上場株式等の配当Field = value;
                    this.OnPropertyChanged("テ収入金額_分離課税_上場株式等の配当");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool テ収入金額_分離課税_上場株式等の配当_編集チェック {
            get {
                return this.テ収入金額_分離課税_上場株式等の配当_編集チェックField;
            }
            set {
                if ((this.テ収入金額_分離課税_上場株式等の配当_編集チェックField.Equals(value) != true)) {
                    this.テ収入金額_分離課税_上場株式等の配当_編集チェックField = value;
                    this.OnPropertyChanged("テ収入金額_分離課税_上場株式等の配当_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ト収入金額_分離課税_先物取引 {
            get {
                return this.ト収入金額_分離課税_先物取引Field;
            }
            set {
                if ((this.ト収入金額_分離課税_先物取引Field.Equals(value) != true)) {
                    this.ト収入金額_分離課税_先物取引Field = value;
                    this.OnPropertyChanged("ト収入金額_分離課税_先物取引");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ナ収入金額_山林 {
            get {
                return this.ナ収入金額_山林Field;
            }
            set {
                if ((this.ナ収入金額_山林Field.Equals(value) != true)) {
                    this.ナ収入金額_山林Field = value;
                    this.OnPropertyChanged("ナ収入金額_山林");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ニ収入金額_退職 {
            get {
                return this.ニ収入金額_退職Field;
            }
            set {
                if ((this.ニ収入金額_退職Field.Equals(value) != true)) {
                    this.ニ収入金額_退職Field = value;
                    this.OnPropertyChanged("ニ収入金額_退職");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_短期譲渡_情報_Bizチェック {
            get {
                return this.所得金額_分離課税_短期譲渡_情報_BizチェックField;
            }
            set {
                if ((this.所得金額_分離課税_短期譲渡_情報_BizチェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_短期譲渡_情報_BizチェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_短期譲渡_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_短期譲渡_警告_Bizチェック {
            get {
                return this.所得金額_分離課税_短期譲渡_警告_BizチェックField;
            }
            set {
                if ((this.所得金額_分離課税_短期譲渡_警告_BizチェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_短期譲渡_警告_BizチェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_短期譲渡_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_短期譲渡_一般分 {
            get {
                return this.所得金額_分離課税_短期譲渡_一般分Field;
            }
            set {
                if ((this.所得金額_分離課税_短期譲渡_一般分Field.Equals(value) != true)) {
                    this.所得金額_分離課税_短期譲渡_一般分Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_短期譲渡_一般分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_短期譲渡_一般分_編集チェック {
            get {
                return this.所得金額_分離課税_短期譲渡_一般分_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_短期譲渡_一般分_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_短期譲渡_一般分_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_短期譲渡_一般分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_短期譲渡_軽減分 {
            get {
                return this.所得金額_分離課税_短期譲渡_軽減分Field;
            }
            set {
                if ((this.所得金額_分離課税_短期譲渡_軽減分Field.Equals(value) != true)) {
                    this.所得金額_分離課税_短期譲渡_軽減分Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_短期譲渡_軽減分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_短期譲渡_軽減分_編集チェック {
            get {
                return this.所得金額_分離課税_短期譲渡_軽減分_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_短期譲渡_軽減分_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_短期譲渡_軽減分_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_短期譲渡_軽減分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_長期譲渡_情報_Bizチェック {
            get {
                return this.所得金額_分離課税_長期譲渡_情報_BizチェックField;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_情報_BizチェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_情報_BizチェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_長期譲渡_警告_Bizチェック {
            get {
                return this.所得金額_分離課税_長期譲渡_警告_BizチェックField;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_警告_BizチェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_警告_BizチェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_長期譲渡_一般分 {
            get {
                return this.所得金額_分離課税_長期譲渡_一般分Field;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_一般分Field.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_一般分Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_一般分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_長期譲渡_一般分_編集チェック {
            get {
                return this.所得金額_分離課税_長期譲渡_一般分_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_一般分_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_一般分_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_一般分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_長期譲渡_特定分 {
            get {
                return this.所得金額_分離課税_長期譲渡_特定分Field;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_特定分Field.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_特定分Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_特定分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_長期譲渡_特定分_編集チェック {
            get {
                return this.所得金額_分離課税_長期譲渡_特定分_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_特定分_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_特定分_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_特定分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_長期譲渡_軽課分 {
            get {
                return this.所得金額_分離課税_長期譲渡_軽課分Field;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_軽課分Field.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_軽課分Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_軽課分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_長期譲渡_軽課分_編集チェック {
            get {
                return this.所得金額_分離課税_長期譲渡_軽課分_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_長期譲渡_軽課分_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_長期譲渡_軽課分_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_長期譲渡_軽課分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_株式等の譲渡_未公開分 {
            get {
                return this.所得金額_分離課税_株式等の譲渡_未公開分Field;
            }
            set {
                if ((this.所得金額_分離課税_株式等の譲渡_未公開分Field.Equals(value) != true)) {
                    this.所得金額_分離課税_株式等の譲渡_未公開分Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_株式等の譲渡_未公開分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_株式等の譲渡_未公開分_編集チェック {
            get {
                return this.所得金額_分離課税_株式等の譲渡_未公開分_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_株式等の譲渡_未公開分_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_株式等の譲渡_未公開分_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_株式等の譲渡_未公開分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック {
            get {
                return this.所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField;
            }
            set {
                if ((this.所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_株式等の譲渡_上場分 {
            get {
                return this.所得金額_分離課税_株式等の譲渡_上場分Field;
            }
            set {
                if ((this.所得金額_分離課税_株式等の譲渡_上場分Field.Equals(value) != true)) {
                    this.所得金額_分離課税_株式等の譲渡_上場分Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_株式等の譲渡_上場分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_株式等の譲渡_上場分_編集チェック {
            get {
                return this.所得金額_分離課税_株式等の譲渡_上場分_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_株式等の譲渡_上場分_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_株式等の譲渡_上場分_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_株式等の譲渡_上場分_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック {
            get {
                return this.所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField;
            }
            set {
                if ((this.所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_上場株式等の配当 {
            get {
                return this.所得金額_分離課税_上場株式等の配当Field;
            }
            set {
                if ((this.所得金額_分離課税_上場株式等の配当Field.Equals(value) != true)) {
                    this.所得金額_分離課税_上場株式等の配当Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_上場株式等の配当");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_分離課税_上場株式等の配当_編集チェック {
            get {
                return this.所得金額_分離課税_上場株式等の配当_編集チェックField;
            }
            set {
                if ((this.所得金額_分離課税_上場株式等の配当_編集チェックField.Equals(value) != true)) {
                    this.所得金額_分離課税_上場株式等の配当_編集チェックField = value;
                    this.OnPropertyChanged("所得金額_分離課税_上場株式等の配当_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_分離課税_先物取引 {
            get {
                return this.所得金額_分離課税_先物取引Field;
            }
            set {
                if ((this.所得金額_分離課税_先物取引Field.Equals(value) != true)) {
                    this.所得金額_分離課税_先物取引Field = value;
                    this.OnPropertyChanged("所得金額_分離課税_先物取引");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_山林 {
            get {
                return this.所得金額_山林Field;
            }
            set {
                if ((this.所得金額_山林Field.Equals(value) != true)) {
                    this.所得金額_山林Field = value;
                    this.OnPropertyChanged("所得金額_山林");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_山林_Bizチェック {
            get {
                return this.所得金額_山林_BizチェックField;
            }
            set {
                if ((this.所得金額_山林_BizチェックField.Equals(value) != true)) {
                    this.所得金額_山林_BizチェックField = value;
                    this.OnPropertyChanged("所得金額_山林_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 所得金額_退職 {
            get {
                return this.所得金額_退職Field;
            }
            set {
                if ((this.所得金額_退職Field.Equals(value) != true)) {
                    this.所得金額_退職Field = value;
                    this.OnPropertyChanged("所得金額_退職");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 所得金額_退職_Bizチェック {
            get {
                return this.所得金額_退職_BizチェックField;
            }
            set {
                if ((this.所得金額_退職_BizチェックField.Equals(value) != true)) {
                    this.所得金額_退職_BizチェックField = value;
                    this.OnPropertyChanged("所得金額_退職_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_総合課税の合計額 {
            get {
                return this.税金の計算_総合課税の合計額Field;
            }
            set {
                if ((this.税金の計算_総合課税の合計額Field.Equals(value) != true)) {
                    this.税金の計算_総合課税の合計額Field = value;
                    this.OnPropertyChanged("税金の計算_総合課税の合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_所得から差し引かれる金額 {
            get {
                return this.税金の計算_所得から差し引かれる金額Field;
            }
            set {
                if ((this.税金の計算_所得から差し引かれる金額Field.Equals(value) != true)) {
                    this.税金の計算_所得から差し引かれる金額Field = value;
                    this.OnPropertyChanged("税金の計算_所得から差し引かれる金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_65 {
            get {
                return this.税金の計算_課税される所得金額_対応分_65Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_65Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_65Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_65");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_66 {
            get {
                return this.税金の計算_課税される所得金額_対応分_66Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_66Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_66Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_66");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_67 {
            get {
                return this.税金の計算_課税される所得金額_対応分_67Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_67Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_67Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_67");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_68 {
            get {
                return this.税金の計算_課税される所得金額_対応分_68Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_68Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_68Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_68");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_69 {
            get {
                return this.税金の計算_課税される所得金額_対応分_69Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_69Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_69Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_69");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_70 {
            get {
                return this.税金の計算_課税される所得金額_対応分_70Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_70Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_70Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_70");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=74)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_課税される所得金額_対応分_70_Bizチェック {
            get {
                return this.税金の計算_課税される所得金額_対応分_70_BizチェックField;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_70_BizチェックField.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_70_BizチェックField = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_70_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_71 {
            get {
                return this.税金の計算_課税される所得金額_対応分_71Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_71Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_71Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_71");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_課税される所得金額_対応分_72 {
            get {
                return this.税金の計算_課税される所得金額_対応分_72Field;
            }
            set {
                if ((this.税金の計算_課税される所得金額_対応分_72Field.Equals(value) != true)) {
                    this.税金の計算_課税される所得金額_対応分_72Field = value;
                    this.OnPropertyChanged("税金の計算_課税される所得金額_対応分_72");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_73 {
            get {
                return this.税金の計算_税額_対応分_73Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_73Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_73Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_73");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=78)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_73_編集チェック {
            get {
                return this.税金の計算_税額_対応分_73_編集チェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_73_編集チェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_73_編集チェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_73_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_74 {
            get {
                return this.税金の計算_税額_対応分_74Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_74Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_74Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_74");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=80)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_74_編集チェック {
            get {
                return this.税金の計算_税額_対応分_74_編集チェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_74_編集チェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_74_編集チェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_74_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_75 {
            get {
                return this.税金の計算_税額_対応分_75Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_75Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_75Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_75");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=82)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_75_編集チェック {
            get {
                return this.税金の計算_税額_対応分_75_編集チェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_75_編集チェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_75_編集チェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_75_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_76 {
            get {
                return this.税金の計算_税額_対応分_76Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_76Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_76Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_76");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=84)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_76_編集チェック {
            get {
                return this.税金の計算_税額_対応分_76_編集チェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_76_編集チェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_76_編集チェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_76_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_77 {
            get {
                return this.税金の計算_税額_対応分_77Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_77Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_77Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_77");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=86)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_77_編集チェック {
            get {
                return this.税金の計算_税額_対応分_77_編集チェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_77_編集チェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_77_編集チェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_77_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_78 {
            get {
                return this.税金の計算_税額_対応分_78Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_78Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_78Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_78");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=88)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_78_編集チェック {
            get {
                return this.税金の計算_税額_対応分_78_編集チェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_78_編集チェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_78_編集チェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_78_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=89)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_78_Bizチェック {
            get {
                return this.税金の計算_税額_対応分_78_BizチェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_78_BizチェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_78_BizチェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_78_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_79 {
            get {
                return this.税金の計算_税額_対応分_79Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_79Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_79Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_79");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=91)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_79_Bizチェック {
            get {
                return this.税金の計算_税額_対応分_79_BizチェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_79_BizチェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_79_BizチェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_79_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_税額_対応分_80 {
            get {
                return this.税金の計算_税額_対応分_80Field;
            }
            set {
                if ((this.税金の計算_税額_対応分_80Field.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_80Field = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_80");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=93)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 税金の計算_税額_対応分_80_Bizチェック {
            get {
                return this.税金の計算_税額_対応分_80_BizチェックField;
            }
            set {
                if ((this.税金の計算_税額_対応分_80_BizチェックField.Equals(value) != true)) {
                    this.税金の計算_税額_対応分_80_BizチェックField = value;
                    this.OnPropertyChanged("税金の計算_税額_対応分_80_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 税金の計算_からまでの合計 {
            get {
                return this.税金の計算_からまでの合計Field;
            }
            set {
                if ((this.税金の計算_からまでの合計Field.Equals(value) != true)) {
                    this.税金の計算_からまでの合計Field = value;
                    this.OnPropertyChanged("税金の計算_からまでの合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> その他_株式等_本年分のから差し引く繰越損失額 {
            get {
                return this.その他_株式等_本年分のから差し引く繰越損失額Field;
            }
            set {
                if ((this.その他_株式等_本年分のから差し引く繰越損失額Field.Equals(value) != true)) {
                    this.その他_株式等_本年分のから差し引く繰越損失額Field = value;
                    this.OnPropertyChanged("その他_株式等_本年分のから差し引く繰越損失額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=96)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool その他_株式等_本年分のから差し引く繰越損失額_編集チェック {
            get {
                return this.その他_株式等_本年分のから差し引く繰越損失額_編集チェックField;
            }
            set {
                if ((this.その他_株式等_本年分のから差し引く繰越損失額_編集チェックField.Equals(value) != true)) {
                    this.その他_株式等_本年分のから差し引く繰越損失額_編集チェックField = value;
                    this.OnPropertyChanged("その他_株式等_本年分のから差し引く繰越損失額_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=97)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool その他_株式等_本年分のから差し引く繰越損失額_編集チェック_表示チェック {
            get {
                return this.その他_株式等_本年分のから差し引く繰越損失額_編集チェック_表示チェックField;
            }
            set {
                if ((this.その他_株式等_本年分のから差し引く繰越損失額_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.その他_株式等_本年分のから差し引く繰越損失額_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("その他_株式等_本年分のから差し引く繰越損失額_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> その他_株式等_翌年以降に繰り越される損失の金額 {
            get {
                return this.その他_株式等_翌年以降に繰り越される損失の金額Field;
            }
            set {
                if ((this.その他_株式等_翌年以降に繰り越される損失の金額Field.Equals(value) != true)) {
                    this.その他_株式等_翌年以降に繰り越される損失の金額Field = value;
                    this.OnPropertyChanged("その他_株式等_翌年以降に繰り越される損失の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=99)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool その他_株式等_翌年以降に繰り越される損失の金額_編集チェック {
            get {
                return this.その他_株式等_翌年以降に繰り越される損失の金額_編集チェックField;
            }
            set {
                if ((this.その他_株式等_翌年以降に繰り越される損失の金額_編集チェックField.Equals(value) != true)) {
                    this.その他_株式等_翌年以降に繰り越される損失の金額_編集チェックField = value;
                    this.OnPropertyChanged("その他_株式等_翌年以降に繰り越される損失の金額_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=100)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool その他_株式等_翌年以降に繰り越される損失の金額_編集チェック_表示チェック {
            get {
                return this.その他_株式等_翌年以降に繰り越される損失の金額_編集チェック_表示チェックField;
            }
            set {
                if ((this.その他_株式等_翌年以降に繰り越される損失の金額_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.その他_株式等_翌年以降に繰り越される損失の金額_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("その他_株式等_翌年以降に繰り越される損失の金額_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=101)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> その他_配当_本年分のから差し引く繰越損失額 {
            get {
                return this.その他_配当_本年分のから差し引く繰越損失額Field;
            }
            set {
                if ((this.その他_配当_本年分のから差し引く繰越損失額Field.Equals(value) != true)) {
                    this.その他_配当_本年分のから差し引く繰越損失額Field = value;
                    this.OnPropertyChanged("その他_配当_本年分のから差し引く繰越損失額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=102)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool その他_配当_本年分のから差し引く繰越損失額_編集チェック {
            get {
                return this.その他_配当_本年分のから差し引く繰越損失額_編集チェックField;
            }
            set {
                if ((this.その他_配当_本年分のから差し引く繰越損失額_編集チェックField.Equals(value) != true)) {
                    this.その他_配当_本年分のから差し引く繰越損失額_編集チェックField = value;
                    this.OnPropertyChanged("その他_配当_本年分のから差し引く繰越損失額_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=103)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool その他_配当_本年分のから差し引く繰越損失額_編集チェック_表示チェック {
            get {
                return this.その他_配当_本年分のから差し引く繰越損失額_編集チェック_表示チェックField;
            }
            set {
                if ((this.その他_配当_本年分のから差し引く繰越損失額_編集チェック_表示チェックField.Equals(value) != true)) {
                    this.その他_配当_本年分のから差し引く繰越損失額_編集チェック_表示チェックField = value;
                    this.OnPropertyChanged("その他_配当_本年分のから差し引く繰越損失額_編集チェック_表示チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=104)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> その他_先物取引_本年分のから差し引く繰越損失額 {
            get {
                return this.その他_先物取引_本年分のから差し引く繰越損失額Field;
            }
            set {
                if ((this.その他_先物取引_本年分のから差し引く繰越損失額Field.Equals(value) != true)) {
                    this.その他_先物取引_本年分のから差し引く繰越損失額Field = value;
                    this.OnPropertyChanged("その他_先物取引_本年分のから差し引く繰越損失額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=105)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> その他_先物取引_翌年以降に繰り越される損失の金額 {
            get {
                return this.その他_先物取引_翌年以降に繰り越される損失の金額Field;
            }
            set {
                if ((this.その他_先物取引_翌年以降に繰り越される損失の金額Field.Equals(value) != true)) {
                    this.その他_先物取引_翌年以降に繰り越される損失の金額Field = value;
                    this.OnPropertyChanged("その他_先物取引_翌年以降に繰り越される損失の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("分離課税の短期_長期譲渡所得に関する事項", Order=106)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項> 分離課税の短期_長期譲渡所得に関する事項 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項Field;
            }
            set {
                if ((object.ReferenceEquals(this.分離課税の短期_長期譲渡所得に関する事項Field, value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=107)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 分離課税の短期_長期譲渡所得に関する事項_Bizチェック {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_BizチェックField;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_BizチェックField.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_BizチェックField = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=108)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 分離課税の短期_長期譲渡所得に関する事項_情報_Bizチェック {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_情報_BizチェックField;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_情報_BizチェックField.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_情報_BizチェックField = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=109)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 分離課税の短期_長期譲渡所得に関する事項_警告_Bizチェック {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_警告_BizチェックField;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_警告_BizチェックField.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_警告_BizチェックField = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=110)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_合計 {
            get {
                return this.分離課税の短期_長期譲渡所得に関する事項_合計Field;
            }
            set {
                if ((this.分離課税の短期_長期譲渡所得に関する事項_合計Field.Equals(value) != true)) {
                    this.分離課税の短期_長期譲渡所得に関する事項_合計Field = value;
                    this.OnPropertyChanged("分離課税の短期_長期譲渡所得に関する事項_合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=111)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 分離課税の上場株式等の配当所得に関する事項_編集チェック {
            get {
                return this.分離課税の上場株式等の配当所得に関する事項_編集チェックField;
            }
            set {
                if ((this.分離課税の上場株式等の配当所得に関する事項_編集チェックField.Equals(value) != true)) {
                    this.分離課税の上場株式等の配当所得に関する事項_編集チェックField = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得に関する事項_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=112)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 分離課税の上場株式等の配当所得に関する事項_警告_Bizチェック {
            get {
                return this.分離課税の上場株式等の配当所得に関する事項_警告_BizチェックField;
            }
            set {
                if ((this.分離課税の上場株式等の配当所得に関する事項_警告_BizチェックField.Equals(value) != true)) {
                    this.分離課税の上場株式等の配当所得に関する事項_警告_BizチェックField = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得に関する事項_警告_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=113)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 分離課税の上場株式等の配当所得に関する事項_情報_Bizチェック {
            get {
                return this.分離課税の上場株式等の配当所得に関する事項_情報_BizチェックField;
            }
            set {
                if ((this.分離課税の上場株式等の配当所得に関する事項_情報_BizチェックField.Equals(value) != true)) {
                    this.分離課税の上場株式等の配当所得に関する事項_情報_BizチェックField = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得に関する事項_情報_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=114)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 分離課税の上場株式等の配当所得に関する事項_住所 {
            get {
                return this.分離課税の上場株式等の配当所得に関する事項_住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.分離課税の上場株式等の配当所得に関する事項_住所Field, value) != true)) {
                    this.分離課税の上場株式等の配当所得に関する事項_住所Field = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得に関する事項_住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=115)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の上場株式等の配当所得に関する事項_収入金額 {
            get {
                return this.分離課税の上場株式等の配当所得に関する事項_収入金額Field;
            }
            set {
                if ((this.分離課税の上場株式等の配当所得に関する事項_収入金額Field.Equals(value) != true)) {
                    this.分離課税の上場株式等の配当所得に関する事項_収入金額Field = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得に関する事項_収入金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=116)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の上場株式等の配当所得に関する事項_負債の利子 {
            get {
                return this.分離課税の上場株式等の配当所得に関する事項_負債の利子Field;
            }
            set {
                if ((this.分離課税の上場株式等の配当所得に関する事項_負債の利子Field.Equals(value) != true)) {
                    this.分離課税の上場株式等の配当所得に関する事項_負債の利子Field = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得に関する事項_負債の利子");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=117)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 分離課税の上場株式等の配当所得に関する事項_差引金額 {
            get {
                return this.分離課税の上場株式等の配当所得に関する事項_差引金額Field;
            }
            set {
                if ((this.分離課税の上場株式等の配当所得に関する事項_差引金額Field.Equals(value) != true)) {
                    this.分離課税の上場株式等の配当所得に関する事項_差引金額Field = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得に関する事項_差引金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=118)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 退職所得に関する事項_所得の生ずる場所_住所 {
            get {
                return this.退職所得に関する事項_所得の生ずる場所_住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.退職所得に関する事項_所得の生ずる場所_住所Field, value) != true)) {
                    this.退職所得に関する事項_所得の生ずる場所_住所Field = value;
                    this.OnPropertyChanged("退職所得に関する事項_所得の生ずる場所_住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=119)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 退職所得に関する事項_退職所得控除額 {
            get {
                return this.退職所得に関する事項_退職所得控除額Field;
            }
            set {
                if ((this.退職所得に関する事項_退職所得控除額Field.Equals(value) != true)) {
                    this.退職所得に関する事項_退職所得控除額Field = value;
                    this.OnPropertyChanged("退職所得に関する事項_退職所得控除額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=120)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShinkoku3OCR印刷オプション OCR印刷オプション {
            get {
                return this.oCR印刷オプションField;
            }
            set {
                if ((object.ReferenceEquals(this.oCR印刷オプションField, value) != true)) {
                    this.oCR印刷オプションField = value;
                    this.OnPropertyChanged("OCR印刷オプション");
                }
            }
        }
        
        #region 文字列の桁数
        
        public virtual int 年分_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 事業主番号_totalDigits {
            get {
                return 8;
            }
        }
        
        public virtual int 特例適用条文_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int シ収入金額_分離課税_短期譲渡_一般分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int ス収入金額_分離課税_短期譲渡_軽減分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int セ収入金額_分離課税_長期譲渡_一般分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int ソ収入金額_分離課税_長期譲渡_特定分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int タ収入金額_分離課税_長期譲渡_軽課分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int チ収入金額_分離課税_株式等の譲渡_未公開分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int ツ収入金額_分離課税_株式等の譲渡_上場分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int テ収入金額_分離課税_上場株式等の配当_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int ト収入金額_分離課税_先物取引_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int ナ収入金額_山林_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int ニ収入金額_退職_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_短期譲渡_一般分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_短期譲渡_軽減分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_長期譲渡_一般分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_長期譲渡_特定分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_長期譲渡_軽課分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_株式等の譲渡_未公開分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_株式等の譲渡_上場分_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_上場株式等の配当_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_分離課税_先物取引_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_山林_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 所得金額_退職_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_総合課税の合計額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_所得から差し引かれる金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_65_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_66_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_67_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_68_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_69_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_70_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_71_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_72_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_73_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_74_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_75_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_76_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_77_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_78_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_79_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_80_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税金の計算_からまでの合計_totalDigits {
            get {
                return 13;
            }
        }
        
        public virtual int その他_株式等_本年分のから差し引く繰越損失額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int その他_株式等_翌年以降に繰り越される損失の金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int その他_配当_本年分のから差し引く繰越損失額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int その他_先物取引_本年分のから差し引く繰越損失額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int その他_先物取引_翌年以降に繰り越される損失の金額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_合計_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 分離課税の上場株式等の配当所得に関する事項_収入金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 分離課税の上場株式等の配当所得に関する事項_負債の利子_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 分離課税の上場株式等の配当所得に関する事項_差引金額_totalDigits {
            get {
                return 10;
            }
        }
        
        public virtual int 退職所得に関する事項_退職所得控除額_totalDigits {
            get {
                return 9;
            }
        }
        
        #endregion
        
        #region 文字列の小数点
        
        public virtual int 年分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int シ収入金額_分離課税_短期譲渡_一般分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int ス収入金額_分離課税_短期譲渡_軽減分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int セ収入金額_分離課税_長期譲渡_一般分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int ソ収入金額_分離課税_長期譲渡_特定分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int タ収入金額_分離課税_長期譲渡_軽課分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int チ収入金額_分離課税_株式等の譲渡_未公開分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int ツ収入金額_分離課税_株式等の譲渡_上場分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int テ収入金額_分離課税_上場株式等の配当_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int ト収入金額_分離課税_先物取引_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int ナ収入金額_山林_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int ニ収入金額_退職_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_短期譲渡_一般分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_短期譲渡_軽減分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_長期譲渡_一般分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_長期譲渡_特定分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_長期譲渡_軽課分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_株式等の譲渡_未公開分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_株式等の譲渡_上場分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_上場株式等の配当_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_分離課税_先物取引_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_山林_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 所得金額_退職_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_総合課税の合計額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_所得から差し引かれる金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_65_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_66_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_67_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_68_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_69_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_70_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_71_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_課税される所得金額_対応分_72_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_73_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_74_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_75_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_76_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_77_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_78_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_79_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_税額_対応分_80_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 税金の計算_からまでの合計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int その他_株式等_本年分のから差し引く繰越損失額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int その他_株式等_翌年以降に繰り越される損失の金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int その他_配当_本年分のから差し引く繰越損失額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int その他_先物取引_本年分のから差し引く繰越損失額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int その他_先物取引_翌年以降に繰り越される損失の金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 分離課税の短期_長期譲渡所得に関する事項_合計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 分離課税の上場株式等の配当所得に関する事項_収入金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 分離課税の上場株式等の配当所得に関する事項_負債の利子_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 分離課税の上場株式等の配当所得に関する事項_差引金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 退職所得に関する事項_退職所得控除額_fractionDigits {
            get {
                return 0;
            }
        }
        
        #endregion
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if ((eh != null)) {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        #region 申告書B
        public const int 特例適用条文の保存数 = 3;
        public const int 分離課税の短期_長期譲渡所得に関する事項の保存数 = 2;
        
        public void CreatePage() {
            申告書B.CreateList(this.特例適用条文, 特例適用条文の保存数);
            申告書B.CreateList(this.分離課税の短期_長期譲渡所得に関する事項, 分離課税の短期_長期譲渡所得に関する事項の保存数);
        }
        #endregion
    }
}
