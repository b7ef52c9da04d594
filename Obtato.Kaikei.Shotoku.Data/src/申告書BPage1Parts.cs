using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;


#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name = "申告書BPage1その他")]
    [XmlInclude(typeof(Data.申告書BPage1その他_V9))]
    [KnownType(typeof(Data.申告書BPage1その他_V9))]
    public class 申告書BPage1その他 : INotifyPropertyChanged {
        
        private System.Nullable<decimal> 配偶者合計所得金額_44Field;
        
        private System.Nullable<decimal> 専従者給与合計額_45Field;

        private System.Nullable<decimal> 青色申告特別控除額_46Field;

        private bool 青色申告特別控除額_BizチェックField;
        
        private System.Nullable<decimal> 雑所得等の源泉徴収合計額_47Field;

        private System.Nullable<decimal> 未納付の源泉徴収税額_48Field;
        
        private System.Nullable<decimal> 本年分差引繰越損失額_49Field;

        private System.Nullable<decimal> 平均課税対象金額_50Field;

        private bool 平均課税対象金額_50_編集Field;

        private System.Nullable<decimal> 変動臨時所得金額_区分Field;

        private bool 変動臨時所得金額_区分_編集Field;

        private System.Nullable<decimal> 変動臨時所得金額_金額Field;

        private bool 変動臨時所得金額_金額_編集Field;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 配偶者合計所得金額_44 {
            get {
                return this.配偶者合計所得金額_44Field;
            }
            set {
                if ((this.配偶者合計所得金額_44Field.Equals(value) != true)) {
                    this.配偶者合計所得金額_44Field = value;
                    this.OnPropertyChanged("配偶者合計所得金額_44");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与合計額_45 {
            get {
                return this.専従者給与合計額_45Field;
            }
            set {
                if ((this.専従者給与合計額_45Field.Equals(value) != true)) {
                    this.専従者給与合計額_45Field = value;
                    this.OnPropertyChanged("専従者給与合計額_45");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 青色申告特別控除額_46 {
            get {
                return this.青色申告特別控除額_46Field;
            }
            set {
                if ((this.青色申告特別控除額_46Field.Equals(value) != true)) {
                    this.青色申告特別控除額_46Field = value;
                    this.OnPropertyChanged("青色申告特別控除額_46");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [DataMemberAttribute()]
        public bool 青色申告特別控除額_Bizチェック {
            get {
                return this.青色申告特別控除額_BizチェックField;
            }
            set {
                if ((this.青色申告特別控除額_BizチェックField.Equals(value) != true)) {
                    this.青色申告特別控除額_BizチェックField = value;
                    this.OnPropertyChanged("青色申告特別控除額_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 雑所得等の源泉徴収合計額_47 {
            get {
                return this.雑所得等の源泉徴収合計額_47Field;
            }
            set {
                if ((this.雑所得等の源泉徴収合計額_47Field.Equals(value) != true)) {
                    this.雑所得等の源泉徴収合計額_47Field = value;
                    this.OnPropertyChanged("雑所得等の源泉徴収合計額_47");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 未納付の源泉徴収税額_48 {
            get {
                return this.未納付の源泉徴収税額_48Field;
            }
            set {
                if ((this.未納付の源泉徴収税額_48Field.Equals(value) != true)) {
                    this.未納付の源泉徴収税額_48Field = value;
                    this.OnPropertyChanged("未納付の源泉徴収税額_48");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 本年分差引繰越損失額_49 {
            get {
                return this.本年分差引繰越損失額_49Field;
            }
            set {
                if ((this.本年分差引繰越損失額_49Field.Equals(value) != true)) {
                    this.本年分差引繰越損失額_49Field = value;
                    this.OnPropertyChanged("本年分差引繰越損失額_49");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 平均課税対象金額_50 {
            get {
                return this.平均課税対象金額_50Field;
            }
            set {
                if ((this.平均課税対象金額_50Field.Equals(value) != true)) {
                    this.平均課税対象金額_50Field = value;
                    this.OnPropertyChanged("平均課税対象金額_50");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [DataMemberAttribute()]
        public bool 平均課税対象金額_50_編集 {
            get {
                return this.平均課税対象金額_50_編集Field;
            }
            set {
                if ((this.平均課税対象金額_50_編集Field.Equals(value) != true)) {
                    this.平均課税対象金額_50_編集Field = value;
                    this.OnPropertyChanged("平均課税対象金額_50_編集");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 変動臨時所得金額_区分 {
            get {
                return this.変動臨時所得金額_区分Field;
            }
            set {
                if ((this.変動臨時所得金額_区分Field.Equals(value) != true)) {
                    this.変動臨時所得金額_区分Field = value;
                    this.OnPropertyChanged("変動臨時所得金額_区分");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [DataMemberAttribute()]
        public bool 変動臨時所得金額_区分_編集 {
            get {
                return this.変動臨時所得金額_区分_編集Field;
            }
            set {
                if ((this.変動臨時所得金額_区分_編集Field.Equals(value) != true)) {
                    this.変動臨時所得金額_区分_編集Field = value;
                    this.OnPropertyChanged("変動臨時所得金額_区分_編集");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 変動臨時所得金額_金額 {
            get {
                return this.変動臨時所得金額_金額Field;
            }
            set {
                if ((this.変動臨時所得金額_金額Field.Equals(value) != true)) {
                    this.変動臨時所得金額_金額Field = value;
                    this.OnPropertyChanged("変動臨時所得金額_金額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [DataMemberAttribute()]
        public bool 変動臨時所得金額_金額_編集 {
            get {
                return this.変動臨時所得金額_金額_編集Field;
            }
            set {
                if ((this.変動臨時所得金額_金額_編集Field.Equals(value) != true)) {
                    this.変動臨時所得金額_金額_編集Field = value;
                    this.OnPropertyChanged("変動臨時所得金額_金額_編集");
                }
            }
        }

        public virtual int 配偶者合計所得金額_44_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 専従者給与合計額_45_totalDigits
        {
            get
            {
                return 10;
            }
        }

        public virtual int 青色申告特別控除額_46_totalDigits
        {
            get
            {
                return 6;
            }
        }

        public virtual int 雑所得等の源泉徴収合計額_47_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 未納付の源泉徴収税額_48_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 本年分差引繰越損失額_49_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 平均課税対象金額_50_編集_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 変動臨時所得金額_区分_編集_totalDigits
        {
            get
            {
                return 1;
            }
        }

        public virtual int 変動臨時所得金額_金額_編集_totalDigits
        {
            get
            {
                return 9;
            }
        }

        public virtual int 配偶者合計所得金額_44_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        public virtual int 専従者給与合計額_45_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        public virtual int 青色申告特別控除額_46_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        public virtual int 雑所得等の源泉徴収合計額_47_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        public virtual int 未納付の源泉徴収税額_48_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        public virtual int 本年分差引繰越損失額_49_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public 申告書BPage1その他_V9 AsV90() {
            return this as 申告書BPage1その他_V9;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name = "申告書BPage1延納の届出")]
    public class 申告書BPage1延納の届出 : INotifyPropertyChanged {
        
        private System.Nullable<decimal> 期限内納付金額_52Field;
        
        private System.Nullable<decimal> 延納届出額_53Field;

        private bool 延納届出額_BizチェックField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 期限内納付金額_52 {
            get {
                return this.期限内納付金額_52Field;
            }
            set {
                if ((this.期限内納付金額_52Field.Equals(value) != true)) {
                    this.期限内納付金額_52Field = value;
                    this.OnPropertyChanged("期限内納付金額_52");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 延納届出額_53 {
            get {
                return this.延納届出額_53Field;
            }
            set {
                if ((this.延納届出額_53Field.Equals(value) != true)) {
                    this.延納届出額_53Field = value;
                    this.OnPropertyChanged("延納届出額_53");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMemberAttribute()]
        public bool 延納届出額_Bizチェック {
            get {
                return this.延納届出額_BizチェックField;
            }
            set {
                if ((this.延納届出額_BizチェックField.Equals(value) != true)) {
                    this.延納届出額_BizチェックField = value;
                    this.OnPropertyChanged("延納届出額_Bizチェック");
                }
            }
        }
        
        public virtual int 期限内納付金額_52_totalDigits
        {
            get
            {
                return 12;
            }
        }
        
        public virtual int 延納届出額_53_totalDigits
        {
            get
            {
                return 12;
            }
        }
        
        public virtual int 期限内納付金額_52_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        public virtual int 延納届出額_53_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name = "申告書BPage1OCR印刷オプション")]
    [XmlInclude(typeof(Data.申告書BPage1OCR印刷オプション_V2_0))]
    [KnownType(typeof(Data.申告書BPage1OCR印刷オプション_V12))]
    [XmlInclude(typeof(Data.申告書BPage1OCR印刷オプション_V12))]
    [KnownType(typeof(Data.申告書BPage1OCR印刷オプション_V2_0))]
    public class 申告書BPage1OCR印刷オプション : INotifyPropertyChanged {
        
        private bool 年度確定区分Field;
        
        private bool 住所Field;
        
        private bool 氏名Field;
        
        private bool 屋号Field;
        
        private bool 電話番号Field;
        
        private bool 番号Field;
        
        private bool 基礎控除額Field;
        
        private bool 予定納税額Field;
        
        private bool 種類Field;

        private bool 税理士名Field;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMemberAttribute()]
        public bool 年度確定区分 {
            get {
                return this.年度確定区分Field;
            }
            set {
                if ((this.年度確定区分Field.Equals(value) != true)) {
                    this.年度確定区分Field = value;
                    this.OnPropertyChanged("年度確定区分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMemberAttribute()]
        public bool 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((this.住所Field.Equals(value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMemberAttribute()]
        public bool 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((this.氏名Field.Equals(value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [DataMemberAttribute()]
        public bool 屋号 {
            get {
                return this.屋号Field;
            }
            set {
                if ((this.屋号Field.Equals(value) != true)) {
                    this.屋号Field = value;
                    this.OnPropertyChanged("屋号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [DataMemberAttribute()]
        public bool 電話番号 {
            get {
                return this.電話番号Field;
            }
            set {
                if ((this.電話番号Field.Equals(value) != true)) {
                    this.電話番号Field = value;
                    this.OnPropertyChanged("電話番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [DataMemberAttribute()]
        public bool 番号 {
            get {
                return this.番号Field;
            }
            set {
                if ((this.番号Field.Equals(value) != true)) {
                    this.番号Field = value;
                    this.OnPropertyChanged("番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [DataMemberAttribute()]
        public bool 基礎控除額 {
            get {
                return this.基礎控除額Field;
            }
            set {
                if ((this.基礎控除額Field.Equals(value) != true)) {
                    this.基礎控除額Field = value;
                    this.OnPropertyChanged("基礎控除額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [DataMemberAttribute()]
        public bool 予定納税額 {
            get {
                return this.予定納税額Field;
            }
            set {
                if ((this.予定納税額Field.Equals(value) != true)) {
                    this.予定納税額Field = value;
                    this.OnPropertyChanged("予定納税額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [DataMemberAttribute()]
        public bool 種類 {
            get {
                return this.種類Field;
            }
            set {
                if ((this.種類Field.Equals(value) != true)) {
                    this.種類Field = value;
                    this.OnPropertyChanged("種類");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [DataMemberAttribute()]
        public bool 税理士名 {
            get {
                return this.税理士名Field;
            }
            set {
                if ((this.税理士名Field.Equals(value) != true)) {
                    this.税理士名Field = value;
                    this.OnPropertyChanged("税理士名");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name = "申告書BPage1OCR印刷オプション_V2_0")]
    [XmlInclude(typeof(Data.申告書BPage1OCR印刷オプション_V12))]
    [KnownType(typeof(Data.申告書BPage1OCR印刷オプション_V12))]
    public class 申告書BPage1OCR印刷オプション_V2_0 : 申告書BPage1OCR印刷オプション, INotifyPropertyChanged {
        
        private bool 個人番号Field;
        
        public 申告書BPage1OCR印刷オプション_V2_0() {
            this.個人番号Field = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMemberAttribute()]
        public bool 個人番号 {
            get {
                return this.個人番号Field;
            }
            set {
                if ((this.個人番号Field.Equals(value) != true)) {
                    this.個人番号Field = value;
                    this.OnPropertyChanged("個人番号");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name = "申告書BPage1_V2_0")]
    [XmlInclude(typeof(Data.申告書BPage1_V5_0))]
    [XmlInclude(typeof(Data.申告書BPage1_V6_0))]
    [XmlInclude(typeof(Data.申告書BPage1_V10))]
    [XmlInclude(typeof(Data.申告書BPage1_V11))]
    [KnownType(typeof(Data.申告書BPage1_V5_0))]
    [KnownType(typeof(Data.申告書BPage1_V6_0))]
    [KnownType(typeof(Data.申告書BPage1_V10))]
    [KnownType(typeof(Data.申告書BPage1_V11))]
    public class 申告書BPage1_V2_0 : 申告書BPage1, INotifyPropertyChanged {
        
        private System.Nullable<申告書BPage1_V2_0種類> 種類Field;
        
        private bool 青色申告特別控除額_編集チェックField;
        
        private bool 勤労学生控除_BizチェックField;
        
        private bool 所得から差し引かれる金額_表示Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [DataMemberAttribute()]
        public System.Nullable<申告書BPage1_V2_0種類> 種類 {
            get {
                return this.種類Field;
            }
            set {
                if ((this.種類Field.Equals(value) != true)) {
                    this.種類Field = value;
                    this.OnPropertyChanged("種類");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMemberAttribute()]
        public bool 青色申告特別控除額_編集チェック {
            get {
                return this.青色申告特別控除額_編集チェックField;
            }
            set {
                if ((this.青色申告特別控除額_編集チェックField.Equals(value) != true)) {
                    this.青色申告特別控除額_編集チェックField = value;
                    this.OnPropertyChanged("青色申告特別控除額_編集チェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMemberAttribute()]
        public bool 勤労学生控除_Bizチェック {
            get {
                return this.勤労学生控除_BizチェックField;
            }
            set {
                if ((this.勤労学生控除_BizチェックField.Equals(value) != true)) {
                    this.勤労学生控除_BizチェックField = value;
                    this.OnPropertyChanged("勤労学生控除_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [DataMemberAttribute()]
        public bool 所得から差し引かれる金額_表示 {
            get {
                return this.所得から差し引かれる金額_表示Field;
            }
            set {
                if ((this.所得から差し引かれる金額_表示Field.Equals(value) != true)) {
                    this.所得から差し引かれる金額_表示Field = value;
                    this.OnPropertyChanged("所得から差し引かれる金額_表示");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name = "申告書BPage1_V5_0")]
    [XmlInclude(typeof(Data.申告書BPage1_V6_0))]
    [XmlInclude(typeof(Data.申告書BPage1_V10))]
    [XmlInclude(typeof(Data.申告書BPage1_V11))]
    [KnownType(typeof(Data.申告書BPage1_V6_0))]
    [KnownType(typeof(Data.申告書BPage1_V10))]
    [KnownType(typeof(Data.申告書BPage1_V11))]
    public class 申告書BPage1_V5_0 : 申告書BPage1_V2_0, INotifyPropertyChanged {
        
        private bool 性別_BizチェックField;
        
        private bool 国出Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMemberAttribute()]
        public bool 性別_Bizチェック {
            get {
                return this.性別_BizチェックField;
            }
            set {
                if ((this.性別_BizチェックField.Equals(value) != true)) {
                    this.性別_BizチェックField = value;
                    this.OnPropertyChanged("性別_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMemberAttribute()]
        public bool 国出 {
            get {
                return this.国出Field;
            }
            set {
                if ((this.国出Field.Equals(value) != true)) {
                    this.国出Field = value;
                    this.OnPropertyChanged("国出");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name = "申告書BPage1_V6_0")]
    [XmlInclude(typeof(Data.申告書BPage1_V11))]
    [XmlInclude(typeof(Data.申告書BPage1_V10))]
    [KnownType(typeof(Data.申告書BPage1_V10))]
    [KnownType(typeof(Data.申告書BPage1_V11))]
    public class 申告書BPage1_V6_0 : 申告書BPage1_V5_0, INotifyPropertyChanged
    {
        private bool 個人番号_BizチェックField;

        private 申告書BPage1OCR印刷オプション_V2_0 oCR印刷オプション_V2Field;

        private 個人番号Type 個人番号Field;

        public 申告書BPage1_V6_0() {
            this.oCR印刷オプション_V2Field = new 申告書BPage1OCR印刷オプション_V2_0();
        }

        [XmlElementAttribute(Order = 0)]
        [DataMemberAttribute()]
        public bool 個人番号_Bizチェック {
            get
            {
                return this.個人番号_BizチェックField;
            }
            set
            {
                if ((this.個人番号_BizチェックField.Equals(value) != true))
                {
                    this.個人番号_BizチェックField = value;
                    this.OnPropertyChanged("個人番号_Bizチェック");
                }
            }
        }

        [XmlElementAttribute(Order = 1)]
        [DataMemberAttribute()]
        public 申告書BPage1OCR印刷オプション_V2_0 OCR印刷オプション_V2
        {
            get
            {
                return this.oCR印刷オプション_V2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.oCR印刷オプション_V2Field, value) != true))
                {
                    this.oCR印刷オプション_V2Field = value;
                    this.OnPropertyChanged("OCR印刷オプション_V2");
                }
            }
        }
        [XmlIgnore()]
        public 個人番号Type 個人番号
        {
            get
            {
                if ((this.個人番号Field == null))
                {
                    this.個人番号Field = new Data.個人番号Type();
                    this.個人番号Field.PropertyChanged
            += new System.ComponentModel.PropertyChangedEventHandler(
            (object o, System.ComponentModel.PropertyChangedEventArgs e) =>
            {
                this.OnPropertyChanged("個人番号");
            });
                }
                return this.個人番号Field;
            }
        }
    }
}
