namespace Obtato.Kaikei.Shotoku.Data {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page3地代家賃")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_不動産所得用Page3地代家賃 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private 物件名称Type 賃借物件Field;
        
        private 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料 権利金または更新料Field;
        
        private System.Nullable<decimal> 賃借料Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        
        public 青色申告決算書_不動産所得用Page3地代家賃() {
            this.権利金または更新料Field = new 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料();
            this.賃借物件Field = new 物件名称Type();
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 物件名称Type 賃借物件 {
            get {
                return this.賃借物件Field;
            }
            set {
                if ((object.ReferenceEquals(this.賃借物件Field, value) != true)) {
                    this.賃借物件Field = value;
                    this.OnPropertyChanged("賃借物件");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料 権利金または更新料 {
            get {
                return this.権利金または更新料Field;
            }
            set {
                if ((object.ReferenceEquals(this.権利金または更新料Field, value) != true)) {
                    this.権利金または更新料Field = value;
                    this.OnPropertyChanged("権利金または更新料");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 賃借料 {
            get {
                return this.賃借料Field;
            }
            set {
                if ((this.賃借料Field.Equals(value) != true)) {
                    this.賃借料Field = value;
                    this.OnPropertyChanged("賃借料");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field.Equals(value) != true)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }

		#region totalDigits,fractionDigits
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 賃借料_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 必要経費算入額_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 賃借料_fractionDigits {
			get {
				return 0;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 必要経費算入額_fractionDigits {
			get {
				return 0;
			}
		}
		#endregion totalDigits,fractionDigits
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page3地代家賃権利金または更新料")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別> 種別Field;
        
        private System.Nullable<decimal> 金額Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別> 種別 {
            get {
                return this.種別Field;
            }
            set {
                if ((this.種別Field.Equals(value) != true)) {
                    this.種別Field = value;
                    this.OnPropertyChanged("種別");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 金額 {
            get {
                return this.金額Field;
            }
            set {
                if ((this.金額Field.Equals(value) != true)) {
                    this.金額Field = value;
                    this.OnPropertyChanged("金額");
                }
            }
        }

		#region totalDigits,fractionDigits
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 金額_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 金額_fractionDigits {
			get {
				return 0;
			}
		}
		#endregion totalDigits,fractionDigits
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page3借入金利子")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_不動産所得用Page3借入金利子 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 借入金等の金額Field;
        
        private System.Nullable<decimal> 借入金利子Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        
        public 青色申告決算書_不動産所得用Page3借入金利子() {
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 借入金等の金額 {
            get {
                return this.借入金等の金額Field;
            }
            set {
                if ((this.借入金等の金額Field.Equals(value) != true)) {
                    this.借入金等の金額Field = value;
                    this.OnPropertyChanged("借入金等の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 借入金利子 {
            get {
                return this.借入金利子Field;
            }
            set {
                if ((this.借入金利子Field.Equals(value) != true)) {
                    this.借入金利子Field = value;
                    this.OnPropertyChanged("借入金利子");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field.Equals(value) != true)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }

		#region totalDigits,fractionDigits
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 借入金等の金額_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 借入金利子_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 必要経費算入額_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 借入金等の金額_fractionDigits {
			get {
				return 0;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 借入金利子_fractionDigits {
			get {
				return 0;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 必要経費算入額_fractionDigits {
			get {
				return 0;
			}
		}
		#endregion totalDigits,fractionDigits
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="青色申告決算書_不動産所得用Page3税理士等の報酬")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 青色申告決算書_不動産所得用Page3税理士等の報酬 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 報酬等の金額Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        
        private System.Nullable<decimal> 源泉徴収税額Field;
        
        public 青色申告決算書_不動産所得用Page3税理士等の報酬() {
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 住所1行Type 住所 {
            get {
                return this.住所Field;
            }
            set {
                if ((object.ReferenceEquals(this.住所Field, value) != true)) {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 氏名Type 氏名 {
            get {
                return this.氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 報酬等の金額 {
            get {
                return this.報酬等の金額Field;
            }
            set {
                if ((this.報酬等の金額Field.Equals(value) != true)) {
                    this.報酬等の金額Field = value;
                    this.OnPropertyChanged("報酬等の金額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 必要経費算入額 {
            get {
                return this.必要経費算入額Field;
            }
            set {
                if ((this.必要経費算入額Field.Equals(value) != true)) {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> 源泉徴収税額 {
            get {
                return this.源泉徴収税額Field;
            }
            set {
                if ((this.源泉徴収税額Field.Equals(value) != true)) {
                    this.源泉徴収税額Field = value;
                    this.OnPropertyChanged("源泉徴収税額");
                }
            }
        }

		#region totalDigits,fractionDigits
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 報酬等の金額_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 必要経費算入額_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// totalDigits の値を取得します。
		/// </summary>
		public virtual int 源泉徴収税額_totalDigits {
			get {
				return 11;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 報酬等の金額_fractionDigits {
			get {
				return 0;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 必要経費算入額_fractionDigits {
			get {
				return 0;
			}
		}
		/// <summary>
		/// fractionDigits の値を取得します。
		/// </summary>
		public virtual int 源泉徴収税額_fractionDigits {
			get {
				return 0;
			}
		}
		#endregion totalDigits,fractionDigits
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
