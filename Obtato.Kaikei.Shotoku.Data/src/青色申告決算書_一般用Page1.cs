namespace Obtato.Kaikei.Shotoku.Data {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "青色申告決算書_一般用Page1")]
    public class 青色申告決算書_一般用Page1 : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private bool 損益金額_18_BizチェックField;
        
        private System.Nullable<decimal> 損益金額_19Field;
        
        private System.Nullable<decimal> 損益金額_20Field;
        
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
        
        private bool 損益金額_44_BizチェックField;
        
        private System.Nullable<decimal> 損益金額_45Field;
        
        private 決算書項目名称Type 損益名称_25Field;
        
        private 決算書項目名称Type 損益名称_26Field;
        
        private 決算書項目名称Type 損益名称_27Field;
        
        private 決算書項目名称Type 損益名称_28Field;
        
        private 決算書項目名称Type 損益名称_29Field;
        
        private 決算書項目名称Type 損益名称_30Field;
        
        private 決算書項目名称Type 損益名称_35Field;
        
        private 決算書項目名称Type 損益名称_36Field;
        
        private 決算書項目名称Type 損益名称_40Field;
        
        private 決算書項目名称Type 損益名称_41Field;
        
        public 青色申告決算書_一般用Page1() {
            this.損益名称_41Field = new 決算書項目名称Type();
            this.損益名称_40Field = new 決算書項目名称Type();
            this.損益名称_36Field = new 決算書項目名称Type();
            this.損益名称_35Field = new 決算書項目名称Type();
            this.損益名称_30Field = new 決算書項目名称Type();
            this.損益名称_29Field = new 決算書項目名称Type();
            this.損益名称_28Field = new 決算書項目名称Type();
            this.損益名称_27Field = new 決算書項目名称Type();
            this.損益名称_26Field = new 決算書項目名称Type();
            this.損益名称_25Field = new 決算書項目名称Type();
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_01 {
            get {
                return this.住所_01Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_01Field, value) != true)) {
                    this.住所_01Field = value;
                    this.OnPropertyChanged("住所_01");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_02 {
            get {
                return this.住所_02Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_02Field, value) != true)) {
                    this.住所_02Field = value;
                    this.OnPropertyChanged("住所_02");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 事業所所在地_01 {
            get {
                return this.事業所所在地_01Field;
            }
            set {
                if ((object.ReferenceEquals(this.事業所所在地_01Field, value) != true)) {
                    this.事業所所在地_01Field = value;
                    this.OnPropertyChanged("事業所所在地_01");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 事業所所在地_02 {
            get {
                return this.事業所所在地_02Field;
            }
            set {
                if ((object.ReferenceEquals(this.事業所所在地_02Field, value) != true)) {
                    this.事業所所在地_02Field = value;
                    this.OnPropertyChanged("事業所所在地_02");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 業種名Type 業種名 {
            get {
                return this.業種名Field;
            }
            set {
                if ((object.ReferenceEquals(this.業種名Field, value) != true)) {
                    this.業種名Field = value;
                    this.OnPropertyChanged("業種名");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public フリガナType フリガナ {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 電話番号_自宅_市外局番 {
            get {
                return this.電話番号_自宅_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_自宅_市外局番Field, value) != true)) {
                    this.電話番号_自宅_市外局番Field = value;
                    this.OnPropertyChanged("電話番号_自宅_市外局番");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 電話番号_自宅_市内局番 {
            get {
                return this.電話番号_自宅_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_自宅_市内局番Field, value) != true)) {
                    this.電話番号_自宅_市内局番Field = value;
                    this.OnPropertyChanged("電話番号_自宅_市内局番");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 電話番号_自宅_加入者番号 {
            get {
                return this.電話番号_自宅_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_自宅_加入者番号Field, value) != true)) {
                    this.電話番号_自宅_加入者番号Field = value;
                    this.OnPropertyChanged("電話番号_自宅_加入者番号");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 電話番号_事業所_市外局番 {
            get {
                return this.電話番号_事業所_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_事業所_市外局番Field, value) != true)) {
                    this.電話番号_事業所_市外局番Field = value;
                    this.OnPropertyChanged("電話番号_事業所_市外局番");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 電話番号_事業所_市内局番 {
            get {
                return this.電話番号_事業所_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_事業所_市内局番Field, value) != true)) {
                    this.電話番号_事業所_市内局番Field = value;
                    this.OnPropertyChanged("電話番号_事業所_市内局番");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 電話番号_事業所_加入者番号 {
            get {
                return this.電話番号_事業所_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_事業所_加入者番号Field, value) != true)) {
                    this.電話番号_事業所_加入者番号Field = value;
                    this.OnPropertyChanged("電話番号_事業所_加入者番号");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 加入団体名Type 加入団体名 {
            get {
                return this.加入団体名Field;
            }
            set {
                if ((object.ReferenceEquals(this.加入団体名Field, value) != true)) {
                    this.加入団体名Field = value;
                    this.OnPropertyChanged("加入団体名");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 依頼税理士等_事務所所在地_01 {
            get {
                return this.依頼税理士等_事務所所在地_01Field;
            }
            set {
                if ((object.ReferenceEquals(this.依頼税理士等_事務所所在地_01Field, value) != true)) {
                    this.依頼税理士等_事務所所在地_01Field = value;
                    this.OnPropertyChanged("依頼税理士等_事務所所在地_01");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 依頼税理士等_事務所所在地_02 {
            get {
                return this.依頼税理士等_事務所所在地_02Field;
            }
            set {
                if ((object.ReferenceEquals(this.依頼税理士等_事務所所在地_02Field, value) != true)) {
                    this.依頼税理士等_事務所所在地_02Field = value;
                    this.OnPropertyChanged("依頼税理士等_事務所所在地_02");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 依頼税理士等_名称 {
            get {
                return this.依頼税理士等_名称Field;
            }
            set {
                if ((object.ReferenceEquals(this.依頼税理士等_名称Field, value) != true)) {
                    this.依頼税理士等_名称Field = value;
                    this.OnPropertyChanged("依頼税理士等_名称");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 依頼税理士等_電話番号_市外局番 {
            get {
                return this.依頼税理士等_電話番号_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.依頼税理士等_電話番号_市外局番Field, value) != true)) {
                    this.依頼税理士等_電話番号_市外局番Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_市外局番");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 依頼税理士等_電話番号_市内局番 {
            get {
                return this.依頼税理士等_電話番号_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.依頼税理士等_電話番号_市内局番Field, value) != true)) {
                    this.依頼税理士等_電話番号_市内局番Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_市内局番");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 依頼税理士等_電話番号_加入者番号 {
            get {
                return this.依頼税理士等_電話番号_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.依頼税理士等_電話番号_加入者番号Field, value) != true)) {
                    this.依頼税理士等_電話番号_加入者番号Field = value;
                    this.OnPropertyChanged("依頼税理士等_電話番号_加入者番号");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_01_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_02_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_03_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_04_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_05_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_06_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_07_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_08_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_09_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_10_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_11_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_12_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_13_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_14_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_15_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_16_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_17_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_18_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損益金額_18_Bizチェック {
            get {
                return this.損益金額_18_BizチェックField;
            }
            set {
                if ((this.損益金額_18_BizチェックField.Equals(value) != true)) {
                    this.損益金額_18_BizチェックField = value;
                    this.OnPropertyChanged("損益金額_18_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_19_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_20_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_21_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_22_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_23_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_24_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_25_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_26_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_27_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_28_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_29_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_30_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_31_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_32_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_33_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_34_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_35_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_36_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_37_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_38_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_39_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_40_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_41_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_42_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_43_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_44_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=66)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損益金額_44_Bizチェック {
            get {
                return this.損益金額_44_BizチェックField;
            }
            set {
                if ((this.損益金額_44_BizチェックField.Equals(value) != true)) {
                    this.損益金額_44_BizチェックField = value;
                    this.OnPropertyChanged("損益金額_44_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        public virtual int 損益金額_45_totalDigits {
            get {
                return 12;            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=68)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_25 {
            get {
                return this.損益名称_25Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_25Field, value) != true)) {
                    this.損益名称_25Field = value;
                    this.OnPropertyChanged("損益名称_25");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=69)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_26 {
            get {
                return this.損益名称_26Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_26Field, value) != true)) {
                    this.損益名称_26Field = value;
                    this.OnPropertyChanged("損益名称_26");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=70)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_27 {
            get {
                return this.損益名称_27Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_27Field, value) != true)) {
                    this.損益名称_27Field = value;
                    this.OnPropertyChanged("損益名称_27");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=71)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_28 {
            get {
                return this.損益名称_28Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_28Field, value) != true)) {
                    this.損益名称_28Field = value;
                    this.OnPropertyChanged("損益名称_28");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=72)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_29 {
            get {
                return this.損益名称_29Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_29Field, value) != true)) {
                    this.損益名称_29Field = value;
                    this.OnPropertyChanged("損益名称_29");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=73)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_30 {
            get {
                return this.損益名称_30Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_30Field, value) != true)) {
                    this.損益名称_30Field = value;
                    this.OnPropertyChanged("損益名称_30");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=74)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_35 {
            get {
                return this.損益名称_35Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_35Field, value) != true)) {
                    this.損益名称_35Field = value;
                    this.OnPropertyChanged("損益名称_35");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=75)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_36 {
            get {
                return this.損益名称_36Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_36Field, value) != true)) {
                    this.損益名称_36Field = value;
                    this.OnPropertyChanged("損益名称_36");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=76)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_40 {
            get {
                return this.損益名称_40Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_40Field, value) != true)) {
                    this.損益名称_40Field = value;
                    this.OnPropertyChanged("損益名称_40");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=77)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_41 {
            get {
                return this.損益名称_41Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_41Field, value) != true)) {
                    this.損益名称_41Field = value;
                    this.OnPropertyChanged("損益名称_41");
                }
            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_01_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_02_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_03_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_04_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_05_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_06_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_07_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_08_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_09_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_10_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_11_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_12_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_13_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_14_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_15_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_16_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_17_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_18_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_19_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_20_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_21_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_22_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_23_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_24_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_25_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_26_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_27_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_28_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_29_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_30_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_31_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_32_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_33_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_34_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_35_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_36_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_37_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_38_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_39_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_40_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_41_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_42_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_43_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_44_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public virtual int 損益金額_45_fractionDigits {
            get {
                return 0;            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
