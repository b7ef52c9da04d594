namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BIryouhi")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BIryouhi_V7_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BIryouhi_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BIryouhi_V7_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BIryouhi_V9))]

    public class 申告書BIryouhi : System.ComponentModel.INotifyPropertyChanged {
        
        private 住所Type 住所_上段Field;
        
        private 住所Type 住所_下段Field;
        
        private B表氏名Type 名前Field;
        
        private System.Nullable<decimal> 年分Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BIryouhi明細> 明細Field;
        
        private System.Nullable<decimal> a_合計_支払った医療費Field;
        
        private System.Nullable<decimal> b_合計_左のうち生命保険や社会保険で補てんされる金額Field;
        
        private System.Nullable<decimal> a_支払った医療費Field;
        
        private System.Nullable<decimal> b_保険金などで補てんされる金額Field;
        
        private System.Nullable<decimal> c_差引金額Field;
        
        private System.Nullable<decimal> d_所得金額の合計額Field;
        
        private System.Nullable<decimal> e_005DField;
        
        private System.Nullable<decimal> f_Eと10万円のいずれか少ないほうの金額Field;
        
        private System.Nullable<decimal> g_医療費控除額Field;
        
        public 申告書BIryouhi() {
            this.明細Field = new System.Collections.ObjectModel.ObservableCollection<申告書BIryouhi明細>();
            this.名前Field = new B表氏名Type();
            this.住所_下段Field = new 住所Type();
            this.住所_上段Field = new 住所Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_上段 {
            get {
                return this.住所_上段Field;
            }
            set {
                if ((this.住所_上段Field != null)) {
                    if ((object.ReferenceEquals(this.住所_上段Field, value) != true)) {
                        this.住所_上段Field = value;
                        this.OnPropertyChanged("住所_上段");
                    }
                }
                else {
                    this.住所_上段Field = value;
                    this.OnPropertyChanged("住所_上段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_下段 {
            get {
                return this.住所_下段Field;
            }
            set {
                if ((this.住所_下段Field != null)) {
                    if ((object.ReferenceEquals(this.住所_下段Field, value) != true)) {
                        this.住所_下段Field = value;
                        this.OnPropertyChanged("住所_下段");
                    }
                }
                else {
                    this.住所_下段Field = value;
                    this.OnPropertyChanged("住所_下段");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 名前 {
            get {
                return this.名前Field;
            }
            set {
                if ((this.名前Field != null)) {
                    if ((object.ReferenceEquals(this.名前Field, value) != true)) {
                        this.名前Field = value;
                        this.OnPropertyChanged("名前");
                    }
                }
                else {
                    this.名前Field = value;
                    this.OnPropertyChanged("名前");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("明細", Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BIryouhi明細> 明細 {
            get {
                return this.明細Field;
            }
            set {
                if ((this.明細Field != null)) {
                    if ((object.ReferenceEquals(this.明細Field, value) != true)) {
                        this.明細Field = value;
                        this.OnPropertyChanged("明細");
                    }
                }
                else {
                    this.明細Field = value;
                    this.OnPropertyChanged("明細");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> A_合計_支払った医療費 {
            get {
                return this.a_合計_支払った医療費Field;
            }
            set {
                if ((this.a_合計_支払った医療費Field.Equals(value) != true)) {
                    this.a_合計_支払った医療費Field = value;
                    this.OnPropertyChanged("A_合計_支払った医療費");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> B_合計_左のうち生命保険や社会保険で補てんされる金額 {
            get {
                return this.b_合計_左のうち生命保険や社会保険で補てんされる金額Field;
            }
            set {
                if ((this.b_合計_左のうち生命保険や社会保険で補てんされる金額Field.Equals(value) != true)) {
                    this.b_合計_左のうち生命保険や社会保険で補てんされる金額Field = value;
                    this.OnPropertyChanged("B_合計_左のうち生命保険や社会保険で補てんされる金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> A_支払った医療費 {
            get {
                return this.a_支払った医療費Field;
            }
            set {
                if ((this.a_支払った医療費Field.Equals(value) != true)) {
                    this.a_支払った医療費Field = value;
                    this.OnPropertyChanged("A_支払った医療費");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> B_保険金などで補てんされる金額 {
            get {
                return this.b_保険金などで補てんされる金額Field;
            }
            set {
                if ((this.b_保険金などで補てんされる金額Field.Equals(value) != true)) {
                    this.b_保険金などで補てんされる金額Field = value;
                    this.OnPropertyChanged("B_保険金などで補てんされる金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> C_差引金額 {
            get {
                return this.c_差引金額Field;
            }
            set {
                if ((this.c_差引金額Field.Equals(value) != true)) {
                    this.c_差引金額Field = value;
                    this.OnPropertyChanged("C_差引金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> D_所得金額の合計額 {
            get {
                return this.d_所得金額の合計額Field;
            }
            set {
                if ((this.d_所得金額の合計額Field.Equals(value) != true)) {
                    this.d_所得金額の合計額Field = value;
                    this.OnPropertyChanged("D_所得金額の合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> E_005D {
            get {
                return this.e_005DField;
            }
            set {
                if ((this.e_005DField.Equals(value) != true)) {
                    this.e_005DField = value;
                    this.OnPropertyChanged("E_005D");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> F_Eと10万円のいずれか少ないほうの金額 {
            get {
                return this.f_Eと10万円のいずれか少ないほうの金額Field;
            }
            set {
                if ((this.f_Eと10万円のいずれか少ないほうの金額Field.Equals(value) != true)) {
                    this.f_Eと10万円のいずれか少ないほうの金額Field = value;
                    this.OnPropertyChanged("F_Eと10万円のいずれか少ないほうの金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> G_医療費控除額 {
            get {
                return this.g_医療費控除額Field;
            }
            set {
                if ((this.g_医療費控除額Field.Equals(value) != true)) {
                    this.g_医療費控除額Field = value;
                    this.OnPropertyChanged("G_医療費控除額");
                }
            }
        }
        
        public virtual int 年分_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 明細_totalDigits {
            get {
                return 300;
            }
        }
        
        public virtual int A_合計_支払った医療費_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int B_合計_左のうち生命保険や社会保険で補てんされる金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int A_支払った医療費_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int B_保険金などで補てんされる金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int C_差引金額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int D_所得金額の合計額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int E_005D_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int F_Eと10万円のいずれか少ないほうの金額_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int G_医療費控除額_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 年分_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int A_合計_支払った医療費_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int B_合計_左のうち生命保険や社会保険で補てんされる金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int A_支払った医療費_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int B_保険金などで補てんされる金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int C_差引金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int D_所得金額の合計額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int E_005D_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int F_Eと10万円のいずれか少ないほうの金額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int G_医療費控除額_fractionDigits {
            get {
                return 0;
            }
        }

#region INotifyPropertyChanged の実装
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string propertyName) {
			if (this.PropertyChanged != null) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
#endregion

        public 申告書BIryouhi_V7_0 AsV70() {
            return this as 申告書BIryouhi_V7_0;
        }
        
        public 申告書BIryouhi_V9 AsV90() {
            return this as 申告書BIryouhi_V9;
        }
        
        public void CreateMeisai() {
            if (this.明細 == null) {
                this.明細 = new System.Collections.ObjectModel.ObservableCollection<申告書BIryouhi明細>();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BIryouhi明細")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BIryouhi明細_V7_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BIryouhi明細_V7_0))]

    public class 申告書BIryouhi明細 : System.ComponentModel.INotifyPropertyChanged {
        
        private string orderField;
        
        private B表氏名Type 医療を受けた人Field;
        
        private 続柄Type 続柄Field;
        
        private string 住所Field;
        
        private string 名称Field;
        
        private string 治療内容Field;
        
        private System.Nullable<decimal> 支払った医療費Field;
        
        private System.Nullable<decimal> 左のうち生命保険や社会保険などで補てんされる金額Field;
        
        public 申告書BIryouhi明細() {
            this.続柄Field = new 続柄Type();
            this.医療を受けた人Field = new B表氏名Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Order {
            get {
                return this.orderField;
            }
            set {
                if ((this.orderField != value)) {
                    this.orderField = value;
                    this.OnPropertyChanged("Order");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表氏名Type 医療を受けた人 {
            get {
                return this.医療を受けた人Field;
            }
            set {
                if ((this.医療を受けた人Field != null)) {
                    if ((object.ReferenceEquals(this.医療を受けた人Field, value) != true)) {
                        this.医療を受けた人Field = value;
                        this.OnPropertyChanged("医療を受けた人");
                    }
                }
                else {
                    this.医療を受けた人Field = value;
                    this.OnPropertyChanged("医療を受けた人");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 続柄Type 続柄 {
            get {
                return this.続柄Field;
            }
            set {
                if ((this.続柄Field != null)) {
                    if ((object.ReferenceEquals(this.続柄Field, value) != true)) {
                        this.続柄Field = value;
                        this.OnPropertyChanged("続柄");
                    }
                }
                else {
                    this.続柄Field = value;
                    this.OnPropertyChanged("続柄");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((this.住所Field != value)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 名称 {
            get {
                return this.名称Field;
            }
            set {
                if ((this.名称Field != value)) {
                    this.名称Field = value;
                    this.OnPropertyChanged("名称");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 治療内容 {
            get {
                return this.治療内容Field;
            }
            set {
                if ((this.治療内容Field != value)) {
                    this.治療内容Field = value;
                    this.OnPropertyChanged("治療内容");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 支払った医療費 {
            get {
                return this.支払った医療費Field;
            }
            set {
                if ((this.支払った医療費Field.Equals(value) != true)) {
                    this.支払った医療費Field = value;
                    this.OnPropertyChanged("支払った医療費");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 左のうち生命保険や社会保険などで補てんされる金額 {
            get {
                return this.左のうち生命保険や社会保険などで補てんされる金額Field;
            }
            set {
                if ((this.左のうち生命保険や社会保険などで補てんされる金額Field.Equals(value) != true)) {
                    this.左のうち生命保険や社会保険などで補てんされる金額Field = value;
                    this.OnPropertyChanged("左のうち生命保険や社会保険などで補てんされる金額");
                }
            }
        }
        
        public virtual int 住所_totalDigits {
            get {
                return 60;
            }
        }
        
        public virtual int 名称_totalDigits {
            get {
                return 30;
            }
        }

#region INotifyPropertyChanged の実装
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string propertyName) {
			if (this.PropertyChanged != null) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
#endregion
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BIryouhi明細_V7_0")]

    public class 申告書BIryouhi明細_V7_0 : 申告書BIryouhi明細, System.ComponentModel.INotifyPropertyChanged {
        
        private int 医療費の区分Field;
        
        private bool 医療費の区分_診療治療Field;
        
        private bool 医療費の区分_介護保険サービスField;
        
        private bool 医療費の区分_医薬品購入Field;
        
        private bool 医療費の区分_その他の医療費Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int 医療費の区分 {
            get {
                return this.医療費の区分Field;
            }
            set {
                if ((this.医療費の区分Field != value)) {
                    this.医療費の区分Field = value;
                    this.OnPropertyChanged("医療費の区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 医療費の区分_診療治療 {
            get {
                return this.医療費の区分_診療治療Field;
            }
            set {
                if ((this.医療費の区分_診療治療Field != value)) {
                    this.医療費の区分_診療治療Field = value;
                    this.OnPropertyChanged("医療費の区分_診療治療");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 医療費の区分_介護保険サービス {
            get {
                return this.医療費の区分_介護保険サービスField;
            }
            set {
                if ((this.医療費の区分_介護保険サービスField != value)) {
                    this.医療費の区分_介護保険サービスField = value;
                    this.OnPropertyChanged("医療費の区分_介護保険サービス");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 医療費の区分_医薬品購入 {
            get {
                return this.医療費の区分_医薬品購入Field;
            }
            set {
                if ((this.医療費の区分_医薬品購入Field != value)) {
                    this.医療費の区分_医薬品購入Field = value;
                    this.OnPropertyChanged("医療費の区分_医薬品購入");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 医療費の区分_その他の医療費 {
            get {
                return this.医療費の区分_その他の医療費Field;
            }
            set {
                if ((this.医療費の区分_その他の医療費Field != value)) {
                    this.医療費の区分_その他の医療費Field = value;
                    this.OnPropertyChanged("医療費の区分_その他の医療費");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BIryouhi_V7_0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BIryouhi_V9))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BIryouhi_V9))]

    public class 申告書BIryouhi_V7_0 : 申告書BIryouhi, System.ComponentModel.INotifyPropertyChanged {
        
        private bool セルフメディケーション税制の適用を受けるField;
        
        private string 取組内容Field;
        
        private string 発行者名Field;
        
        private System.Nullable<decimal> 医療費通知_額Field;
        
        private System.Nullable<decimal> 医療費通知_支払った額Field;
        
        private System.Nullable<decimal> 医療費通知_補填される金額Field;
        
        private 医療費控除に関する警告 _warning;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool セルフメディケーション税制の適用を受ける {
            get {
                return this.セルフメディケーション税制の適用を受けるField;
            }
            set {
                if ((this.セルフメディケーション税制の適用を受けるField != value)) {
                    this.セルフメディケーション税制の適用を受けるField = value;
                    this.OnPropertyChanged("セルフメディケーション税制の適用を受ける");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 取組内容 {
            get {
                return this.取組内容Field;
            }
            set {
                if ((this.取組内容Field != value)) {
                    this.取組内容Field = value;
                    this.OnPropertyChanged("取組内容");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 発行者名 {
            get {
                return this.発行者名Field;
            }
            set {
                if ((this.発行者名Field != value)) {
                    this.発行者名Field = value;
                    this.OnPropertyChanged("発行者名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 医療費通知_額 {
            get {
                return this.医療費通知_額Field;
            }
            set {
                if ((this.医療費通知_額Field.Equals(value) != true)) {
                    this.医療費通知_額Field = value;
                    this.OnPropertyChanged("医療費通知_額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 医療費通知_支払った額 {
            get {
                return this.医療費通知_支払った額Field;
            }
            set {
                if ((this.医療費通知_支払った額Field.Equals(value) != true)) {
                    this.医療費通知_支払った額Field = value;
                    this.OnPropertyChanged("医療費通知_支払った額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 医療費通知_補填される金額 {
            get {
                return this.医療費通知_補填される金額Field;
            }
            set {
                if ((this.医療費通知_補填される金額Field.Equals(value) != true)) {
                    this.医療費通知_補填される金額Field = value;
                    this.OnPropertyChanged("医療費通知_補填される金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IEnumerable<申告書BIryouhi明細_V7_0> 明細_V7_0 {
            get {
                if (this.明細 == null) {
                    yield break;
                }
                foreach (var original in this.明細) {
                    var cast = original as 申告書BIryouhi明細_V7_0;
                    if (cast != null) {
                        yield return cast;
                    }
                }
            }
        }
        
        public System.Collections.Generic.IEnumerable<申告書BIryouhi明細_V7_0> Enumセルフメディケーション税制の明細() {
            return System.Linq.Enumerable.Where(this.明細_V7_0, x => x.医療費の区分 == 0);
        }
        
        public System.Collections.Generic.IEnumerable<申告書BIryouhi明細_V7_0> Enum医療費控除の明細() {
            return System.Linq.Enumerable.Where(this.明細_V7_0, x => x.医療費の区分 != 0);
        }
        
        /// <summary>
        /// 医療費控除に関する警告を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public 医療費控除に関する警告 Warning {
            get {
                return this._warning;
            }
            set {
                if ((this._warning == value)) {
                    return;
                }
                this._warning = value;
                this.OnPropertyChanged("Warning");
                this.OnPropertyChanged("警告あり");
            }
        }
        
        /// <summary>
        /// 何らかの警告があるかどうかの判断を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool 警告あり {
            get {
                return (this.Warning != 医療費控除に関する警告.なし);
            }
        }
    }
}
