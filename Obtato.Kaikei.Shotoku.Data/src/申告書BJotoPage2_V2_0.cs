namespace Obtato.Kaikei.Shotoku.Data {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.ObjectModel;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BJotoPage2_V2_0")]
    public class 申告書BJotoPage2_V2_0 : 申告書BJotoPage2, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2参考_V2_0> 参考_V2_0Field;

		private string 譲渡による収入金額_合計_未公開分_開始括弧Field;

		private System.Nullable<decimal> 譲渡による収入金額_合計_未公開分_外書きField;

		private string 譲渡による収入金額_合計_未公開分_外書き括弧付き文字Field;

		private bool 譲渡による収入金額_合計_未公開分_外書きの有無Field;

		private string 譲渡による収入金額_合計_未公開分_終了括弧Field;

		private System.Nullable<decimal> 譲渡による収入金額_合計_未公開分_本書きField;

		private string 取得費_合計_未公開分_開始括弧Field;

		private System.Nullable<decimal> 取得費_合計_未公開分_外書きField;

		private string 取得費_合計_未公開分_外書き括弧付き文字Field;

		private bool 取得費_合計_未公開分_外書きの有無Field;

		private string 取得費_合計_未公開分_終了括弧Field;

		private System.Nullable<decimal> 取得費_合計_未公開分_本書きField;

		private string 譲渡のための委託手数料_合計_未公開分_開始括弧Field;

		private System.Nullable<decimal> 譲渡のための委託手数料_合計_未公開分_外書きField;

		private string 譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字Field;

		private bool 譲渡のための委託手数料_合計_未公開分_外書きの有無Field;

		private string 譲渡のための委託手数料_合計_未公開分_終了括弧Field;

		private System.Nullable<decimal> 譲渡のための委託手数料_合計_未公開分_本書きField;

		private string 譲渡による収入金額_合計_上場分_開始括弧Field;

		private System.Nullable<decimal> 譲渡による収入金額_合計_上場分_外書きField;

		private string 譲渡による収入金額_合計_上場分_外書き括弧付き文字Field;

		private bool 譲渡による収入金額_合計_上場分_外書きの有無Field;

		private string 譲渡による収入金額_合計_上場分_終了括弧Field;

		private System.Nullable<decimal> 譲渡による収入金額_合計_上場分_本書きField;

		private string 取得費_合計_上場分_開始括弧Field;

		private System.Nullable<decimal> 取得費_合計_上場分_外書きField;

		private string 取得費_合計_上場分_外書き括弧付き文字Field;

		private bool 取得費_合計_上場分_外書きの有無Field;

		private string 取得費_合計_上場分_終了括弧Field;

		private System.Nullable<decimal> 取得費_合計_上場分_本書きField;

		private string 譲渡のための委託手数料_合計_上場分_開始括弧Field;

		private System.Nullable<decimal> 譲渡のための委託手数料_合計_上場分_外書きField;

		private string 譲渡のための委託手数料_合計_上場分_外書き括弧付き文字Field;

		private bool 譲渡のための委託手数料_合計_上場分_外書きの有無Field;

		private string 譲渡のための委託手数料_合計_上場分_終了括弧Field;

		private System.Nullable<decimal> 譲渡のための委託手数料_合計_上場分_本書きField;

		public 申告書BJotoPage2_V2_0() {
            this.参考_V2_0Field = new System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2参考_V2_0>();

			this.譲渡による収入金額_合計_未公開分_開始括弧Field = "(";

			this.譲渡による収入金額_合計_未公開分_終了括弧Field = ")";


			this.取得費_合計_未公開分_開始括弧Field = "(";

			this.取得費_合計_未公開分_終了括弧Field = ")";


			this.譲渡のための委託手数料_合計_未公開分_開始括弧Field = "(";

			this.譲渡のための委託手数料_合計_未公開分_終了括弧Field = ")";


			this.譲渡による収入金額_合計_上場分_開始括弧Field = "(";

			this.譲渡による収入金額_合計_上場分_終了括弧Field = ")";


			this.取得費_合計_上場分_開始括弧Field = "(";

			this.取得費_合計_上場分_終了括弧Field = ")";


			this.譲渡のための委託手数料_合計_上場分_開始括弧Field = "(";

			this.譲渡のための委託手数料_合計_上場分_終了括弧Field = ")";

        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("参考_V2_0", Order=0)]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2参考_V2_0> 参考_V2_0 {
            get {
                return this.参考_V2_0Field;
            }
            set {
                if ((this.参考_V2_0Field != value)) {
                    this.参考_V2_0Field = value;
                    this.OnPropertyChanged("参考_V2_0");
                }
            }
        }

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=1)]
		[DataMember]
		public string 譲渡による収入金額_合計_未公開分_開始括弧 {
			get {
				return this.譲渡による収入金額_合計_未公開分_開始括弧Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_未公開分_開始括弧Field != value)) {
					this.譲渡による収入金額_合計_未公開分_開始括弧Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_未公開分_開始括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
		[DataMember]
		public System.Nullable<decimal> 譲渡による収入金額_合計_未公開分_外書き {
			get {
				return this.譲渡による収入金額_合計_未公開分_外書きField;
			}
			set {
				if ((this.譲渡による収入金額_合計_未公開分_外書きField.Equals(value) != true)) {
					this.譲渡による収入金額_合計_未公開分_外書きField = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_未公開分_外書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
		[DataMember]
		public string 譲渡による収入金額_合計_未公開分_外書き括弧付き文字 {
			get {
				return this.譲渡による収入金額_合計_未公開分_外書き括弧付き文字Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_未公開分_外書き括弧付き文字Field != value)) {
					this.譲渡による収入金額_合計_未公開分_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_未公開分_外書き括弧付き文字");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		[DataMember]
		public bool 譲渡による収入金額_合計_未公開分_外書きの有無 {
			get {
				return this.譲渡による収入金額_合計_未公開分_外書きの有無Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_未公開分_外書きの有無Field.Equals(value) != true)) {
					this.譲渡による収入金額_合計_未公開分_外書きの有無Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_未公開分_外書きの有無");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=5)]
		[DataMember]
		public string 譲渡による収入金額_合計_未公開分_終了括弧 {
			get {
				return this.譲渡による収入金額_合計_未公開分_終了括弧Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_未公開分_終了括弧Field != value)) {
					this.譲渡による収入金額_合計_未公開分_終了括弧Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_未公開分_終了括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
		[DataMember]
		public System.Nullable<decimal> 譲渡による収入金額_合計_未公開分_本書き {
			get {
				return this.譲渡による収入金額_合計_未公開分_本書きField;
			}
			set {
				if ((this.譲渡による収入金額_合計_未公開分_本書きField.Equals(value) != true)) {
					this.譲渡による収入金額_合計_未公開分_本書きField = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_未公開分_本書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=7)]
		[DataMember]
		public string 取得費_合計_未公開分_開始括弧 {
			get {
				return this.取得費_合計_未公開分_開始括弧Field;
			}
			set {
				if ((this.取得費_合計_未公開分_開始括弧Field != value)) {
					this.取得費_合計_未公開分_開始括弧Field = value;
					this.OnPropertyChanged("取得費_合計_未公開分_開始括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
		[DataMember]
		public System.Nullable<decimal> 取得費_合計_未公開分_外書き {
			get {
				return this.取得費_合計_未公開分_外書きField;
			}
			set {
				if ((this.取得費_合計_未公開分_外書きField.Equals(value) != true)) {
					this.取得費_合計_未公開分_外書きField = value;
					this.OnPropertyChanged("取得費_合計_未公開分_外書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
		[DataMember]
		public string 取得費_合計_未公開分_外書き括弧付き文字 {
			get {
				return this.取得費_合計_未公開分_外書き括弧付き文字Field;
			}
			set {
				if ((this.取得費_合計_未公開分_外書き括弧付き文字Field != value)) {
					this.取得費_合計_未公開分_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("取得費_合計_未公開分_外書き括弧付き文字");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
		[DataMember]
		public bool 取得費_合計_未公開分_外書きの有無 {
			get {
				return this.取得費_合計_未公開分_外書きの有無Field;
			}
			set {
				if ((this.取得費_合計_未公開分_外書きの有無Field.Equals(value) != true)) {
					this.取得費_合計_未公開分_外書きの有無Field = value;
					this.OnPropertyChanged("取得費_合計_未公開分_外書きの有無");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=11)]
		[DataMember]
		public string 取得費_合計_未公開分_終了括弧 {
			get {
				return this.取得費_合計_未公開分_終了括弧Field;
			}
			set {
				if ((this.取得費_合計_未公開分_終了括弧Field != value)) {
					this.取得費_合計_未公開分_終了括弧Field = value;
					this.OnPropertyChanged("取得費_合計_未公開分_終了括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
		[DataMember]
		public System.Nullable<decimal> 取得費_合計_未公開分_本書き {
			get {
				return this.取得費_合計_未公開分_本書きField;
			}
			set {
				if ((this.取得費_合計_未公開分_本書きField.Equals(value) != true)) {
					this.取得費_合計_未公開分_本書きField = value;
					this.OnPropertyChanged("取得費_合計_未公開分_本書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=13)]
		[DataMember]
		public string 譲渡のための委託手数料_合計_未公開分_開始括弧 {
			get {
				return this.譲渡のための委託手数料_合計_未公開分_開始括弧Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_未公開分_開始括弧Field != value)) {
					this.譲渡のための委託手数料_合計_未公開分_開始括弧Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_未公開分_開始括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
		[DataMember]
		public System.Nullable<decimal> 譲渡のための委託手数料_合計_未公開分_外書き {
			get {
				return this.譲渡のための委託手数料_合計_未公開分_外書きField;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_未公開分_外書きField.Equals(value) != true)) {
					this.譲渡のための委託手数料_合計_未公開分_外書きField = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_未公開分_外書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
		[DataMember]
		public string 譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字 {
			get {
				return this.譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字Field != value)) {
					this.譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=16)]
		[DataMember]
		public bool 譲渡のための委託手数料_合計_未公開分_外書きの有無 {
			get {
				return this.譲渡のための委託手数料_合計_未公開分_外書きの有無Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_未公開分_外書きの有無Field.Equals(value) != true)) {
					this.譲渡のための委託手数料_合計_未公開分_外書きの有無Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_未公開分_外書きの有無");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=17)]
		[DataMember]
		public string 譲渡のための委託手数料_合計_未公開分_終了括弧 {
			get {
				return this.譲渡のための委託手数料_合計_未公開分_終了括弧Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_未公開分_終了括弧Field != value)) {
					this.譲渡のための委託手数料_合計_未公開分_終了括弧Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_未公開分_終了括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
		[DataMember]
		public System.Nullable<decimal> 譲渡のための委託手数料_合計_未公開分_本書き {
			get {
				return this.譲渡のための委託手数料_合計_未公開分_本書きField;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_未公開分_本書きField.Equals(value) != true)) {
					this.譲渡のための委託手数料_合計_未公開分_本書きField = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_未公開分_本書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=19)]
		[DataMember]
		public string 譲渡による収入金額_合計_上場分_開始括弧 {
			get {
				return this.譲渡による収入金額_合計_上場分_開始括弧Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_上場分_開始括弧Field != value)) {
					this.譲渡による収入金額_合計_上場分_開始括弧Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_上場分_開始括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
		[DataMember]
		public System.Nullable<decimal> 譲渡による収入金額_合計_上場分_外書き {
			get {
				return this.譲渡による収入金額_合計_上場分_外書きField;
			}
			set {
				if ((this.譲渡による収入金額_合計_上場分_外書きField.Equals(value) != true)) {
					this.譲渡による収入金額_合計_上場分_外書きField = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_上場分_外書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
		[DataMember]
		public string 譲渡による収入金額_合計_上場分_外書き括弧付き文字 {
			get {
				return this.譲渡による収入金額_合計_上場分_外書き括弧付き文字Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_上場分_外書き括弧付き文字Field != value)) {
					this.譲渡による収入金額_合計_上場分_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_上場分_外書き括弧付き文字");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=22)]
		[DataMember]
		public bool 譲渡による収入金額_合計_上場分_外書きの有無 {
			get {
				return this.譲渡による収入金額_合計_上場分_外書きの有無Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_上場分_外書きの有無Field.Equals(value) != true)) {
					this.譲渡による収入金額_合計_上場分_外書きの有無Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_上場分_外書きの有無");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=23)]
		[DataMember]
		public string 譲渡による収入金額_合計_上場分_終了括弧 {
			get {
				return this.譲渡による収入金額_合計_上場分_終了括弧Field;
			}
			set {
				if ((this.譲渡による収入金額_合計_上場分_終了括弧Field != value)) {
					this.譲渡による収入金額_合計_上場分_終了括弧Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_上場分_終了括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
		[DataMember]
		public System.Nullable<decimal> 譲渡による収入金額_合計_上場分_本書き {
			get {
				return this.譲渡による収入金額_合計_上場分_本書きField;
			}
			set {
				if ((this.譲渡による収入金額_合計_上場分_本書きField.Equals(value) != true)) {
					this.譲渡による収入金額_合計_上場分_本書きField = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_上場分_本書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=25)]
		[DataMember]
		public string 取得費_合計_上場分_開始括弧 {
			get {
				return this.取得費_合計_上場分_開始括弧Field;
			}
			set {
				if ((this.取得費_合計_上場分_開始括弧Field != value)) {
					this.取得費_合計_上場分_開始括弧Field = value;
					this.OnPropertyChanged("取得費_合計_上場分_開始括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
		[DataMember]
		public System.Nullable<decimal> 取得費_合計_上場分_外書き {
			get {
				return this.取得費_合計_上場分_外書きField;
			}
			set {
				if ((this.取得費_合計_上場分_外書きField.Equals(value) != true)) {
					this.取得費_合計_上場分_外書きField = value;
					this.OnPropertyChanged("取得費_合計_上場分_外書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
		[DataMember]
		public string 取得費_合計_上場分_外書き括弧付き文字 {
			get {
				return this.取得費_合計_上場分_外書き括弧付き文字Field;
			}
			set {
				if ((this.取得費_合計_上場分_外書き括弧付き文字Field != value)) {
					this.取得費_合計_上場分_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("取得費_合計_上場分_外書き括弧付き文字");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=28)]
		[DataMember]
		public bool 取得費_合計_上場分_外書きの有無 {
			get {
				return this.取得費_合計_上場分_外書きの有無Field;
			}
			set {
				if ((this.取得費_合計_上場分_外書きの有無Field.Equals(value) != true)) {
					this.取得費_合計_上場分_外書きの有無Field = value;
					this.OnPropertyChanged("取得費_合計_上場分_外書きの有無");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=29)]
		[DataMember]
		public string 取得費_合計_上場分_終了括弧 {
			get {
				return this.取得費_合計_上場分_終了括弧Field;
			}
			set {
				if ((this.取得費_合計_上場分_終了括弧Field != value)) {
					this.取得費_合計_上場分_終了括弧Field = value;
					this.OnPropertyChanged("取得費_合計_上場分_終了括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
		[DataMember]
		public System.Nullable<decimal> 取得費_合計_上場分_本書き {
			get {
				return this.取得費_合計_上場分_本書きField;
			}
			set {
				if ((this.取得費_合計_上場分_本書きField.Equals(value) != true)) {
					this.取得費_合計_上場分_本書きField = value;
					this.OnPropertyChanged("取得費_合計_上場分_本書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=31)]
		[DataMember]
		public string 譲渡のための委託手数料_合計_上場分_開始括弧 {
			get {
				return this.譲渡のための委託手数料_合計_上場分_開始括弧Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_上場分_開始括弧Field != value)) {
					this.譲渡のための委託手数料_合計_上場分_開始括弧Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_上場分_開始括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
		[DataMember]
		public System.Nullable<decimal> 譲渡のための委託手数料_合計_上場分_外書き {
			get {
				return this.譲渡のための委託手数料_合計_上場分_外書きField;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_上場分_外書きField.Equals(value) != true)) {
					this.譲渡のための委託手数料_合計_上場分_外書きField = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_上場分_外書き");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
		[DataMember]
		public string 譲渡のための委託手数料_合計_上場分_外書き括弧付き文字 {
			get {
				return this.譲渡のための委託手数料_合計_上場分_外書き括弧付き文字Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_上場分_外書き括弧付き文字Field != value)) {
					this.譲渡のための委託手数料_合計_上場分_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_上場分_外書き括弧付き文字");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=34)]
		[DataMember]
		public bool 譲渡のための委託手数料_合計_上場分_外書きの有無 {
			get {
				return this.譲渡のための委託手数料_合計_上場分_外書きの有無Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_上場分_外書きの有無Field.Equals(value) != true)) {
					this.譲渡のための委託手数料_合計_上場分_外書きの有無Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_上場分_外書きの有無");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Order=35)]
		[DataMember]
		public string 譲渡のための委託手数料_合計_上場分_終了括弧 {
			get {
				return this.譲渡のための委託手数料_合計_上場分_終了括弧Field;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_上場分_終了括弧Field != value)) {
					this.譲渡のための委託手数料_合計_上場分_終了括弧Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_上場分_終了括弧");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
		[DataMember]
		public System.Nullable<decimal> 譲渡のための委託手数料_合計_上場分_本書き {
			get {
				return this.譲渡のための委託手数料_合計_上場分_本書きField;
			}
			set {
				if ((this.譲渡のための委託手数料_合計_上場分_本書きField.Equals(value) != true)) {
					this.譲渡のための委託手数料_合計_上場分_本書きField = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_上場分_本書き");
				}
			}
		}
		/// <remarks/>
		public virtual int 参考_V2_0_totalDigits {
			get {
				return 5;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_未公開分_外書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_未公開分_本書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_未公開分_外書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_未公開分_本書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_未公開分_外書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_未公開分_本書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_上場分_外書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_上場分_本書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_上場分_外書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_上場分_本書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_上場分_外書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_上場分_本書き_totalDigits {
			get {
				return 9;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_未公開分_外書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_未公開分_本書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_未公開分_外書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_未公開分_本書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_未公開分_外書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_未公開分_本書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_上場分_外書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 譲渡による収入金額_合計_上場分_本書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_上場分_外書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 取得費_合計_上場分_本書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_上場分_外書き_fractionDigits {
			get {
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 譲渡のための委託手数料_合計_上場分_本書き_fractionDigits {
			get {
				return 0;
			}
		}
    }
}
