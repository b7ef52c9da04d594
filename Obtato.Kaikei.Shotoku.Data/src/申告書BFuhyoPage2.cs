namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BFuhyoPage2_V2_0))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name="申告書BFuhyoPage2")]
	[KnownType(typeof(申告書BFuhyoPage2_V2_0))]
    public partial class 申告書BFuhyoPage2 : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage2明細> 明細Field;
        
        private System.Nullable<decimal> 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field;
        
        private System.Nullable<decimal> 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field;
        
        private System.Nullable<decimal> 翌年以後に繰り越される上場株式等に係る譲渡損失の金額Field;
        
        private System.Nullable<decimal> 本年分の分離課税配当所得金額Field;
		
        private bool 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_BizチェックField;
        
        public 申告書BFuhyoPage2()
        {
            this.明細Field = new System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage2明細>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("明細", Order=0)]
		[DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage2明細> 明細
        {
            get
            {
                return this.明細Field;
            }
            set
            {
                if ((this.明細Field != value))
                {
                    this.明細Field = value;
                    this.OnPropertyChanged("明細");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
		[DataMember]
        public System.Nullable<decimal> 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額
        {
            get
            {
                return this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field;
            }
            set
            {
                if ((this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field.Equals(value) != true))
                {
                    this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field = value;
                    this.OnPropertyChanged("本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
		[DataMember]
        public System.Nullable<decimal> 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額
        {
            get
            {
                return this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field;
            }
            set
            {
                if ((this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field.Equals(value) != true))
                {
                    this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額Field = value;
                    this.OnPropertyChanged("本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
		[DataMember]
        public System.Nullable<decimal> 翌年以後に繰り越される上場株式等に係る譲渡損失の金額
        {
            get
            {
                return this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額Field;
            }
            set
            {
                if ((this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額Field.Equals(value) != true))
                {
                    this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額Field = value;
                    this.OnPropertyChanged("翌年以後に繰り越される上場株式等に係る譲渡損失の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
		[DataMember]
        public System.Nullable<decimal> 本年分の分離課税配当所得金額
        {
            get
            {
                return this.本年分の分離課税配当所得金額Field;
            }
            set
            {
                if ((this.本年分の分離課税配当所得金額Field.Equals(value) != true))
                {
                    this.本年分の分離課税配当所得金額Field = value;
                    this.OnPropertyChanged("本年分の分離課税配当所得金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
		[DataMember]
        public bool 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_Bizチェック
        {
            get
            {
                return this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_BizチェックField;
            }
            set
            {
                if ((this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_BizチェックField.Equals(value) != true))
                {
                    this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_BizチェックField = value;
                    this.OnPropertyChanged("本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_Bizチェック");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
