namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ生命保険料控除額_V3_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(生命保険料控除額_V9))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ生命保険料控除額")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ生命保険料控除額_V3_0))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.生命保険料控除額_V9))]
    public class 申告書B_ダイアログ生命保険料控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書B_ダイアログ生命保険料控除額生命保険料控除額 生命保険料控除額Field;
        
        private bool 源泉徴収票の入力Field;
        
        private System.Nullable<decimal> 源泉徴収票の金額Field;
        
        public 申告書B_ダイアログ生命保険料控除額() {
            this.生命保険料控除額Field = new 申告書B_ダイアログ生命保険料控除額生命保険料控除額();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ生命保険料控除額生命保険料控除額 生命保険料控除額 {
            get {
                return this.生命保険料控除額Field;
            }
            set {
                if ((object.ReferenceEquals(this.生命保険料控除額Field, value) != true)) {
                    this.生命保険料控除額Field = value;
                    this.OnPropertyChanged("生命保険料控除額");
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
        
        public virtual int 源泉徴収票の金額_totalDigits {
            get {
                return 6;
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

        public 生命保険料控除額_V9 AsV90()
        {
            return this as 生命保険料控除額_V9;
        }
	}

    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ生命保険料控除額生命保険料控除額")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0))]
    public class 申告書B_ダイアログ生命保険料控除額生命保険料控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<decimal> 一般Field;
        
        private System.Nullable<decimal> 個人年金Field;
        
        private System.Nullable<decimal> 控除額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 一般 {
            get {
                return this.一般Field;
            }
            set {
                if ((this.一般Field.Equals(value) != true)) {
                    this.一般Field = value;
                    this.OnPropertyChanged("一般");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 個人年金 {
            get {
                return this.個人年金Field;
            }
            set {
                if ((this.個人年金Field.Equals(value) != true)) {
                    this.個人年金Field = value;
                    this.OnPropertyChanged("個人年金");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        
        public virtual int 一般_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 個人年金_totalDigits {
            get {
                return 9;
            }
        }
        
        public virtual int 控除額_totalDigits {
            get {
                return 6;
            }
        }
        
        public virtual int 一般_fractionDigits {
            get {
                return 0;
            }
        }
        
        public virtual int 個人年金_fractionDigits {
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
	
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0")]
	public class 申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0 : 申告書B_ダイアログ生命保険料控除額生命保険料控除額, System.ComponentModel.INotifyPropertyChanged {
		private System.Nullable<decimal> 介護医療Field;

		private System.Nullable<decimal> 旧一般の控除額Field;
		
		private System.Nullable<decimal> 旧個人年金の控除額Field;
		
		private System.Nullable<decimal> 新一般の控除額Field;
		
		private System.Nullable<decimal> 新個人年金の控除額Field;
		
		private System.Nullable<decimal> 介護医療の控除額Field;
		
		private System.Nullable<decimal> 一般の控除額合計Field;
		
		private System.Nullable<decimal> 個人年金の控除額合計Field;
		
		private System.Nullable<decimal> 介護医療の控除額合計Field;
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 介護医療 {
			get {
				return this.介護医療Field;
			}
			set {
				if ((this.介護医療Field.Equals(value) != true)) {
					this.介護医療Field = value;
					this.OnPropertyChanged("介護医療");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 旧一般の控除額 {
			get {
				return this.旧一般の控除額Field;
			}
			set {
				if ((this.旧一般の控除額Field.Equals(value) != true)) {
					this.旧一般の控除額Field = value;
					this.OnPropertyChanged("旧一般の控除額");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 旧個人年金の控除額 {
			get {
				return this.旧個人年金の控除額Field;
			}
			set {
				if ((this.旧個人年金の控除額Field.Equals(value) != true)) {
					this.旧個人年金の控除額Field = value;
					this.OnPropertyChanged("旧個人年金の控除額");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 新一般の控除額 {
			get {
				return this.新一般の控除額Field;
			}
			set {
				if ((this.新一般の控除額Field.Equals(value) != true)) {
					this.新一般の控除額Field = value;
					this.OnPropertyChanged("新一般の控除額");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 新個人年金の控除額 {
			get {
				return this.新個人年金の控除額Field;
			}
			set {
				if ((this.新個人年金の控除額Field.Equals(value) != true)) {
					this.新個人年金の控除額Field = value;
					this.OnPropertyChanged("新個人年金の控除額");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 介護医療の控除額 {
			get {
				return this.介護医療の控除額Field;
			}
			set {
				if ((this.介護医療の控除額Field.Equals(value) != true)) {
					this.介護医療の控除額Field = value;
					this.OnPropertyChanged("介護医療の控除額");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 一般の控除額合計 {
			get {
				return this.一般の控除額合計Field;
			}
			set {
				if ((this.一般の控除額合計Field.Equals(value) != true)) {
					this.一般の控除額合計Field = value;
					this.OnPropertyChanged("一般の控除額合計");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 個人年金の控除額合計 {
			get {
				return this.個人年金の控除額合計Field;
			}
			set {
				if ((this.個人年金の控除額合計Field.Equals(value) != true)) {
					this.個人年金の控除額合計Field = value;
					this.OnPropertyChanged("個人年金の控除額合計");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<decimal> 介護医療の控除額合計 {
			get {
				return this.介護医療の控除額合計Field;
			}
			set {
				if ((this.介護医療の控除額合計Field.Equals(value) != true)) {
					this.介護医療の控除額合計Field = value;
					this.OnPropertyChanged("介護医療の控除額合計");
				}
			}
		}

		public virtual int 介護医療_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 旧一般の控除額_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 旧個人年金の控除額_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 新一般の控除額_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 新個人年金の控除額_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 介護医療の控除額_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 一般の控除額合計_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 個人年金の控除額合計_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 介護医療の控除額合計_totalDigits {
			get {
				return 9;
			}
		}
		
		public virtual int 介護医療_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 旧一般の控除額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 旧個人年金の控除額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 新一般の控除額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 新個人年金の控除額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 介護医療の控除額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 一般の控除額合計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 個人年金の控除額合計_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 介護医療の控除額合計_fractionDigits {
			get {
				return 0;
			}
		}
	}

    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(生命保険料控除額_V9))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ生命保険料控除額_V3_0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.Kaikei.Shotoku.Data.生命保険料控除額_V9))]
    public class 申告書B_ダイアログ生命保険料控除額_V3_0 : 申告書B_ダイアログ生命保険料控除額, System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0 生命保険料控除額_新Field;
        
        public 申告書B_ダイアログ生命保険料控除額_V3_0() {
            this.生命保険料控除額_新Field = new 申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ生命保険料控除額生命保険料控除額_V3_0 生命保険料控除額_新 {
            get {
                return this.生命保険料控除額_新Field;
            }
            set {
                if ((object.ReferenceEquals(this.生命保険料控除額_新Field, value) != true)) {
                    this.生命保険料控除額_新Field = value;
                    this.OnPropertyChanged("生命保険料控除額_新");
                }
            }
        }
	}
}
