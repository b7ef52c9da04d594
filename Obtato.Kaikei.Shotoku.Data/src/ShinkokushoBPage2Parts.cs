// Form data classes that the other files of this part derive from or hold (the generated
// files for them are not in the source): their members are the ones the forms and the
// business logic use.
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>申告書B 第二表（平成23年分以降）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V3_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V4_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V5_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V6_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V7_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V10))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V11))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V12))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V13))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2_V2_0")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V3_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V4_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V5_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V6_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V7_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V9))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V10))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V11))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V12))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V13))]
    public partial class 申告書BPage2_V2_0 : 申告書BPage2, System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.ObjectModel.ObservableCollection<申告書BPage2扶養控除_V2_0> 扶養控除_V2Field;
        private System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族> 住民税_16歳未満の扶養親族Field;
        private System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族> 住民税_16歳未満の扶養親族_印刷Field;
        private System.Collections.ObjectModel.ObservableCollection<申告書BPage2所得内訳_申告分離課税に該当する> 所得内訳_申告分離課税に該当するField;
        private 申告書BPage2OCR印刷オプション_V2_0 OCR印刷オプション_V2Field;

        public 申告書BPage2_V2_0()
        {
            this.扶養控除_V2Field = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2扶養控除_V2_0>();
            this.住民税_16歳未満の扶養親族Field = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族>();
            this.住民税_16歳未満の扶養親族_印刷Field = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族>();
            this.所得内訳_申告分離課税に該当するField = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2所得内訳_申告分離課税に該当する>();
            this.OCR印刷オプション_V2Field = new 申告書BPage2OCR印刷オプション_V2_0();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BPage2扶養控除_V2_0> 扶養控除_V2
        {
            get { return this.扶養控除_V2Field; }
            set { if (!object.ReferenceEquals(this.扶養控除_V2Field, value)) { this.扶養控除_V2Field = value; this.OnPropertyChanged("扶養控除_V2"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族> 住民税_16歳未満の扶養親族
        {
            get { return this.住民税_16歳未満の扶養親族Field; }
            set { if (!object.ReferenceEquals(this.住民税_16歳未満の扶養親族Field, value)) { this.住民税_16歳未満の扶養親族Field = value; this.OnPropertyChanged("住民税_16歳未満の扶養親族"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族> 住民税_16歳未満の扶養親族_印刷
        {
            get { return this.住民税_16歳未満の扶養親族_印刷Field; }
            set { if (!object.ReferenceEquals(this.住民税_16歳未満の扶養親族_印刷Field, value)) { this.住民税_16歳未満の扶養親族_印刷Field = value; this.OnPropertyChanged("住民税_16歳未満の扶養親族_印刷"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BPage2所得内訳_申告分離課税に該当する> 所得内訳_申告分離課税に該当する
        {
            get { return this.所得内訳_申告分離課税に該当するField; }
            set { if (!object.ReferenceEquals(this.所得内訳_申告分離課税に該当するField, value)) { this.所得内訳_申告分離課税に該当するField = value; this.OnPropertyChanged("所得内訳_申告分離課税に該当する"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BPage2OCR印刷オプション_V2_0 OCR印刷オプション_V2
        {
            get { return this.OCR印刷オプション_V2Field; }
            set { if (!object.ReferenceEquals(this.OCR印刷オプション_V2Field, value)) { this.OCR印刷オプション_V2Field = value; this.OnPropertyChanged("OCR印刷オプション_V2"); } }
        }

        /// <summary>
        /// Builds the page's lists. Each list goes through its own step, so a later revision
        /// fills it with its own item type or leaves it out.
        /// </summary>
        public override void CreatePage()
        {
            this.所得内訳リスト作成();
            // One separate-taxation mark per income breakdown row (the return's models clear and set
            // them row by row).
            申告書B.CreateList<申告書BPage2所得内訳_申告分離課税に該当する>(this.所得内訳_申告分離課税に該当する, this.所得内訳.Count);
            申告書B.CreateList<申告書BPage2事業専従者_V2_0, 申告書BPage2事業専従者>(this.事業専従者, 事業専従者に関する事項_項目数);
            this.雑所得等リスト作成();
            this.社会保険料控除リスト作成();
            this.小規模企業共済等掛金控除リスト作成();
            申告書B.CreateList<申告書BPage2障害者控除>(this.障害者控除, 障害者控除_項目数);
            this.扶養控除リスト作成();
            this.扶養控除_印刷リスト作成();
            this.住民税_16歳未満の扶養親族リスト作成();
            this.住民税_16歳未満の扶養親族_印刷リスト作成();
        }

        protected virtual void 所得内訳リスト作成()
        {
            申告書B.CreateList<申告書BPage2所得内訳_V3_0, 申告書BPage2所得内訳>(this.所得内訳, 所得の内訳_項目数);
        }

        protected virtual void 雑所得等リスト作成()
        {
            申告書B.CreateList<申告書BPage2雑所得等_V2_0, 申告書BPage2雑所得等>(this.雑所得等, 雑所得_項目数);
        }

        protected virtual void 社会保険料控除リスト作成()
        {
            申告書B.CreateList<申告書BPage2社会保険料控除>(this.社会保険料控除, 社会保険料控除_項目数);
        }

        protected virtual void 小規模企業共済等掛金控除リスト作成()
        {
            申告書B.CreateList<申告書BPage2小規模企業共済等掛金控除>(this.小規模企業共済等掛金控除, 小規模企業共済等掛金控除_項目数);
        }

        protected virtual void 扶養控除リスト作成()
        {
            申告書B.CreateList<申告書BPage2扶養控除_V2_0, 申告書BPage2扶養控除_V2_0>(this.扶養控除_V2, 扶養控除_項目数);
        }

        protected virtual void 扶養控除_印刷リスト作成()
        {
            申告書B.CreateList<申告書BPage2扶養控除_印刷_V2_0, 申告書BPage2扶養控除_印刷>(this.扶養控除_印刷, 扶養控除_項目数 + 6);
        }

        protected virtual void 住民税_16歳未満の扶養親族リスト作成()
        {
            申告書B.CreateList<申告書BPage2住民税_16歳未満の扶養親族_V2_0, 申告書BPage2住民税_16歳未満の扶養親族>(this.住民税_16歳未満の扶養親族, 住民税_16歳未満の扶養親族_totalDigits);
        }

        protected virtual void 住民税_16歳未満の扶養親族_印刷リスト作成()
        {
            申告書B.CreateList<申告書BPage2住民税_16歳未満の扶養親族_印刷_V2_0, 申告書BPage2住民税_16歳未満の扶養親族>(this.住民税_16歳未満の扶養親族_印刷, 住民税_16歳未満の扶養親族_totalDigits + 6);
        }

        public virtual int 所得内訳_V2_totalDigits { get { return 所得の内訳_項目数; } }

        public virtual int 所得内訳_申告分離課税に該当する_totalDigits { get { return 1; } }

        public virtual int 住民税_16歳未満の扶養親族_totalDigits { get { return 4; } }
    }

    /// <summary>申告書B 第二表（平成24年分以降）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V4_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V5_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V6_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V7_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V10))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V11))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V12))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V13))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2_V3_0")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V4_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V5_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V6_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V7_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V9))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V10))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V11))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V12))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V13))]
    public class 申告書BPage2_V3_0 : 申告書BPage2_V2_0, System.ComponentModel.INotifyPropertyChanged
    {
        private decimal? 生命保険料控除_一般_計_新Field;
        private decimal? 生命保険料控除_個人年金_計_新Field;
        private decimal? 生命保険料控除_介護医療_計_新Field;

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 生命保険料控除_一般_計_新
        {
            get { return this.生命保険料控除_一般_計_新Field; }
            set { if (!object.Equals(this.生命保険料控除_一般_計_新Field, value)) { this.生命保険料控除_一般_計_新Field = value; this.OnPropertyChanged("生命保険料控除_一般_計_新"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 生命保険料控除_個人年金_計_新
        {
            get { return this.生命保険料控除_個人年金_計_新Field; }
            set { if (!object.Equals(this.生命保険料控除_個人年金_計_新Field, value)) { this.生命保険料控除_個人年金_計_新Field = value; this.OnPropertyChanged("生命保険料控除_個人年金_計_新"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 生命保険料控除_介護医療_計_新
        {
            get { return this.生命保険料控除_介護医療_計_新Field; }
            set { if (!object.Equals(this.生命保険料控除_介護医療_計_新Field, value)) { this.生命保険料控除_介護医療_計_新Field = value; this.OnPropertyChanged("生命保険料控除_介護医療_計_新"); } }
        }
    }

    /// <summary>申告書B 第二表（平成28年分以降）</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V7_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V10))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V11))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V12))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V13))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2_V6_0")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V7_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V9))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V10))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V11))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V12))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2_V13))]
    public partial class 申告書BPage2_V6_0 : 申告書BPage2_V5_0, System.ComponentModel.INotifyPropertyChanged
    {
        private 個人番号Type 配偶者控除_個人番号_eTax用Field;
        private System.Collections.ObjectModel.ObservableCollection<申告書BPage2事業専従者_V2_0> 事業専従者_V2Field;
        private System.Collections.ObjectModel.ObservableCollection<申告書BPage2事業専従者_印刷_V2_0> 事業専従者_印刷_V2Field;
        private decimal? 事業専従者_専従者給与_計_印刷Field;
        private System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族_V2_0> 住民税_16歳未満の扶養親族_V2Field;

        public 申告書BPage2_V6_0()
        {
            this.配偶者控除_個人番号_eTax用Field = new 個人番号Type();
            this.事業専従者_V2Field = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2事業専従者_V2_0>();
            this.事業専従者_印刷_V2Field = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2事業専従者_印刷_V2_0>();
            this.住民税_16歳未満の扶養親族_V2Field = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族_V2_0>();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public 個人番号Type 配偶者控除_個人番号_eTax用
        {
            get { return this.配偶者控除_個人番号_eTax用Field; }
            set { if (!object.ReferenceEquals(this.配偶者控除_個人番号_eTax用Field, value)) { this.配偶者控除_個人番号_eTax用Field = value; this.OnPropertyChanged("配偶者控除_個人番号_eTax用"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BPage2事業専従者_V2_0> 事業専従者_V2
        {
            get { return this.事業専従者_V2Field; }
            set { if (!object.ReferenceEquals(this.事業専従者_V2Field, value)) { this.事業専従者_V2Field = value; this.OnPropertyChanged("事業専従者_V2"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BPage2事業専従者_印刷_V2_0> 事業専従者_印刷_V2
        {
            get { return this.事業専従者_印刷_V2Field; }
            set { if (!object.ReferenceEquals(this.事業専従者_印刷_V2Field, value)) { this.事業専従者_印刷_V2Field = value; this.OnPropertyChanged("事業専従者_印刷_V2"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 事業専従者_専従者給与_計_印刷
        {
            get { return this.事業専従者_専従者給与_計_印刷Field; }
            set { if (!object.Equals(this.事業専従者_専従者給与_計_印刷Field, value)) { this.事業専従者_専従者給与_計_印刷Field = value; this.OnPropertyChanged("事業専従者_専従者給与_計_印刷"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BPage2住民税_16歳未満の扶養親族_V2_0> 住民税_16歳未満の扶養親族_V2
        {
            get { return this.住民税_16歳未満の扶養親族_V2Field; }
            set { if (!object.ReferenceEquals(this.住民税_16歳未満の扶養親族_V2Field, value)) { this.住民税_16歳未満の扶養親族_V2Field = value; this.OnPropertyChanged("住民税_16歳未満の扶養親族_V2"); } }
        }

        private 個人番号Type 配偶者控除_個人番号Field;

        /// <summary>配偶者の個人番号. Like every 個人番号 of the forms it is not saved with the return.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public 個人番号Type 配偶者控除_個人番号
        {
            get
            {
                if (this.配偶者控除_個人番号Field == null)
                {
                    this.配偶者控除_個人番号Field = new 個人番号Type();
                }
                return this.配偶者控除_個人番号Field;
            }
        }

        public virtual int 事業専従者_V2_totalDigits { get { return 事業専従者に関する事項_項目数; } }

        public virtual int 所得内訳_申告分離課税に該当する_V2_totalDigits { get { return 2; } }

        public override void CreatePage()
        {
            base.CreatePage();
            // The employee rows of the page and of its print, which the models fill by index.
            申告書B.CreateList(this.事業専従者_V2, 事業専従者_V2_totalDigits);
            申告書B.CreateList(this.事業専従者_印刷_V2, 事業専従者_印刷_V2_totalDigits);
        }
    }

    /// <summary>申告書B 第二表 所得の内訳</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2所得内訳_V3_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2所得内訳_V9))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2所得内訳")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2所得内訳_V3_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2所得内訳_V9))]
    public class 申告書BPage2所得内訳 : System.ComponentModel.INotifyPropertyChanged
    {
        private B表名称Type 種類Field;
        private B表名称Type 場所又は名称Field;
        private decimal? 収入金額Field;
        private decimal? 源泉徴収税額Field;

        public 申告書BPage2所得内訳()
        {
            this.種類Field = new B表名称Type();
            this.場所又は名称Field = new B表名称Type();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public B表名称Type 種類
        {
            get { return this.種類Field; }
            set { if (!object.ReferenceEquals(this.種類Field, value)) { this.種類Field = value; this.OnPropertyChanged("種類"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public B表名称Type 場所又は名称
        {
            get { return this.場所又は名称Field; }
            set { if (!object.ReferenceEquals(this.場所又は名称Field, value)) { this.場所又は名称Field = value; this.OnPropertyChanged("場所又は名称"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 収入金額
        {
            get { return this.収入金額Field; }
            set { if (!object.Equals(this.収入金額Field, value)) { this.収入金額Field = value; this.OnPropertyChanged("収入金額"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 源泉徴収税額
        {
            get { return this.源泉徴収税額Field; }
            set { if (!object.Equals(this.源泉徴収税額Field, value)) { this.源泉徴収税額Field = value; this.OnPropertyChanged("源泉徴収税額"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>申告書B 第二表 事業専従者に関する事項</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2事業専従者_V2_0))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2事業専従者")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2事業専従者_V2_0))]
    public class 申告書BPage2事業専従者 : System.ComponentModel.INotifyPropertyChanged
    {
        private B表氏名Type 氏名Field;
        private 続柄Type 続柄Field;
        private System.DateTime? 生年月日Field;
        private decimal? 年齢Field;
        private string 従事月数Field;
        private string 仕事内容Field;
        private decimal? 専従者給与額Field;

        public 申告書BPage2事業専従者()
        {
            this.氏名Field = new B表氏名Type();
            this.続柄Field = new 続柄Type();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public B表氏名Type 氏名
        {
            get { return this.氏名Field; }
            set { if (!object.ReferenceEquals(this.氏名Field, value)) { this.氏名Field = value; this.OnPropertyChanged("氏名"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public 続柄Type 続柄
        {
            get { return this.続柄Field; }
            set { if (!object.ReferenceEquals(this.続柄Field, value)) { this.続柄Field = value; this.OnPropertyChanged("続柄"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 生年月日
        {
            get { return this.生年月日Field; }
            set { if (!object.Equals(this.生年月日Field, value)) { this.生年月日Field = value; this.OnPropertyChanged("生年月日"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 年齢
        {
            get { return this.年齢Field; }
            set { if (!object.Equals(this.年齢Field, value)) { this.年齢Field = value; this.OnPropertyChanged("年齢"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        [System.Runtime.Serialization.DataMember]
        public string 従事月数
        {
            get { return this.従事月数Field; }
            set { if (!object.Equals(this.従事月数Field, value)) { this.従事月数Field = value; this.OnPropertyChanged("従事月数"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 5)]
        [System.Runtime.Serialization.DataMember]
        public string 仕事内容
        {
            get { return this.仕事内容Field; }
            set { if (!object.Equals(this.仕事内容Field, value)) { this.仕事内容Field = value; this.OnPropertyChanged("仕事内容"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 6)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 専従者給与額
        {
            get { return this.専従者給与額Field; }
            set { if (!object.Equals(this.専従者給与額Field, value)) { this.専従者給与額Field = value; this.OnPropertyChanged("専従者給与額"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>申告書B 第二表 雑所得・配当所得・一時所得に関する事項</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2雑所得等_V2_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2譲渡一時所得_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2譲渡一時所得_V11))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2雑所得等")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2雑所得等_V2_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2譲渡一時所得_V9))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2譲渡一時所得_V11))]
    public class 申告書BPage2雑所得等 : System.ComponentModel.INotifyPropertyChanged
    {
        private B表名称Type 所得種類Field;
        private string 場所Field;
        private decimal? 収入金額Field;
        private decimal? 必要経費Field;
        private decimal? 差引金額Field;

        public 申告書BPage2雑所得等()
        {
            this.所得種類Field = new B表名称Type();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public B表名称Type 所得種類
        {
            get { return this.所得種類Field; }
            set { if (!object.ReferenceEquals(this.所得種類Field, value)) { this.所得種類Field = value; this.OnPropertyChanged("所得種類"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public string 場所
        {
            get { return this.場所Field; }
            set { if (!object.Equals(this.場所Field, value)) { this.場所Field = value; this.OnPropertyChanged("場所"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 収入金額
        {
            get { return this.収入金額Field; }
            set { if (!object.Equals(this.収入金額Field, value)) { this.収入金額Field = value; this.OnPropertyChanged("収入金額"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 必要経費
        {
            get { return this.必要経費Field; }
            set { if (!object.Equals(this.必要経費Field, value)) { this.必要経費Field = value; this.OnPropertyChanged("必要経費"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 4)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 差引金額
        {
            get { return this.差引金額Field; }
            set { if (!object.Equals(this.差引金額Field, value)) { this.差引金額Field = value; this.OnPropertyChanged("差引金額"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>申告書B 第二表 社会保険料控除</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2社会保険料控除_V9))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2社会保険料控除")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2社会保険料控除_V9))]
    public class 申告書BPage2社会保険料控除 : System.ComponentModel.INotifyPropertyChanged
    {
        private string 種類Field;
        private decimal? 支払保険料Field;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public string 種類
        {
            get { return this.種類Field; }
            set { if (!object.Equals(this.種類Field, value)) { this.種類Field = value; this.OnPropertyChanged("種類"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 支払保険料
        {
            get { return this.支払保険料Field; }
            set { if (!object.Equals(this.支払保険料Field, value)) { this.支払保険料Field = value; this.OnPropertyChanged("支払保険料"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>申告書B 第二表 小規模企業共済等掛金控除</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2小規模企業共済等掛金控除_V9))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2小規模企業共済等掛金控除")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2小規模企業共済等掛金控除_V9))]
    public class 申告書BPage2小規模企業共済等掛金控除 : System.ComponentModel.INotifyPropertyChanged
    {
        private string 種類Field;
        private decimal? 支払掛金Field;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public string 種類
        {
            get { return this.種類Field; }
            set { if (!object.Equals(this.種類Field, value)) { this.種類Field = value; this.OnPropertyChanged("種類"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 支払掛金
        {
            get { return this.支払掛金Field; }
            set { if (!object.Equals(this.支払掛金Field, value)) { this.支払掛金Field = value; this.OnPropertyChanged("支払掛金"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>申告書B 第二表 控除対象扶養親族</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2扶養控除_V2_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2扶養親族_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2扶養親族_V12))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2扶養親族_V13))]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2扶養控除")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2扶養控除_V2_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2扶養親族_V9))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2扶養親族_V12))]
    [System.Runtime.Serialization.KnownType(typeof(申告書BPage2扶養親族_V13))]
    public class 申告書BPage2扶養控除 : System.ComponentModel.INotifyPropertyChanged
    {
        private B表氏名Type 氏名Field;
        private 続柄Type 続柄Field;
        private System.DateTime? 生年月日Field;
        private decimal? 控除額Field;

        public 申告書BPage2扶養控除()
        {
            this.氏名Field = new B表氏名Type();
            this.続柄Field = new 続柄Type();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public B表氏名Type 氏名
        {
            get { return this.氏名Field; }
            set { if (!object.ReferenceEquals(this.氏名Field, value)) { this.氏名Field = value; this.OnPropertyChanged("氏名"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public 続柄Type 続柄
        {
            get { return this.続柄Field; }
            set { if (!object.ReferenceEquals(this.続柄Field, value)) { this.続柄Field = value; this.OnPropertyChanged("続柄"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 生年月日
        {
            get { return this.生年月日Field; }
            set { if (!object.Equals(this.生年月日Field, value)) { this.生年月日Field = value; this.OnPropertyChanged("生年月日"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public decimal? 控除額
        {
            get { return this.控除額Field; }
            set { if (!object.Equals(this.控除額Field, value)) { this.控除額Field = value; this.OnPropertyChanged("控除額"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>申告書B 第二表 前年中の開（廃）業</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Runtime.Serialization.DataContract(Name = "申告書BPage2前年中の開廃業")]
    public class 申告書BPage2前年中の開廃業 : System.ComponentModel.INotifyPropertyChanged
    {
        private 申告書BPage2前年中の開廃業区分? 区分Field;
        private System.DateTime? 年月日Field;
        private bool 他都道府県事務所Field;

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BPage2前年中の開廃業区分? 区分
        {
            get { return this.区分Field; }
            set { if (!object.Equals(this.区分Field, value)) { this.区分Field = value; this.OnPropertyChanged("区分"); } }
        }

        [System.Xml.Serialization.XmlElement(IsNullable = true, Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public System.DateTime? 年月日
        {
            get { return this.年月日Field; }
            set { if (!object.Equals(this.年月日Field, value)) { this.年月日Field = value; this.OnPropertyChanged("年月日"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public bool 他都道府県事務所
        {
            get { return this.他都道府県事務所Field; }
            set { if (!object.Equals(this.他都道府県事務所Field, value)) { this.他都道府県事務所Field = value; this.OnPropertyChanged("他都道府県事務所"); } }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
