using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
    
    
    /// <summary>
    ///収支内訳書（一般用）1ページのクラスです
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DataContract(Name = "収支内訳書_一般用Page1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    public class 収支内訳書_一般用Page1 : INotifyPropertyChanged {
        
        private 住所Type 住所_01Field;
        
        private 住所Type 住所_02Field;
        
        private 住所Type 事業所所在地_01Field;
        
        private 住所Type 事業所所在地_02Field;
        
        private 業種名Type 業種名Field;
        
        private 屋号Type 屋号Field;
        
        private フリガナType フリガナField;
        
        private 氏名Type 氏名Field;
        
        private 市外局番Type 電話番号_自宅_市外局番Field;
        
        private 市内局番Type 電話番号_自宅_市内局番Field;
        
        private 加入者番号Type 電話番号_自宅_加入者番号Field;
        
        private 市外局番Type 電話番号_事業所_市外局番Field;
        
        private 市内局番Type 電話番号_事業所_市内局番Field;
        
        private 加入者番号Type 電話番号_事業所_加入者番号Field;
        
        private 加入団体名Type 加入団体名Field;
        
        private 住所Type 依頼税理士等_事務所所在地_01Field;
        
        private 住所Type 依頼税理士等_事務所所在地_02Field;
        
        private 氏名Type 依頼税理士等_名称Field;
        
        private 市外局番Type 依頼税理士等_電話番号_市外局番Field;
        
        private 市内局番Type 依頼税理士等_電話番号_市内局番Field;
        
        private 加入者番号Type 依頼税理士等_電話番号_加入者番号Field;
        
        private string 事業主番号Field;
        
        private System.Nullable<decimal> 損益金額_01Field;
        
        private System.Nullable<decimal> 損益金額_02Field;
        
        private System.Nullable<decimal> 損益金額_03Field;
        
        private System.Nullable<decimal> 損益金額_04Field;
        
        private System.Nullable<decimal> 損益金額_05Field;
        
        private System.Nullable<decimal> 損益金額_06Field;
        
        private System.Nullable<decimal> 損益金額_07Field;
        
        private System.Nullable<decimal> 損益金額_08Field;
        
        private System.Nullable<decimal> 損益金額_09Field;
        
        private System.Nullable<decimal> 損益金額_10Field;
        
        private System.Nullable<decimal> 損益金額_11Field;
        
        private System.Nullable<decimal> 損益金額_12Field;
        
        private System.Nullable<decimal> 損益金額_13Field;
        
        private bool 損益金額_13_BizチェックField;
        
        private System.Nullable<decimal> 損益金額_14Field;
        
        private System.Nullable<decimal> 損益金額_15Field;
        
        private System.Nullable<decimal> 損益金額_16Field;
        
        private System.Nullable<decimal> 損益金額_イField;
        
        private System.Nullable<decimal> 損益金額_ロField;
        
        private System.Nullable<decimal> 損益金額_ハField;
        
        private System.Nullable<decimal> 損益金額_ニField;
        
        private System.Nullable<decimal> 損益金額_ホField;
        
        private System.Nullable<decimal> 損益金額_ヘField;
        
        private System.Nullable<decimal> 損益金額_トField;
        
        private System.Nullable<decimal> 損益金額_チField;
        
        private System.Nullable<decimal> 損益金額_リField;
        
        private System.Nullable<decimal> 損益金額_ヌField;
        
        private System.Nullable<decimal> 損益金額_ルField;
        
        private System.Nullable<decimal> 損益金額_ヲField;
        
        private System.Nullable<decimal> 損益金額_ワField;
        
        private System.Nullable<decimal> 損益金額_カField;
        
        private System.Nullable<decimal> 損益金額_ヨField;
        
        private System.Nullable<decimal> 損益金額_タField;
        
        private System.Nullable<decimal> 損益金額_レField;
        
        private System.Nullable<decimal> 損益金額_17Field;
        
        private System.Nullable<decimal> 損益金額_18Field;
        
        private System.Nullable<decimal> 損益金額_19Field;
        
        private System.Nullable<decimal> 損益金額_20Field;
        
        private bool 損益金額_20_BizチェックField;
        
        private System.Nullable<decimal> 損益金額_21Field;
        
        private 決算書項目名称Type 損益名称_ヲField;
        
        private 決算書項目名称Type 損益名称_ワField;
        
        private 決算書項目名称Type 損益名称_カField;
        
        private 決算書項目名称Type 損益名称_ヨField;
        
        private 決算書項目名称Type 損益名称_タField;
        
        private 決算書項目名称Type 損益名称_レField;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1給料賃金> 給料賃金Field;
        
        private System.Nullable<decimal> 給料賃金_その他人数Field;
        
        private System.Nullable<decimal> 給料賃金_従事月数_その他Field;
        
        private System.Nullable<decimal> 給料賃金_給料賃金_その他Field;
        
        private System.Nullable<decimal> 給料賃金_賞与_その他Field;
        
        private System.Nullable<decimal> 給料賃金_合計_その他Field;
        
        private System.Nullable<decimal> 給料賃金_源泉徴収税額_その他Field;
        
        private System.Nullable<decimal> 給料賃金_延べ従事月数Field;
        
        private System.Nullable<decimal> 給料賃金_給料賃金_計Field;
        
        private System.Nullable<decimal> 給料賃金_賞与_計Field;
        
        private System.Nullable<decimal> 給料賃金_合計_計Field;
        
        private System.Nullable<decimal> 給料賃金_源泉徴収税額_計Field;
        
        private System.Nullable<decimal> 給料賃金_収支内訳額_11Field;
        
        private System.Nullable<decimal> 給料賃金_収支内訳額_11_差額Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1税理士等の報酬> 税理士等の報酬Field;
        
        private System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1事業専従者> 事業専従者Field;
        
        private System.Nullable<decimal> 事業専従者_延べ従事月数Field;
        
        public 収支内訳書_一般用Page1() {
            this.事業専従者Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1事業専従者>();
            this.税理士等の報酬Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1税理士等の報酬>();
            this.給料賃金Field = new System.Collections.ObjectModel.ObservableCollection<収支内訳書_一般用Page1給料賃金>();
            this.損益名称_レField = new 決算書項目名称Type();
            this.損益名称_タField = new 決算書項目名称Type();
            this.損益名称_ヨField = new 決算書項目名称Type();
            this.損益名称_カField = new 決算書項目名称Type();
            this.損益名称_ワField = new 決算書項目名称Type();
            this.損益名称_ヲField = new 決算書項目名称Type();
            this.依頼税理士等_電話番号_加入者番号Field = new 加入者番号Type();
            this.依頼税理士等_電話番号_市内局番Field = new 市内局番Type();
            this.依頼税理士等_電話番号_市外局番Field = new 市外局番Type();
            this.依頼税理士等_名称Field = new 氏名Type();
            this.依頼税理士等_事務所所在地_02Field = new 住所Type();
            this.依頼税理士等_事務所所在地_01Field = new 住所Type();
            this.加入団体名Field = new 加入団体名Type();
            this.電話番号_事業所_加入者番号Field = new 加入者番号Type();
            this.電話番号_事業所_市内局番Field = new 市内局番Type();
            this.電話番号_事業所_市外局番Field = new 市外局番Type();
            this.電話番号_自宅_加入者番号Field = new 加入者番号Type();
            this.電話番号_自宅_市内局番Field = new 市内局番Type();
            this.電話番号_自宅_市外局番Field = new 市外局番Type();
            this.氏名Field = new 氏名Type();
            this.フリガナField = new フリガナType();
            this.屋号Field = new 屋号Type();
            this.業種名Field = new 業種名Type();
            this.事業所所在地_02Field = new 住所Type();
            this.事業所所在地_01Field = new 住所Type();
            this.住所_02Field = new 住所Type();
            this.住所_01Field = new 住所Type();
        }
        
        [XmlElement(Order=0)]
        [DataMember()]
        public 住所Type 住所_01 {
            get {
                return this.住所_01Field;
            }
            set {
                if ((住所_01Field != value)) {
                    this.住所_01Field = value;
                    this.OnPropertyChanged("住所_01");
                }
            }
        }
        
        [XmlElement(Order=1)]
        [DataMember()]
        public 住所Type 住所_02 {
            get {
                return this.住所_02Field;
            }
            set {
                if ((住所_02Field != value)) {
                    this.住所_02Field = value;
                    this.OnPropertyChanged("住所_02");
                }
            }
        }
        
        [XmlElement(Order=2)]
        [DataMember()]
        public 住所Type 事業所所在地_01 {
            get {
                return this.事業所所在地_01Field;
            }
            set {
                if ((事業所所在地_01Field != value)) {
                    this.事業所所在地_01Field = value;
                    this.OnPropertyChanged("事業所所在地_01");
                }
            }
        }
        
        [XmlElement(Order=3)]
        [DataMember()]
        public 住所Type 事業所所在地_02 {
            get {
                return this.事業所所在地_02Field;
            }
            set {
                if ((事業所所在地_02Field != value)) {
                    this.事業所所在地_02Field = value;
                    this.OnPropertyChanged("事業所所在地_02");
                }
            }
        }
        
        [XmlElement(Order=4)]
        [DataMember()]
        public 業種名Type 業種名 {
            get {
                return this.業種名Field;
            }
            set {
                if ((業種名Field != value)) {
                    this.業種名Field = value;
                    this.OnPropertyChanged("業種名");
                }
            }
        }
        
        [XmlElement(Order=5)]
        [DataMember()]
        public 屋号Type 屋号 {
            get {
                return this.屋号Field;
            }
            set {
                if ((屋号Field != value)) {
                    this.屋号Field = value;
                    this.OnPropertyChanged("屋号");
                }
            }
        }
        
        [XmlElement(Order=6)]
        [DataMember()]
        public フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((フリガナField != value)) {
                    this.フリガナField = value;
                    this.OnPropertyChanged("フリガナ");
                }
            }
        }
        
        [XmlElement(Order=7)]
        [DataMember()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((氏名Field != value)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [XmlElement(Order=8)]
        [DataMember()]
        public 市外局番Type 電話番号_自宅_市外局番 {
            get {
                return this.電話番号_自宅_市外局番Field;
            }
            set {
                if ((電話番号_自宅_市外局番Field != value)) {
                    this.電話番号_自宅_市外局番Field = value;
                    this.OnPropertyChanged("電話番号_自宅_市外局番");
                }
            }
        }
        
        [XmlElement(Order=9)]
        [DataMember()]
        public 市内局番Type 電話番号_自宅_市内局番 {
            get {
                return this.電話番号_自宅_市内局番Field;
            }
            set {
                if ((電話番号_自宅_市内局番Field != value)) {
                    this.電話番号_自宅_市内局番Field = value;
                    this.OnPropertyChanged("電話番号_自宅_市内局番");
                }
            }
        }
        
        [XmlElement(Order=10)]
        [DataMember()]
        public 加入者番号Type 電話番号_自宅_加入者番号 {
            get {
                return this.電話番号_自宅_加入者番号Field;
            }
            set {
                if ((電話番号_自宅_加入者番号Field != value)) {
                    this.電話番号_自宅_加入者番号Field = value;
                    this.OnPropertyChanged("電話番号_自宅_加入者番号");
                }
            }
        }
        
        [XmlElement(Order=11)]
        [DataMember()]
        public 市外局番Type 電話番号_事業所_市外局番 {
            get {
                return this.電話番号_事業所_市外局番Field;
            }
            set {
                if ((電話番号_事業所_市外局番Field != value)) {
                    this.電話番号_事業所_市外局番Field = value;
                    this.OnPropertyChanged("電話番号_事業所_市外局番");
                }
            }
        }
        
        [XmlElement(Order=12)]
        [DataMember()]
        public 市内局番Type 電話番号_事業所_市内局番 {
            get {
                return this.電話番号_事業所_市内局番Field;
            }
            set {
                if ((電話番号_事業所_市内局番Field != value)) {
                    this.電話番号_事業所_市内局番Field = value;
                    this.OnPropertyChanged("電話番号_事業所_市内局番");
                }
            }
        }
        
        [XmlElement(Order=13)]
        [DataMember()]
        public 加入者番号Type 電話番号_事業所_加入者番号 {
            get {
                return this.電話番号_事業所_加入者番号Field;
            }
            set {
                if ((電話番号_事業所_加入者番号Field != value)) {
                    this.電話番号_事業所_加入者番号Field = value;
                    this.OnPropertyChanged("電話番号_事業所_加入者番号");
                }
            }
        }
        
        [XmlElement(Order=14)]
        [DataMember()]
        public 加入団体名Type 加入団体名 {
            get {
                return this.加入団体名Field;
            }
            set {
                if ((加入団体名Field != value)) {
                    this.加入団体名Field = value;
                    this.OnPropertyChanged("加入団体名");
                }
            }
        }
        
        [XmlElement(Order=15)]
        [DataMember()]
        public 住所Type 依頼税理士等_事務所所在地_01 {
            get {
                return this.依頼税理士等_事務所所在地_01Field;
            }
            set {
                if ((依頼税理士等_事務所所在地_01Field != value)) {
                    this.依頼税理士等_事務所所在地_01Field = value;
                    this.OnPropertyChanged("依頼税理士等_事務所所在地_01");
                }
            }
        }
        
        [XmlElement(Order=16)]
        [DataMember()]
        public 住所Type 依頼税理士等_事務所所在地_02 {
            get {
                return this.依頼税理士等_事務所所在地_02Field;
            }
            set {
                if ((依頼税理士等_事務所所在地_02Field != value)) {
                    this.依頼税理士等_事務所所在地_02Field = value;
                    this.OnPropertyChanged("依頼税理士等_事務所所在地_02");
                }
            }
        }
        
        [XmlElement(Order=17)]
        [DataMember()]
        public 氏名Type 依頼税理士等_名称 {
            get {
                return this.依頼税理士等_名称Field;
            }
            set {
                if ((依頼税理士等_名称Field != value)) {
                    this.依頼税理士等_名称Field = value;
                    this.OnPropertyChanged("依頼税理士等_名称");
                }
            }
        }
        
        [XmlElement(Order=18)]
        [DataMember()]
        public 市外局番Type 依頼税理士等_電話番号_市外局番 {
            get {
                return this.依頼税理士等_電話番号_市外局番Field;
            }
            set {
                if ((依頼税理士等_電話番号_市外局番Field != value)) {
                    this.依頼税理士等_電話番号_市外局番Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_市外局番");
                }
            }
        }
        
        [XmlElement(Order=19)]
        [DataMember()]
        public 市内局番Type 依頼税理士等_電話番号_市内局番 {
            get {
                return this.依頼税理士等_電話番号_市内局番Field;
            }
            set {
                if ((依頼税理士等_電話番号_市内局番Field != value)) {
                    this.依頼税理士等_電話番号_市内局番Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_市内局番");
                }
            }
        }
        
        [XmlElement(Order=20)]
        [DataMember()]
        public 加入者番号Type 依頼税理士等_電話番号_加入者番号 {
            get {
                return this.依頼税理士等_電話番号_加入者番号Field;
            }
            set {
                if ((依頼税理士等_電話番号_加入者番号Field != value)) {
                    this.依頼税理士等_電話番号_加入者番号Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_加入者番号");
                }
            }
        }
        
        [XmlElement(Order=21)]
        [DataMember()]
        public string 事業主番号 {
            get {
                return this.事業主番号Field;
            }
            set {
                if ((事業主番号Field != value)) {
                    this.事業主番号Field = value;
                    this.OnPropertyChanged("事業主番号");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=22)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_01 {
            get {
                return this.損益金額_01Field;
            }
            set {
                if ((損益金額_01Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_01Field.HasValue != value.HasValue)) {
                    this.損益金額_01Field = value;
                    this.OnPropertyChanged("損益金額_01");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=23)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_02 {
            get {
                return this.損益金額_02Field;
            }
            set {
                if ((損益金額_02Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_02Field.HasValue != value.HasValue)) {
                    this.損益金額_02Field = value;
                    this.OnPropertyChanged("損益金額_02");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=24)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_03 {
            get {
                return this.損益金額_03Field;
            }
            set {
                if ((損益金額_03Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_03Field.HasValue != value.HasValue)) {
                    this.損益金額_03Field = value;
                    this.OnPropertyChanged("損益金額_03");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=25)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_04 {
            get {
                return this.損益金額_04Field;
            }
            set {
                if ((損益金額_04Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_04Field.HasValue != value.HasValue)) {
                    this.損益金額_04Field = value;
                    this.OnPropertyChanged("損益金額_04");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=26)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_05 {
            get {
                return this.損益金額_05Field;
            }
            set {
                if ((損益金額_05Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_05Field.HasValue != value.HasValue)) {
                    this.損益金額_05Field = value;
                    this.OnPropertyChanged("損益金額_05");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=27)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_06 {
            get {
                return this.損益金額_06Field;
            }
            set {
                if ((損益金額_06Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_06Field.HasValue != value.HasValue)) {
                    this.損益金額_06Field = value;
                    this.OnPropertyChanged("損益金額_06");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=28)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_07 {
            get {
                return this.損益金額_07Field;
            }
            set {
                if ((損益金額_07Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_07Field.HasValue != value.HasValue)) {
                    this.損益金額_07Field = value;
                    this.OnPropertyChanged("損益金額_07");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=29)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_08 {
            get {
                return this.損益金額_08Field;
            }
            set {
                if ((損益金額_08Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_08Field.HasValue != value.HasValue)) {
                    this.損益金額_08Field = value;
                    this.OnPropertyChanged("損益金額_08");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=30)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_09 {
            get {
                return this.損益金額_09Field;
            }
            set {
                if ((損益金額_09Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_09Field.HasValue != value.HasValue)) {
                    this.損益金額_09Field = value;
                    this.OnPropertyChanged("損益金額_09");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=31)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_10 {
            get {
                return this.損益金額_10Field;
            }
            set {
                if ((損益金額_10Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_10Field.HasValue != value.HasValue)) {
                    this.損益金額_10Field = value;
                    this.OnPropertyChanged("損益金額_10");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=32)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_11 {
            get {
                return this.損益金額_11Field;
            }
            set {
                if ((損益金額_11Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_11Field.HasValue != value.HasValue)) {
                    this.損益金額_11Field = value;
                    this.OnPropertyChanged("損益金額_11");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=33)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_12 {
            get {
                return this.損益金額_12Field;
            }
            set {
                if ((損益金額_12Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_12Field.HasValue != value.HasValue)) {
                    this.損益金額_12Field = value;
                    this.OnPropertyChanged("損益金額_12");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=34)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_13 {
            get {
                return this.損益金額_13Field;
            }
            set {
                if ((損益金額_13Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_13Field.HasValue != value.HasValue)) {
                    this.損益金額_13Field = value;
                    this.OnPropertyChanged("損益金額_13");
                }
            }
        }
        
        [XmlElement(Order=35)]
        [DataMember()]
        public bool 損益金額_13_Bizチェック {
            get {
                return this.損益金額_13_BizチェックField;
            }
            set {
                if ((損益金額_13_BizチェックField != value)) {
                    this.損益金額_13_BizチェックField = value;
                    this.OnPropertyChanged("損益金額_13_Bizチェック");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=36)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_14 {
            get {
                return this.損益金額_14Field;
            }
            set {
                if ((損益金額_14Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_14Field.HasValue != value.HasValue)) {
                    this.損益金額_14Field = value;
                    this.OnPropertyChanged("損益金額_14");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=37)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_15 {
            get {
                return this.損益金額_15Field;
            }
            set {
                if ((損益金額_15Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_15Field.HasValue != value.HasValue)) {
                    this.損益金額_15Field = value;
                    this.OnPropertyChanged("損益金額_15");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=38)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_16 {
            get {
                return this.損益金額_16Field;
            }
            set {
                if ((損益金額_16Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_16Field.HasValue != value.HasValue)) {
                    this.損益金額_16Field = value;
                    this.OnPropertyChanged("損益金額_16");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=39)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_イ {
            get {
                return this.損益金額_イField;
            }
            set {
                if ((損益金額_イField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_イField.HasValue != value.HasValue)) {
                    this.損益金額_イField = value;
                    this.OnPropertyChanged("損益金額_イ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=40)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ロ {
            get {
                return this.損益金額_ロField;
            }
            set {
                if ((損益金額_ロField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ロField.HasValue != value.HasValue)) {
                    this.損益金額_ロField = value;
                    this.OnPropertyChanged("損益金額_ロ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=41)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ハ {
            get {
                return this.損益金額_ハField;
            }
            set {
                if ((損益金額_ハField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ハField.HasValue != value.HasValue)) {
                    this.損益金額_ハField = value;
                    this.OnPropertyChanged("損益金額_ハ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=42)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ニ {
            get {
                return this.損益金額_ニField;
            }
            set {
                if ((損益金額_ニField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ニField.HasValue != value.HasValue)) {
                    this.損益金額_ニField = value;
                    this.OnPropertyChanged("損益金額_ニ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=43)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ホ {
            get {
                return this.損益金額_ホField;
            }
            set {
                if ((損益金額_ホField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ホField.HasValue != value.HasValue)) {
                    this.損益金額_ホField = value;
                    this.OnPropertyChanged("損益金額_ホ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=44)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ヘ {
            get {
                return this.損益金額_ヘField;
            }
            set {
                if ((損益金額_ヘField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ヘField.HasValue != value.HasValue)) {
                    this.損益金額_ヘField = value;
                    this.OnPropertyChanged("損益金額_ヘ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=45)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ト {
            get {
                return this.損益金額_トField;
            }
            set {
                if ((損益金額_トField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_トField.HasValue != value.HasValue)) {
                    this.損益金額_トField = value;
                    this.OnPropertyChanged("損益金額_ト");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=46)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_チ {
            get {
                return this.損益金額_チField;
            }
            set {
                if ((損益金額_チField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_チField.HasValue != value.HasValue)) {
                    this.損益金額_チField = value;
                    this.OnPropertyChanged("損益金額_チ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=47)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_リ {
            get {
                return this.損益金額_リField;
            }
            set {
                if ((損益金額_リField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_リField.HasValue != value.HasValue)) {
                    this.損益金額_リField = value;
                    this.OnPropertyChanged("損益金額_リ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=48)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ヌ {
            get {
                return this.損益金額_ヌField;
            }
            set {
                if ((損益金額_ヌField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ヌField.HasValue != value.HasValue)) {
                    this.損益金額_ヌField = value;
                    this.OnPropertyChanged("損益金額_ヌ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=49)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ル {
            get {
                return this.損益金額_ルField;
            }
            set {
                if ((損益金額_ルField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ルField.HasValue != value.HasValue)) {
                    this.損益金額_ルField = value;
                    this.OnPropertyChanged("損益金額_ル");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=50)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ヲ {
            get {
                return this.損益金額_ヲField;
            }
            set {
                if ((損益金額_ヲField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ヲField.HasValue != value.HasValue)) {
                    this.損益金額_ヲField = value;
                    this.OnPropertyChanged("損益金額_ヲ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=51)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ワ {
            get {
                return this.損益金額_ワField;
            }
            set {
                if ((損益金額_ワField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ワField.HasValue != value.HasValue)) {
                    this.損益金額_ワField = value;
                    this.OnPropertyChanged("損益金額_ワ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=52)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_カ {
            get {
                return this.損益金額_カField;
            }
            set {
                if ((損益金額_カField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_カField.HasValue != value.HasValue)) {
                    this.損益金額_カField = value;
                    this.OnPropertyChanged("損益金額_カ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=53)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_ヨ {
            get {
                return this.損益金額_ヨField;
            }
            set {
                if ((損益金額_ヨField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_ヨField.HasValue != value.HasValue)) {
                    this.損益金額_ヨField = value;
                    this.OnPropertyChanged("損益金額_ヨ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=54)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_タ {
            get {
                return this.損益金額_タField;
            }
            set {
                if ((損益金額_タField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_タField.HasValue != value.HasValue)) {
                    this.損益金額_タField = value;
                    this.OnPropertyChanged("損益金額_タ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=55)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_レ {
            get {
                return this.損益金額_レField;
            }
            set {
                if ((損益金額_レField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_レField.HasValue != value.HasValue)) {
                    this.損益金額_レField = value;
                    this.OnPropertyChanged("損益金額_レ");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=56)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_17 {
            get {
                return this.損益金額_17Field;
            }
            set {
                if ((損益金額_17Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_17Field.HasValue != value.HasValue)) {
                    this.損益金額_17Field = value;
                    this.OnPropertyChanged("損益金額_17");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=57)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_18 {
            get {
                return this.損益金額_18Field;
            }
            set {
                if ((損益金額_18Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_18Field.HasValue != value.HasValue)) {
                    this.損益金額_18Field = value;
                    this.OnPropertyChanged("損益金額_18");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=58)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_19 {
            get {
                return this.損益金額_19Field;
            }
            set {
                if ((損益金額_19Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_19Field.HasValue != value.HasValue)) {
                    this.損益金額_19Field = value;
                    this.OnPropertyChanged("損益金額_19");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=59)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_20 {
            get {
                return this.損益金額_20Field;
            }
            set {
                if ((損益金額_20Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_20Field.HasValue != value.HasValue)) {
                    this.損益金額_20Field = value;
                    this.OnPropertyChanged("損益金額_20");
                }
            }
        }
        
        [XmlElement(Order=60)]
        [DataMember()]
        public bool 損益金額_20_Bizチェック {
            get {
                return this.損益金額_20_BizチェックField;
            }
            set {
                if ((損益金額_20_BizチェックField != value)) {
                    this.損益金額_20_BizチェックField = value;
                    this.OnPropertyChanged("損益金額_20_Bizチェック");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=61)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_21 {
            get {
                return this.損益金額_21Field;
            }
            set {
                if ((損益金額_21Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (損益金額_21Field.HasValue != value.HasValue)) {
                    this.損益金額_21Field = value;
                    this.OnPropertyChanged("損益金額_21");
                }
            }
        }
        
        [XmlElement(Order=62)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_ヲ {
            get {
                return this.損益名称_ヲField;
            }
            set {
                if ((損益名称_ヲField != value)) {
                    this.損益名称_ヲField = value;
                    this.OnPropertyChanged("損益名称_ヲ");
                }
            }
        }
        
        [XmlElement(Order=63)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_ワ {
            get {
                return this.損益名称_ワField;
            }
            set {
                if ((損益名称_ワField != value)) {
                    this.損益名称_ワField = value;
                    this.OnPropertyChanged("損益名称_ワ");
                }
            }
        }
        
        [XmlElement(Order=64)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_カ {
            get {
                return this.損益名称_カField;
            }
            set {
                if ((損益名称_カField != value)) {
                    this.損益名称_カField = value;
                    this.OnPropertyChanged("損益名称_カ");
                }
            }
        }
        
        [XmlElement(Order=65)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_ヨ {
            get {
                return this.損益名称_ヨField;
            }
            set {
                if ((損益名称_ヨField != value)) {
                    this.損益名称_ヨField = value;
                    this.OnPropertyChanged("損益名称_ヨ");
                }
            }
        }
        
        [XmlElement(Order=66)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_タ {
            get {
                return this.損益名称_タField;
            }
            set {
                if ((損益名称_タField != value)) {
                    this.損益名称_タField = value;
                    this.OnPropertyChanged("損益名称_タ");
                }
            }
        }
        
        [XmlElement(Order=67)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_レ {
            get {
                return this.損益名称_レField;
            }
            set {
                if ((損益名称_レField != value)) {
                    this.損益名称_レField = value;
                    this.OnPropertyChanged("損益名称_レ");
                }
            }
        }

        [XmlElement("給料賃金", Order=68)]
        [DataMember()]
        public ObservableCollection<収支内訳書_一般用Page1給料賃金> 給料賃金 {
            get {
                return this.給料賃金Field;
            }
            set {
                if ((this.給料賃金Field != value)) {
                    this.給料賃金Field = value;
                    this.OnPropertyChanged("給料賃金");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=69)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_その他人数 {
            get {
                return this.給料賃金_その他人数Field;
            }
            set {
                if ((給料賃金_その他人数Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_その他人数Field.HasValue != value.HasValue)) {
                    this.給料賃金_その他人数Field = value;
                    this.OnPropertyChanged("給料賃金_その他人数");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=70)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_従事月数_その他 {
            get {
                return this.給料賃金_従事月数_その他Field;
            }
            set {
                if ((給料賃金_従事月数_その他Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_従事月数_その他Field.HasValue != value.HasValue)) {
                    this.給料賃金_従事月数_その他Field = value;
                    this.OnPropertyChanged("給料賃金_従事月数_その他");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=71)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_給料賃金_その他 {
            get {
                return this.給料賃金_給料賃金_その他Field;
            }
            set {
                if ((給料賃金_給料賃金_その他Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_給料賃金_その他Field.HasValue != value.HasValue)) {
                    this.給料賃金_給料賃金_その他Field = value;
                    this.OnPropertyChanged("給料賃金_給料賃金_その他");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=72)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_賞与_その他 {
            get {
                return this.給料賃金_賞与_その他Field;
            }
            set {
                if ((給料賃金_賞与_その他Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_賞与_その他Field.HasValue != value.HasValue)) {
                    this.給料賃金_賞与_その他Field = value;
                    this.OnPropertyChanged("給料賃金_賞与_その他");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=73)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_合計_その他 {
            get {
                return this.給料賃金_合計_その他Field;
            }
            set {
                if ((給料賃金_合計_その他Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_合計_その他Field.HasValue != value.HasValue)) {
                    this.給料賃金_合計_その他Field = value;
                    this.OnPropertyChanged("給料賃金_合計_その他");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=74)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_源泉徴収税額_その他 {
            get {
                return this.給料賃金_源泉徴収税額_その他Field;
            }
            set {
                if ((給料賃金_源泉徴収税額_その他Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_源泉徴収税額_その他Field.HasValue != value.HasValue)) {
                    this.給料賃金_源泉徴収税額_その他Field = value;
                    this.OnPropertyChanged("給料賃金_源泉徴収税額_その他");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=75)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_延べ従事月数 {
            get {
                return this.給料賃金_延べ従事月数Field;
            }
            set {
                if ((給料賃金_延べ従事月数Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_延べ従事月数Field.HasValue != value.HasValue)) {
                    this.給料賃金_延べ従事月数Field = value;
                    this.OnPropertyChanged("給料賃金_延べ従事月数");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=76)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_給料賃金_計 {
            get {
                return this.給料賃金_給料賃金_計Field;
            }
            set {
                if ((給料賃金_給料賃金_計Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_給料賃金_計Field.HasValue != value.HasValue)) {
                    this.給料賃金_給料賃金_計Field = value;
                    this.OnPropertyChanged("給料賃金_給料賃金_計");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=77)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_賞与_計 {
            get {
                return this.給料賃金_賞与_計Field;
            }
            set {
                if ((給料賃金_賞与_計Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_賞与_計Field.HasValue != value.HasValue)) {
                    this.給料賃金_賞与_計Field = value;
                    this.OnPropertyChanged("給料賃金_賞与_計");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=78)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_合計_計 {
            get {
                return this.給料賃金_合計_計Field;
            }
            set {
                if ((給料賃金_合計_計Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_合計_計Field.HasValue != value.HasValue)) {
                    this.給料賃金_合計_計Field = value;
                    this.OnPropertyChanged("給料賃金_合計_計");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=79)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_源泉徴収税額_計 {
            get {
                return this.給料賃金_源泉徴収税額_計Field;
            }
            set {
                if ((給料賃金_源泉徴収税額_計Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_源泉徴収税額_計Field.HasValue != value.HasValue)) {
                    this.給料賃金_源泉徴収税額_計Field = value;
                    this.OnPropertyChanged("給料賃金_源泉徴収税額_計");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=80)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_収支内訳額_11 {
            get {
                return this.給料賃金_収支内訳額_11Field;
            }
            set {
                if ((給料賃金_収支内訳額_11Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_収支内訳額_11Field.HasValue != value.HasValue)) {
                    this.給料賃金_収支内訳額_11Field = value;
                    this.OnPropertyChanged("給料賃金_収支内訳額_11");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=81)]
        [DataMember()]
        public System.Nullable<decimal> 給料賃金_収支内訳額_11_差額 {
            get {
                return this.給料賃金_収支内訳額_11_差額Field;
            }
            set {
                if ((給料賃金_収支内訳額_11_差額Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (給料賃金_収支内訳額_11_差額Field.HasValue != value.HasValue)) {
                    this.給料賃金_収支内訳額_11_差額Field = value;
                    this.OnPropertyChanged("給料賃金_収支内訳額_11_差額");
                }
            }
        }

        [XmlElement("税理士等の報酬", Order=82)]
        [DataMember()]
        public ObservableCollection<収支内訳書_一般用Page1税理士等の報酬> 税理士等の報酬 {
            get {
                return this.税理士等の報酬Field;
            }
            set {
                if ((this.税理士等の報酬Field != value)) {
                    this.税理士等の報酬Field = value;
                    this.OnPropertyChanged("税理士等の報酬");
                }
            }
        }

        [XmlElement("事業専従者", Order=83)]
        [DataMember()]
        public ObservableCollection<収支内訳書_一般用Page1事業専従者> 事業専従者 {
            get {
                return this.事業専従者Field;
            }
            set {
                if ((this.事業専従者Field != value)) {
                    this.事業専従者Field = value;
                    this.OnPropertyChanged("事業専従者");
                }
            }
        }
        
        [XmlElement(IsNullable=true, Order=84)]
        [DataMember()]
        public System.Nullable<decimal> 事業専従者_延べ従事月数 {
            get {
                return this.事業専従者_延べ従事月数Field;
            }
            set {
                if ((事業専従者_延べ従事月数Field.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (事業専従者_延べ従事月数Field.HasValue != value.HasValue)) {
                    this.事業専従者_延べ従事月数Field = value;
                    this.OnPropertyChanged("事業専従者_延べ従事月数");
                }
            }
        }
        
        public virtual int 事業主番号_totalDigits {
            get {
                return 8;
            }
        }
        
        public virtual int 損益金額_01_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_02_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_03_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_04_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_05_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_06_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_07_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_08_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_09_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_10_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_11_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_12_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_13_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_14_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_15_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_16_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_イ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ロ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ハ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ニ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ホ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ヘ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ト_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_チ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_リ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ヌ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ル_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ヲ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ワ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_カ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_ヨ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_タ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_レ_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_17_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_18_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_19_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_20_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_21_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 給料賃金_その他人数_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 給料賃金_従事月数_その他_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 給料賃金_給料賃金_その他_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 給料賃金_賞与_その他_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 給料賃金_合計_その他_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_その他_totalDigits {
            get {
                return 11;
            }
        }
        
        public virtual int 給料賃金_延べ従事月数_totalDigits {
            get {
                return 4;
            }
        }
        
        public virtual int 給料賃金_給料賃金_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_賞与_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_合計_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_計_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_収支内訳額_11_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 給料賃金_収支内訳額_11_差額_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 税理士等の報酬_totalDigits {
            get {
                return 2;
            }
        }
        
        public virtual int 事業専従者_totalDigits {
            get {
                return 3;
            }
        }
        
        public virtual int 事業専従者_延べ従事月数_totalDigits {
            get {
                return 4;
            }
        }
        
        public virtual int 損益金額_01_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_02_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_03_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_04_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_05_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_06_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_07_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_08_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_09_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_10_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_11_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_12_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_13_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_14_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_15_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_16_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_イ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ロ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ハ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ニ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ホ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ヘ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ト_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_チ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_リ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ヌ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ル_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ヲ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ワ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_カ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_ヨ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_タ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_レ_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_17_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_18_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_19_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_20_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_21_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_その他人数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_従事月数_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_給料賃金_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_賞与_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_合計_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_その他_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_延べ従事月数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_給料賃金_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_賞与_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_合計_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_源泉徴収税額_計_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_収支内訳額_11_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 給料賃金_収支内訳額_11_差額_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 事業専従者_延べ従事月数_fractionDigits {
            get {
                return 0;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
