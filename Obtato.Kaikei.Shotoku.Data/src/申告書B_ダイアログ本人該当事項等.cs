namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ本人該当事項等")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ本人該当事項等_V2_0))]
    [System.Runtime.Serialization.KnownType(typeof(申告書B_ダイアログ本人該当事項等_V2_0))]
    public class 申告書B_ダイアログ本人該当事項等 : global::System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書B_ダイアログ本人該当事項等本人該当事項 本人該当事項Field;
        
        private 申告書B_ダイアログ本人該当事項等配偶者 配偶者Field;
        
        private global::System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族> 扶養親族Field;
        
        private System.Nullable<decimal> 扶養控除_計Field;
        
        private System.Nullable<decimal> 扶養親族_障害者控除_計Field;
        
        private System.Nullable<decimal> 障害者控除額_合計Field;
        
        private bool 扶養親族一覧の出力Field;

        public 申告書B_ダイアログ本人該当事項等() {
            this.扶養親族Field = new global::System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族>();
            this.配偶者Field = new 申告書B_ダイアログ本人該当事項等配偶者();
            this.本人該当事項Field = new 申告書B_ダイアログ本人該当事項等本人該当事項();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ本人該当事項等本人該当事項 本人該当事項 {
            get {
                return this.本人該当事項Field;
            }
            set {
                if (((object)this.本人該当事項Field != (object)value)) {
                    this.本人該当事項Field = value;
                    this.OnPropertyChanged("本人該当事項");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ本人該当事項等配偶者 配偶者 {
            get {
                return this.配偶者Field;
            }
            set {
                if (((object)this.配偶者Field != (object)value)) {
                    this.配偶者Field = value;
                    this.OnPropertyChanged("配偶者");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("扶養親族", Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族> 扶養親族 {
            get {
                return this.扶養親族Field;
            }
            set {
                if (((object)this.扶養親族Field != (object)value)) {
                    this.扶養親族Field = value;
                    this.OnPropertyChanged("扶養親族");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 扶養控除_計 {
            get {
                return this.扶養控除_計Field;
            }
            set {
                System.Nullable<decimal> tmp_old = this.扶養控除_計Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue))) {
                    return;
                }
                this.扶養控除_計Field = value;
                this.OnPropertyChanged("扶養控除_計");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 扶養親族_障害者控除_計 {
            get {
                return this.扶養親族_障害者控除_計Field;
            }
            set {
                System.Nullable<decimal> tmp_old = this.扶養親族_障害者控除_計Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue))) {
                    return;
                }
                this.扶養親族_障害者控除_計Field = value;
                this.OnPropertyChanged("扶養親族_障害者控除_計");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 障害者控除額_合計 {
            get {
                return this.障害者控除額_合計Field;
            }
            set {
                System.Nullable<decimal> tmp_old = this.障害者控除額_合計Field;
                System.Nullable<decimal> tmp_new = value;
                if (((tmp_old.GetValueOrDefault() == tmp_new.GetValueOrDefault())
                            && (tmp_old.HasValue == tmp_new.HasValue))) {
                    return;
                }
                this.障害者控除額_合計Field = value;
                this.OnPropertyChanged("障害者控除額_合計");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 扶養親族一覧の出力 {
            get {
                return this.扶養親族一覧の出力Field;
            }
            set {
                if ((this.扶養親族一覧の出力Field != value)) {
                    this.扶養親族一覧の出力Field = value;
                    this.OnPropertyChanged("扶養親族一覧の出力");
                }
            }
        }

        public virtual int 扶養控除_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 扶養親族_障害者控除_計_totalDigits {
            get {
                return 12;
            }
        }

        public virtual int 障害者控除額_合計_totalDigits {
            get {
                return 7;
            }
        }




        public virtual int 扶養控除_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 扶養親族_障害者控除_計_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 障害者控除額_合計_fractionDigits {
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

    }
}
