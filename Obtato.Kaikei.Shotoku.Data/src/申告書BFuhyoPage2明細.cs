namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BFuhyoPage2明細_V2_0))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContract(Name="申告書BFuhyoPage2明細")]
	[KnownType(typeof(申告書BFuhyoPage2明細_V2_0))]
    public partial class 申告書BFuhyoPage2明細 : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private System.Nullable<decimal> 譲渡損失の生じた年分Field;
        
        private System.Nullable<decimal> 前年から繰り越された上場株式等に係る譲渡損失の金額Field;
        
        private System.Nullable<decimal> 株式等に係る譲渡所得等の金額から差し引く部分Field;
        
        private System.Nullable<decimal> 分離課税所得金額から差し引く部分Field;
        
        private System.Nullable<decimal> 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
		[DataMember]
        public System.Nullable<decimal> 譲渡損失の生じた年分
        {
            get
            {
                return this.譲渡損失の生じた年分Field;
            }
            set
            {
                if ((this.譲渡損失の生じた年分Field.Equals(value) != true))
                {
                    this.譲渡損失の生じた年分Field = value;
                    this.OnPropertyChanged("譲渡損失の生じた年分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
		[DataMember]
        public System.Nullable<decimal> 前年から繰り越された上場株式等に係る譲渡損失の金額
        {
            get
            {
                return this.前年から繰り越された上場株式等に係る譲渡損失の金額Field;
            }
            set
            {
                if ((this.前年から繰り越された上場株式等に係る譲渡損失の金額Field.Equals(value) != true))
                {
                    this.前年から繰り越された上場株式等に係る譲渡損失の金額Field = value;
                    this.OnPropertyChanged("前年から繰り越された上場株式等に係る譲渡損失の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
		[DataMember]
        public System.Nullable<decimal> 株式等に係る譲渡所得等の金額から差し引く部分
        {
            get
            {
                return this.株式等に係る譲渡所得等の金額から差し引く部分Field;
            }
            set
            {
                if ((this.株式等に係る譲渡所得等の金額から差し引く部分Field.Equals(value) != true))
                {
                    this.株式等に係る譲渡所得等の金額から差し引く部分Field = value;
                    this.OnPropertyChanged("株式等に係る譲渡所得等の金額から差し引く部分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
		[DataMember]
        public System.Nullable<decimal> 分離課税所得金額から差し引く部分
        {
            get
            {
                return this.分離課税所得金額から差し引く部分Field;
            }
            set
            {
                if ((this.分離課税所得金額から差し引く部分Field.Equals(value) != true))
                {
                    this.分離課税所得金額から差し引く部分Field = value;
                    this.OnPropertyChanged("分離課税所得金額から差し引く部分");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
		[DataMember]
        public System.Nullable<decimal> 本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額
        {
            get
            {
                return this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額Field;
            }
            set
            {
                if ((this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額Field.Equals(value) != true))
                {
                    this.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額Field = value;
                    this.OnPropertyChanged("本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額");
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
