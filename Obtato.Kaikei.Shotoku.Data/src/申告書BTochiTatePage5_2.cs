namespace Obtato.Kaikei.Shotoku.Data
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Linq;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage5相続人明細")]
    public class 申告書BTochiTatePage5相続人明細 : System.ComponentModel.INotifyPropertyChanged {
        
        private フリガナType 居住用家屋取得相続人_フリガナField;
        
        private 氏名Type 居住用家屋取得相続人_氏名Field;
        
        private 住所Type 居住用家屋取得相続人_住所Field;
        
        private System.Nullable<decimal> 相続の開始の時の持分A_家屋_分子Field;
        
        private System.Nullable<decimal> 相続の開始の時の持分A_家屋_分母Field;
        
        private System.Nullable<decimal> 相続の開始の時の持分B_敷地等_分子Field;
        
        private System.Nullable<decimal> 相続の開始の時の持分B_敷地等_分母Field;
        
        private System.Nullable<decimal> 相続の開始の時の持分C_敷地等_分子Field;
        
        private System.Nullable<decimal> 相続の開始の時の持分C_敷地等_分母Field;
        
        private System.Nullable<System.DateTime> 譲渡年月日Field;
        
        private System.Nullable<decimal> 譲渡の対価の額Field;
        
        public 申告書BTochiTatePage5相続人明細() {
            this.居住用家屋取得相続人_住所Field = new 住所Type();
            this.居住用家屋取得相続人_氏名Field = new 氏名Type();
            this.居住用家屋取得相続人_フリガナField = new フリガナType();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public フリガナType 居住用家屋取得相続人_フリガナ {
            get {
                return this.居住用家屋取得相続人_フリガナField;
            }
            set {
                if ((object.ReferenceEquals(this.居住用家屋取得相続人_フリガナField, value) != true)) {
                    this.居住用家屋取得相続人_フリガナField = value;
                    this.OnPropertyChanged("居住用家屋取得相続人_フリガナ");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 居住用家屋取得相続人_氏名 {
            get {
                return this.居住用家屋取得相続人_氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.居住用家屋取得相続人_氏名Field, value) != true)) {
                    this.居住用家屋取得相続人_氏名Field = value;
                    this.OnPropertyChanged("居住用家屋取得相続人_氏名");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 居住用家屋取得相続人_住所 {
            get {
                return this.居住用家屋取得相続人_住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.居住用家屋取得相続人_住所Field, value) != true)) {
                    this.居住用家屋取得相続人_住所Field = value;
                    this.OnPropertyChanged("居住用家屋取得相続人_住所");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 相続の開始の時の持分A_家屋_分子 {
            get {
                return this.相続の開始の時の持分A_家屋_分子Field;
            }
            set {
                if ((this.相続の開始の時の持分A_家屋_分子Field.Equals(value) != true)) {
                    this.相続の開始の時の持分A_家屋_分子Field = value;
                    this.OnPropertyChanged("相続の開始の時の持分A_家屋_分子");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 相続の開始の時の持分A_家屋_分母 {
            get {
                return this.相続の開始の時の持分A_家屋_分母Field;
            }
            set {
                if ((this.相続の開始の時の持分A_家屋_分母Field.Equals(value) != true)) {
                    this.相続の開始の時の持分A_家屋_分母Field = value;
                    this.OnPropertyChanged("相続の開始の時の持分A_家屋_分母");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 相続の開始の時の持分B_敷地等_分子 {
            get {
                return this.相続の開始の時の持分B_敷地等_分子Field;
            }
            set {
                if ((this.相続の開始の時の持分B_敷地等_分子Field.Equals(value) != true)) {
                    this.相続の開始の時の持分B_敷地等_分子Field = value;
                    this.OnPropertyChanged("相続の開始の時の持分B_敷地等_分子");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 相続の開始の時の持分B_敷地等_分母 {
            get {
                return this.相続の開始の時の持分B_敷地等_分母Field;
            }
            set {
                if ((this.相続の開始の時の持分B_敷地等_分母Field.Equals(value) != true)) {
                    this.相続の開始の時の持分B_敷地等_分母Field = value;
                    this.OnPropertyChanged("相続の開始の時の持分B_敷地等_分母");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 相続の開始の時の持分C_敷地等_分子 {
            get {
                return this.相続の開始の時の持分C_敷地等_分子Field;
            }
            set {
                if ((this.相続の開始の時の持分C_敷地等_分子Field.Equals(value) != true)) {
                    this.相続の開始の時の持分C_敷地等_分子Field = value;
                    this.OnPropertyChanged("相続の開始の時の持分C_敷地等_分子");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 相続の開始の時の持分C_敷地等_分母 {
            get {
                return this.相続の開始の時の持分C_敷地等_分母Field;
            }
            set {
                if ((this.相続の開始の時の持分C_敷地等_分母Field.Equals(value) != true)) {
                    this.相続の開始の時の持分C_敷地等_分母Field = value;
                    this.OnPropertyChanged("相続の開始の時の持分C_敷地等_分母");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> 譲渡年月日 {
            get {
                return this.譲渡年月日Field;
            }
            set {
                if ((this.譲渡年月日Field.Equals(value) != true)) {
                    this.譲渡年月日Field = value;
                    this.OnPropertyChanged("譲渡年月日");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡の対価の額 {
            get {
                return this.譲渡の対価の額Field;
            }
            set {
                if ((this.譲渡の対価の額Field.Equals(value) != true)) {
                    this.譲渡の対価の額Field = value;
                    this.OnPropertyChanged("譲渡の対価の額");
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
        
        public virtual int 相続の開始の時の持分A_家屋_分子_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 相続の開始の時の持分A_家屋_分母_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 相続の開始の時の持分B_敷地等_分子_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 相続の開始の時の持分B_敷地等_分母_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 相続の開始の時の持分C_敷地等_分子_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 相続の開始の時の持分C_敷地等_分母_totalDigits {
            get {
                return 7;
            }
        }
        
        public virtual int 譲渡の対価の額_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 相続の開始の時の持分A_家屋_分子_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 相続の開始の時の持分A_家屋_分母_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 相続の開始の時の持分B_敷地等_分子_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 相続の開始の時の持分B_敷地等_分母_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 相続の開始の時の持分C_敷地等_分子_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 相続の開始の時の持分C_敷地等_分母_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 譲渡の対価の額_fractionDigits {
            get {
                return 0;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage5_2")]
    public class 申告書BTochiTatePage5_2 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<建築物の位置関係等Type> 建築物の位置関係Field;
        
        private System.Nullable<decimal> 譲渡価額_合計Field;
        
        private System.Nullable<decimal> 譲渡価額_被相続人居住用家屋Field;
        
        private System.Nullable<decimal> 譲渡価額_左記以外の建築物Field;
        
        private System.Nullable<decimal> 譲渡価額_被相続人居住用家屋の敷地等Field;
        
        private System.Nullable<decimal> 取得費_合計Field;
        
        private System.Nullable<decimal> 取得費_被相続人居住用家屋Field;
        
        private System.Nullable<decimal> 取得費_左記以外の建築物Field;
        
        private System.Nullable<decimal> 取得費_被相続人居住用家屋の敷地等Field;
        
        private System.Nullable<decimal> 譲渡費用_合計Field;
        
        private System.Nullable<decimal> 譲渡費用_被相続人居住用家屋Field;
        
        private System.Nullable<decimal> 譲渡費用_左記以外の建築物Field;
        
        private System.Nullable<decimal> 譲渡費用_被相続人居住用家屋の敷地等Field;
        
        private System.Nullable<decimal> 差引金額_合計Field;
        
        private System.Nullable<decimal> 差引金額_被相続人居住用家屋Field;
        
        private System.Nullable<decimal> 差引金額_左記以外の建築物Field;
        
        private System.Nullable<decimal> 差引金額_被相続人居住用家屋の敷地等Field;
        
        private System.Nullable<decimal> 按分後の額_被相続人居住用家屋の敷地等Field;
        
        private System.Nullable<decimal> 按分後の額_左記以外の敷地等Field;
        
        private System.Nullable<decimal> 特別控除額_合計Field;
        
        private System.Nullable<decimal> 特別控除額_被相続人居住用家屋Field;
        
        private System.Nullable<decimal> 特別控除額_被相続人居住用家屋の敷地等Field;
        
        private System.Collections.ObjectModel.ObservableCollection<計算過程等その他Type> その他Field;
        
        public 申告書BTochiTatePage5_2() {
            this.その他Field = new System.Collections.ObjectModel.ObservableCollection<計算過程等その他Type>();
            this.建築物の位置関係Field = new System.Collections.ObjectModel.ObservableCollection<建築物の位置関係等Type>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("建築物の位置関係", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<建築物の位置関係等Type> 建築物の位置関係 {
            get {
                return this.建築物の位置関係Field;
            }
            set {
                if ((object.ReferenceEquals(this.建築物の位置関係Field, value) != true)) {
                    this.建築物の位置関係Field = value;
                    this.OnPropertyChanged("建築物の位置関係");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡価額_合計 {
            get {
                return this.譲渡価額_合計Field;
            }
            set {
                if ((this.譲渡価額_合計Field.Equals(value) != true)) {
                    this.譲渡価額_合計Field = value;
                    this.OnPropertyChanged("譲渡価額_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡価額_被相続人居住用家屋 {
            get {
                return this.譲渡価額_被相続人居住用家屋Field;
            }
            set {
                if ((this.譲渡価額_被相続人居住用家屋Field.Equals(value) != true)) {
                    this.譲渡価額_被相続人居住用家屋Field = value;
                    this.OnPropertyChanged("譲渡価額_被相続人居住用家屋");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡価額_左記以外の建築物 {
            get {
                return this.譲渡価額_左記以外の建築物Field;
            }
            set {
                if ((this.譲渡価額_左記以外の建築物Field.Equals(value) != true)) {
                    this.譲渡価額_左記以外の建築物Field = value;
                    this.OnPropertyChanged("譲渡価額_左記以外の建築物");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡価額_被相続人居住用家屋の敷地等 {
            get {
                return this.譲渡価額_被相続人居住用家屋の敷地等Field;
            }
            set {
                if ((this.譲渡価額_被相続人居住用家屋の敷地等Field.Equals(value) != true)) {
                    this.譲渡価額_被相続人居住用家屋の敷地等Field = value;
                    this.OnPropertyChanged("譲渡価額_被相続人居住用家屋の敷地等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得費_合計 {
            get {
                return this.取得費_合計Field;
            }
            set {
                if ((this.取得費_合計Field.Equals(value) != true)) {
                    this.取得費_合計Field = value;
                    this.OnPropertyChanged("取得費_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得費_被相続人居住用家屋 {
            get {
                return this.取得費_被相続人居住用家屋Field;
            }
            set {
                if ((this.取得費_被相続人居住用家屋Field.Equals(value) != true)) {
                    this.取得費_被相続人居住用家屋Field = value;
                    this.OnPropertyChanged("取得費_被相続人居住用家屋");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得費_左記以外の建築物 {
            get {
                return this.取得費_左記以外の建築物Field;
            }
            set {
                if ((this.取得費_左記以外の建築物Field.Equals(value) != true)) {
                    this.取得費_左記以外の建築物Field = value;
                    this.OnPropertyChanged("取得費_左記以外の建築物");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得費_被相続人居住用家屋の敷地等 {
            get {
                return this.取得費_被相続人居住用家屋の敷地等Field;
            }
            set {
                if ((this.取得費_被相続人居住用家屋の敷地等Field.Equals(value) != true)) {
                    this.取得費_被相続人居住用家屋の敷地等Field = value;
                    this.OnPropertyChanged("取得費_被相続人居住用家屋の敷地等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡費用_合計 {
            get {
                return this.譲渡費用_合計Field;
            }
            set {
                if ((this.譲渡費用_合計Field.Equals(value) != true)) {
                    this.譲渡費用_合計Field = value;
                    this.OnPropertyChanged("譲渡費用_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡費用_被相続人居住用家屋 {
            get {
                return this.譲渡費用_被相続人居住用家屋Field;
            }
            set {
                if ((this.譲渡費用_被相続人居住用家屋Field.Equals(value) != true)) {
                    this.譲渡費用_被相続人居住用家屋Field = value;
                    this.OnPropertyChanged("譲渡費用_被相続人居住用家屋");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡費用_左記以外の建築物 {
            get {
                return this.譲渡費用_左記以外の建築物Field;
            }
            set {
                if ((this.譲渡費用_左記以外の建築物Field.Equals(value) != true)) {
                    this.譲渡費用_左記以外の建築物Field = value;
                    this.OnPropertyChanged("譲渡費用_左記以外の建築物");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡費用_被相続人居住用家屋の敷地等 {
            get {
                return this.譲渡費用_被相続人居住用家屋の敷地等Field;
            }
            set {
                if ((this.譲渡費用_被相続人居住用家屋の敷地等Field.Equals(value) != true)) {
                    this.譲渡費用_被相続人居住用家屋の敷地等Field = value;
                    this.OnPropertyChanged("譲渡費用_被相続人居住用家屋の敷地等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_合計 {
            get {
                return this.差引金額_合計Field;
            }
            set {
                if ((this.差引金額_合計Field.Equals(value) != true)) {
                    this.差引金額_合計Field = value;
                    this.OnPropertyChanged("差引金額_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_被相続人居住用家屋 {
            get {
                return this.差引金額_被相続人居住用家屋Field;
            }
            set {
                if ((this.差引金額_被相続人居住用家屋Field.Equals(value) != true)) {
                    this.差引金額_被相続人居住用家屋Field = value;
                    this.OnPropertyChanged("差引金額_被相続人居住用家屋");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_左記以外の建築物 {
            get {
                return this.差引金額_左記以外の建築物Field;
            }
            set {
                if ((this.差引金額_左記以外の建築物Field.Equals(value) != true)) {
                    this.差引金額_左記以外の建築物Field = value;
                    this.OnPropertyChanged("差引金額_左記以外の建築物");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 差引金額_被相続人居住用家屋の敷地等 {
            get {
                return this.差引金額_被相続人居住用家屋の敷地等Field;
            }
            set {
                if ((this.差引金額_被相続人居住用家屋の敷地等Field.Equals(value) != true)) {
                    this.差引金額_被相続人居住用家屋の敷地等Field = value;
                    this.OnPropertyChanged("差引金額_被相続人居住用家屋の敷地等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 按分後の額_被相続人居住用家屋の敷地等 {
            get {
                return this.按分後の額_被相続人居住用家屋の敷地等Field;
            }
            set {
                if ((this.按分後の額_被相続人居住用家屋の敷地等Field.Equals(value) != true)) {
                    this.按分後の額_被相続人居住用家屋の敷地等Field = value;
                    this.OnPropertyChanged("按分後の額_被相続人居住用家屋の敷地等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 按分後の額_左記以外の敷地等 {
            get {
                return this.按分後の額_左記以外の敷地等Field;
            }
            set {
                if ((this.按分後の額_左記以外の敷地等Field.Equals(value) != true)) {
                    this.按分後の額_左記以外の敷地等Field = value;
                    this.OnPropertyChanged("按分後の額_左記以外の敷地等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特別控除額_合計 {
            get {
                return this.特別控除額_合計Field;
            }
            set {
                if ((this.特別控除額_合計Field.Equals(value) != true)) {
                    this.特別控除額_合計Field = value;
                    this.OnPropertyChanged("特別控除額_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特別控除額_被相続人居住用家屋 {
            get {
                return this.特別控除額_被相続人居住用家屋Field;
            }
            set {
                if ((this.特別控除額_被相続人居住用家屋Field.Equals(value) != true)) {
                    this.特別控除額_被相続人居住用家屋Field = value;
                    this.OnPropertyChanged("特別控除額_被相続人居住用家屋");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 特別控除額_被相続人居住用家屋の敷地等 {
            get {
                return this.特別控除額_被相続人居住用家屋の敷地等Field;
            }
            set {
                if ((this.特別控除額_被相続人居住用家屋の敷地等Field.Equals(value) != true)) {
                    this.特別控除額_被相続人居住用家屋の敷地等Field = value;
                    this.OnPropertyChanged("特別控除額_被相続人居住用家屋の敷地等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("その他", Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<計算過程等その他Type> その他 {
            get {
                return this.その他Field;
            }
            set {
                if ((object.ReferenceEquals(this.その他Field, value) != true)) {
                    this.その他Field = value;
                    this.OnPropertyChanged("その他");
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
        
        public virtual int 建築物の位置関係_totalDigits {
            get {
                return 15;
            }
        }
        
        public virtual int その他_totalDigits {
            get {
                return 12;
            }
        }
        
        private bool IsAllNull(params object[] values)
        {
        	if(values == null || values.Length == 0)
        		return true;
        	var array = values.Where(x => x != null);
        	if(array.Count() > 0)
        		return false;
        	return true;
        }
        
        private bool IsAllNullOrEmpty(params string[] values)
        {
        	if(values == null || values.Length == 0)
        		return true;
        	var array = values.Where(x => !string.IsNullOrEmpty(x));
        	if(array.Count() > 0)
        		return false;
        	return true;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEmpty {
            get {
                if(IsAllNull(
                    this.譲渡価額_合計
                  , this.譲渡価額_被相続人居住用家屋
                  , this.譲渡価額_左記以外の建築物
                  , this.譲渡価額_被相続人居住用家屋の敷地等
                  , this.取得費_合計
                  , this.取得費_被相続人居住用家屋
                  , this.取得費_左記以外の建築物
                  , this.取得費_被相続人居住用家屋の敷地等
                  , this.譲渡費用_合計
                  , this.譲渡費用_被相続人居住用家屋
                  , this.譲渡費用_左記以外の建築物
                  , this.譲渡費用_被相続人居住用家屋の敷地等
                  , this.差引金額_合計
                  , this.差引金額_被相続人居住用家屋
                  , this.差引金額_左記以外の建築物
                  , this.差引金額_被相続人居住用家屋の敷地等
                  , this.按分後の額_被相続人居住用家屋の敷地等
                  , this.按分後の額_左記以外の敷地等
                  , this.特別控除額_合計
                  , this.特別控除額_被相続人居住用家屋
                  , this.特別控除額_被相続人居住用家屋の敷地等
                ) == false) return false;
                foreach (var item in this.建築物の位置関係)
                {
                    if(IsAllNullOrEmpty(
                        item.Value
                    ) == false) return false;
                }
                foreach (var item in this.その他)
                {
                    if(IsAllNullOrEmpty(
                        item.Value
                    ) == false) return false;
                }
                return true;
        	}
        }
        
        public void CreateMeisai()
        {
            申告書B.CreateList(this.建築物の位置関係, 建築物の位置関係_totalDigits);
            申告書B.CreateList(this.その他, その他_totalDigits);
        }
    }
}
