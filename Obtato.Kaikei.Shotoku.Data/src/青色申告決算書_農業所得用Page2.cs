namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_農業所得用Page2")]
    public class 青色申告決算書_農業所得用Page2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private フリガナType フリガナField;
        
        private 氏名Type 氏名Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_田畑
            > 収入金額内訳_田畑Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_果樹
            > 収入金額内訳_果樹Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_特殊施設
            > 収入金額内訳_特殊施設Field;
        
        private System.Nullable<decimal> 耕作面積Field;
        
        private System.Nullable<decimal> 農産物期首棚卸高_金額_計Field;
        
        private System.Nullable<decimal> 販売金額Field;
        
        private System.Nullable<decimal> 家事事業消費金額Field;
        
        private System.Nullable<decimal> 農産物期末棚卸高_金額_計Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他
            > 収入金額内訳_畜産物その他Field;
        
        private System.Nullable<decimal> 販売金額_計Field;
        
        private System.Nullable<decimal> 家事事業消費金額_計Field;
        
        private System.Nullable<decimal> 決算額_農産物期首棚卸高_金額Field;
        
        private System.Nullable<decimal> 決算額との差額_農産物期首棚卸高_金額Field;
        
        private System.Nullable<decimal> 決算額_販売金額_金額Field;
        
        private System.Nullable<decimal> 決算額との差額_販売金額_金額Field;
        
        private System.Nullable<decimal> 決算額_家事事業消費金額_金額Field;
        
        private System.Nullable<decimal> 決算額との差額_家事事業消費金額_金額Field;
        
        private System.Nullable<decimal> 決算額_農産物期末棚卸高_金額Field;
        
        private System.Nullable<decimal> 決算額との差額_農産物期末棚卸高_金額Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_雑収入
            > 収入金額内訳_雑収入Field;
        
        private System.Nullable<decimal> 雑収入_計Field;
        
        private System.Nullable<decimal> 雑収入_決算額Field;
        
        private System.Nullable<decimal> 雑収入_決算額との差額Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2未収穫農産物
            > 未収穫農産物Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2販売用動物
            > 販売用動物Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料
            > 種苗飼肥料農薬諸材料Field;
        
        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2その他
            > その他Field;
        
        private System.Nullable<decimal> 期首棚卸高_計Field;
        
        private System.Nullable<decimal> 期末棚卸高_計Field;
        
        private System.Nullable<decimal> 期首棚卸高_決算額Field;
        
        private System.Nullable<decimal> 期末棚卸高_決算額Field;
        
        private System.Nullable<decimal> 期首棚卸高_決算額との差額Field;
        
        private System.Nullable<decimal> 期末棚卸高_決算額との差額Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2雇人費内訳
            > 雇人費内訳Field;
        
        private System.Nullable<decimal> 雇人費内訳_その他_人分Field;
        
        private System.Nullable<decimal> 雇人費内訳_その他_日数Field;
        
        private System.Nullable<decimal> 雇人費内訳_その他_支給額_現金Field;
        
        private System.Nullable<decimal> 雇人費内訳_その他_支給額_現物Field;
        
        private System.Nullable<decimal> 雇人費内訳_その他_支給額_合計Field;
        
        private System.Nullable<decimal> 雇人費内訳_その他_源泉徴収税額Field;
        
        private System.Nullable<decimal> 雇人費内訳_日数_計Field;
        
        private System.Nullable<decimal> 雇人費内訳_支給額_現金_計Field;
        
        private System.Nullable<decimal> 雇人費内訳_支給額_現物_計Field;
        
        private System.Nullable<decimal> 雇人費内訳_支給額_合計_計Field;
        
        private System.Nullable<decimal> 雇人費内訳_決算額Field;
        
        private System.Nullable<decimal> 雇人費内訳_決算額との差額Field;
        
        private System.Nullable<decimal> 雇人費内訳_源泉徴収税額_計Field;

        private System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2専従者給与
            > 専従者給与Field;
        
        private System.Nullable<decimal> 専従者給与_延べ従事月数Field;
        
        private System.Nullable<decimal> 専従者給与_専従者給与_計Field;
        
        private System.Nullable<decimal> 専従者給与_賞与_計Field;
        
        private System.Nullable<decimal> 専従者給与_合計_計Field;
        
        private System.Nullable<decimal> 専従者給与_源泉徴収税額_計Field;
        
        private System.Nullable<decimal> 専従者給与_決算額Field;
        
        private System.Nullable<decimal> 専従者給与_決算額との差額Field;

        public 青色申告決算書_農業所得用Page2() {
            this.専従者給与Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2専従者給与
                >();
            this.雇人費内訳Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2雇人費内訳
                >();
            this.その他Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2その他
                >();
            this.種苗飼肥料農薬諸材料Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料
                >();
            this.販売用動物Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2販売用動物
                >();
            this.未収穫農産物Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2未収穫農産物
                >();
            this.収入金額内訳_雑収入Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_雑収入
                >();
            this.収入金額内訳_畜産物その他Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他
                >();
            this.収入金額内訳_特殊施設Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_特殊施設
                >();
            this.収入金額内訳_果樹Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_果樹
                >();
            this.収入金額内訳_田畑Field = new System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_田畑
                >();
            this.氏名Field = new 氏名Type();
            this.フリガナField = new フリガナType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public フリガナType フリガナ {
            get => this.フリガナField;
            set {
                if ((object.ReferenceEquals(this.フリガナField, value) != true)) {
                    this.フリガナField = value;
                    this.OnPropertyChanged("フリガナ");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get => this.氏名Field;
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("収入金額内訳_田畑", Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_田畑
            > 収入金額内訳_田畑 {
            get => this.収入金額内訳_田畑Field;
            set {
                if ((object.ReferenceEquals(this.収入金額内訳_田畑Field, value) != true)) {
                    this.収入金額内訳_田畑Field = value;
                    this.OnPropertyChanged("収入金額内訳_田畑");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("収入金額内訳_果樹", Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_果樹
            > 収入金額内訳_果樹 {
            get => this.収入金額内訳_果樹Field;
            set {
                if ((object.ReferenceEquals(this.収入金額内訳_果樹Field, value) != true)) {
                    this.収入金額内訳_果樹Field = value;
                    this.OnPropertyChanged("収入金額内訳_果樹");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("収入金額内訳_特殊施設", Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_特殊施設
            > 収入金額内訳_特殊施設 {
            get => this.収入金額内訳_特殊施設Field;
            set {
                if ((object.ReferenceEquals(this.収入金額内訳_特殊施設Field, value) != true)) {
                    this.収入金額内訳_特殊施設Field = value;
                    this.OnPropertyChanged("収入金額内訳_特殊施設");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 耕作面積 {
            get => this.耕作面積Field;
            set {
                if ((this.耕作面積Field.Equals(value) != true)) {
                    this.耕作面積Field = value;
                    this.OnPropertyChanged("耕作面積");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期首棚卸高_金額_計 {
            get => this.農産物期首棚卸高_金額_計Field;
            set {
                if ((this.農産物期首棚卸高_金額_計Field.Equals(value) != true)) {
                    this.農産物期首棚卸高_金額_計Field = value;
                    this.OnPropertyChanged("農産物期首棚卸高_金額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 販売金額 {
            get => this.販売金額Field;
            set {
                if ((this.販売金額Field.Equals(value) != true)) {
                    this.販売金額Field = value;
                    this.OnPropertyChanged("販売金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 家事事業消費金額 {
            get => this.家事事業消費金額Field;
            set {
                if ((this.家事事業消費金額Field.Equals(value) != true)) {
                    this.家事事業消費金額Field = value;
                    this.OnPropertyChanged("家事事業消費金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 農産物期末棚卸高_金額_計 {
            get => this.農産物期末棚卸高_金額_計Field;
            set {
                if ((this.農産物期末棚卸高_金額_計Field.Equals(value) != true)) {
                    this.農産物期末棚卸高_金額_計Field = value;
                    this.OnPropertyChanged("農産物期末棚卸高_金額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("収入金額内訳_畜産物その他", Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他
            > 収入金額内訳_畜産物その他 {
            get => this.収入金額内訳_畜産物その他Field;
            set {
                if ((object.ReferenceEquals(this.収入金額内訳_畜産物その他Field, value) != true)) {
                    this.収入金額内訳_畜産物その他Field = value;
                    this.OnPropertyChanged("収入金額内訳_畜産物その他");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 販売金額_計 {
            get => this.販売金額_計Field;
            set {
                if ((this.販売金額_計Field.Equals(value) != true)) {
                    this.販売金額_計Field = value;
                    this.OnPropertyChanged("販売金額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 家事事業消費金額_計 {
            get => this.家事事業消費金額_計Field;
            set {
                if ((this.家事事業消費金額_計Field.Equals(value) != true)) {
                    this.家事事業消費金額_計Field = value;
                    this.OnPropertyChanged("家事事業消費金額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額_農産物期首棚卸高_金額 {
            get => this.決算額_農産物期首棚卸高_金額Field;
            set {
                if ((this.決算額_農産物期首棚卸高_金額Field.Equals(value) != true)) {
                    this.決算額_農産物期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("決算額_農産物期首棚卸高_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額との差額_農産物期首棚卸高_金額 {
            get => this.決算額との差額_農産物期首棚卸高_金額Field;
            set {
                if ((this.決算額との差額_農産物期首棚卸高_金額Field.Equals(value) != true)) {
                    this.決算額との差額_農産物期首棚卸高_金額Field = value;
                    this.OnPropertyChanged("決算額との差額_農産物期首棚卸高_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額_販売金額_金額 {
            get => this.決算額_販売金額_金額Field;
            set {
                if ((this.決算額_販売金額_金額Field.Equals(value) != true)) {
                    this.決算額_販売金額_金額Field = value;
                    this.OnPropertyChanged("決算額_販売金額_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額との差額_販売金額_金額 {
            get => this.決算額との差額_販売金額_金額Field;
            set {
                if ((this.決算額との差額_販売金額_金額Field.Equals(value) != true)) {
                    this.決算額との差額_販売金額_金額Field = value;
                    this.OnPropertyChanged("決算額との差額_販売金額_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額_家事事業消費金額_金額 {
            get => this.決算額_家事事業消費金額_金額Field;
            set {
                if ((this.決算額_家事事業消費金額_金額Field.Equals(value) != true)) {
                    this.決算額_家事事業消費金額_金額Field = value;
                    this.OnPropertyChanged("決算額_家事事業消費金額_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額との差額_家事事業消費金額_金額 {
            get => this.決算額との差額_家事事業消費金額_金額Field;
            set {
                if ((this.決算額との差額_家事事業消費金額_金額Field.Equals(value) != true)) {
                    this.決算額との差額_家事事業消費金額_金額Field = value;
                    this.OnPropertyChanged("決算額との差額_家事事業消費金額_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額_農産物期末棚卸高_金額 {
            get => this.決算額_農産物期末棚卸高_金額Field;
            set {
                if ((this.決算額_農産物期末棚卸高_金額Field.Equals(value) != true)) {
                    this.決算額_農産物期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("決算額_農産物期末棚卸高_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 決算額との差額_農産物期末棚卸高_金額 {
            get => this.決算額との差額_農産物期末棚卸高_金額Field;
            set {
                if ((this.決算額との差額_農産物期末棚卸高_金額Field.Equals(value) != true)) {
                    this.決算額との差額_農産物期末棚卸高_金額Field = value;
                    this.OnPropertyChanged("決算額との差額_農産物期末棚卸高_金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("収入金額内訳_雑収入", Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2収入金額内訳_雑収入
            > 収入金額内訳_雑収入 {
            get => this.収入金額内訳_雑収入Field;
            set {
                if ((object.ReferenceEquals(this.収入金額内訳_雑収入Field, value) != true)) {
                    this.収入金額内訳_雑収入Field = value;
                    this.OnPropertyChanged("収入金額内訳_雑収入");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雑収入_計 {
            get => this.雑収入_計Field;
            set {
                if ((this.雑収入_計Field.Equals(value) != true)) {
                    this.雑収入_計Field = value;
                    this.OnPropertyChanged("雑収入_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雑収入_決算額 {
            get => this.雑収入_決算額Field;
            set {
                if ((this.雑収入_決算額Field.Equals(value) != true)) {
                    this.雑収入_決算額Field = value;
                    this.OnPropertyChanged("雑収入_決算額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雑収入_決算額との差額 {
            get => this.雑収入_決算額との差額Field;
            set {
                if ((this.雑収入_決算額との差額Field.Equals(value) != true)) {
                    this.雑収入_決算額との差額Field = value;
                    this.OnPropertyChanged("雑収入_決算額との差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("未収穫農産物", Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2未収穫農産物
            > 未収穫農産物 {
            get => this.未収穫農産物Field;
            set {
                if ((object.ReferenceEquals(this.未収穫農産物Field, value) != true)) {
                    this.未収穫農産物Field = value;
                    this.OnPropertyChanged("未収穫農産物");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("販売用動物", Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2販売用動物
            > 販売用動物 {
            get => this.販売用動物Field;
            set {
                if ((object.ReferenceEquals(this.販売用動物Field, value) != true)) {
                    this.販売用動物Field = value;
                    this.OnPropertyChanged("販売用動物");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("種苗飼肥料農薬諸材料", Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料
            > 種苗飼肥料農薬諸材料 {
            get => this.種苗飼肥料農薬諸材料Field;
            set {
                if ((object.ReferenceEquals(this.種苗飼肥料農薬諸材料Field, value) != true)) {
                    this.種苗飼肥料農薬諸材料Field = value;
                    this.OnPropertyChanged("種苗飼肥料農薬諸材料");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("その他", Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2その他
            > その他 {
            get => this.その他Field;
            set {
                if ((object.ReferenceEquals(this.その他Field, value) != true)) {
                    this.その他Field = value;
                    this.OnPropertyChanged("その他");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期首棚卸高_計 {
            get => this.期首棚卸高_計Field;
            set {
                if ((this.期首棚卸高_計Field.Equals(value) != true)) {
                    this.期首棚卸高_計Field = value;
                    this.OnPropertyChanged("期首棚卸高_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期末棚卸高_計 {
            get => this.期末棚卸高_計Field;
            set {
                if ((this.期末棚卸高_計Field.Equals(value) != true)) {
                    this.期末棚卸高_計Field = value;
                    this.OnPropertyChanged("期末棚卸高_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期首棚卸高_決算額 {
            get => this.期首棚卸高_決算額Field;
            set {
                if ((this.期首棚卸高_決算額Field.Equals(value) != true)) {
                    this.期首棚卸高_決算額Field = value;
                    this.OnPropertyChanged("期首棚卸高_決算額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期末棚卸高_決算額 {
            get => this.期末棚卸高_決算額Field;
            set {
                if ((this.期末棚卸高_決算額Field.Equals(value) != true)) {
                    this.期末棚卸高_決算額Field = value;
                    this.OnPropertyChanged("期末棚卸高_決算額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期首棚卸高_決算額との差額 {
            get => this.期首棚卸高_決算額との差額Field;
            set {
                if ((this.期首棚卸高_決算額との差額Field.Equals(value) != true)) {
                    this.期首棚卸高_決算額との差額Field = value;
                    this.OnPropertyChanged("期首棚卸高_決算額との差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 期末棚卸高_決算額との差額 {
            get => this.期末棚卸高_決算額との差額Field;
            set {
                if ((this.期末棚卸高_決算額との差額Field.Equals(value) != true)) {
                    this.期末棚卸高_決算額との差額Field = value;
                    this.OnPropertyChanged("期末棚卸高_決算額との差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("雇人費内訳", Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2雇人費内訳
            > 雇人費内訳 {
            get => this.雇人費内訳Field;
            set {
                if ((object.ReferenceEquals(this.雇人費内訳Field, value) != true)) {
                    this.雇人費内訳Field = value;
                    this.OnPropertyChanged("雇人費内訳");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_その他_人分 {
            get => this.雇人費内訳_その他_人分Field;
            set {
                if ((this.雇人費内訳_その他_人分Field.Equals(value) != true)) {
                    this.雇人費内訳_その他_人分Field = value;
                    this.OnPropertyChanged("雇人費内訳_その他_人分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_その他_日数 {
            get => this.雇人費内訳_その他_日数Field;
            set {
                if ((this.雇人費内訳_その他_日数Field.Equals(value) != true)) {
                    this.雇人費内訳_その他_日数Field = value;
                    this.OnPropertyChanged("雇人費内訳_その他_日数");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_その他_支給額_現金 {
            get => this.雇人費内訳_その他_支給額_現金Field;
            set {
                if ((this.雇人費内訳_その他_支給額_現金Field.Equals(value) != true)) {
                    this.雇人費内訳_その他_支給額_現金Field = value;
                    this.OnPropertyChanged("雇人費内訳_その他_支給額_現金");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_その他_支給額_現物 {
            get => this.雇人費内訳_その他_支給額_現物Field;
            set {
                if ((this.雇人費内訳_その他_支給額_現物Field.Equals(value) != true)) {
                    this.雇人費内訳_その他_支給額_現物Field = value;
                    this.OnPropertyChanged("雇人費内訳_その他_支給額_現物");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_その他_支給額_合計 {
            get => this.雇人費内訳_その他_支給額_合計Field;
            set {
                if ((this.雇人費内訳_その他_支給額_合計Field.Equals(value) != true)) {
                    this.雇人費内訳_その他_支給額_合計Field = value;
                    this.OnPropertyChanged("雇人費内訳_その他_支給額_合計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_その他_源泉徴収税額 {
            get => this.雇人費内訳_その他_源泉徴収税額Field;
            set {
                if ((this.雇人費内訳_その他_源泉徴収税額Field.Equals(value) != true)) {
                    this.雇人費内訳_その他_源泉徴収税額Field = value;
                    this.OnPropertyChanged("雇人費内訳_その他_源泉徴収税額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_日数_計 {
            get => this.雇人費内訳_日数_計Field;
            set {
                if ((this.雇人費内訳_日数_計Field.Equals(value) != true)) {
                    this.雇人費内訳_日数_計Field = value;
                    this.OnPropertyChanged("雇人費内訳_日数_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_支給額_現金_計 {
            get => this.雇人費内訳_支給額_現金_計Field;
            set {
                if ((this.雇人費内訳_支給額_現金_計Field.Equals(value) != true)) {
                    this.雇人費内訳_支給額_現金_計Field = value;
                    this.OnPropertyChanged("雇人費内訳_支給額_現金_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_支給額_現物_計 {
            get => this.雇人費内訳_支給額_現物_計Field;
            set {
                if ((this.雇人費内訳_支給額_現物_計Field.Equals(value) != true)) {
                    this.雇人費内訳_支給額_現物_計Field = value;
                    this.OnPropertyChanged("雇人費内訳_支給額_現物_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_支給額_合計_計 {
            get => this.雇人費内訳_支給額_合計_計Field;
            set {
                if ((this.雇人費内訳_支給額_合計_計Field.Equals(value) != true)) {
                    this.雇人費内訳_支給額_合計_計Field = value;
                    this.OnPropertyChanged("雇人費内訳_支給額_合計_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_決算額 {
            get => this.雇人費内訳_決算額Field;
            set {
                if ((this.雇人費内訳_決算額Field.Equals(value) != true)) {
                    this.雇人費内訳_決算額Field = value;
                    this.OnPropertyChanged("雇人費内訳_決算額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_決算額との差額 {
            get => this.雇人費内訳_決算額との差額Field;
            set {
                if ((this.雇人費内訳_決算額との差額Field.Equals(value) != true)) {
                    this.雇人費内訳_決算額との差額Field = value;
                    this.OnPropertyChanged("雇人費内訳_決算額との差額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 雇人費内訳_源泉徴収税額_計 {
            get => this.雇人費内訳_源泉徴収税額_計Field;
            set {
                if ((this.雇人費内訳_源泉徴収税額_計Field.Equals(value) != true)) {
                    this.雇人費内訳_源泉徴収税額_計Field = value;
                    this.OnPropertyChanged("雇人費内訳_源泉徴収税額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("専従者給与", Order=49)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<青色申告決算書_農業所得用Page2専従者給与
            > 専従者給与 {
            get => this.専従者給与Field;
            set {
                if ((object.ReferenceEquals(this.専従者給与Field, value) != true)) {
                    this.専従者給与Field = value;
                    this.OnPropertyChanged("専従者給与");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_延べ従事月数 {
            get => this.専従者給与_延べ従事月数Field;
            set {
                if ((this.専従者給与_延べ従事月数Field.Equals(value) != true)) {
                    this.専従者給与_延べ従事月数Field = value;
                    this.OnPropertyChanged("専従者給与_延べ従事月数");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_専従者給与_計 {
            get => this.専従者給与_専従者給与_計Field;
            set {
                if ((this.専従者給与_専従者給与_計Field.Equals(value) != true)) {
                    this.専従者給与_専従者給与_計Field = value;
                    this.OnPropertyChanged("専従者給与_専従者給与_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_賞与_計 {
            get => this.専従者給与_賞与_計Field;
            set {
                if ((this.専従者給与_賞与_計Field.Equals(value) != true)) {
                    this.専従者給与_賞与_計Field = value;
                    this.OnPropertyChanged("専従者給与_賞与_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_合計_計 {
            get => this.専従者給与_合計_計Field;
            set {
                if ((this.専従者給与_合計_計Field.Equals(value) != true)) {
                    this.専従者給与_合計_計Field = value;
                    this.OnPropertyChanged("専従者給与_合計_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_源泉徴収税額_計 {
            get => this.専従者給与_源泉徴収税額_計Field;
            set {
                if ((this.専従者給与_源泉徴収税額_計Field.Equals(value) != true)) {
                    this.専従者給与_源泉徴収税額_計Field = value;
                    this.OnPropertyChanged("専従者給与_源泉徴収税額_計");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_決算額 {
            get => this.専従者給与_決算額Field;
            set {
                if ((this.専従者給与_決算額Field.Equals(value) != true)) {
                    this.専従者給与_決算額Field = value;
                    this.OnPropertyChanged("専従者給与_決算額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 専従者給与_決算額との差額 {
            get => this.専従者給与_決算額との差額Field;
            set {
                if ((this.専従者給与_決算額との差額Field.Equals(value) != true)) {
                    this.専従者給与_決算額との差額Field = value;
                    this.OnPropertyChanged("専従者給与_決算額との差額");
                }
            }
        }
        
        public virtual int 収入金額内訳_田畑_totalDigits => 6;
        
        public virtual int 収入金額内訳_果樹_totalDigits => 3;
        
        public virtual int 耕作面積_totalDigits => 7;
        
        public virtual int 農産物期首棚卸高_金額_計_totalDigits => 12;
        
        public virtual int 販売金額_totalDigits => 12;
        
        public virtual int 家事事業消費金額_totalDigits => 12;
        
        public virtual int 農産物期末棚卸高_金額_計_totalDigits => 12;
        
        public virtual int 収入金額内訳_畜産物その他_totalDigits => 3;
        
        public virtual int 販売金額_計_totalDigits => 12;
        
        public virtual int 家事事業消費金額_計_totalDigits => 12;
        
        public virtual int 決算額_農産物期首棚卸高_金額_totalDigits => 12;
        
        public virtual int 決算額との差額_農産物期首棚卸高_金額_totalDigits => 12;
        
        public virtual int 決算額_販売金額_金額_totalDigits => 12;
        
        public virtual int 決算額との差額_販売金額_金額_totalDigits => 12;
        
        public virtual int 決算額_家事事業消費金額_金額_totalDigits => 12;
        
        public virtual int 決算額との差額_家事事業消費金額_金額_totalDigits => 12;
        
        public virtual int 決算額_農産物期末棚卸高_金額_totalDigits => 12;
        
        public virtual int 決算額との差額_農産物期末棚卸高_金額_totalDigits => 12;
        
        public virtual int 収入金額内訳_雑収入_totalDigits => 3;
        
        public virtual int 雑収入_計_totalDigits => 12;
        
        public virtual int 雑収入_決算額_totalDigits => 12;
        
        public virtual int 雑収入_決算額との差額_totalDigits => 12;
        
        public virtual int 期首棚卸高_計_totalDigits => 12;
        
        public virtual int 期末棚卸高_計_totalDigits => 12;
        
        public virtual int 期首棚卸高_決算額_totalDigits => 12;
        
        public virtual int 期末棚卸高_決算額_totalDigits => 12;
        
        public virtual int 期首棚卸高_決算額との差額_totalDigits => 12;
        
        public virtual int 期末棚卸高_決算額との差額_totalDigits => 12;
        
        public virtual int 雇人費内訳_totalDigits => 3;
        
        public virtual int 雇人費内訳_その他_人分_totalDigits => 3;
        
        public virtual int 雇人費内訳_その他_日数_totalDigits => 3;
        
        public virtual int 雇人費内訳_その他_支給額_現金_totalDigits => 11;
        
        public virtual int 雇人費内訳_その他_支給額_現物_totalDigits => 11;
        
        public virtual int 雇人費内訳_その他_支給額_合計_totalDigits => 12;
        
        public virtual int 雇人費内訳_その他_源泉徴収税額_totalDigits => 11;
        
        public virtual int 雇人費内訳_日数_計_totalDigits => 4;
        
        public virtual int 雇人費内訳_支給額_現金_計_totalDigits => 12;
        
        public virtual int 雇人費内訳_支給額_現物_計_totalDigits => 12;
        
        public virtual int 雇人費内訳_支給額_合計_計_totalDigits => 12;
        
        public virtual int 雇人費内訳_決算額_totalDigits => 12;
        
        public virtual int 雇人費内訳_決算額との差額_totalDigits => 12;
        
        public virtual int 雇人費内訳_源泉徴収税額_計_totalDigits => 12;
        
        public virtual int 専従者給与_totalDigits => 4;
        
        public virtual int 専従者給与_延べ従事月数_totalDigits => 4;
        
        public virtual int 専従者給与_専従者給与_計_totalDigits => 12;
        
        public virtual int 専従者給与_賞与_計_totalDigits => 12;
        
        public virtual int 専従者給与_合計_計_totalDigits => 12;
        
        public virtual int 専従者給与_源泉徴収税額_計_totalDigits => 12;
        
        public virtual int 専従者給与_決算額_totalDigits => 12;
        
        public virtual int 専従者給与_決算額との差額_totalDigits => 12;
        
        public virtual int 耕作面積_fractionDigits => 2;
        
        public virtual int 農産物期首棚卸高_金額_計_fractionDigits => 0;
        
        public virtual int 販売金額_fractionDigits => 0;
        
        public virtual int 家事事業消費金額_fractionDigits => 0;
        
        public virtual int 農産物期末棚卸高_金額_計_fractionDigits => 0;
        
        public virtual int 販売金額_計_fractionDigits => 0;
        
        public virtual int 家事事業消費金額_計_fractionDigits => 0;
        
        public virtual int 決算額_農産物期首棚卸高_金額_fractionDigits => 0;
        
        public virtual int 決算額との差額_農産物期首棚卸高_金額_fractionDigits => 0;
        
        public virtual int 決算額_販売金額_金額_fractionDigits => 0;
        
        public virtual int 決算額との差額_販売金額_金額_fractionDigits => 0;
        
        public virtual int 決算額_家事事業消費金額_金額_fractionDigits => 0;
        
        public virtual int 決算額との差額_家事事業消費金額_金額_fractionDigits => 0;
        
        public virtual int 決算額_農産物期末棚卸高_金額_fractionDigits => 0;
        
        public virtual int 決算額との差額_農産物期末棚卸高_金額_fractionDigits => 0;
        
        public virtual int 雑収入_計_fractionDigits => 0;
        
        public virtual int 雑収入_決算額_fractionDigits => 0;
        
        public virtual int 雑収入_決算額との差額_fractionDigits => 0;
        
        public virtual int 期首棚卸高_計_fractionDigits => 0;
        
        public virtual int 期末棚卸高_計_fractionDigits => 0;
        
        public virtual int 期首棚卸高_決算額_fractionDigits => 0;
        
        public virtual int 期末棚卸高_決算額_fractionDigits => 0;
        
        public virtual int 期首棚卸高_決算額との差額_fractionDigits => 0;
        
        public virtual int 期末棚卸高_決算額との差額_fractionDigits => 0;
        
        public virtual int 雇人費内訳_その他_人分_fractionDigits => 0;
        
        public virtual int 雇人費内訳_その他_日数_fractionDigits => 0;
        
        public virtual int 雇人費内訳_その他_支給額_現金_fractionDigits => 0;
        
        public virtual int 雇人費内訳_その他_支給額_現物_fractionDigits => 0;
        
        public virtual int 雇人費内訳_その他_支給額_合計_fractionDigits => 0;
        
        public virtual int 雇人費内訳_その他_源泉徴収税額_fractionDigits => 0;
        
        public virtual int 雇人費内訳_日数_計_fractionDigits => 0;
        
        public virtual int 雇人費内訳_支給額_現金_計_fractionDigits => 0;
        
        public virtual int 雇人費内訳_支給額_現物_計_fractionDigits => 0;
        
        public virtual int 雇人費内訳_支給額_合計_計_fractionDigits => 0;
        
        public virtual int 雇人費内訳_決算額_fractionDigits => 0;
        
        public virtual int 雇人費内訳_決算額との差額_fractionDigits => 0;
        
        public virtual int 雇人費内訳_源泉徴収税額_計_fractionDigits => 0;
        
        public virtual int 専従者給与_延べ従事月数_fractionDigits => 0;
        
        public virtual int 専従者給与_専従者給与_計_fractionDigits => 0;
        
        public virtual int 専従者給与_賞与_計_fractionDigits => 0;
        
        public virtual int 専従者給与_合計_計_fractionDigits => 0;
        
        public virtual int 専従者給与_源泉徴収税額_計_fractionDigits => 0;
        
        public virtual int 専従者給与_決算額_fractionDigits => 0;
        
        public virtual int 専従者給与_決算額との差額_fractionDigits => 0;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
