namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BShinkoku4Page2")]
    [System.Runtime.Serialization.KnownType(typeof(申告書BShinkoku4Page2_V4_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BShinkoku4Page2_V4_0))]
    public class 申告書BShinkoku4Page2 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 年分Field;
        
        private string 確定申請書Field;
        
        private string 事業主番号Field;
        
        private System.Nullable<decimal> 青色申告者の損失の金額Field;
        
        private System.Nullable<decimal> 居住用財産に係る通算後譲渡損失の金額Field;
        
        private System.Nullable<decimal> 変動所得の損失額Field;

		//被災事業用資産の損失額_山林以外_営業等_資産の種類など
		private string 被災事業用資産の損失額_山林以外_営業等_資産の種類などField;
		//被災事業用資産の損失額_山林以外_営業等_損害の原因
		private string 被災事業用資産の損失額_山林以外_営業等_損害の原因Field;
		//被災事業用資産の損失額_山林以外_営業等_損害年月日
		private System.Nullable<System.DateTime> 被災事業用資産の損失額_山林以外_営業等_損害年月日Field;
		//被災事業用資産の損失額_山林以外_営業等_Ａ損害金額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林以外_営業等_A損害金額Field;
		//被災事業用資産の損失額_山林以外_営業等_Ｂ補てんされる金額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林以外_営業等_B補てんされる金額Field;
		//被災事業用資産の損失額_山林以外_営業等_C差引損失額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林以外_営業等_C差引損失額Field;

		//被災事業用資産の損失額_山林以外_不動産_資産の種類など
		private string 被災事業用資産の損失額_山林以外_不動産_資産の種類などField;
		//被災事業用資産の損失額_山林以外_不動産_損害の原因
		private string 被災事業用資産の損失額_山林以外_不動産_損害の原因Field;
		//被災事業用資産の損失額_山林以外_不動産_損害年月日
		private System.Nullable<System.DateTime> 被災事業用資産の損失額_山林以外_不動産_損害年月日Field;
		//被災事業用資産の損失額_山林以外_不動産_Ａ損害金額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林以外_不動産_A損害金額Field;
		//被災事業用資産の損失額_山林以外_不動産_Ｂ補てんされる金額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林以外_不動産_B補てんされる金額Field;
		//被災事業用資産の損失額_山林以外_不動産_C差引損失額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林以外_不動産_C差引損失額Field;

		//被災事業用資産の損失額_山林_資産の種類など
		private string 被災事業用資産の損失額_山林_資産の種類などField;
		//被災事業用資産の損失額_山林_損害の原因
		private string 被災事業用資産の損失額_山林_損害の原因Field;
		//被災事業用資産の損失額_山林_損害年月日
		private System.Nullable<System.DateTime> 被災事業用資産の損失額_山林_損害年月日Field;
		//被災事業用資産の損失額_山林_Ａ損害金額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林_A損害金額Field;
		//被災事業用資産の損失額_山林_Ｂ補てんされる金額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林_B補てんされる金額Field;
		//被災事業用資産の損失額_山林_C差引損失額
		private System.Nullable<decimal> 被災事業用資産の損失額_山林_C差引損失額Field;

		//山林所得に係る被災事業用資産の損失額
		private System.Nullable<decimal> 山林所得に係る被災事業用資産の損失額Field;
		//山林以外の所得に係る被災事業用資産の損失額 
		private System.Nullable<decimal> 山林以外の所得に係る被災事業用資産の損失額Field;

		#region 純損失の金額の計算
		// A 純損失の金額の計算 => 変更前の数値
		private System.Nullable<decimal> a_3年前Field;
		private System.Nullable<decimal> a_が青色の場合Field;
		private System.Nullable<decimal> a_が白色の場合Field;
		
		private System.Nullable<decimal> a_純損失_青色_山林以外_A前年分までField;
		private System.Nullable<decimal> a_純損失_青色_山林以外_B本年分Field;
		
		private System.Nullable<decimal> a_純損失_青色_山林_A前年分までField;
		private System.Nullable<decimal> a_純損失_青色_山林_B本年分Field;

		private System.Nullable<decimal> a_純損失_白色_変動所得の損失_A前年分までField;
		private System.Nullable<decimal> a_純損失_白色_変動所得の損失_B本年分Field;
		
		private System.Nullable<decimal> a_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField;
		private System.Nullable<decimal> a_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field;

		private System.Nullable<decimal> a_純損失_白色_被災事業用資産の損失_山林_A前年分までField;
		private System.Nullable<decimal> a_純損失_白色_被災事業用資産の損失_山林_B本年分Field;

		private System.Nullable<decimal> a_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField;
		private System.Nullable<decimal> a_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field;

		private System.Nullable<decimal> a_雑損失_A前年分までField;
		private System.Nullable<decimal> a_雑損失_B本年分Field;
		// B 純損失の金額の計算 => 変更前の数値
		private System.Nullable<decimal> b_2年前Field;
		private System.Nullable<decimal> b_青色の場合Field;
		private System.Nullable<decimal> b_白色の場合Field;
		
		private System.Nullable<decimal> b_純損失_青色_山林以外_A前年分までField;
		private System.Nullable<decimal> b_純損失_青色_山林以外_B本年分Field;
		private System.Nullable<decimal> b_純損失_青色_山林以外_C翌年分以降Field;
		
		private System.Nullable<decimal> b_純損失_青色_山林_A前年分までField;
		private System.Nullable<decimal> b_純損失_青色_山林_B本年分Field;
		private System.Nullable<decimal> b_純損失_青色_山林_C翌年分以降Field;

		private System.Nullable<decimal> b_純損失_白色_変動所得の損失_A前年分までField;
		private System.Nullable<decimal> b_純損失_白色_変動所得の損失_B本年分Field;
		private System.Nullable<decimal> b_純損失_白色_変動所得の損失_C翌年分以降Field;
		
		private System.Nullable<decimal> b_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField;
		private System.Nullable<decimal> b_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field;
		private System.Nullable<decimal> b_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field;

		private System.Nullable<decimal> b_純損失_白色_被災事業用資産の損失_山林_A前年分までField;
		private System.Nullable<decimal> b_純損失_白色_被災事業用資産の損失_山林_B本年分Field;
		private System.Nullable<decimal> b_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field;

		private System.Nullable<decimal> b_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField;
		private System.Nullable<decimal> b_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field;
		private System.Nullable<decimal> b_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field;

		private System.Nullable<decimal> b_雑損失_A前年分までField;
		private System.Nullable<decimal> b_雑損失_B本年分Field;
		private System.Nullable<decimal> b_雑損失_C翌年分以降Field;
		// C 純損失の金額の計算 => 変更前の数値
		private System.Nullable<decimal> c_前年Field;
		private System.Nullable<decimal> c_が青色の場合Field;
		private System.Nullable<decimal> c_が白色の場合Field;
		
		private System.Nullable<decimal> c_純損失_青色_山林以外_A前年分までField;
		private System.Nullable<decimal> c_純損失_青色_山林以外_B本年分Field;
		private System.Nullable<decimal> c_純損失_青色_山林以外_C翌年分以降Field;
		
		private System.Nullable<decimal> c_純損失_青色_山林_A前年分までField;
		private System.Nullable<decimal> c_純損失_青色_山林_B本年分Field;
		private System.Nullable<decimal> c_純損失_青色_山林_C翌年分以降Field;

		private System.Nullable<decimal> c_純損失_白色_変動所得の損失_A前年分までField;
		private System.Nullable<decimal> c_純損失_白色_変動所得の損失_B本年分Field;
		private System.Nullable<decimal> c_純損失_白色_変動所得の損失_C翌年分以降Field;
		
		private System.Nullable<decimal> c_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField;
		private System.Nullable<decimal> c_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field;
		private System.Nullable<decimal> c_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field;

		private System.Nullable<decimal> c_純損失_白色_被災事業用資産の損失_山林_A前年分までField;
		private System.Nullable<decimal> c_純損失_白色_被災事業用資産の損失_山林_B本年分Field;
		private System.Nullable<decimal> c_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field;

		private System.Nullable<decimal> c_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField;
		private System.Nullable<decimal> c_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field;
		private System.Nullable<decimal> c_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field;

		private System.Nullable<decimal> c_雑損失_A前年分までField;
		private System.Nullable<decimal> c_雑損失_B本年分Field;
		private System.Nullable<decimal> c_雑損失_C翌年分以降Field;
		#endregion

		//本年分の株式等に係る譲渡所得等から差し引く損失額
		private System.Nullable<decimal> 本年分の株式等に係る譲渡所得等から差し引く損失額Field;
		//本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェック
		private bool 本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェックField;

		//本年分の上場株式等に係る配当所得から差し引く損失額
		private System.Nullable<decimal> 本年分の上場株式等に係る配当所得から差し引く損失額Field;
		//本年分の上場株式等に係る配当所得から差し引く損失額_入力チェック
		private bool 本年分の上場株式等に係る配当所得から差し引く損失額_入力チェックField;

		//本年分の先物取引に係る所得から差し引く損失額
		private System.Nullable<decimal> 本年分の先物取引に係る所得から差し引く損失額Field;
		//本年分の先物取引に係る所得から差し引く損失額_入力チェック
		private bool 本年分の先物取引に係る所得から差し引く損失額_入力チェックField;

		//雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額
		private System.Nullable<decimal> 雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額Field;
		
		//翌年以降に繰り越される本年分の雑損失の金額
		private System.Nullable<decimal> 翌年以降に繰り越される本年分の雑損失の金額Field;

		//翌年以降に繰り越される株式等に係る譲渡損失の金額
		private System.Nullable<decimal> 翌年以降に繰り越される株式等に係る譲渡損失の金額Field;
		//翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック
		private bool 翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェックField;
		//翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック_表示チェック
		private bool 翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック_表示チェックField;

		//翌年以降に繰り越される先物取引に係る損失の金額
		private System.Nullable<decimal> 翌年以降に繰り越される先物取引に係る損失の金額Field;

		//被災事業用資産の損失額_山林以外_営業等と不動産の合計金額 = 山林以外の所得に係る被災事業用資産の損失額
		private bool 被災事業用資産の損失額の差額_BizチェックField;
		//繰越損失を差し引く計算の合計金額 = 純損失の金額 + 雑損失の金額
		private bool 繰越損失を差し引く計算の差額_BizチェックField;

        public 申告書BShinkoku4Page2() {
			確定申請書Field = "確定";
        }
        
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 年分 {
        get {
            return this.年分Field;
        }
        set {
            if ((this.年分Field.Equals(value) != true)) {
                this.年分Field = value;
                this.OnPropertyChanged("年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 確定申請書 {
        get {
            return this.確定申請書Field;
        }
        set {
            if ((this.確定申請書Field != value)) {
                this.確定申請書Field = value;
                this.OnPropertyChanged("確定申請書");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 事業主番号 {
        get {
            return this.事業主番号Field;
        }
        set {
            if ((this.事業主番号Field != value)) {
                this.事業主番号Field = value;
                this.OnPropertyChanged("事業主番号");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 青色申告者の損失の金額 {
        get {
            return this.青色申告者の損失の金額Field;
        }
        set {
            if ((this.青色申告者の損失の金額Field.Equals(value) != true)) {
                this.青色申告者の損失の金額Field = value;
                this.OnPropertyChanged("青色申告者の損失の金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 居住用財産に係る通算後譲渡損失の金額 {
        get {
            return this.居住用財産に係る通算後譲渡損失の金額Field;
        }
        set {
            if ((this.居住用財産に係る通算後譲渡損失の金額Field.Equals(value) != true)) {
                this.居住用財産に係る通算後譲渡損失の金額Field = value;
                this.OnPropertyChanged("居住用財産に係る通算後譲渡損失の金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 変動所得の損失額 {
        get {
            return this.変動所得の損失額Field;
        }
        set {
            if ((this.変動所得の損失額Field.Equals(value) != true)) {
                this.変動所得の損失額Field = value;
                this.OnPropertyChanged("変動所得の損失額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 被災事業用資産の損失額_山林以外_営業等_資産の種類など {
        get {
            return this.被災事業用資産の損失額_山林以外_営業等_資産の種類などField;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_営業等_資産の種類などField != value)) {
                this.被災事業用資産の損失額_山林以外_営業等_資産の種類などField = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_営業等_資産の種類など");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 被災事業用資産の損失額_山林以外_営業等_損害の原因 {
        get {
            return this.被災事業用資産の損失額_山林以外_営業等_損害の原因Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_営業等_損害の原因Field != value)) {
                this.被災事業用資産の損失額_山林以外_営業等_損害の原因Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_営業等_損害の原因");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<System.DateTime> 被災事業用資産の損失額_山林以外_営業等_損害年月日 {
        get {
            return this.被災事業用資産の損失額_山林以外_営業等_損害年月日Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_営業等_損害年月日Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_営業等_損害年月日Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_営業等_損害年月日");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林以外_営業等_A損害金額 {
        get {
            return this.被災事業用資産の損失額_山林以外_営業等_A損害金額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_営業等_A損害金額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_営業等_A損害金額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_営業等_A損害金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林以外_営業等_B補てんされる金額 {
        get {
            return this.被災事業用資産の損失額_山林以外_営業等_B補てんされる金額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_営業等_B補てんされる金額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_営業等_B補てんされる金額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_営業等_B補てんされる金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林以外_営業等_C差引損失額 {
        get {
            return this.被災事業用資産の損失額_山林以外_営業等_C差引損失額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_営業等_C差引損失額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_営業等_C差引損失額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_営業等_C差引損失額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=12)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 被災事業用資産の損失額_山林以外_不動産_資産の種類など {
        get {
            return this.被災事業用資産の損失額_山林以外_不動産_資産の種類などField;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_不動産_資産の種類などField != value)) {
                this.被災事業用資産の損失額_山林以外_不動産_資産の種類などField = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_不動産_資産の種類など");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=13)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 被災事業用資産の損失額_山林以外_不動産_損害の原因 {
        get {
            return this.被災事業用資産の損失額_山林以外_不動産_損害の原因Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_不動産_損害の原因Field != value)) {
                this.被災事業用資産の損失額_山林以外_不動産_損害の原因Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_不動産_損害の原因");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<System.DateTime> 被災事業用資産の損失額_山林以外_不動産_損害年月日 {
        get {
            return this.被災事業用資産の損失額_山林以外_不動産_損害年月日Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_不動産_損害年月日Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_不動産_損害年月日Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_不動産_損害年月日");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林以外_不動産_A損害金額 {
        get {
            return this.被災事業用資産の損失額_山林以外_不動産_A損害金額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_不動産_A損害金額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_不動産_A損害金額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_不動産_A損害金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林以外_不動産_B補てんされる金額 {
        get {
            return this.被災事業用資産の損失額_山林以外_不動産_B補てんされる金額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_不動産_B補てんされる金額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_不動産_B補てんされる金額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_不動産_B補てんされる金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林以外_不動産_C差引損失額 {
        get {
            return this.被災事業用資産の損失額_山林以外_不動産_C差引損失額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林以外_不動産_C差引損失額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林以外_不動産_C差引損失額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林以外_不動産_C差引損失額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=18)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 被災事業用資産の損失額_山林_資産の種類など {
        get {
            return this.被災事業用資産の損失額_山林_資産の種類などField;
        }
        set {
            if ((this.被災事業用資産の損失額_山林_資産の種類などField != value)) {
                this.被災事業用資産の損失額_山林_資産の種類などField = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林_資産の種類など");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=19)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string 被災事業用資産の損失額_山林_損害の原因 {
        get {
            return this.被災事業用資産の損失額_山林_損害の原因Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林_損害の原因Field != value)) {
                this.被災事業用資産の損失額_山林_損害の原因Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林_損害の原因");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<System.DateTime> 被災事業用資産の損失額_山林_損害年月日 {
        get {
            return this.被災事業用資産の損失額_山林_損害年月日Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林_損害年月日Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林_損害年月日Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林_損害年月日");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林_A損害金額 {
        get {
            return this.被災事業用資産の損失額_山林_A損害金額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林_A損害金額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林_A損害金額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林_A損害金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林_B補てんされる金額 {
        get {
            return this.被災事業用資産の損失額_山林_B補てんされる金額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林_B補てんされる金額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林_B補てんされる金額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林_B補てんされる金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 被災事業用資産の損失額_山林_C差引損失額 {
        get {
            return this.被災事業用資産の損失額_山林_C差引損失額Field;
        }
        set {
            if ((this.被災事業用資産の損失額_山林_C差引損失額Field.Equals(value) != true)) {
                this.被災事業用資産の損失額_山林_C差引損失額Field = value;
                this.OnPropertyChanged("被災事業用資産の損失額_山林_C差引損失額");
            }
        }
    }

		
	[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
	[System.Runtime.Serialization.DataMemberAttribute()]
	public System.Nullable<decimal> 山林所得に係る被災事業用資産の損失額 {
		get {
			return this.山林所得に係る被災事業用資産の損失額Field;
		}
		set {
			if ((this.山林所得に係る被災事業用資産の損失額Field.Equals(value) != true)) {
				this.山林所得に係る被災事業用資産の損失額Field = value;
				this.OnPropertyChanged("山林所得に係る被災事業用資産の損失額");
			}
		}
	}
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 山林以外の所得に係る被災事業用資産の損失額 {
        get {
            return this.山林以外の所得に係る被災事業用資産の損失額Field;
        }
        set {
            if ((this.山林以外の所得に係る被災事業用資産の損失額Field.Equals(value) != true)) {
                this.山林以外の所得に係る被災事業用資産の損失額Field = value;
                this.OnPropertyChanged("山林以外の所得に係る被災事業用資産の損失額");
            }
        }
    }
	#region 純損失の金額の計算
	// A 純損失の金額の計算 => 変更前の数値
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_3年前 {
        get {
            return this.a_3年前Field;
        }
        set {
            if ((this.a_3年前Field.Equals(value) != true)) {
                this.a_3年前Field = value;
                this.OnPropertyChanged("A_3年前");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_が青色の場合 {
        get {
            return this.a_が青色の場合Field;
        }
        set {
            if ((this.a_が青色の場合Field.Equals(value) != true)) {
                this.a_が青色の場合Field = value;
                this.OnPropertyChanged("A_が青色の場合");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_が白色の場合 {
        get {
            return this.a_が白色の場合Field;
        }
        set {
            if ((this.a_が白色の場合Field.Equals(value) != true)) {
                this.a_が白色の場合Field = value;
                this.OnPropertyChanged("A_が白色の場合");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_青色_山林以外_A前年分まで {
        get {
            return this.a_純損失_青色_山林以外_A前年分までField;
        }
        set {
            if ((this.a_純損失_青色_山林以外_A前年分までField.Equals(value) != true)) {
                this.a_純損失_青色_山林以外_A前年分までField = value;
                this.OnPropertyChanged("A_純損失_青色_山林以外_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_青色_山林以外_B本年分 {
        get {
            return this.a_純損失_青色_山林以外_B本年分Field;
        }
        set {
            if ((this.a_純損失_青色_山林以外_B本年分Field.Equals(value) != true)) {
                this.a_純損失_青色_山林以外_B本年分Field = value;
                this.OnPropertyChanged("A_純損失_青色_山林以外_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_青色_山林_A前年分まで {
        get {
            return this.a_純損失_青色_山林_A前年分までField;
        }
        set {
            if ((this.a_純損失_青色_山林_A前年分までField.Equals(value) != true)) {
                this.a_純損失_青色_山林_A前年分までField = value;
                this.OnPropertyChanged("A_純損失_青色_山林_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_青色_山林_B本年分 {
        get {
            return this.a_純損失_青色_山林_B本年分Field;
        }
        set {
            if ((this.a_純損失_青色_山林_B本年分Field.Equals(value) != true)) {
                this.a_純損失_青色_山林_B本年分Field = value;
                this.OnPropertyChanged("A_純損失_青色_山林_B本年分");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_白色_変動所得の損失_A前年分まで {
        get {
            return this.a_純損失_白色_変動所得の損失_A前年分までField;
        }
        set {
            if ((this.a_純損失_白色_変動所得の損失_A前年分までField.Equals(value) != true)) {
                this.a_純損失_白色_変動所得の損失_A前年分までField = value;
                this.OnPropertyChanged("A_純損失_白色_変動所得の損失_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_白色_変動所得の損失_B本年分 {
        get {
            return this.a_純損失_白色_変動所得の損失_B本年分Field;
        }
        set {
            if ((this.a_純損失_白色_変動所得の損失_B本年分Field.Equals(value) != true)) {
                this.a_純損失_白色_変動所得の損失_B本年分Field = value;
                this.OnPropertyChanged("A_純損失_白色_変動所得の損失_B本年分");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで {
        get {
            return this.a_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField;
        }
        set {
            if ((this.a_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField.Equals(value) != true)) {
                this.a_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField = value;
                this.OnPropertyChanged("A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_白色_被災事業用資産の損失_山林以外_B本年分 {
        get {
            return this.a_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field;
        }
        set {
            if ((this.a_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field.Equals(value) != true)) {
                this.a_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field = value;
                this.OnPropertyChanged("A_純損失_白色_被災事業用資産の損失_山林以外_B本年分");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_白色_被災事業用資産の損失_山林_A前年分まで {
        get {
            return this.a_純損失_白色_被災事業用資産の損失_山林_A前年分までField;
        }
        set {
            if ((this.a_純損失_白色_被災事業用資産の損失_山林_A前年分までField.Equals(value) != true)) {
                this.a_純損失_白色_被災事業用資産の損失_山林_A前年分までField = value;
                this.OnPropertyChanged("A_純損失_白色_被災事業用資産の損失_山林_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_白色_被災事業用資産の損失_山林_B本年分 {
        get {
            return this.a_純損失_白色_被災事業用資産の損失_山林_B本年分Field;
        }
        set {
            if ((this.a_純損失_白色_被災事業用資産の損失_山林_B本年分Field.Equals(value) != true)) {
                this.a_純損失_白色_被災事業用資産の損失_山林_B本年分Field = value;
                this.OnPropertyChanged("A_純損失_白色_被災事業用資産の損失_山林_B本年分");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで {
        get {
            return this.a_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField;
        }
        set {
            if ((this.a_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField.Equals(value) != true)) {
                this.a_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField = value;
                this.OnPropertyChanged("A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 {
        get {
            return this.a_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field;
        }
        set {
            if ((this.a_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field.Equals(value) != true)) {
                this.a_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field = value;
                this.OnPropertyChanged("A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_雑損失_A前年分まで {
        get {
            return this.a_雑損失_A前年分までField;
        }
        set {
            if ((this.a_雑損失_A前年分までField.Equals(value) != true)) {
                this.a_雑損失_A前年分までField = value;
                this.OnPropertyChanged("A_雑損失_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> A_雑損失_B本年分 {
        get {
            return this.a_雑損失_B本年分Field;
        }
        set {
            if ((this.a_雑損失_B本年分Field.Equals(value) != true)) {
                this.a_雑損失_B本年分Field = value;
                this.OnPropertyChanged("A_雑損失_B本年分");
            }
        }
    }
    
	// B 純損失の金額の計算 => 変更前の数値
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_2年前 {
        get {
            return this.b_2年前Field;
        }
        set {
            if ((this.b_2年前Field.Equals(value) != true)) {
                this.b_2年前Field = value;
                this.OnPropertyChanged("B_2年前");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_青色の場合 {
        get {
            return this.b_青色の場合Field;
        }
        set {
            if ((this.b_青色の場合Field.Equals(value) != true)) {
                this.b_青色の場合Field = value;
                this.OnPropertyChanged("B_青色の場合");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_白色の場合 {
        get {
            return this.b_白色の場合Field;
        }
        set {
            if ((this.b_白色の場合Field.Equals(value) != true)) {
                this.b_白色の場合Field = value;
                this.OnPropertyChanged("B_白色の場合");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_青色_山林以外_A前年分まで {
        get {
            return this.b_純損失_青色_山林以外_A前年分までField;
        }
        set {
            if ((this.b_純損失_青色_山林以外_A前年分までField.Equals(value) != true)) {
                this.b_純損失_青色_山林以外_A前年分までField = value;
                this.OnPropertyChanged("B_純損失_青色_山林以外_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_青色_山林以外_B本年分 {
        get {
            return this.b_純損失_青色_山林以外_B本年分Field;
        }
        set {
            if ((this.b_純損失_青色_山林以外_B本年分Field.Equals(value) != true)) {
                this.b_純損失_青色_山林以外_B本年分Field = value;
                this.OnPropertyChanged("B_純損失_青色_山林以外_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_青色_山林以外_C翌年分以降 {
        get {
            return this.b_純損失_青色_山林以外_C翌年分以降Field;
        }
        set {
            if ((this.b_純損失_青色_山林以外_C翌年分以降Field.Equals(value) != true)) {
                this.b_純損失_青色_山林以外_C翌年分以降Field = value;
                this.OnPropertyChanged("B_純損失_青色_山林以外_C翌年分以降");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_青色_山林_A前年分まで {
        get {
            return this.b_純損失_青色_山林_A前年分までField;
        }
        set {
            if ((this.b_純損失_青色_山林_A前年分までField.Equals(value) != true)) {
                this.b_純損失_青色_山林_A前年分までField = value;
                this.OnPropertyChanged("B_純損失_青色_山林_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_青色_山林_B本年分 {
        get {
            return this.b_純損失_青色_山林_B本年分Field;
        }
        set {
            if ((this.b_純損失_青色_山林_B本年分Field.Equals(value) != true)) {
                this.b_純損失_青色_山林_B本年分Field = value;
                this.OnPropertyChanged("B_純損失_青色_山林_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_青色_山林_C翌年分以降 {
        get {
            return this.b_純損失_青色_山林_C翌年分以降Field;
        }
        set {
            if ((this.b_純損失_青色_山林_C翌年分以降Field.Equals(value) != true)) {
                this.b_純損失_青色_山林_C翌年分以降Field = value;
                this.OnPropertyChanged("B_純損失_青色_山林_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_変動所得の損失_A前年分まで {
        get {
            return this.b_純損失_白色_変動所得の損失_A前年分までField;
        }
        set {
            if ((this.b_純損失_白色_変動所得の損失_A前年分までField.Equals(value) != true)) {
                this.b_純損失_白色_変動所得の損失_A前年分までField = value;
                this.OnPropertyChanged("B_純損失_白色_変動所得の損失_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_変動所得の損失_B本年分 {
        get {
            return this.b_純損失_白色_変動所得の損失_B本年分Field;
        }
        set {
            if ((this.b_純損失_白色_変動所得の損失_B本年分Field.Equals(value) != true)) {
                this.b_純損失_白色_変動所得の損失_B本年分Field = value;
                this.OnPropertyChanged("B_純損失_白色_変動所得の損失_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_変動所得の損失_C翌年分以降 {
        get {
            return this.b_純損失_白色_変動所得の損失_C翌年分以降Field;
        }
        set {
            if ((this.b_純損失_白色_変動所得の損失_C翌年分以降Field.Equals(value) != true)) {
                this.b_純損失_白色_変動所得の損失_C翌年分以降Field = value;
                this.OnPropertyChanged("B_純損失_白色_変動所得の損失_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで {
        get {
            return this.b_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField;
        }
        set {
            if ((this.b_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField.Equals(value) != true)) {
                this.b_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField = value;
                this.OnPropertyChanged("B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_被災事業用資産の損失_山林以外_B本年分 {
        get {
            return this.b_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field;
        }
        set {
            if ((this.b_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field.Equals(value) != true)) {
                this.b_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field = value;
                this.OnPropertyChanged("B_純損失_白色_被災事業用資産の損失_山林以外_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 {
        get {
            return this.b_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field;
        }
        set {
            if ((this.b_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field.Equals(value) != true)) {
                this.b_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field = value;
                this.OnPropertyChanged("B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_被災事業用資産の損失_山林_A前年分まで {
        get {
            return this.b_純損失_白色_被災事業用資産の損失_山林_A前年分までField;
        }
        set {
            if ((this.b_純損失_白色_被災事業用資産の損失_山林_A前年分までField.Equals(value) != true)) {
                this.b_純損失_白色_被災事業用資産の損失_山林_A前年分までField = value;
                this.OnPropertyChanged("B_純損失_白色_被災事業用資産の損失_山林_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_被災事業用資産の損失_山林_B本年分 {
        get {
            return this.b_純損失_白色_被災事業用資産の損失_山林_B本年分Field;
        }
        set {
            if ((this.b_純損失_白色_被災事業用資産の損失_山林_B本年分Field.Equals(value) != true)) {
                this.b_純損失_白色_被災事業用資産の損失_山林_B本年分Field = value;
                this.OnPropertyChanged("B_純損失_白色_被災事業用資産の損失_山林_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 {
        get {
            return this.b_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field;
        }
        set {
            if ((this.b_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field.Equals(value) != true)) {
                this.b_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field = value;
                this.OnPropertyChanged("B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで {
        get {
            return this.b_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField;
        }
        set {
            if ((this.b_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField.Equals(value) != true)) {
                this.b_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField = value;
                this.OnPropertyChanged("B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 {
        get {
            return this.b_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field;
        }
        set {
            if ((this.b_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field.Equals(value) != true)) {
                this.b_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field = value;
                this.OnPropertyChanged("B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 {
        get {
            return this.b_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field;
        }
        set {
            if ((this.b_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field.Equals(value) != true)) {
                this.b_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field = value;
                this.OnPropertyChanged("B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_雑損失_A前年分まで {
        get {
            return this.b_雑損失_A前年分までField;
        }
        set {
            if ((this.b_雑損失_A前年分までField.Equals(value) != true)) {
                this.b_雑損失_A前年分までField = value;
                this.OnPropertyChanged("B_雑損失_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_雑損失_B本年分 {
        get {
            return this.b_雑損失_B本年分Field;
        }
        set {
            if ((this.b_雑損失_B本年分Field.Equals(value) != true)) {
                this.b_雑損失_B本年分Field = value;
                this.OnPropertyChanged("B_雑損失_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> B_雑損失_C翌年分以降 {
        get {
            return this.b_雑損失_C翌年分以降Field;
        }
        set {
            if ((this.b_雑損失_C翌年分以降Field.Equals(value) != true)) {
                this.b_雑損失_C翌年分以降Field = value;
                this.OnPropertyChanged("B_雑損失_C翌年分以降");
            }
        }
    }
    
	// C 純損失の金額の計算 => 変更前の数値
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_前年 {
        get {
            return this.c_前年Field;
        }
        set {
            if ((this.c_前年Field.Equals(value) != true)) {
                this.c_前年Field = value;
                this.OnPropertyChanged("C_前年");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_が青色の場合 {
        get {
            return this.c_が青色の場合Field;
        }
        set {
            if ((this.c_が青色の場合Field.Equals(value) != true)) {
                this.c_が青色の場合Field = value;
                this.OnPropertyChanged("C_が青色の場合");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_が白色の場合 {
        get {
            return this.c_が白色の場合Field;
        }
        set {
            if ((this.c_が白色の場合Field.Equals(value) != true)) {
                this.c_が白色の場合Field = value;
                this.OnPropertyChanged("C_が白色の場合");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_青色_山林以外_A前年分まで {
        get {
            return this.c_純損失_青色_山林以外_A前年分までField;
        }
        set {
            if ((this.c_純損失_青色_山林以外_A前年分までField.Equals(value) != true)) {
                this.c_純損失_青色_山林以外_A前年分までField = value;
                this.OnPropertyChanged("C_純損失_青色_山林以外_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_青色_山林以外_B本年分 {
        get {
            return this.c_純損失_青色_山林以外_B本年分Field;
        }
        set {
            if ((this.c_純損失_青色_山林以外_B本年分Field.Equals(value) != true)) {
                this.c_純損失_青色_山林以外_B本年分Field = value;
                this.OnPropertyChanged("C_純損失_青色_山林以外_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_青色_山林以外_C翌年分以降 {
        get {
            return this.c_純損失_青色_山林以外_C翌年分以降Field;
        }
        set {
            if ((this.c_純損失_青色_山林以外_C翌年分以降Field.Equals(value) != true)) {
                this.c_純損失_青色_山林以外_C翌年分以降Field = value;
                this.OnPropertyChanged("C_純損失_青色_山林以外_C翌年分以降");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_青色_山林_A前年分まで {
        get {
            return this.c_純損失_青色_山林_A前年分までField;
        }
        set {
            if ((this.c_純損失_青色_山林_A前年分までField.Equals(value) != true)) {
                this.c_純損失_青色_山林_A前年分までField = value;
                this.OnPropertyChanged("C_純損失_青色_山林_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_青色_山林_B本年分 {
        get {
            return this.c_純損失_青色_山林_B本年分Field;
        }
        set {
            if ((this.c_純損失_青色_山林_B本年分Field.Equals(value) != true)) {
                this.c_純損失_青色_山林_B本年分Field = value;
                this.OnPropertyChanged("C_純損失_青色_山林_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_青色_山林_C翌年分以降 {
        get {
            return this.c_純損失_青色_山林_C翌年分以降Field;
        }
        set {
            if ((this.c_純損失_青色_山林_C翌年分以降Field.Equals(value) != true)) {
                this.c_純損失_青色_山林_C翌年分以降Field = value;
                this.OnPropertyChanged("C_純損失_青色_山林_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_変動所得の損失_A前年分まで {
        get {
            return this.c_純損失_白色_変動所得の損失_A前年分までField;
        }
        set {
            if ((this.c_純損失_白色_変動所得の損失_A前年分までField.Equals(value) != true)) {
                this.c_純損失_白色_変動所得の損失_A前年分までField = value;
                this.OnPropertyChanged("C_純損失_白色_変動所得の損失_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_変動所得の損失_B本年分 {
        get {
            return this.c_純損失_白色_変動所得の損失_B本年分Field;
        }
        set {
            if ((this.c_純損失_白色_変動所得の損失_B本年分Field.Equals(value) != true)) {
                this.c_純損失_白色_変動所得の損失_B本年分Field = value;
                this.OnPropertyChanged("C_純損失_白色_変動所得の損失_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_変動所得の損失_C翌年分以降 {
        get {
            return this.c_純損失_白色_変動所得の損失_C翌年分以降Field;
        }
        set {
            if ((this.c_純損失_白色_変動所得の損失_C翌年分以降Field.Equals(value) != true)) {
                this.c_純損失_白色_変動所得の損失_C翌年分以降Field = value;
                this.OnPropertyChanged("C_純損失_白色_変動所得の損失_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで {
        get {
            return this.c_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField;
        }
        set {
            if ((this.c_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField.Equals(value) != true)) {
                this.c_純損失_白色_被災事業用資産の損失_山林以外_A前年分までField = value;
                this.OnPropertyChanged("C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_被災事業用資産の損失_山林以外_B本年分 {
        get {
            return this.c_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field;
        }
        set {
            if ((this.c_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field.Equals(value) != true)) {
                this.c_純損失_白色_被災事業用資産の損失_山林以外_B本年分Field = value;
                this.OnPropertyChanged("C_純損失_白色_被災事業用資産の損失_山林以外_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 {
        get {
            return this.c_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field;
        }
        set {
            if ((this.c_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field.Equals(value) != true)) {
                this.c_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降Field = value;
                this.OnPropertyChanged("C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_被災事業用資産の損失_山林_A前年分まで {
        get {
            return this.c_純損失_白色_被災事業用資産の損失_山林_A前年分までField;
        }
        set {
            if ((this.c_純損失_白色_被災事業用資産の損失_山林_A前年分までField.Equals(value) != true)) {
                this.c_純損失_白色_被災事業用資産の損失_山林_A前年分までField = value;
                this.OnPropertyChanged("C_純損失_白色_被災事業用資産の損失_山林_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_被災事業用資産の損失_山林_B本年分 {
        get {
            return this.c_純損失_白色_被災事業用資産の損失_山林_B本年分Field;
        }
        set {
            if ((this.c_純損失_白色_被災事業用資産の損失_山林_B本年分Field.Equals(value) != true)) {
                this.c_純損失_白色_被災事業用資産の損失_山林_B本年分Field = value;
                this.OnPropertyChanged("C_純損失_白色_被災事業用資産の損失_山林_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 {
        get {
            return this.c_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field;
        }
        set {
            if ((this.c_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field.Equals(value) != true)) {
                this.c_純損失_白色_被災事業用資産の損失_山林_C翌年分以降Field = value;
                this.OnPropertyChanged("C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで {
        get {
            return this.c_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField;
        }
        set {
            if ((this.c_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField.Equals(value) != true)) {
                this.c_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分までField = value;
                this.OnPropertyChanged("C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 {
        get {
            return this.c_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field;
        }
        set {
            if ((this.c_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field.Equals(value) != true)) {
                this.c_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分Field = value;
                this.OnPropertyChanged("C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 {
        get {
            return this.c_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field;
        }
        set {
            if ((this.c_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field.Equals(value) != true)) {
                this.c_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降Field = value;
                this.OnPropertyChanged("C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_雑損失_A前年分まで {
        get {
            return this.c_雑損失_A前年分までField;
        }
        set {
            if ((this.c_雑損失_A前年分までField.Equals(value) != true)) {
                this.c_雑損失_A前年分までField = value;
                this.OnPropertyChanged("C_雑損失_A前年分まで");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_雑損失_B本年分 {
        get {
            return this.c_雑損失_B本年分Field;
        }
        set {
            if ((this.c_雑損失_B本年分Field.Equals(value) != true)) {
                this.c_雑損失_B本年分Field = value;
                this.OnPropertyChanged("C_雑損失_B本年分");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> C_雑損失_C翌年分以降 {
        get {
            return this.c_雑損失_C翌年分以降Field;
        }
        set {
            if ((this.c_雑損失_C翌年分以降Field.Equals(value) != true)) {
                this.c_雑損失_C翌年分以降Field = value;
                this.OnPropertyChanged("C_雑損失_C翌年分以降");
            }
        }
    }
	#endregion
	
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 本年分の株式等に係る譲渡所得等から差し引く損失額 {
        get {
            return this.本年分の株式等に係る譲渡所得等から差し引く損失額Field;
        }
        set {
            if ((this.本年分の株式等に係る譲渡所得等から差し引く損失額Field.Equals(value) != true)) {
                this.本年分の株式等に係る譲渡所得等から差し引く損失額Field = value;
                this.OnPropertyChanged("本年分の株式等に係る譲渡所得等から差し引く損失額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=92)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool 本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェック {
        get {
            return this.本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェックField;
        }
        set {
            if ((this.本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェックField.Equals(value) != true)) {
                this.本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェックField = value;
                this.OnPropertyChanged("本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェック");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 本年分の上場株式等に係る配当所得から差し引く損失額 {
        get {
            return this.本年分の上場株式等に係る配当所得から差し引く損失額Field;
        }
        set {
            if ((this.本年分の上場株式等に係る配当所得から差し引く損失額Field.Equals(value) != true)) {
                this.本年分の上場株式等に係る配当所得から差し引く損失額Field = value;
                this.OnPropertyChanged("本年分の上場株式等に係る配当所得から差し引く損失額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=94)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool 本年分の上場株式等に係る配当所得から差し引く損失額_入力チェック {
        get {
            return this.本年分の上場株式等に係る配当所得から差し引く損失額_入力チェックField;
        }
        set {
            if ((this.本年分の上場株式等に係る配当所得から差し引く損失額_入力チェックField.Equals(value) != true)) {
                this.本年分の上場株式等に係る配当所得から差し引く損失額_入力チェックField = value;
                this.OnPropertyChanged("本年分の上場株式等に係る配当所得から差し引く損失額_入力チェック");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 本年分の先物取引に係る所得から差し引く損失額 {
        get {
            return this.本年分の先物取引に係る所得から差し引く損失額Field;
        }
        set {
            if ((this.本年分の先物取引に係る所得から差し引く損失額Field.Equals(value) != true)) {
                this.本年分の先物取引に係る所得から差し引く損失額Field = value;
                this.OnPropertyChanged("本年分の先物取引に係る所得から差し引く損失額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=96)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool 本年分の先物取引に係る所得から差し引く損失額_入力チェック {
        get {
            return this.本年分の先物取引に係る所得から差し引く損失額_入力チェックField;
        }
        set {
            if ((this.本年分の先物取引に係る所得から差し引く損失額_入力チェックField.Equals(value) != true)) {
                this.本年分の先物取引に係る所得から差し引く損失額_入力チェックField = value;
                this.OnPropertyChanged("本年分の先物取引に係る所得から差し引く損失額_入力チェック");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額 {
        get {
            return this.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額Field;
        }
        set {
            if ((this.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額Field.Equals(value) != true)) {
                this.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額Field = value;
                this.OnPropertyChanged("雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 翌年以降に繰り越される本年分の雑損失の金額 {
        get {
            return this.翌年以降に繰り越される本年分の雑損失の金額Field;
        }
        set {
            if ((this.翌年以降に繰り越される本年分の雑損失の金額Field.Equals(value) != true)) {
                this.翌年以降に繰り越される本年分の雑損失の金額Field = value;
                this.OnPropertyChanged("翌年以降に繰り越される本年分の雑損失の金額");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=99)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 翌年以降に繰り越される株式等に係る譲渡損失の金額 {
        get {
            return this.翌年以降に繰り越される株式等に係る譲渡損失の金額Field;
        }
        set {
            if ((this.翌年以降に繰り越される株式等に係る譲渡損失の金額Field.Equals(value) != true)) {
                this.翌年以降に繰り越される株式等に係る譲渡損失の金額Field = value;
                this.OnPropertyChanged("翌年以降に繰り越される株式等に係る譲渡損失の金額");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order=100)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool 翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック {
        get {
            return this.翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェックField;
        }
        set {
            if ((this.翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェックField.Equals(value) != true)) {
                this.翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェックField = value;
                this.OnPropertyChanged("翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=101)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool 翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック_表示チェック {
        get {
            return this.翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック_表示チェックField;
        }
        set {
            if ((this.翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック_表示チェックField.Equals(value) != true)) {
                this.翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック_表示チェックField = value;
                this.OnPropertyChanged("翌年以降に繰り越される株式等に係る譲渡損失の金額_編集チェック_表示チェック");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=102)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<decimal> 翌年以降に繰り越される先物取引に係る損失の金額 {
        get {
            return this.翌年以降に繰り越される先物取引に係る損失の金額Field;
        }
        set {
            if ((this.翌年以降に繰り越される先物取引に係る損失の金額Field.Equals(value) != true)) {
                this.翌年以降に繰り越される先物取引に係る損失の金額Field = value;
                this.OnPropertyChanged("翌年以降に繰り越される先物取引に係る損失の金額");
            }
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order=103)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool 被災事業用資産の損失額の差額_Bizチェック {
        get {
            return 被災事業用資産の損失額の差額_BizチェックField;
        }
        set {
            if ((被災事業用資産の損失額の差額_BizチェックField.Equals(value) != true)) {
				被災事業用資産の損失額の差額_BizチェックField = value;
				this.OnPropertyChanged("被災事業用資産の損失額の差額_Bizチェック");
            }
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=104)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool 繰越損失を差し引く計算の差額_Bizチェック {
        get {
            return 繰越損失を差し引く計算の差額_BizチェックField;
        }
        set {
            if ((繰越損失を差し引く計算の差額_BizチェックField.Equals(value) != true)) {
				繰越損失を差し引く計算の差額_BizチェックField = value;
				this.OnPropertyChanged("繰越損失を差し引く計算の差額_Bizチェック");
            }
        }
    }

		public virtual int 年分_totalDigits { get { return 2; } }

		public virtual int 事業主番号_totalDigits { get { return 8; } }

		public virtual int 青色申告者の損失の金額_totalDigits { get { return 9; } }

		public virtual int 居住用財産に係る通算後譲渡損失の金額_totalDigits { get { return 9; } }

		public virtual int 変動所得の損失額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_資産の種類など_totalDigits { get { return 20; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_損害の原因_totalDigits { get { return 12; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_A損害金額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_B補てんされる金額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_C差引損失額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_資産の種類など_totalDigits { get { return 20; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_損害の原因_totalDigits { get { return 12; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_A損害金額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_B補てんされる金額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_C差引損失額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林_資産の種類など_totalDigits { get { return 20; } }

		public virtual int 被災事業用資産の損失額_山林_損害の原因_totalDigits { get { return 12; } }

		public virtual int 被災事業用資産の損失額_山林_A損害金額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林_B補てんされる金額_totalDigits { get { return 9; } }

		public virtual int 被災事業用資産の損失額_山林_C差引損失額_totalDigits { get { return 9; } }

		public virtual int 山林所得に係る被災事業用資産の損失額_totalDigits { get { return 9; } }

		public virtual int 山林以外の所得に係る被災事業用資産の損失額_totalDigits { get { return 9; } }

		public virtual int A_純損失_青色_山林以外_A前年分まで_totalDigits { get { return 9; } }

		public virtual int A_純損失_青色_山林以外_B本年分_totalDigits { get { return 9; } }

		public virtual int A_純損失_青色_山林_A前年分まで_totalDigits { get { return 9; } }

		public virtual int A_純損失_青色_山林_B本年分_totalDigits { get { return 9; } }

		public virtual int A_純損失_白色_変動所得の損失_A前年分まで_totalDigits { get { return 9; } }

		public virtual int A_純損失_白色_変動所得の損失_B本年分_totalDigits { get { return 9; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで_totalDigits { get { return 9; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林以外_B本年分_totalDigits { get { return 9; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林_A前年分まで_totalDigits { get { return 9; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林_B本年分_totalDigits { get { return 9; } }

		public virtual int A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで_totalDigits { get { return 9; } }

		public virtual int A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分_totalDigits { get { return 9; } }

		public virtual int A_雑損失_A前年分まで_totalDigits { get { return 9; } }

		public virtual int A_雑損失_B本年分_totalDigits { get { return 9; } }

		public virtual int B_純損失_青色_山林以外_A前年分まで_totalDigits { get { return 9; } }

		public virtual int B_純損失_青色_山林以外_B本年分_totalDigits { get { return 9; } }

		public virtual int B_純損失_青色_山林以外_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int B_純損失_青色_山林_A前年分まで_totalDigits { get { return 9; } }

		public virtual int B_純損失_青色_山林_B本年分_totalDigits { get { return 9; } }

		public virtual int B_純損失_青色_山林_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_変動所得の損失_A前年分まで_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_変動所得の損失_B本年分_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_変動所得の損失_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林以外_B本年分_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林_A前年分まで_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林_B本年分_totalDigits { get { return 9; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで_totalDigits { get { return 9; } }

		public virtual int B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分_totalDigits { get { return 9; } }

		public virtual int B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int B_雑損失_A前年分まで_totalDigits { get { return 9; } }

		public virtual int B_雑損失_B本年分_totalDigits { get { return 9; } }

		public virtual int B_雑損失_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int C_純損失_青色_山林以外_A前年分まで_totalDigits { get { return 9; } }

		public virtual int C_純損失_青色_山林以外_B本年分_totalDigits { get { return 9; } }

		public virtual int C_純損失_青色_山林以外_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int C_純損失_青色_山林_A前年分まで_totalDigits { get { return 9; } }

		public virtual int C_純損失_青色_山林_B本年分_totalDigits { get { return 9; } }

		public virtual int C_純損失_青色_山林_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_変動所得の損失_A前年分まで_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_変動所得の損失_B本年分_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_変動所得の損失_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林以外_B本年分_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林_A前年分まで_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林_B本年分_totalDigits { get { return 9; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで_totalDigits { get { return 9; } }

		public virtual int C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分_totalDigits { get { return 9; } }

		public virtual int C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降_totalDigits { get { return 9; } }

		public virtual int 本年分の株式等に係る譲渡所得等から差し引く損失額_totalDigits { get { return 9; } }

		public virtual int 本年分の上場株式等に係る配当所得から差し引く損失額_totalDigits { get { return 9; } }

		public virtual int 本年分の先物取引に係る所得から差し引く損失額_totalDigits { get { return 9; } }

		public virtual int 雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額_totalDigits { get { return 9; } }

		public virtual int 翌年以降に繰り越される本年分の雑損失の金額_totalDigits { get { return 9; } }

		public virtual int 翌年以降に繰り越される株式等に係る譲渡損失の金額_totalDigits { get { return 9; } }

		public virtual int 翌年以降に繰り越される先物取引に係る損失の金額_totalDigits { get { return 9; } }

		public virtual int 年分_fractionDigits { get { return 0; } }

		public virtual int 青色申告者の損失の金額_fractionDigits { get { return 0; } }

		public virtual int 居住用財産に係る通算後譲渡損失の金額_fractionDigits { get { return 0; } }

		public virtual int 変動所得の損失額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_A損害金額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_B補てんされる金額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林以外_営業等_C差引損失額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_A損害金額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_B補てんされる金額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林以外_不動産_C差引損失額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林_A損害金額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林_B補てんされる金額_fractionDigits { get { return 0; } }

		public virtual int 被災事業用資産の損失額_山林_C差引損失額_fractionDigits { get { return 0; } }

		public virtual int 山林所得に係る被災事業用資産の損失額_fractionDigits { get { return 0; } }

		public virtual int 山林以外の所得に係る被災事業用資産の損失額_fractionDigits { get { return 0; } }

		public virtual int A_純損失_青色_山林以外_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int A_純損失_青色_山林以外_B本年分_fractionDigits { get { return 0; } }

		public virtual int A_純損失_青色_山林_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int A_純損失_青色_山林_B本年分_fractionDigits { get { return 0; } }

		public virtual int A_純損失_白色_変動所得の損失_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int A_純損失_白色_変動所得の損失_B本年分_fractionDigits { get { return 0; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林以外_B本年分_fractionDigits { get { return 0; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int A_純損失_白色_被災事業用資産の損失_山林_B本年分_fractionDigits { get { return 0; } }

		public virtual int A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分_fractionDigits { get { return 0; } }

		public virtual int A_雑損失_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int A_雑損失_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_純損失_青色_山林以外_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int B_純損失_青色_山林以外_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_純損失_青色_山林以外_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int B_純損失_青色_山林_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int B_純損失_青色_山林_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_純損失_青色_山林_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_変動所得の損失_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_変動所得の損失_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_変動所得の損失_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林以外_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int B_雑損失_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int B_雑損失_B本年分_fractionDigits { get { return 0; } }

		public virtual int B_雑損失_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int C_純損失_青色_山林以外_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int C_純損失_青色_山林以外_B本年分_fractionDigits { get { return 0; } }

		public virtual int C_純損失_青色_山林以外_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int C_純損失_青色_山林_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int C_純損失_青色_山林_B本年分_fractionDigits { get { return 0; } }

		public virtual int C_純損失_青色_山林_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_変動所得の損失_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_変動所得の損失_B本年分_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_変動所得の損失_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林以外_B本年分_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林_B本年分_fractionDigits { get { return 0; } }

		public virtual int C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで_fractionDigits { get { return 0; } }

		public virtual int C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分_fractionDigits { get { return 0; } }

		public virtual int C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降_fractionDigits { get { return 0; } }

		public virtual int 本年分の株式等に係る譲渡所得等から差し引く損失額_fractionDigits { get { return 0; } }

		public virtual int 本年分の上場株式等に係る配当所得から差し引く損失額_fractionDigits { get { return 0; } }

		public virtual int 本年分の先物取引に係る所得から差し引く損失額_fractionDigits { get { return 0; } }

		public virtual int 雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額_fractionDigits { get { return 0; } }

		public virtual int 翌年以降に繰り越される本年分の雑損失の金額_fractionDigits { get { return 0; } }

		public virtual int 翌年以降に繰り越される株式等に係る譲渡損失の金額_fractionDigits { get { return 0; } }

		public virtual int 翌年以降に繰り越される先物取引に係る損失の金額_fractionDigits { get { return 0; } }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;

			if( handler != null ) handler( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
		}
	}
}
