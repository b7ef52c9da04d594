namespace Obtato.Kaikei.Shotoku.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page1")]
    public class 青色申告決算書_不動産所得用Page1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所Type 住所_01Field;
        
        private 住所Type 住所_02Field;
        
        private 業種名Type 職業Field;
        
        private フリガナType フリガナField;
        
        private 氏名Type 氏名Field;
        
        private 市外局番Type 電話番号_市外局番Field;
        
        private 市内局番Type 電話番号_市内局番Field;
        
        private 加入者番号Type 電話番号_加入者番号Field;
        
        private 住所Type 依頼税理士等_事務所所在地_01Field;
        
        private 住所Type 依頼税理士等_事務所所在地_02Field;
        
        private 氏名Type 依頼税理士等_名称Field;
        
        private 市外局番Type 依頼税理士等_電話番号_市外局番Field;
        
        private 市内局番Type 依頼税理士等_電話番号_市内局番Field;
        
        private 加入者番号Type 依頼税理士等_電話番号_加入者番号Field;
        
        private decimal?  損益金額_01Field;
        
        private decimal?  損益金額_02Field;
        
        private decimal?  損益金額_03Field;
        
        private decimal?  損益金額_04Field;
        
        private decimal?  損益金額_05Field;
        
        private decimal?  損益金額_06Field;
        
        private decimal?  損益金額_07Field;
        
        private decimal?  損益金額_08Field;
        
        private bool 損益金額_08_BizチェックField;
        
        private decimal?  損益金額_09Field;
        
        private decimal?  損益金額_10Field;
        
        private decimal?  損益金額_11Field;
        
        private decimal?  損益金額_12Field;
        
        private decimal?  損益金額_13Field;
        
        private decimal?  損益金額_14Field;
        
        private decimal?  損益金額_15Field;
        
        private decimal?  損益金額_16Field;
        
        private decimal?  損益金額_17Field;
        
        private decimal?  損益金額_18Field;
        
        private decimal?  損益金額_19Field;
        
        private decimal?  損益金額_20Field;
        
        private decimal?  損益金額_21Field;
        
        private decimal?  損益金額_22Field;
        
        private bool 損益金額_22_BizチェックField;
        
        private decimal?  損益金額_23Field;
        
        private decimal?  損益金額_24Field;
        
        private bool 損益金額_24_BizチェックField;
        
        private 決算書項目名称Type 損益名称_03Field;
        
        private 決算書項目名称Type 損益名称_12Field;
        
        private 決算書項目名称Type 損益名称_13Field;
        
        private 決算書項目名称Type 損益名称_14Field;
        
        private 決算書項目名称Type 損益名称_15Field;
        
        private 決算書項目名称Type 損益名称_16Field;
        
        public 青色申告決算書_不動産所得用Page1() {
            this.損益名称_16Field = new 決算書項目名称Type();
            this.損益名称_15Field = new 決算書項目名称Type();
            this.損益名称_14Field = new 決算書項目名称Type();
            this.損益名称_13Field = new 決算書項目名称Type();
            this.損益名称_12Field = new 決算書項目名称Type();
            this.損益名称_03Field = new 決算書項目名称Type();
            this.依頼税理士等_電話番号_加入者番号Field = new 加入者番号Type();
            this.依頼税理士等_電話番号_市内局番Field = new 市内局番Type();
            this.依頼税理士等_電話番号_市外局番Field = new 市外局番Type();
            this.依頼税理士等_名称Field = new 氏名Type();
            this.依頼税理士等_事務所所在地_02Field = new 住所Type();
            this.依頼税理士等_事務所所在地_01Field = new 住所Type();
            this.電話番号_加入者番号Field = new 加入者番号Type();
            this.電話番号_市内局番Field = new 市内局番Type();
            this.電話番号_市外局番Field = new 市外局番Type();
            this.氏名Field = new 氏名Type();
            this.フリガナField = new フリガナType();
            this.職業Field = new 業種名Type();
            this.住所_02Field = new 住所Type();
            this.住所_01Field = new 住所Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_01 {
            get {
                return this.住所_01Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_01Field, value) != true)) {
                    this.住所_01Field = value;
                    OnPropertyChanged("住所_01");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所Type 住所_02 {
            get {
                return this.住所_02Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所_02Field, value) != true)) {
                    this.住所_02Field = value;
                    OnPropertyChanged("住所_02");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 業種名Type 職業 {
            get {
                return this.職業Field;
            }
            set {
                if ((object.ReferenceEquals(this.職業Field, value) != true)) {
                    this.職業Field = value;
                    OnPropertyChanged("職業");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市外局番Type 電話番号_市外局番 {
            get {
                return this.電話番号_市外局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_市外局番Field, value) != true)) {
                    this.電話番号_市外局番Field = value;
					OnPropertyChanged("電話番号_市外局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 市内局番Type 電話番号_市内局番 {
            get {
                return this.電話番号_市内局番Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_市内局番Field, value) != true)) {
                    this.電話番号_市内局番Field = value;
					OnPropertyChanged("電話番号_市内局番");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 加入者番号Type 電話番号_加入者番号 {
            get {
                return this.電話番号_加入者番号Field;
            }
            set {
                if ((object.ReferenceEquals(this.電話番号_加入者番号Field, value) != true)) {
                    this.電話番号_加入者番号Field = value;
					OnPropertyChanged("電話番号_加入者番号");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_01 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_02 {
            get {
                return this.損益金額_02Field;
            }
            set {
                if ((this.損益金額_02Field.Equals(value) != true)) {
                    this.損益金額_02Field = value;
					OnPropertyChanged("損益金額_02");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_03 {
            get {
                return this.損益金額_03Field;
            }
            set {
                if ((this.損益金額_03Field.Equals(value) != true)) {
                    this.損益金額_03Field = value;
					OnPropertyChanged("損益金額_03");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_04 {
            get {
                return this.損益金額_04Field;
            }
            set {
                if ((this.損益金額_04Field.Equals(value) != true)) {
                    this.損益金額_04Field = value;
					OnPropertyChanged("損益金額_04");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_05 {
            get {
                return this.損益金額_05Field;
            }
            set {
                if ((this.損益金額_05Field.Equals(value) != true)) {
                    this.損益金額_05Field = value;
					OnPropertyChanged("損益金額_05");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_06 {
            get {
                return this.損益金額_06Field;
            }
            set {
                if ((this.損益金額_06Field.Equals(value) != true)) {
                    this.損益金額_06Field = value;
					OnPropertyChanged("損益金額_06");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_07 {
            get {
                return this.損益金額_07Field;
            }
            set {
                if ((this.損益金額_07Field.Equals(value) != true)) {
                    this.損益金額_07Field = value;
					OnPropertyChanged("損益金額_07");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_08 {
            get {
                return this.損益金額_08Field;
            }
            set {
                if ((this.損益金額_08Field.Equals(value) != true)) {
                    this.損益金額_08Field = value;
					OnPropertyChanged("損益金額_08");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損益金額_08_Bizチェック {
            get {
                return this.損益金額_08_BizチェックField;
            }
            set {
                if ((this.損益金額_08_BizチェックField != value)) {
                    this.損益金額_08_BizチェックField = value;
					OnPropertyChanged("損益金額_08_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_09 {
            get {
                return this.損益金額_09Field;
            }
            set {
                if ((this.損益金額_09Field.Equals(value) != true)) {
                    this.損益金額_09Field = value;
					OnPropertyChanged("損益金額_09");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_10 {
            get {
                return this.損益金額_10Field;
            }
            set {
                if ((this.損益金額_10Field.Equals(value) != true)) {
                    this.損益金額_10Field = value;
					OnPropertyChanged("損益金額_10");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_11 {
            get {
                return this.損益金額_11Field;
            }
            set {
                if ((this.損益金額_11Field.Equals(value) != true)) {
                    this.損益金額_11Field = value;
					OnPropertyChanged("損益金額_11");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_12 {
            get {
                return this.損益金額_12Field;
            }
            set {
                if ((this.損益金額_12Field.Equals(value) != true)) {
                    this.損益金額_12Field = value;
					OnPropertyChanged("損益金額_12");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_13 {
            get {
                return this.損益金額_13Field;
            }
            set {
                if ((this.損益金額_13Field.Equals(value) != true)) {
                    this.損益金額_13Field = value;
					OnPropertyChanged("損益金額_13");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_14 {
            get {
                return this.損益金額_14Field;
            }
            set {
                if ((this.損益金額_14Field.Equals(value) != true)) {
                    this.損益金額_14Field = value;
					OnPropertyChanged("損益金額_14");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_15 {
            get {
                return this.損益金額_15Field;
            }
            set {
                if ((this.損益金額_15Field.Equals(value) != true)) {
                    this.損益金額_15Field = value;
					OnPropertyChanged("損益金額_15");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_16 {
            get {
                return this.損益金額_16Field;
            }
            set {
                if ((this.損益金額_16Field.Equals(value) != true)) {
                    this.損益金額_16Field = value;
					OnPropertyChanged("損益金額_16");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_17 {
            get {
                return this.損益金額_17Field;
            }
            set {
                if ((this.損益金額_17Field.Equals(value) != true)) {
                    this.損益金額_17Field = value;
					OnPropertyChanged("損益金額_17");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_18 {
            get {
                return this.損益金額_18Field;
            }
            set {
                if ((this.損益金額_18Field.Equals(value) != true)) {
                    this.損益金額_18Field = value;
					OnPropertyChanged("損益金額_18");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_19 {
            get {
                return this.損益金額_19Field;
            }
            set {
                if ((this.損益金額_19Field.Equals(value) != true)) {
                    this.損益金額_19Field = value;
					OnPropertyChanged("損益金額_19");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_20 {
            get {
                return this.損益金額_20Field;
            }
            set {
                if ((this.損益金額_20Field.Equals(value) != true)) {
                    this.損益金額_20Field = value;
					OnPropertyChanged("損益金額_20");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_21 {
            get {
                return this.損益金額_21Field;
            }
            set {
                if ((this.損益金額_21Field.Equals(value) != true)) {
                    this.損益金額_21Field = value;
					OnPropertyChanged("損益金額_21");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_22 {
            get {
                return this.損益金額_22Field;
            }
            set {
                if ((this.損益金額_22Field.Equals(value) != true)) {
                    this.損益金額_22Field = value;
					OnPropertyChanged("損益金額_22");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損益金額_22_Bizチェック {
            get {
                return this.損益金額_22_BizチェックField;
            }
            set {
                if ((this.損益金額_22_BizチェックField != value)) {
                    this.損益金額_22_BizチェックField = value;
					OnPropertyChanged("損益金額_22_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_23 {
            get {
                return this.損益金額_23Field;
            }
            set {
                if ((this.損益金額_23Field.Equals(value) != true)) {
                    this.損益金額_23Field = value;
					OnPropertyChanged("損益金額_23");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal?  損益金額_24 {
            get {
                return this.損益金額_24Field;
            }
            set {
                if ((this.損益金額_24Field.Equals(value) != true)) {
                    this.損益金額_24Field = value;
					OnPropertyChanged("損益金額_24");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 損益金額_24_Bizチェック {
            get {
                return this.損益金額_24_BizチェックField;
            }
            set {
                if ((this.損益金額_24_BizチェックField != value)) {
                    this.損益金額_24_BizチェックField = value;
					OnPropertyChanged("損益金額_24_Bizチェック");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_03 {
            get {
                return this.損益名称_03Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_03Field, value) != true)) {
                    this.損益名称_03Field = value;
					OnPropertyChanged("損益名称_03");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_12 {
            get {
                return this.損益名称_12Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_12Field, value) != true)) {
                    this.損益名称_12Field = value;
					OnPropertyChanged("損益名称_12");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_13 {
            get {
                return this.損益名称_13Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_13Field, value) != true)) {
                    this.損益名称_13Field = value;
					OnPropertyChanged("損益名称_13");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_14 {
            get {
                return this.損益名称_14Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_14Field, value) != true)) {
                    this.損益名称_14Field = value;
					OnPropertyChanged("損益名称_14");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_15 {
            get {
                return this.損益名称_15Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_15Field, value) != true)) {
                    this.損益名称_15Field = value;
					OnPropertyChanged("損益名称_15");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 決算書項目名称Type 損益名称_16 {
            get {
                return this.損益名称_16Field;
            }
            set {
                if ((object.ReferenceEquals(this.損益名称_16Field, value) != true)) {
                    this.損益名称_16Field = value;
					OnPropertyChanged("損益名称_16");
                }
            }
        }

		public virtual int 損益金額_01_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_02_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_03_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_04_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_05_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_06_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_07_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_08_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_09_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_10_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_11_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_12_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_13_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_14_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_15_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_16_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_17_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_18_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_19_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_20_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_21_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_22_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_23_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_24_totalDigits {
			get { return 12; }
		}

		public virtual int  損益金額_01_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_02_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_03_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_04_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_05_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_06_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_07_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_08_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_09_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_10_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_11_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_12_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_13_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_14_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_15_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_16_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_17_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_18_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_19_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_20_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_21_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_22_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_23_fractionDigits {
			get { return 0; }
		}

		public virtual int  損益金額_24_fractionDigits {
			get { return 0; }
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string propertyName) {
			var pro = PropertyChanged;
			if (pro != null) {
				pro(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
