namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    // The rest of 申告書BJotoPage1_V3_0 (its base is 申告書BJotoPage1_V2_0, which already has the
    // 差引金額_未公開分, 進捗チェック and 加算_上場分 items).
    public partial class 申告書BJotoPage1_V3_0 {
        
        private System.Nullable<decimal> _特定株式等総合課税の選択による所得金額への加算_上場分_外書きField;
        
        private System.Nullable<decimal> _ほか配当所得等の課税の特例適用控除額Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        [DataMember]
        public System.Nullable<decimal> 特定株式等総合課税の選択による所得金額への加算_上場分_外書き {
            get {
                return this._特定株式等総合課税の選択による所得金額への加算_上場分_外書きField;
            }
            set {
                if ((this._特定株式等総合課税の選択による所得金額への加算_上場分_外書きField!= value))
                {
                    this._特定株式等総合課税の選択による所得金額への加算_上場分_外書きField = value;
                    OnPropertyChanged("特定株式等総合課税の選択による所得金額への加算_上場分_外書き");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        [DataMember]
        public System.Nullable<decimal> ほか配当所得等の課税の特例適用控除額 {
            get {
                return this._ほか配当所得等の課税の特例適用控除額Field;
            }
            set {
                if ((this._ほか配当所得等の課税の特例適用控除額Field!= value))
                {
                    this._ほか配当所得等の課税の特例適用控除額Field = value;
                    OnPropertyChanged("ほか配当所得等の課税の特例適用控除額");
                }
            }
        }
    }
    
}
