namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(地震保険料控除額_V9))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ地震保険料控除額")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.地震保険料控除額_V9))]
    public class 申告書B_ダイアログ地震保険料控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書B_ダイアログ地震保険料控除額地震保険料控除額 地震保険料控除額Field;
        
        private bool 源泉徴収票の入力Field;
        
        private System.Nullable<decimal> 源泉徴収票の金額Field;
        
        private bool 表示情報Field;
        
        private System.Nullable<decimal> 計算処理EField;
        
        private System.Nullable<decimal> 計算処理FField;
        
        private bool 金額設定エラーField;

        public 申告書B_ダイアログ地震保険料控除額() {
            this.地震保険料控除額Field = new 申告書B_ダイアログ地震保険料控除額地震保険料控除額();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ地震保険料控除額地震保険料控除額 地震保険料控除額 {
            get {
                return this.地震保険料控除額Field;
            }
            set {
                if ((object.ReferenceEquals(this.地震保険料控除額Field, value) != true)) {
                    this.地震保険料控除額Field = value;
                    this.OnPropertyChanged("地震保険料控除額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 源泉徴収票の入力 {
            get {
                return this.源泉徴収票の入力Field;
            }
            set {
                if ((this.源泉徴収票の入力Field.Equals(value) != true)) {
                    this.源泉徴収票の入力Field = value;
                    this.OnPropertyChanged("源泉徴収票の入力");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収票の金額 {
            get {
                return this.源泉徴収票の金額Field;
            }
            set {
                if ((this.源泉徴収票の金額Field.Equals(value) != true)) {
                    this.源泉徴収票の金額Field = value;
                    this.OnPropertyChanged("源泉徴収票の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 表示情報 {
            get {
                return this.表示情報Field;
            }
            set {
                if ((this.表示情報Field.Equals(value) != true)) {
                    this.表示情報Field = value;
                    this.OnPropertyChanged("表示情報");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理E {
            get {
                return this.計算処理EField;
            }
            set {
                if ((this.計算処理EField.Equals(value) != true)) {
                    this.計算処理EField = value;
                    this.OnPropertyChanged("計算処理E");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 計算処理F {
            get {
                return this.計算処理FField;
            }
            set {
                if ((this.計算処理FField.Equals(value) != true)) {
                    this.計算処理FField = value;
                    this.OnPropertyChanged("計算処理F");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool 金額設定エラー {
            get {
                return this.金額設定エラーField;
            }
            set {
                if ((this.金額設定エラーField.Equals(value) != true)) {
                    this.金額設定エラーField = value;
                    this.OnPropertyChanged("金額設定エラー");
                }
            }
        }
        
        public virtual int 源泉徴収票の金額_totalDigits {
            get {
                return 5;
            }
        }
        
        public virtual int 源泉徴収票の金額_fractionDigits {
            get {
                return 0;
            }
        }
        

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		

		public virtual void OnPropertyChanged(string propertyName) {
		    System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
		    if (handler != null) {
		        handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		    }
		}

        public 地震保険料控除額_V9 AsV90()
        {
            return this as 地震保険料控除額_V9;
        }
    }
	
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ地震保険料控除額地震保険料控除額")]
	public class 申告書B_ダイアログ地震保険料控除額地震保険料控除額 : System.ComponentModel.INotifyPropertyChanged {
		private System.Nullable<decimal> 地震保険料のみField;

		private System.Nullable<decimal> 地震保険料_兼Field;
		
		private System.Nullable<decimal> 長期損害保険料_兼Field;
		
		private System.Nullable<decimal> 長期損害保険料のみField;
		
		private System.Nullable<decimal> 控除額Field;
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 地震保険料のみ {
			get {
				return this.地震保険料のみField;
			}
			set {
				if ((this.地震保険料のみField.Equals(value) != true)) {
					this.地震保険料のみField = value;
					this.OnPropertyChanged("地震保険料のみ");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 地震保険料_兼 {
			get {
				return this.地震保険料_兼Field;
			}
			set {
				if ((this.地震保険料_兼Field.Equals(value) != true)) {
					this.地震保険料_兼Field = value;
					this.OnPropertyChanged("地震保険料_兼");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 長期損害保険料_兼 {
			get {
				return this.長期損害保険料_兼Field;
			}
			set {
				if ((this.長期損害保険料_兼Field.Equals(value) != true)) {
					this.長期損害保険料_兼Field = value;
					this.OnPropertyChanged("長期損害保険料_兼");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 長期損害保険料のみ {
			get {
				return this.長期損害保険料のみField;
			}
			set {
				if ((this.長期損害保険料のみField.Equals(value) != true)) {
					this.長期損害保険料のみField = value;
					this.OnPropertyChanged("長期損害保険料のみ");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 控除額 {
			get {
				return this.控除額Field;
			}
			set {
				if ((this.控除額Field.Equals(value) != true)) {
					this.控除額Field = value;
					this.OnPropertyChanged("控除額");
				}
			}
		}

		public virtual int 地震保険料のみ_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 地震保険料_兼_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 長期損害保険料_兼_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 長期損害保険料のみ_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 控除額_totalDigits {
			get {
				return 5;
			}
		}
		
		public virtual int 地震保険料のみ_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 地震保険料_兼_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 長期損害保険料_兼_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 長期損害保険料のみ_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 控除額_fractionDigits {
			get {
				return 0;
			}
		}
		

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		

		public virtual void OnPropertyChanged(string propertyName) {
		    System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
		    if (handler != null) {
		        handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		    }
		}
	}
}
