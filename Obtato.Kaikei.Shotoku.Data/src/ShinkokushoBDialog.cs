// Form data classes that the other files of this part derive from or hold (the generated
// files for them are not in the source): their members are the ones the forms and the
// business logic use.
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>申告書B の詳細入力（ダイアログ）のデータ</summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = true)]
    [System.Xml.Serialization.XmlInclude(typeof(申告書B_スライディングボード))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書B_スライディングボード_V3_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書B_スライディングボード_V4_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書B_スライディングボード_V9))]
    [System.Runtime.Serialization.DataContract(Name = "申告書B_ダイアログ")]
    [System.Runtime.Serialization.KnownType(typeof(申告書B_スライディングボード))]
    [System.Runtime.Serialization.KnownType(typeof(申告書B_スライディングボード_V3_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書B_スライディングボード_V4_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書B_スライディングボード_V9))]
    public class 申告書B_ダイアログ : System.ComponentModel.INotifyPropertyChanged
    {
        private 申告書B_ダイアログ所得内訳 所得内訳Field;
        private 申告書B_ダイアログ事業専従者 事業専従者Field;
        private 申告書B_ダイアログ雑所得 雑所得Field;
        private 申告書B_ダイアログ配当所得 配当所得Field;
        private 申告書B_ダイアログ不動産所得 不動産所得Field;
        private 申告書B_ダイアログ譲渡所得 譲渡所得Field;
        private 申告書B_ダイアログ一時所得 一時所得Field;
        private 申告書B_ダイアログ雑損控除 雑損控除Field;
        private 申告書B_ダイアログ医療費控除 医療費控除Field;
        private 申告書B_ダイアログ社会保険料控除 社会保険料控除Field;
        private 申告書B_ダイアログ小規模企業共済等掛金控除額 小規模企業共済等掛金控除額Field;
        private 申告書B_ダイアログ生命保険料控除額 生命保険料控除額Field;
        private 申告書B_ダイアログ地震保険料控除額 地震保険料控除額Field;
        private 申告書B_ダイアログ寄附金控除額 寄附金控除額Field;
        private 申告書B_ダイアログ本人該当事項等 本人該当事項等Field;
        private 申告書B_ダイアログ特例の計算 特例の計算Field;
        private 申告書B_ダイアログ災害減免額等 災害減免額等Field;
        private 申告書B_ダイアログ延納届出 延納届出Field;
        private bool 雑損控除_災害減免額等_金額設定エラーField;

        public 申告書B_ダイアログ()
        {
            this.所得内訳Field = new 申告書B_ダイアログ所得内訳();
            this.事業専従者Field = new 申告書B_ダイアログ事業専従者();
            this.雑所得Field = new 申告書B_ダイアログ雑所得();
            this.配当所得Field = new 申告書B_ダイアログ配当所得();
            this.不動産所得Field = new 申告書B_ダイアログ不動産所得();
            this.譲渡所得Field = new 申告書B_ダイアログ譲渡所得();
            this.一時所得Field = new 申告書B_ダイアログ一時所得();
            this.雑損控除Field = new 申告書B_ダイアログ雑損控除();
            this.医療費控除Field = new 申告書B_ダイアログ医療費控除();
            this.社会保険料控除Field = new 申告書B_ダイアログ社会保険料控除();
            this.小規模企業共済等掛金控除額Field = new 申告書B_ダイアログ小規模企業共済等掛金控除額();
            this.生命保険料控除額Field = new 申告書B_ダイアログ生命保険料控除額();
            this.地震保険料控除額Field = new 申告書B_ダイアログ地震保険料控除額();
            this.寄附金控除額Field = new 申告書B_ダイアログ寄附金控除額();
            this.本人該当事項等Field = new 申告書B_ダイアログ本人該当事項等();
            this.特例の計算Field = new 申告書B_ダイアログ特例の計算();
            this.災害減免額等Field = new 申告書B_ダイアログ災害減免額等();
            this.延納届出Field = new 申告書B_ダイアログ延納届出();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ所得内訳 所得内訳
        {
            get { return this.所得内訳Field; }
            set { if (!object.ReferenceEquals(this.所得内訳Field, value)) { this.所得内訳Field = value; this.OnPropertyChanged("所得内訳"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ事業専従者 事業専従者
        {
            get { return this.事業専従者Field; }
            set { if (!object.ReferenceEquals(this.事業専従者Field, value)) { this.事業専従者Field = value; this.OnPropertyChanged("事業専従者"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ雑所得 雑所得
        {
            get { return this.雑所得Field; }
            set { if (!object.ReferenceEquals(this.雑所得Field, value)) { this.雑所得Field = value; this.OnPropertyChanged("雑所得"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 3)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ配当所得 配当所得
        {
            get { return this.配当所得Field; }
            set { if (!object.ReferenceEquals(this.配当所得Field, value)) { this.配当所得Field = value; this.OnPropertyChanged("配当所得"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ不動産所得 不動産所得
        {
            get { return this.不動産所得Field; }
            set { if (!object.ReferenceEquals(this.不動産所得Field, value)) { this.不動産所得Field = value; this.OnPropertyChanged("不動産所得"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 5)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ譲渡所得 譲渡所得
        {
            get { return this.譲渡所得Field; }
            set { if (!object.ReferenceEquals(this.譲渡所得Field, value)) { this.譲渡所得Field = value; this.OnPropertyChanged("譲渡所得"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 6)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ一時所得 一時所得
        {
            get { return this.一時所得Field; }
            set { if (!object.ReferenceEquals(this.一時所得Field, value)) { this.一時所得Field = value; this.OnPropertyChanged("一時所得"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 7)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ雑損控除 雑損控除
        {
            get { return this.雑損控除Field; }
            set { if (!object.ReferenceEquals(this.雑損控除Field, value)) { this.雑損控除Field = value; this.OnPropertyChanged("雑損控除"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 8)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ医療費控除 医療費控除
        {
            get { return this.医療費控除Field; }
            set { if (!object.ReferenceEquals(this.医療費控除Field, value)) { this.医療費控除Field = value; this.OnPropertyChanged("医療費控除"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 9)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ社会保険料控除 社会保険料控除
        {
            get { return this.社会保険料控除Field; }
            set { if (!object.ReferenceEquals(this.社会保険料控除Field, value)) { this.社会保険料控除Field = value; this.OnPropertyChanged("社会保険料控除"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 10)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ小規模企業共済等掛金控除額 小規模企業共済等掛金控除額
        {
            get { return this.小規模企業共済等掛金控除額Field; }
            set { if (!object.ReferenceEquals(this.小規模企業共済等掛金控除額Field, value)) { this.小規模企業共済等掛金控除額Field = value; this.OnPropertyChanged("小規模企業共済等掛金控除額"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 11)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ生命保険料控除額 生命保険料控除額
        {
            get { return this.生命保険料控除額Field; }
            set { if (!object.ReferenceEquals(this.生命保険料控除額Field, value)) { this.生命保険料控除額Field = value; this.OnPropertyChanged("生命保険料控除額"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 12)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ地震保険料控除額 地震保険料控除額
        {
            get { return this.地震保険料控除額Field; }
            set { if (!object.ReferenceEquals(this.地震保険料控除額Field, value)) { this.地震保険料控除額Field = value; this.OnPropertyChanged("地震保険料控除額"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 13)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ寄附金控除額 寄附金控除額
        {
            get { return this.寄附金控除額Field; }
            set { if (!object.ReferenceEquals(this.寄附金控除額Field, value)) { this.寄附金控除額Field = value; this.OnPropertyChanged("寄附金控除額"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 14)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ本人該当事項等 本人該当事項等
        {
            get { return this.本人該当事項等Field; }
            set { if (!object.ReferenceEquals(this.本人該当事項等Field, value)) { this.本人該当事項等Field = value; this.OnPropertyChanged("本人該当事項等"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 15)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ特例の計算 特例の計算
        {
            get { return this.特例の計算Field; }
            set { if (!object.ReferenceEquals(this.特例の計算Field, value)) { this.特例の計算Field = value; this.OnPropertyChanged("特例の計算"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 16)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ災害減免額等 災害減免額等
        {
            get { return this.災害減免額等Field; }
            set { if (!object.ReferenceEquals(this.災害減免額等Field, value)) { this.災害減免額等Field = value; this.OnPropertyChanged("災害減免額等"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 17)]
        [System.Runtime.Serialization.DataMember]
        public 申告書B_ダイアログ延納届出 延納届出
        {
            get { return this.延納届出Field; }
            set { if (!object.ReferenceEquals(this.延納届出Field, value)) { this.延納届出Field = value; this.OnPropertyChanged("延納届出"); } }
        }

        [System.Xml.Serialization.XmlElement(Order = 18)]
        [System.Runtime.Serialization.DataMember]
        public bool 雑損控除_災害減免額等_金額設定エラー
        {
            get { return this.雑損控除_災害減免額等_金額設定エラーField; }
            set { if (!object.Equals(this.雑損控除_災害減免額等_金額設定エラーField, value)) { this.雑損控除_災害減免額等_金額設定エラーField = value; this.OnPropertyChanged("雑損控除_災害減免額等_金額設定エラー"); } }
        }

        /// <summary>Gives each list of the dialog data its rows.</summary>
        public virtual void CreatePage()
        {
            申告書B.CreateList(this.所得内訳.所得内訳, this.所得内訳.所得内訳_totalDigits);
            申告書B.CreateList(this.社会保険料控除.社会保険料控除額, this.社会保険料控除.社会保険料控除額_totalDigits);
            申告書B.CreateList(this.小規模企業共済等掛金控除額.小規模企業共済等掛金控除額, this.小規模企業共済等掛金控除額.小規模企業共済等掛金控除額_totalDigits);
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
