#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.Data
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name = "申告書BTochiTatePage3")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BTochiTatePage3 : System.ComponentModel.INotifyPropertyChanged
    {
        
        private 申告書BTochiTatePage3購入土地建物種類固定 土地固定Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入土地建物> 土地明細Field;
        
        private 申告書BTochiTatePage3購入土地建物種類固定 建物固定Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入土地建物> 建物明細Field;
        
        private System.Nullable<decimal> イ小計Field;
        
        private bool 木造Field;
        
        private bool 木骨モルタルField;
        
        private bool 鉄骨鉄筋Field;
        
        private bool 金属造Field;
        
        private bool その他Field;
        
        private System.Nullable<decimal> ロ小計Field;
        
        private bool 償却費相当額の計算_建物の購入建築価額_標準Field;
        
        private System.Nullable<decimal> 償却費相当額の計算_建物の購入建築価額Field;
        
        private System.Nullable<decimal> 償却費相当額の計算_償却率Field;
        
        private System.Nullable<decimal> 償却費相当額の計算_経過年数Field;
        
        private System.Nullable<decimal> 償却費相当額の計算_ハ償却費相当額Field;
        
        private bool 償却費相当額の計算_ハ償却費相当額_編集チェックField;
        
        private bool 償却費相当額の計算_ハ償却費相当額_BizチェックField;
        
        private string 取得費の計算_取得費_上段Field;
        
        private System.Nullable<decimal> 取得費の計算_取得費Field;
        
        private bool 取得費の計算_取得費_編集Field;
        
        private bool 取得費の計算_取得費_BizチェックField;
        
        private 申告書BTochiTatePage3購入費用種類固定 購入費用_仲介手数料Field;
        
        private 申告書BTochiTatePage3購入費用種類固定 購入費用_収入印紙代Field;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入費用> 購入費用Field;
        
        private string 譲渡売却するために支払った費用_譲渡費用_上段Field;
        
        private System.Nullable<decimal> 譲渡売却するために支払った費用_譲渡費用Field;
        
        private bool 譲渡売却するために支払った費用_譲渡費用_編集Field;
        
        private bool 譲渡売却するために支払った費用_譲渡費用_BizチェックField;
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3譲渡所得金額の計算等> 譲渡所得金額の計算等Field;
        
        private bool 譲渡所得金額の計算等_特例適用条文_BizチェックField;
        
        private bool 譲渡所得金額の計算_BizチェックField;
        
        private bool 譲渡所得金額の計算_区分_BizチェックField;
        
        private System.Nullable<decimal> 譲渡所得金額の計算_収入金額_合計Field;
        
        private System.Nullable<decimal> 譲渡所得金額の計算_必要経費_合計Field;
        
        private System.Nullable<decimal> 譲渡所得金額の計算_収入金額_譲渡価額_差額Field;
        
        private System.Nullable<decimal> 譲渡所得金額の計算_必要経費_譲渡価額_差額Field;
        
        private System.Nullable<decimal> 譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額Field;
        
        private System.Nullable<decimal> 譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額Field;
        
        public 申告書BTochiTatePage3()
        {
            this.譲渡所得金額の計算等Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3譲渡所得金額の計算等>();
            this.購入費用Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入費用>();
            this.購入費用_収入印紙代Field = new 申告書BTochiTatePage3購入費用種類固定();
            this.購入費用_仲介手数料Field = new 申告書BTochiTatePage3購入費用種類固定();
            this.建物明細Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入土地建物>();
            this.建物固定Field = new 申告書BTochiTatePage3購入土地建物種類固定();
            this.土地明細Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入土地建物>();
            this.土地固定Field = new 申告書BTochiTatePage3購入土地建物種類固定();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMember()]
        public 申告書BTochiTatePage3購入土地建物種類固定 土地固定 
        {
            get
            {
                return this.土地固定Field;
            }
            set
            {
                if (((object)this.土地固定Field != (object)value))
                {
                    this.土地固定Field = value;
                    this.OnPropertyChanged("土地固定");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("土地明細", Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入土地建物> 土地明細 
        {
            get
            {
                return this.土地明細Field;
            }
            set
            {
                if (((object)this.土地明細Field != (object)value))
                {
                    this.土地明細Field = value;
                    this.OnPropertyChanged("土地明細");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BTochiTatePage3購入土地建物種類固定 建物固定 
        {
            get
            {
                return this.建物固定Field;
            }
            set
            {
                if (((object)this.建物固定Field != (object)value))
                {
                    this.建物固定Field = value;
                    this.OnPropertyChanged("建物固定");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("建物明細", Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入土地建物> 建物明細 
        {
            get
            {
                return this.建物明細Field;
            }
            set
            {
                if (((object)this.建物明細Field != (object)value))
                {
                    this.建物明細Field = value;
                    this.OnPropertyChanged("建物明細");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> イ小計 
        {
            get
            {
                return this.イ小計Field;
            }
            set
            {
                if ((this.イ小計Field != value))
                {
                    this.イ小計Field = value;
                    this.OnPropertyChanged("イ小計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 木造 
        {
            get
            {
                return this.木造Field;
            }
            set
            {
                if ((this.木造Field.Equals(value) != true))
                {
                    this.木造Field = value;
                    this.OnPropertyChanged("木造");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 木骨モルタル 
        {
            get
            {
                return this.木骨モルタルField;
            }
            set
            {
                if ((this.木骨モルタルField.Equals(value) != true))
                {
                    this.木骨モルタルField = value;
                    this.OnPropertyChanged("木骨モルタル");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 鉄骨鉄筋 
        {
            get
            {
                return this.鉄骨鉄筋Field;
            }
            set
            {
                if ((this.鉄骨鉄筋Field.Equals(value) != true))
                {
                    this.鉄骨鉄筋Field = value;
                    this.OnPropertyChanged("鉄骨鉄筋");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 金属造 
        {
            get
            {
                return this.金属造Field;
            }
            set
            {
                if ((this.金属造Field.Equals(value) != true))
                {
                    this.金属造Field = value;
                    this.OnPropertyChanged("金属造");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool その他 
        {
            get
            {
                return this.その他Field;
            }
            set
            {
                if ((this.その他Field.Equals(value) != true))
                {
                    this.その他Field = value;
                    this.OnPropertyChanged("その他");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ロ小計 
        {
            get
            {
                return this.ロ小計Field;
            }
            set
            {
                if ((this.ロ小計Field != value))
                {
                    this.ロ小計Field = value;
                    this.OnPropertyChanged("ロ小計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 償却費相当額の計算_建物の購入建築価額_標準 
        {
            get
            {
                return this.償却費相当額の計算_建物の購入建築価額_標準Field;
            }
            set
            {
                if ((this.償却費相当額の計算_建物の購入建築価額_標準Field.Equals(value) != true))
                {
                    this.償却費相当額の計算_建物の購入建築価額_標準Field = value;
                    this.OnPropertyChanged("償却費相当額の計算_建物の購入建築価額_標準");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却費相当額の計算_建物の購入建築価額 
        {
            get
            {
                return this.償却費相当額の計算_建物の購入建築価額Field;
            }
            set
            {
                if ((this.償却費相当額の計算_建物の購入建築価額Field != value))
                {
                    this.償却費相当額の計算_建物の購入建築価額Field = value;
                    this.OnPropertyChanged("償却費相当額の計算_建物の購入建築価額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却費相当額の計算_償却率 
        {
            get
            {
                return this.償却費相当額の計算_償却率Field;
            }
            set
            {
                if ((this.償却費相当額の計算_償却率Field != value))
                {
                    this.償却費相当額の計算_償却率Field = value;
                    this.OnPropertyChanged("償却費相当額の計算_償却率");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却費相当額の計算_経過年数 
        {
            get
            {
                return this.償却費相当額の計算_経過年数Field;
            }
            set
            {
                if ((this.償却費相当額の計算_経過年数Field != value))
                {
                    this.償却費相当額の計算_経過年数Field = value;
                    this.OnPropertyChanged("償却費相当額の計算_経過年数");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 償却費相当額の計算_ハ償却費相当額 
        {
            get
            {
                return this.償却費相当額の計算_ハ償却費相当額Field;
            }
            set
            {
                if ((this.償却費相当額の計算_ハ償却費相当額Field != value))
                {
                    this.償却費相当額の計算_ハ償却費相当額Field = value;
                    this.OnPropertyChanged("償却費相当額の計算_ハ償却費相当額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 償却費相当額の計算_ハ償却費相当額_編集チェック 
        {
            get
            {
                return this.償却費相当額の計算_ハ償却費相当額_編集チェックField;
            }
            set
            {
                if ((this.償却費相当額の計算_ハ償却費相当額_編集チェックField.Equals(value) != true))
                {
                    this.償却費相当額の計算_ハ償却費相当額_編集チェックField = value;
                    this.OnPropertyChanged("償却費相当額の計算_ハ償却費相当額_編集チェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 償却費相当額の計算_ハ償却費相当額_Bizチェック 
        {
            get
            {
                return this.償却費相当額の計算_ハ償却費相当額_BizチェックField;
            }
            set
            {
                if ((this.償却費相当額の計算_ハ償却費相当額_BizチェックField.Equals(value) != true))
                {
                    this.償却費相当額の計算_ハ償却費相当額_BizチェックField = value;
                    this.OnPropertyChanged("償却費相当額の計算_ハ償却費相当額_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 取得費の計算_取得費_上段 
        {
            get
            {
                return this.取得費の計算_取得費_上段Field;
            }
            set
            {
                if ((this.取得費の計算_取得費_上段Field != value))
                {
                    this.取得費の計算_取得費_上段Field = value;
                    this.OnPropertyChanged("取得費の計算_取得費_上段");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 取得費の計算_取得費 
        {
            get
            {
                return this.取得費の計算_取得費Field;
            }
            set
            {
                if ((this.取得費の計算_取得費Field != value))
                {
                    this.取得費の計算_取得費Field = value;
                    this.OnPropertyChanged("取得費の計算_取得費");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 取得費の計算_取得費_編集 
        {
            get
            {
                return this.取得費の計算_取得費_編集Field;
            }
            set
            {
                if ((this.取得費の計算_取得費_編集Field.Equals(value) != true))
                {
                    this.取得費の計算_取得費_編集Field = value;
                    this.OnPropertyChanged("取得費の計算_取得費_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 取得費の計算_取得費_Bizチェック 
        {
            get
            {
                return this.取得費の計算_取得費_BizチェックField;
            }
            set
            {
                if ((this.取得費の計算_取得費_BizチェックField.Equals(value) != true))
                {
                    this.取得費の計算_取得費_BizチェックField = value;
                    this.OnPropertyChanged("取得費の計算_取得費_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BTochiTatePage3購入費用種類固定 購入費用_仲介手数料 
        {
            get
            {
                return this.購入費用_仲介手数料Field;
            }
            set
            {
                if (((object)this.購入費用_仲介手数料Field != (object)value))
                {
                    this.購入費用_仲介手数料Field = value;
                    this.OnPropertyChanged("購入費用_仲介手数料");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BTochiTatePage3購入費用種類固定 購入費用_収入印紙代 
        {
            get
            {
                return this.購入費用_収入印紙代Field;
            }
            set
            {
                if (((object)this.購入費用_収入印紙代Field != (object)value))
                {
                    this.購入費用_収入印紙代Field = value;
                    this.OnPropertyChanged("購入費用_収入印紙代");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("購入費用", Order=24)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3購入費用> 購入費用 
        {
            get
            {
                return this.購入費用Field;
            }
            set
            {
                if (((object)this.購入費用Field != (object)value))
                {
                    this.購入費用Field = value;
                    this.OnPropertyChanged("購入費用");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string 譲渡売却するために支払った費用_譲渡費用_上段 
        {
            get
            {
                return this.譲渡売却するために支払った費用_譲渡費用_上段Field;
            }
            set
            {
                if ((this.譲渡売却するために支払った費用_譲渡費用_上段Field != value))
                {
                    this.譲渡売却するために支払った費用_譲渡費用_上段Field = value;
                    this.OnPropertyChanged("譲渡売却するために支払った費用_譲渡費用_上段");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡売却するために支払った費用_譲渡費用 
        {
            get
            {
                return this.譲渡売却するために支払った費用_譲渡費用Field;
            }
            set
            {
                if ((this.譲渡売却するために支払った費用_譲渡費用Field != value))
                {
                    this.譲渡売却するために支払った費用_譲渡費用Field = value;
                    this.OnPropertyChanged("譲渡売却するために支払った費用_譲渡費用");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 譲渡売却するために支払った費用_譲渡費用_編集 
        {
            get
            {
                return this.譲渡売却するために支払った費用_譲渡費用_編集Field;
            }
            set
            {
                if ((this.譲渡売却するために支払った費用_譲渡費用_編集Field.Equals(value) != true))
                {
                    this.譲渡売却するために支払った費用_譲渡費用_編集Field = value;
                    this.OnPropertyChanged("譲渡売却するために支払った費用_譲渡費用_編集");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 譲渡売却するために支払った費用_譲渡費用_Bizチェック 
        {
            get
            {
                return this.譲渡売却するために支払った費用_譲渡費用_BizチェックField;
            }
            set
            {
                if ((this.譲渡売却するために支払った費用_譲渡費用_BizチェックField.Equals(value) != true))
                {
                    this.譲渡売却するために支払った費用_譲渡費用_BizチェックField = value;
                    this.OnPropertyChanged("譲渡売却するために支払った費用_譲渡費用_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("譲渡所得金額の計算等", Order=29)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage3譲渡所得金額の計算等> 譲渡所得金額の計算等 
        {
            get
            {
                return this.譲渡所得金額の計算等Field;
            }
            set
            {
                if (((object)this.譲渡所得金額の計算等Field != (object)value))
                {
                    this.譲渡所得金額の計算等Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算等");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 譲渡所得金額の計算等_特例適用条文_Bizチェック 
        {
            get
            {
                return this.譲渡所得金額の計算等_特例適用条文_BizチェックField;
            }
            set
            {
                if ((this.譲渡所得金額の計算等_特例適用条文_BizチェックField.Equals(value) != true))
                {
                    this.譲渡所得金額の計算等_特例適用条文_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算等_特例適用条文_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 譲渡所得金額の計算_Bizチェック 
        {
            get
            {
                return this.譲渡所得金額の計算_BizチェックField;
            }
            set
            {
                if ((this.譲渡所得金額の計算_BizチェックField.Equals(value) != true))
                {
                    this.譲渡所得金額の計算_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 譲渡所得金額の計算_区分_Bizチェック 
        {
            get
            {
                return this.譲渡所得金額の計算_区分_BizチェックField;
            }
            set
            {
                if ((this.譲渡所得金額の計算_区分_BizチェックField.Equals(value) != true))
                {
                    this.譲渡所得金額の計算_区分_BizチェックField = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_区分_Bizチェック");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡所得金額の計算_収入金額_合計 
        {
            get
            {
                return this.譲渡所得金額の計算_収入金額_合計Field;
            }
            set
            {
                if ((this.譲渡所得金額の計算_収入金額_合計Field != value))
                {
                    this.譲渡所得金額の計算_収入金額_合計Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_収入金額_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡所得金額の計算_必要経費_合計 
        {
            get
            {
                return this.譲渡所得金額の計算_必要経費_合計Field;
            }
            set
            {
                if ((this.譲渡所得金額の計算_必要経費_合計Field != value))
                {
                    this.譲渡所得金額の計算_必要経費_合計Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_必要経費_合計");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡所得金額の計算_収入金額_譲渡価額_差額 
        {
            get
            {
                return this.譲渡所得金額の計算_収入金額_譲渡価額_差額Field;
            }
            set
            {
                if ((this.譲渡所得金額の計算_収入金額_譲渡価額_差額Field != value))
                {
                    this.譲渡所得金額の計算_収入金額_譲渡価額_差額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_収入金額_譲渡価額_差額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡所得金額の計算_必要経費_譲渡価額_差額 
        {
            get
            {
                return this.譲渡所得金額の計算_必要経費_譲渡価額_差額Field;
            }
            set
            {
                if ((this.譲渡所得金額の計算_必要経費_譲渡価額_差額Field != value))
                {
                    this.譲渡所得金額の計算_必要経費_譲渡価額_差額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_必要経費_譲渡価額_差額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額 
        {
            get
            {
                return this.譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額Field;
            }
            set
            {
                if ((this.譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額Field != value))
                {
                    this.譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額 
        {
            get
            {
                return this.譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額Field;
            }
            set
            {
                if ((this.譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額Field != value))
                {
                    this.譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額Field = value;
                    this.OnPropertyChanged("譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額");
                }
            }
        }
        
        public virtual int 土地明細_totalDigits
        {
            get { return 2; }
        }
        
        public virtual int 建物明細_totalDigits
        {
            get { return 2; }
        }
        
        public virtual int イ小計_totalDigits
        {
            get { return 9; }
        }
        
        public virtual int ロ小計_totalDigits
        {
            get { return 9; }
        }
        
        public virtual int 償却費相当額の計算_建物の購入建築価額_totalDigits
        {
            get { return 9; }
        }
        
        public virtual int 償却費相当額の計算_償却率_totalDigits
        {
            get { return 4; }
        }
        
        public virtual int 償却費相当額の計算_経過年数_totalDigits
        {
            get { return 2; }
        }
        
        public virtual int 償却費相当額の計算_ハ償却費相当額_totalDigits
        {
            get { return 9; }
        }
        
        public virtual int 取得費の計算_取得費_totalDigits
        {
            get { return 9; }
        }
        
        public virtual int 購入費用_totalDigits
        {
            get { return 2; }
        }
        
        public virtual int 譲渡売却するために支払った費用_譲渡費用_totalDigits
        {
            get { return 9; }
        }
        
        public virtual int 譲渡所得金額の計算等_totalDigits
        {
            get { return 3; }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_合計_totalDigits
        {
            get { return 12; }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_合計_totalDigits
        {
            get { return 12; }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_譲渡価額_差額_totalDigits
        {
            get { return 12; }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_譲渡価額_差額_totalDigits
        {
            get { return 12; }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額_totalDigits
        {
            get { return 12; }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額_totalDigits
        {
            get { return 12; }
        }
        
        public virtual int イ小計_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int ロ小計_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 償却費相当額の計算_建物の購入建築価額_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 償却費相当額の計算_償却率_fractionDigits
        {
            get { return 3; }
        }
        
        public virtual int 償却費相当額の計算_経過年数_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 償却費相当額の計算_ハ償却費相当額_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 取得費の計算_取得費_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 譲渡売却するために支払った費用_譲渡費用_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_合計_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_合計_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_譲渡価額_差額_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_譲渡価額_差額_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額_fractionDigits
        {
            get { return 0; }
        }
        
        public virtual int 譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額_fractionDigits
        {
            get { return 0; }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var ev = PropertyChanged;
            if (ev != null)
            {
                ev(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public void CreatePage(JNendo currentNendo = JNendo.Unknown)
        {
            // VerUpで追加したListのCreateListを利用
            if(currentNendo >= JNendo.R6) 申告書B.CreateList<申告書BTochiTatePage3譲渡所得金額の計算等_V13, 申告書BTochiTatePage3譲渡所得金額の計算等>(譲渡所得金額の計算等, 譲渡所得金額の計算等_totalDigits);
            else                          申告書B.CreateList<申告書BTochiTatePage3譲渡所得金額の計算等>(譲渡所得金額の計算等, 譲渡所得金額の計算等_totalDigits);

            申告書B.CreateList<申告書BTochiTatePage3購入土地建物>(土地明細, 土地明細_totalDigits);
            申告書B.CreateList<申告書BTochiTatePage3購入土地建物>(建物明細, 建物明細_totalDigits);
            申告書B.CreateList<申告書BTochiTatePage3購入費用>(購入費用, 購入費用_totalDigits); 
            for(int i = 0; i < 譲渡所得金額の計算等_totalDigits; ++i)
            {
                for(int j = 0; j < 譲渡所得金額の計算等[0].特例適用条文_totalDigits; ++j)
                {
                    if(j < 譲渡所得金額の計算等[i].特例適用条文.Count)
                        譲渡所得金額の計算等[i].特例適用条文[j] = new 申告書BTochiTatePage3譲渡所得金額の計算等特例適用条文();
                    else
                        譲渡所得金額の計算等[i].特例適用条文.Add(new 申告書BTochiTatePage3譲渡所得金額の計算等特例適用条文());
                }
            }
        }
    }
}

#pragma warning restore 1591
