namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    // The rest of 申告書BJotoPage1_V2_0 (its attributes stand on the main declaration); its elements
    // follow those of the main declaration, which run to Order 150.
    public partial class 申告書BJotoPage1_V2_0 : 申告書BJotoPage1 {
        
        private System.Nullable<decimal> _特定公社債等に係る株式等の譲渡所得等の金額の計算_差引金額_未公開分Field;
        
        private bool _特定公社債等に係る株式等の譲渡所得等の金額の計算_進捗チェックField;
        
        private System.Nullable<decimal> _特定株式等総合課税の選択による所得金額への加算_上場分Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=151)]
        [DataMember]
        public System.Nullable<decimal> 特定公社債等に係る株式等の譲渡所得等の金額の計算_差引金額_未公開分 {
            get {
                return this._特定公社債等に係る株式等の譲渡所得等の金額の計算_差引金額_未公開分Field;
            }
            set {
                if ((this._特定公社債等に係る株式等の譲渡所得等の金額の計算_差引金額_未公開分Field!= value))
                {
                    this._特定公社債等に係る株式等の譲渡所得等の金額の計算_差引金額_未公開分Field = value;
                    OnPropertyChanged("特定公社債等に係る株式等の譲渡所得等の金額の計算_差引金額_未公開分");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=152)]
        [DataMember]
        public bool 特定公社債等に係る株式等の譲渡所得等の金額の計算_進捗チェック {
            get {
                return this._特定公社債等に係る株式等の譲渡所得等の金額の計算_進捗チェックField;
            }
            set {
                if ((this._特定公社債等に係る株式等の譲渡所得等の金額の計算_進捗チェックField!= value))
                {
                    this._特定公社債等に係る株式等の譲渡所得等の金額の計算_進捗チェックField = value;
                    OnPropertyChanged("特定公社債等に係る株式等の譲渡所得等の金額の計算_進捗チェック");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=153)]
        [DataMember]
        public System.Nullable<decimal> 特定株式等総合課税の選択による所得金額への加算_上場分 {
            get {
                return this._特定株式等総合課税の選択による所得金額への加算_上場分Field;
            }
            set {
                if ((this._特定株式等総合課税の選択による所得金額への加算_上場分Field!= value))
                {
                    this._特定株式等総合課税の選択による所得金額への加算_上場分Field = value;
                    OnPropertyChanged("特定株式等総合課税の選択による所得金額への加算_上場分");
                }
            }
        }
    }
    
}
