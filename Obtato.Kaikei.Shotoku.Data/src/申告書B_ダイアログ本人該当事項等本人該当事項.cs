namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ本人該当事項等本人該当事項")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ本人該当事項等本人該当事項_V5_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書B_ダイアログ本人該当事項等本人該当事項_V5_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(本人該当事項_V9))]
    [System.Runtime.Serialization.KnownType(typeof(本人該当事項_V9))]
    public class 申告書B_ダイアログ本人該当事項等本人該当事項 : global::System.ComponentModel.INotifyPropertyChanged {
        private bool 寡婦控除Field;
        
        private bool 特別の寡婦Field;
        
        private 申告書B_ダイアログ本人該当事項等本人該当事項要因 要因Field;
        
        private System.Nullable<decimal> 寡婦控除額Field;
        
        private bool 勤労学生控除Field;
        
        private string 学校名Field;
        
        private System.Nullable<decimal> 勤労学生控除額Field;
        
        private System.Nullable<decimal> 障害者控除額Field;
        
        private 障害者区分 障害者区分Field;
        
        private bool 寡婦控除_制御Field;
        
        private bool 特別の寡婦_制御Field;
        
        private bool 要因_制御Field;
        
        private bool 勤労学生控除_制御Field;
        
        private bool 学校名_制御Field;

        private bool 要因未選択エラーField;

        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 寡婦控除 {
            get {
                return this.寡婦控除Field;
            }
            set {
                if ((this.寡婦控除Field != value)) {
                    this.寡婦控除Field = value;
                    this.OnPropertyChanged("寡婦控除");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特別の寡婦 {
            get {
                return this.特別の寡婦Field;
            }
            set {
                if ((this.特別の寡婦Field != value)) {
                    this.特別の寡婦Field = value;
                    this.OnPropertyChanged("特別の寡婦");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ本人該当事項等本人該当事項要因 要因 {
            get {
                return this.要因Field;
            }
            set {
                if ((this.要因Field != value)) {
                    this.要因Field = value;
                    this.OnPropertyChanged("要因");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 寡婦控除額 {
            get {
                return this.寡婦控除額Field;
            }
            set {
                System.Nullable<decimal> tmp_old = this.寡婦控除額Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue))) {
                    return;
                }
                this.寡婦控除額Field = value;
                this.OnPropertyChanged("寡婦控除額");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 勤労学生控除 {
            get {
                return this.勤労学生控除Field;
            }
            set {
                if ((this.勤労学生控除Field != value)) {
                    this.勤労学生控除Field = value;
                    this.OnPropertyChanged("勤労学生控除");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 学校名 {
            get {
                return this.学校名Field;
            }
            set {
                if ((this.学校名Field != value)) {
                    this.学校名Field = value;
                    this.OnPropertyChanged("学校名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 勤労学生控除額 {
            get {
                return this.勤労学生控除額Field;
            }
            set {
                System.Nullable<decimal> tmp_old = this.勤労学生控除額Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue))) {
                    return;
                }
                this.勤労学生控除額Field = value;
                this.OnPropertyChanged("勤労学生控除額");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 障害者控除額 {
            get {
                return this.障害者控除額Field;
            }
            set {
                System.Nullable<decimal> tmp_old = this.障害者控除額Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue))) {
                    return;
                }
                this.障害者控除額Field = value;
                this.OnPropertyChanged("障害者控除額");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 障害者区分 障害者区分 {
            get {
                return this.障害者区分Field;
            }
            set {
                if ((this.障害者区分Field != value)) {
                    this.障害者区分Field = value;
                    this.OnPropertyChanged("障害者区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 寡婦控除_制御 {
            get {
                return this.寡婦控除_制御Field;
            }
            set {
                if ((this.寡婦控除_制御Field != value)) {
                    this.寡婦控除_制御Field = value;
                    this.OnPropertyChanged("寡婦控除_制御");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 特別の寡婦_制御 {
            get {
                return this.特別の寡婦_制御Field;
            }
            set {
                if ((this.特別の寡婦_制御Field != value)) {
                    this.特別の寡婦_制御Field = value;
                    this.OnPropertyChanged("特別の寡婦_制御");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 要因_制御 {
            get {
                return this.要因_制御Field;
            }
            set {
                if ((this.要因_制御Field != value)) {
                    this.要因_制御Field = value;
                    this.OnPropertyChanged("要因_制御");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 勤労学生控除_制御 {
            get {
                return this.勤労学生控除_制御Field;
            }
            set {
                if ((this.勤労学生控除_制御Field != value)) {
                    this.勤労学生控除_制御Field = value;
                    this.OnPropertyChanged("勤労学生控除_制御");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 学校名_制御 {
            get {
                return this.学校名_制御Field;
            }
            set {
                if ((this.学校名_制御Field != value)) {
                    this.学校名_制御Field = value;
                    this.OnPropertyChanged("学校名_制御");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 要因未選択エラー
        {
            get
            {
                return this.要因未選択エラーField;
            }
            set
            {
                if ((this.要因未選択エラーField != value))
                {
                    this.要因未選択エラーField = value;
                    this.OnPropertyChanged("要因未選択エラー");
                }
            }
        }

        public virtual int 寡婦控除額_totalDigits {
            get {
                return 6;
            }
        }

        

        public virtual int 学校名_totalDigits {
            get {
                return 24;
            }
        }

        public virtual int 勤労学生控除額_totalDigits {
            get {
                return 6;
            }
        }

        public virtual int 障害者控除額_totalDigits {
            get {
                return 6;
            }
        }




        public virtual int 寡婦控除額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 勤労学生控除額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 障害者控除額_fractionDigits {
            get {
                return 0;
            }
        }
            /// <summary>プロパティ値が変更したときに発生します。 </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>プロパティが変更したときに発生します。 </summary>
        public virtual void OnPropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public 本人該当事項_V9 AsV90() {
            return this as 本人該当事項_V9;
        }
    }
}
