namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [DataContract(Name="青色申告決算書_農業所得用Page1")]
    public class 青色申告決算書_農業所得用Page1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所Type 住所_01Field;
        
        private 住所Type 住所_02Field;
        
        private フリガナType フリガナField;
        
        private 氏名Type 氏名Field;
        
        private 業種名Type 業種名Field;
        
        private 屋号Type 農園名Field;
        
        private 市外局番Type 電話番号_自宅_市外局番Field;
        
        private 市内局番Type 電話番号_自宅_市内局番Field;
        
        private 加入者番号Type 電話番号_自宅_加入者番号Field;
        
        private 住所Type 依頼税理士等_事務所所在地_01Field;
        
        private 住所Type 依頼税理士等_事務所所在地_02Field;
        
        private 氏名Type 依頼税理士等_名称Field;
        
        private 市外局番Type 依頼税理士等_電話番号_市外局番Field;
        
        private 市内局番Type 依頼税理士等_電話番号_市内局番Field;
        
        private 加入者番号Type 依頼税理士等_電話番号_加入者番号Field;
        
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
        
        private System.Nullable<decimal> 損益金額_14Field;
        
        private System.Nullable<decimal> 損益金額_15Field;
        
        private System.Nullable<decimal> 損益金額_16Field;
        
        private System.Nullable<decimal> 損益金額_17Field;
        
        private System.Nullable<decimal> 損益金額_18Field;
        
        private System.Nullable<decimal> 損益金額_19Field;
        
        private System.Nullable<decimal> 損益金額_20Field;
        
        private bool 損益金額_20_BizチェックField;
        
        private System.Nullable<decimal> 損益金額_21Field;
        
        private System.Nullable<decimal> 損益金額_22Field;
        
        private System.Nullable<decimal> 損益金額_23Field;
        
        private System.Nullable<decimal> 損益金額_24Field;
        
        private System.Nullable<decimal> 損益金額_25Field;
        
        private System.Nullable<decimal> 損益金額_26Field;
        
        private System.Nullable<decimal> 損益金額_27Field;
        
        private System.Nullable<decimal> 損益金額_28Field;
        
        private System.Nullable<decimal> 損益金額_29Field;
        
        private System.Nullable<decimal> 損益金額_30Field;
        
        private System.Nullable<decimal> 損益金額_31Field;
        
        private System.Nullable<decimal> 損益金額_32Field;
        
        private System.Nullable<decimal> 損益金額_33Field;
        
        private System.Nullable<decimal> 損益金額_34Field;
        
        private System.Nullable<decimal> 損益金額_35Field;
        
        private System.Nullable<decimal> 損益金額_36Field;
        
        private System.Nullable<decimal> 損益金額_37Field;
        
        private System.Nullable<decimal> 損益金額_38Field;
        
        private System.Nullable<decimal> 損益金額_39Field;
        
        private System.Nullable<decimal> 損益金額_40Field;
        
        private System.Nullable<decimal> 損益金額_41Field;
        
        private System.Nullable<decimal> 損益金額_42Field;
        
        private System.Nullable<decimal> 損益金額_43Field;
        
        private System.Nullable<decimal> 損益金額_44Field;
        
        private System.Nullable<decimal> 損益金額_45Field;
        
        private System.Nullable<decimal> 損益金額_46Field;
        
        private System.Nullable<decimal> 損益金額_47Field;
        
        private bool 損益金額_47_BizチェックField;
        
        private System.Nullable<decimal> 損益金額_48Field;
        
        private System.Nullable<decimal> 損益金額_49Field;
        
        private 決算書項目名称Type 損益名称_26Field;
        
        private 決算書項目名称Type 損益名称_27Field;
        
        private 決算書項目名称Type 損益名称_28Field;
        
        private 決算書項目名称Type 損益名称_29Field;
        
        private 決算書項目名称Type 損益名称_38Field;
        
        private 決算書項目名称Type 損益名称_39Field;
        
        private 決算書項目名称Type 損益名称_43Field;
        
        private 決算書項目名称Type 損益名称_44Field;
        
        public 青色申告決算書_農業所得用Page1() {
            this.損益名称_44Field = new 決算書項目名称Type();
            this.損益名称_43Field = new 決算書項目名称Type();
            this.損益名称_39Field = new 決算書項目名称Type();
            this.損益名称_38Field = new 決算書項目名称Type();
            this.損益名称_29Field = new 決算書項目名称Type();
            this.損益名称_28Field = new 決算書項目名称Type();
            this.損益名称_27Field = new 決算書項目名称Type();
            this.損益名称_26Field = new 決算書項目名称Type();
            this.依頼税理士等_電話番号_加入者番号Field = new 加入者番号Type();
            this.依頼税理士等_電話番号_市内局番Field = new 市内局番Type();
            this.依頼税理士等_電話番号_市外局番Field = new 市外局番Type();
            this.依頼税理士等_名称Field = new 氏名Type();
            this.依頼税理士等_事務所所在地_02Field = new 住所Type();
            this.依頼税理士等_事務所所在地_01Field = new 住所Type();
            this.電話番号_自宅_加入者番号Field = new 加入者番号Type();
            this.電話番号_自宅_市内局番Field = new 市内局番Type();
            this.電話番号_自宅_市外局番Field = new 市外局番Type();
            this.農園名Field = new 屋号Type();
            this.業種名Field = new 業種名Type();
            this.氏名Field = new 氏名Type();
            this.フリガナField = new フリガナType();
            this.住所_02Field = new 住所Type();
            this.住所_01Field = new 住所Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMember()]
        public 住所Type 住所_01 {
            get {
                return this.住所_01Field;
            }
            set {
                if ((ReferenceEquals(this.住所_01Field, value) != true)) {
                    this.住所_01Field = value;
                    this.OnPropertyChanged("住所_01");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMember()]
        public 住所Type 住所_02 {
            get {
                return this.住所_02Field;
            }
            set {
                if ((ReferenceEquals(this.住所_02Field, value) != true)) {
                    this.住所_02Field = value;
                    this.OnPropertyChanged("住所_02");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMember()]
        public フリガナType フリガナ {
            get {
                return this.フリガナField;
            }
            set {
                if ((ReferenceEquals(this.フリガナField, value) != true)) {
                    this.フリガナField = value;
                    this.OnPropertyChanged("フリガナ");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [DataMember()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [DataMember()]
        public 業種名Type 業種名 {
            get {
                return this.業種名Field;
            }
            set {
                if ((ReferenceEquals(this.業種名Field, value) != true)) {
                    this.業種名Field = value;
                    this.OnPropertyChanged("業種名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [DataMember()]
        public 屋号Type 農園名 {
            get {
                return this.農園名Field;
            }
            set {
                if ((ReferenceEquals(this.農園名Field, value) != true)) {
                    this.農園名Field = value;
                    this.OnPropertyChanged("農園名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [DataMember()]
        public 市外局番Type 電話番号_自宅_市外局番 {
            get {
                return this.電話番号_自宅_市外局番Field;
            }
            set {
                if ((ReferenceEquals(this.電話番号_自宅_市外局番Field, value) != true)) {
                    this.電話番号_自宅_市外局番Field = value;
                    this.OnPropertyChanged("電話番号_自宅_市外局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [DataMember()]
        public 市内局番Type 電話番号_自宅_市内局番 {
            get {
                return this.電話番号_自宅_市内局番Field;
            }
            set {
                if ((ReferenceEquals(this.電話番号_自宅_市内局番Field, value) != true)) {
                    this.電話番号_自宅_市内局番Field = value;
                    this.OnPropertyChanged("電話番号_自宅_市内局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [DataMember()]
        public 加入者番号Type 電話番号_自宅_加入者番号 {
            get {
                return this.電話番号_自宅_加入者番号Field;
            }
            set {
                if ((ReferenceEquals(this.電話番号_自宅_加入者番号Field, value) != true)) {
                    this.電話番号_自宅_加入者番号Field = value;
                    this.OnPropertyChanged("電話番号_自宅_加入者番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [DataMember()]
        public 住所Type 依頼税理士等_事務所所在地_01 {
            get {
                return this.依頼税理士等_事務所所在地_01Field;
            }
            set {
                if ((ReferenceEquals(this.依頼税理士等_事務所所在地_01Field, value) != true)) {
                    this.依頼税理士等_事務所所在地_01Field = value;
                    this.OnPropertyChanged("依頼税理士等_事務所所在地_01");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [DataMember()]
        public 住所Type 依頼税理士等_事務所所在地_02 {
            get {
                return this.依頼税理士等_事務所所在地_02Field;
            }
            set {
                if ((ReferenceEquals(this.依頼税理士等_事務所所在地_02Field, value) != true)) {
                    this.依頼税理士等_事務所所在地_02Field = value;
                    this.OnPropertyChanged("依頼税理士等_事務所所在地_02");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [DataMember()]
        public 氏名Type 依頼税理士等_名称 {
            get {
                return this.依頼税理士等_名称Field;
            }
            set {
                if ((ReferenceEquals(this.依頼税理士等_名称Field, value) != true)) {
                    this.依頼税理士等_名称Field = value;
                    this.OnPropertyChanged("依頼税理士等_名称");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [DataMember()]
        public 市外局番Type 依頼税理士等_電話番号_市外局番 {
            get {
                return this.依頼税理士等_電話番号_市外局番Field;
            }
            set {
                if ((ReferenceEquals(this.依頼税理士等_電話番号_市外局番Field, value) != true)) {
                    this.依頼税理士等_電話番号_市外局番Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_市外局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [DataMember()]
        public 市内局番Type 依頼税理士等_電話番号_市内局番 {
            get {
                return this.依頼税理士等_電話番号_市内局番Field;
            }
            set {
                if ((ReferenceEquals(this.依頼税理士等_電話番号_市内局番Field, value) != true)) {
                    this.依頼税理士等_電話番号_市内局番Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_市内局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [DataMember()]
        public 加入者番号Type 依頼税理士等_電話番号_加入者番号 {
            get {
                return this.依頼税理士等_電話番号_加入者番号Field;
            }
            set {
                if ((ReferenceEquals(this.依頼税理士等_電話番号_加入者番号Field, value) != true)) {
                    this.依頼税理士等_電話番号_加入者番号Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_加入者番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_01 {
            get {
                return this.損益金額_01Field;
            }
            set {
                if ((this.損益金額_01Field.Equals(value) != true)) {
                    this.損益金額_01Field = value;
                    this.OnPropertyChanged("損益金額_01");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_02 {
            get {
                return this.損益金額_02Field;
            }
            set {
                if ((this.損益金額_02Field.Equals(value) != true)) {
                    this.損益金額_02Field = value;
                    this.OnPropertyChanged("損益金額_02");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_03 {
            get {
                return this.損益金額_03Field;
            }
            set {
                if ((this.損益金額_03Field.Equals(value) != true)) {
                    this.損益金額_03Field = value;
                    this.OnPropertyChanged("損益金額_03");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_04 {
            get {
                return this.損益金額_04Field;
            }
            set {
                if ((this.損益金額_04Field.Equals(value) != true)) {
                    this.損益金額_04Field = value;
                    this.OnPropertyChanged("損益金額_04");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_05 {
            get {
                return this.損益金額_05Field;
            }
            set {
                if ((this.損益金額_05Field.Equals(value) != true)) {
                    this.損益金額_05Field = value;
                    this.OnPropertyChanged("損益金額_05");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_06 {
            get {
                return this.損益金額_06Field;
            }
            set {
                if ((this.損益金額_06Field.Equals(value) != true)) {
                    this.損益金額_06Field = value;
                    this.OnPropertyChanged("損益金額_06");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_07 {
            get {
                return this.損益金額_07Field;
            }
            set {
                if ((this.損益金額_07Field.Equals(value) != true)) {
                    this.損益金額_07Field = value;
                    this.OnPropertyChanged("損益金額_07");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_08 {
            get {
                return this.損益金額_08Field;
            }
            set {
                if ((this.損益金額_08Field.Equals(value) != true)) {
                    this.損益金額_08Field = value;
                    this.OnPropertyChanged("損益金額_08");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_09 {
            get {
                return this.損益金額_09Field;
            }
            set {
                if ((this.損益金額_09Field.Equals(value) != true)) {
                    this.損益金額_09Field = value;
                    this.OnPropertyChanged("損益金額_09");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_10 {
            get {
                return this.損益金額_10Field;
            }
            set {
                if ((this.損益金額_10Field.Equals(value) != true)) {
                    this.損益金額_10Field = value;
                    this.OnPropertyChanged("損益金額_10");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_11 {
            get {
                return this.損益金額_11Field;
            }
            set {
                if ((this.損益金額_11Field.Equals(value) != true)) {
                    this.損益金額_11Field = value;
                    this.OnPropertyChanged("損益金額_11");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_12 {
            get {
                return this.損益金額_12Field;
            }
            set {
                if ((this.損益金額_12Field.Equals(value) != true)) {
                    this.損益金額_12Field = value;
                    this.OnPropertyChanged("損益金額_12");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_13 {
            get {
                return this.損益金額_13Field;
            }
            set {
                if ((this.損益金額_13Field.Equals(value) != true)) {
                    this.損益金額_13Field = value;
                    this.OnPropertyChanged("損益金額_13");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_14 {
            get {
                return this.損益金額_14Field;
            }
            set {
                if ((this.損益金額_14Field.Equals(value) != true)) {
                    this.損益金額_14Field = value;
                    this.OnPropertyChanged("損益金額_14");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_15 {
            get {
                return this.損益金額_15Field;
            }
            set {
                if ((this.損益金額_15Field.Equals(value) != true)) {
                    this.損益金額_15Field = value;
                    this.OnPropertyChanged("損益金額_15");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_16 {
            get {
                return this.損益金額_16Field;
            }
            set {
                if ((this.損益金額_16Field.Equals(value) != true)) {
                    this.損益金額_16Field = value;
                    this.OnPropertyChanged("損益金額_16");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_17 {
            get {
                return this.損益金額_17Field;
            }
            set {
                if ((this.損益金額_17Field.Equals(value) != true)) {
                    this.損益金額_17Field = value;
                    this.OnPropertyChanged("損益金額_17");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_18 {
            get {
                return this.損益金額_18Field;
            }
            set {
                if ((this.損益金額_18Field.Equals(value) != true)) {
                    this.損益金額_18Field = value;
                    this.OnPropertyChanged("損益金額_18");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_19 {
            get {
                return this.損益金額_19Field;
            }
            set {
                if ((this.損益金額_19Field.Equals(value) != true)) {
                    this.損益金額_19Field = value;
                    this.OnPropertyChanged("損益金額_19");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_20 {
            get {
                return this.損益金額_20Field;
            }
            set {
                if ((this.損益金額_20Field.Equals(value) != true)) {
                    this.損益金額_20Field = value;
                    this.OnPropertyChanged("損益金額_20");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        [DataMember()]
        public bool 損益金額_20_Bizチェック {
            get {
                return this.損益金額_20_BizチェックField;
            }
            set {
                if ((this.損益金額_20_BizチェックField.Equals(value) != true)) {
                    this.損益金額_20_BizチェックField = value;
                    this.OnPropertyChanged("損益金額_20_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_21 {
            get {
                return this.損益金額_21Field;
            }
            set {
                if ((this.損益金額_21Field.Equals(value) != true)) {
                    this.損益金額_21Field = value;
                    this.OnPropertyChanged("損益金額_21");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_22 {
            get {
                return this.損益金額_22Field;
            }
            set {
                if ((this.損益金額_22Field.Equals(value) != true)) {
                    this.損益金額_22Field = value;
                    this.OnPropertyChanged("損益金額_22");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_23 {
            get {
                return this.損益金額_23Field;
            }
            set {
                if ((this.損益金額_23Field.Equals(value) != true)) {
                    this.損益金額_23Field = value;
                    this.OnPropertyChanged("損益金額_23");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_24 {
            get {
                return this.損益金額_24Field;
            }
            set {
                if ((this.損益金額_24Field.Equals(value) != true)) {
                    this.損益金額_24Field = value;
                    this.OnPropertyChanged("損益金額_24");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_25 {
            get {
                return this.損益金額_25Field;
            }
            set {
                if ((this.損益金額_25Field.Equals(value) != true)) {
                    this.損益金額_25Field = value;
                    this.OnPropertyChanged("損益金額_25");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_26 {
            get {
                return this.損益金額_26Field;
            }
            set {
                if ((this.損益金額_26Field.Equals(value) != true)) {
                    this.損益金額_26Field = value;
                    this.OnPropertyChanged("損益金額_26");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_27 {
            get {
                return this.損益金額_27Field;
            }
            set {
                if ((this.損益金額_27Field.Equals(value) != true)) {
                    this.損益金額_27Field = value;
                    this.OnPropertyChanged("損益金額_27");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_28 {
            get {
                return this.損益金額_28Field;
            }
            set {
                if ((this.損益金額_28Field.Equals(value) != true)) {
                    this.損益金額_28Field = value;
                    this.OnPropertyChanged("損益金額_28");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_29 {
            get {
                return this.損益金額_29Field;
            }
            set {
                if ((this.損益金額_29Field.Equals(value) != true)) {
                    this.損益金額_29Field = value;
                    this.OnPropertyChanged("損益金額_29");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_30 {
            get {
                return this.損益金額_30Field;
            }
            set {
                if ((this.損益金額_30Field.Equals(value) != true)) {
                    this.損益金額_30Field = value;
                    this.OnPropertyChanged("損益金額_30");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_31 {
            get {
                return this.損益金額_31Field;
            }
            set {
                if ((this.損益金額_31Field.Equals(value) != true)) {
                    this.損益金額_31Field = value;
                    this.OnPropertyChanged("損益金額_31");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_32 {
            get {
                return this.損益金額_32Field;
            }
            set {
                if ((this.損益金額_32Field.Equals(value) != true)) {
                    this.損益金額_32Field = value;
                    this.OnPropertyChanged("損益金額_32");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_33 {
            get {
                return this.損益金額_33Field;
            }
            set {
                if ((this.損益金額_33Field.Equals(value) != true)) {
                    this.損益金額_33Field = value;
                    this.OnPropertyChanged("損益金額_33");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_34 {
            get {
                return this.損益金額_34Field;
            }
            set {
                if ((this.損益金額_34Field.Equals(value) != true)) {
                    this.損益金額_34Field = value;
                    this.OnPropertyChanged("損益金額_34");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_35 {
            get {
                return this.損益金額_35Field;
            }
            set {
                if ((this.損益金額_35Field.Equals(value) != true)) {
                    this.損益金額_35Field = value;
                    this.OnPropertyChanged("損益金額_35");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_36 {
            get {
                return this.損益金額_36Field;
            }
            set {
                if ((this.損益金額_36Field.Equals(value) != true)) {
                    this.損益金額_36Field = value;
                    this.OnPropertyChanged("損益金額_36");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_37 {
            get {
                return this.損益金額_37Field;
            }
            set {
                if ((this.損益金額_37Field.Equals(value) != true)) {
                    this.損益金額_37Field = value;
                    this.OnPropertyChanged("損益金額_37");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_38 {
            get {
                return this.損益金額_38Field;
            }
            set {
                if ((this.損益金額_38Field.Equals(value) != true)) {
                    this.損益金額_38Field = value;
                    this.OnPropertyChanged("損益金額_38");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_39 {
            get {
                return this.損益金額_39Field;
            }
            set {
                if ((this.損益金額_39Field.Equals(value) != true)) {
                    this.損益金額_39Field = value;
                    this.OnPropertyChanged("損益金額_39");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_40 {
            get {
                return this.損益金額_40Field;
            }
            set {
                if ((this.損益金額_40Field.Equals(value) != true)) {
                    this.損益金額_40Field = value;
                    this.OnPropertyChanged("損益金額_40");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_41 {
            get {
                return this.損益金額_41Field;
            }
            set {
                if ((this.損益金額_41Field.Equals(value) != true)) {
                    this.損益金額_41Field = value;
                    this.OnPropertyChanged("損益金額_41");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_42 {
            get {
                return this.損益金額_42Field;
            }
            set {
                if ((this.損益金額_42Field.Equals(value) != true)) {
                    this.損益金額_42Field = value;
                    this.OnPropertyChanged("損益金額_42");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_43 {
            get {
                return this.損益金額_43Field;
            }
            set {
                if ((this.損益金額_43Field.Equals(value) != true)) {
                    this.損益金額_43Field = value;
                    this.OnPropertyChanged("損益金額_43");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_44 {
            get {
                return this.損益金額_44Field;
            }
            set {
                if ((this.損益金額_44Field.Equals(value) != true)) {
                    this.損益金額_44Field = value;
                    this.OnPropertyChanged("損益金額_44");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_45 {
            get {
                return this.損益金額_45Field;
            }
            set {
                if ((this.損益金額_45Field.Equals(value) != true)) {
                    this.損益金額_45Field = value;
                    this.OnPropertyChanged("損益金額_45");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_46 {
            get {
                return this.損益金額_46Field;
            }
            set {
                if ((this.損益金額_46Field.Equals(value) != true)) {
                    this.損益金額_46Field = value;
                    this.OnPropertyChanged("損益金額_46");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_47 {
            get {
                return this.損益金額_47Field;
            }
            set {
                if ((this.損益金額_47Field.Equals(value) != true)) {
                    this.損益金額_47Field = value;
                    this.OnPropertyChanged("損益金額_47");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        [DataMember()]
        public bool 損益金額_47_Bizチェック {
            get {
                return this.損益金額_47_BizチェックField;
            }
            set {
                if ((this.損益金額_47_BizチェックField.Equals(value) != true)) {
                    this.損益金額_47_BizチェックField = value;
                    this.OnPropertyChanged("損益金額_47_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_48 {
            get {
                return this.損益金額_48Field;
            }
            set {
                if ((this.損益金額_48Field.Equals(value) != true)) {
                    this.損益金額_48Field = value;
                    this.OnPropertyChanged("損益金額_48");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        [DataMember()]
        public System.Nullable<decimal> 損益金額_49 {
            get {
                return this.損益金額_49Field;
            }
            set {
                if ((this.損益金額_49Field.Equals(value) != true)) {
                    this.損益金額_49Field = value;
                    this.OnPropertyChanged("損益金額_49");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=66)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_26 {
            get {
                return this.損益名称_26Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_26Field, value) != true)) {
                    this.損益名称_26Field = value;
                    this.OnPropertyChanged("損益名称_26");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=67)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_27 {
            get {
                return this.損益名称_27Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_27Field, value) != true)) {
                    this.損益名称_27Field = value;
                    this.OnPropertyChanged("損益名称_27");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=68)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_28 {
            get {
                return this.損益名称_28Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_28Field, value) != true)) {
                    this.損益名称_28Field = value;
                    this.OnPropertyChanged("損益名称_28");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=69)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_29 {
            get {
                return this.損益名称_29Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_29Field, value) != true)) {
                    this.損益名称_29Field = value;
                    this.OnPropertyChanged("損益名称_29");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=70)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_38 {
            get {
                return this.損益名称_38Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_38Field, value) != true)) {
                    this.損益名称_38Field = value;
                    this.OnPropertyChanged("損益名称_38");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=71)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_39 {
            get {
                return this.損益名称_39Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_39Field, value) != true)) {
                    this.損益名称_39Field = value;
                    this.OnPropertyChanged("損益名称_39");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=72)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_43 {
            get {
                return this.損益名称_43Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_43Field, value) != true)) {
                    this.損益名称_43Field = value;
                    this.OnPropertyChanged("損益名称_43");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=73)]
        [DataMember()]
        public 決算書項目名称Type 損益名称_44 {
            get {
                return this.損益名称_44Field;
            }
            set {
                if ((ReferenceEquals(this.損益名称_44Field, value) != true)) {
                    this.損益名称_44Field = value;
                    this.OnPropertyChanged("損益名称_44");
                }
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
        
        public virtual int 損益金額_22_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_23_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_24_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_25_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_26_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_27_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_28_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_29_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_30_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_31_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_32_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_33_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_34_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_35_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_36_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_37_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_38_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_39_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_40_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_41_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_42_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_43_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_44_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_45_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_46_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_47_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_48_totalDigits {
            get {
                return 12;
            }
        }
        
        public virtual int 損益金額_49_totalDigits {
            get {
                return 12;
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
        
        public virtual int 損益金額_22_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_23_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_24_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_25_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_26_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_27_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_28_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_29_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_30_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_31_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_32_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_33_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_34_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_35_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_36_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_37_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_38_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_39_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_40_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_41_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_42_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_43_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_44_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_45_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_46_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_47_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_48_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 損益金額_49_fractionDigits {
            get {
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
}
