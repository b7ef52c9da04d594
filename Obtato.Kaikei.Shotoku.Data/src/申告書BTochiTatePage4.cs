namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage4")]
    public class 申告書BTochiTatePage4 : System.ComponentModel.INotifyPropertyChanged {
        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産> 交換買換資産として取得された資産Field;

        private 申告書BTochiTatePage4交換買換資産として取得された資産詳細_種類固定 土地固定Field;

        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産詳細> 土地明細Field;

        private 申告書BTochiTatePage4交換買換資産として取得された資産詳細_種類固定 建物固定Field;

        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産詳細> 建物明細Field;

        private System.Nullable<decimal> 買換資産_交換取得資産の取得価額の合計額Field;

        private bool 譲渡所得金額の計算1特例適用条文_BizチェックField;

        private bool 譲渡所得金額の計算1_BizチェックField;

        private bool 譲渡所得金額の計算1_区分_BizチェックField;

        private 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分 譲渡所得金額の計算1長短期区分Field;

        private 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分 譲渡所得金額の計算1特例適用条文_所措法区分Field;

        private System.Nullable<decimal> 譲渡所得金額の計算1特例適用条文_条名Field;

        private System.Nullable<decimal> 譲渡所得金額の計算1特例適用条文_枝番号1Field;

        private System.Nullable<decimal> 譲渡所得金額の計算1F収入金額Field;

        private System.Nullable<decimal> 譲渡所得金額の計算1G必要経費Field;

        private System.Nullable<decimal> 譲渡所得金額の計算1H譲渡所得金額Field;

        private bool 譲渡所得金額の計算2特例適用条文_BizチェックField;

        private bool 譲渡所得金額の計算2_BizチェックField;

        private bool 譲渡所得金額の計算2_区分_BizチェックField;

        private 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分 譲渡所得金額の計算2長短期区分Field;

        private 申告書BTochiTatePage4譲渡所得金額の計算2特例適用条文_所措法区分 譲渡所得金額の計算2特例適用条文_所措法区分Field;

        private System.Nullable<decimal> 譲渡所得金額の計算2特例適用条文_条名Field;

        private System.Nullable<decimal> 譲渡所得金額の計算2特例適用条文_枝番号1Field;

        private System.Nullable<decimal> 譲渡所得金額の計算2J収入金額Field;

        private System.Nullable<decimal> 譲渡所得金額の計算2K必要経費Field;

        private System.Nullable<decimal> 譲渡所得金額の計算2L譲渡所得金額Field;

        public 申告書BTochiTatePage4() {
            this.建物明細Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産詳細>();
            this.建物固定Field = new 申告書BTochiTatePage4交換買換資産として取得された資産詳細_種類固定();
            this.土地明細Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産詳細>();
            this.土地固定Field = new 申告書BTochiTatePage4交換買換資産として取得された資産詳細_種類固定();
            this.交換買換資産として取得された資産Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産>();
        }

        [System.Xml.Serialization.XmlElementAttribute("交換買換資産として取得された資産", Order=0)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産> 交換買換資産として取得された資産 {
            get {
                return this.交換買換資産として取得された資産Field;
            }
            set {
                if ((object.ReferenceEquals(this.交換買換資産として取得された資産Field, value) != true)) {
                    this.交換買換資産として取得された資産Field = value;
                    this.OnPropertyChanged("交換買換資産として取得された資産");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage4交換買換資産として取得された資産詳細_種類固定 土地固定 {
            get {
                return this.土地固定Field;
            }
            set {
                if ((object.ReferenceEquals(this.土地固定Field, value) != true)) {
                    this.土地固定Field = value;
                    this.OnPropertyChanged("土地固定");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("土地明細", Order=2)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産詳細> 土地明細 {
            get {
                return this.土地明細Field;
            }
            set {
                if ((object.ReferenceEquals(this.土地明細Field, value) != true)) {
                    this.土地明細Field = value;
                    this.OnPropertyChanged("土地明細");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage4交換買換資産として取得された資産詳細_種類固定 建物固定 {
            get {
                return this.建物固定Field;
            }
            set {
                if ((object.ReferenceEquals(this.建物固定Field, value) != true)) {
                    this.建物固定Field = value;
                    this.OnPropertyChanged("建物固定");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("建物明細", Order=4)]
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage4交換買換資産として取得された資産詳細> 建物明細 {
            get {
                return this.建物明細Field;
            }
            set {
                if ((object.ReferenceEquals(this.建物明細Field, value) != true)) {
                    this.建物明細Field = value;
                    this.OnPropertyChanged("建物明細");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 買換資産_交換取得資産の取得価額の合計額 {
            get {
                return this.買換資産_交換取得資産の取得価額の合計額Field;
            }
            set {
                if ((this.買換資産_交換取得資産の取得価額の合計額Field.Equals(value) != true)) {
                    this.買換資産_交換取得資産の取得価額の合計額Field = value;
                    this.OnPropertyChanged("買換資産_交換取得資産の取得価額の合計額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMember]
        public bool 譲渡所得金額の計算1特例適用条文_Bizチェック {
            get {
                return this.譲渡所得金額の計算1特例適用条文_BizチェックField;
            }
            set {
                if ((this.譲渡所得金額の計算1特例適用条文_BizチェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算1特例適用条文_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1特例適用条文_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMember]
        public bool 譲渡所得金額の計算1_Bizチェック {
            get {
                return this.譲渡所得金額の計算1_BizチェックField;
            }
            set {
                if ((this.譲渡所得金額の計算1_BizチェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算1_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMember]
        public bool 譲渡所得金額の計算1_区分_Bizチェック {
            get {
                return this.譲渡所得金額の計算1_区分_BizチェックField;
            }
            set {
                if ((this.譲渡所得金額の計算1_区分_BizチェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算1_区分_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1_区分_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分 譲渡所得金額の計算1長短期区分 {
            get {
                return this.譲渡所得金額の計算1長短期区分Field;
            }
            set {
                if ((this.譲渡所得金額の計算1長短期区分Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算1長短期区分Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1長短期区分");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分 譲渡所得金額の計算1特例適用条文_所措法区分 {
            get {
                return this.譲渡所得金額の計算1特例適用条文_所措法区分Field;
            }
            set {
                if ((this.譲渡所得金額の計算1特例適用条文_所措法区分Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算1特例適用条文_所措法区分Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1特例適用条文_所措法区分");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算1特例適用条文_条名 {
            get {
                return this.譲渡所得金額の計算1特例適用条文_条名Field;
            }
            set {
                if ((this.譲渡所得金額の計算1特例適用条文_条名Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算1特例適用条文_条名Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1特例適用条文_条名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算1特例適用条文_枝番号1 {
            get {
                return this.譲渡所得金額の計算1特例適用条文_枝番号1Field;
            }
            set {
                if ((this.譲渡所得金額の計算1特例適用条文_枝番号1Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算1特例適用条文_枝番号1Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1特例適用条文_枝番号1");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算1F収入金額 {
            get {
                return this.譲渡所得金額の計算1F収入金額Field;
            }
            set {
                if ((this.譲渡所得金額の計算1F収入金額Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算1F収入金額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1F収入金額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算1G必要経費 {
            get {
                return this.譲渡所得金額の計算1G必要経費Field;
            }
            set {
                if ((this.譲渡所得金額の計算1G必要経費Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算1G必要経費Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1G必要経費");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算1H譲渡所得金額 {
            get {
                return this.譲渡所得金額の計算1H譲渡所得金額Field;
            }
            set {
                if ((this.譲渡所得金額の計算1H譲渡所得金額Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算1H譲渡所得金額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算1H譲渡所得金額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMember]
        public bool 譲渡所得金額の計算2特例適用条文_Bizチェック {
            get {
                return this.譲渡所得金額の計算2特例適用条文_BizチェックField;
            }
            set {
                if ((this.譲渡所得金額の計算2特例適用条文_BizチェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算2特例適用条文_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2特例適用条文_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        [System.Runtime.Serialization.DataMember]
        public bool 譲渡所得金額の計算2_Bizチェック {
            get {
                return this.譲渡所得金額の計算2_BizチェックField;
            }
            set {
                if ((this.譲渡所得金額の計算2_BizチェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算2_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Runtime.Serialization.DataMember]
        public bool 譲渡所得金額の計算2_区分_Bizチェック {
            get {
                return this.譲渡所得金額の計算2_区分_BizチェックField;
            }
            set {
                if ((this.譲渡所得金額の計算2_区分_BizチェックField.Equals(value) != true)) {
                    this.譲渡所得金額の計算2_区分_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2_区分_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分 譲渡所得金額の計算2長短期区分 {
            get {
                return this.譲渡所得金額の計算2長短期区分Field;
            }
            set {
                if ((this.譲渡所得金額の計算2長短期区分Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算2長短期区分Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2長短期区分");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMember]
        public 申告書BTochiTatePage4譲渡所得金額の計算2特例適用条文_所措法区分 譲渡所得金額の計算2特例適用条文_所措法区分 {
            get {
                return this.譲渡所得金額の計算2特例適用条文_所措法区分Field;
            }
            set {
                if ((this.譲渡所得金額の計算2特例適用条文_所措法区分Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算2特例適用条文_所措法区分Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2特例適用条文_所措法区分");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算2特例適用条文_条名 {
            get {
                return this.譲渡所得金額の計算2特例適用条文_条名Field;
            }
            set {
                if ((this.譲渡所得金額の計算2特例適用条文_条名Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算2特例適用条文_条名Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2特例適用条文_条名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算2特例適用条文_枝番号1 {
            get {
                return this.譲渡所得金額の計算2特例適用条文_枝番号1Field;
            }
            set {
                if ((this.譲渡所得金額の計算2特例適用条文_枝番号1Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算2特例適用条文_枝番号1Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2特例適用条文_枝番号1");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算2J収入金額 {
            get {
                return this.譲渡所得金額の計算2J収入金額Field;
            }
            set {
                if ((this.譲渡所得金額の計算2J収入金額Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算2J収入金額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2J収入金額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算2K必要経費 {
            get {
                return this.譲渡所得金額の計算2K必要経費Field;
            }
            set {
                if ((this.譲渡所得金額の計算2K必要経費Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算2K必要経費Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2K必要経費");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 譲渡所得金額の計算2L譲渡所得金額 {
            get {
                return this.譲渡所得金額の計算2L譲渡所得金額Field;
            }
            set {
                if ((this.譲渡所得金額の計算2L譲渡所得金額Field.Equals(value) != true)) {
                    this.譲渡所得金額の計算2L譲渡所得金額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算2L譲渡所得金額");
                }
            }
        }

        public virtual int 交換買換資産として取得された資産_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 土地明細_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 建物明細_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 買換資産_交換取得資産の取得価額の合計額_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 譲渡所得金額の計算1特例適用条文_条名_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 譲渡所得金額の計算1特例適用条文_枝番号1_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 譲渡所得金額の計算1F収入金額_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 譲渡所得金額の計算1G必要経費_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 譲渡所得金額の計算1H譲渡所得金額_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 譲渡所得金額の計算2特例適用条文_条名_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 譲渡所得金額の計算2特例適用条文_枝番号1_totalDigits {
            get {
                return 2;
            }
        }

        public virtual int 譲渡所得金額の計算2J収入金額_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 譲渡所得金額の計算2K必要経費_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 譲渡所得金額の計算2L譲渡所得金額_totalDigits {
            get {
                return 9;
            }
        }

        public virtual int 買換資産_交換取得資産の取得価額の合計額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算1特例適用条文_条名_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算1特例適用条文_枝番号1_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算1F収入金額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算1G必要経費_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算1H譲渡所得金額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算2特例適用条文_条名_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算2特例適用条文_枝番号1_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算2J収入金額_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算2K必要経費_fractionDigits {
            get {
                return 0;
            }
        }

        public virtual int 譲渡所得金額の計算2L譲渡所得金額_fractionDigits {
            get {
                return 0;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public void CreateMeisai()
        {
            申告書B.CreateList(交換買換資産として取得された資産, 交換買換資産として取得された資産_totalDigits);
            申告書B.CreateList(土地明細, 土地明細_totalDigits);
            申告書B.CreateList(建物明細, 建物明細_totalDigits);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BTochiTatePage4交換買換資産として取得された資産")]
    public class 申告書BTochiTatePage4交換買換資産として取得された資産 : System.ComponentModel.INotifyPropertyChanged {
        private 住所Type 物件の所在地_上段Field;

        private 住所Type 物件の所在地_下段Field;

        private string 種類Field;

        private System.Nullable<decimal> 面積Field;

        private 用途Type 用途Field;

        private System.Nullable<System.DateTime> 契約_予定年月数Field;

        private System.Nullable<System.DateTime> 取得_予定年月数Field;

        private System.Nullable<System.DateTime> 使用開始_予定年月数Field;

        public 申告書BTochiTatePage4交換買換資産として取得された資産() {
            this.用途Field = new 用途Type();
            this.物件の所在地_下段Field = new 住所Type();
            this.物件の所在地_上段Field = new 住所Type();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMember]
        public 住所Type 物件の所在地_上段 {
            get {
                return this.物件の所在地_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.物件の所在地_上段Field, value) != true)) {
                    this.物件の所在地_上段Field = value;
                    this.OnPropertyChanged("物件の所在地_上段");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMember]
        public 住所Type 物件の所在地_下段 {
            get {
                return this.物件の所在地_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.物件の所在地_下段Field, value) != true)) {
                    this.物件の所在地_下段Field = value;
                    this.OnPropertyChanged("物件の所在地_下段");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMember]
        public string 種類 {
            get {
                return this.種類Field;
            }
            set {
                if ((this.種類Field != value)) {
                    this.種類Field = value;
                    this.OnPropertyChanged("種類");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 面積 {
            get {
                return this.面積Field;
            }
            set {
                if ((this.面積Field.Equals(value) != true)) {
                    this.面積Field = value;
                    this.OnPropertyChanged("面積");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMember]
        public 用途Type 用途 {
            get {
                return this.用途Field;
            }
            set {
                if ((object.ReferenceEquals(this.用途Field, value) != true)) {
                    this.用途Field = value;
                    this.OnPropertyChanged("用途");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> 契約_予定年月数 {
            get {
                return this.契約_予定年月数Field;
            }
            set {
                if (((this.契約_予定年月数Field.HasValue != value.HasValue) 
                            || ((this.契約_予定年月数Field.HasValue == true) 
                                && (this.契約_予定年月数Field.Value != value.Value)))) {
                    this.契約_予定年月数Field = value;
                    this.OnPropertyChanged("契約_予定年月数");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> 取得_予定年月数 {
            get {
                return this.取得_予定年月数Field;
            }
            set {
                if (((this.取得_予定年月数Field.HasValue != value.HasValue) 
                            || ((this.取得_予定年月数Field.HasValue == true) 
                                && (this.取得_予定年月数Field.Value != value.Value)))) {
                    this.取得_予定年月数Field = value;
                    this.OnPropertyChanged("取得_予定年月数");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> 使用開始_予定年月数 {
            get {
                return this.使用開始_予定年月数Field;
            }
            set {
                if (((this.使用開始_予定年月数Field.HasValue != value.HasValue) 
                            || ((this.使用開始_予定年月数Field.HasValue == true) 
                                && (this.使用開始_予定年月数Field.Value != value.Value)))) {
                    this.使用開始_予定年月数Field = value;
                    this.OnPropertyChanged("使用開始_予定年月数");
                }
            }
        }

        public virtual int 種類_totalDigits {
            get {
                return 20;
            }
        }

        public virtual int 面積_totalDigits {
            get {
                return 6;
            }
        }

        public virtual int 面積_fractionDigits {
            get {
                return 2;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
