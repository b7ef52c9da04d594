namespace Obtato.Kaikei.Shotoku.Data {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ寄附金控除額")]
    public class 申告書B_ダイアログ寄附金控除額 : System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書B_ダイアログ寄附金控除額寄附先 寄附先Field;
        
        private 申告書B_ダイアログ寄附金控除額寄附金控除額 寄附金控除額Field;

        public 申告書B_ダイアログ寄附金控除額() {
            this.寄附金控除額Field = new 申告書B_ダイアログ寄附金控除額寄附金控除額();
            this.寄附先Field = new 申告書B_ダイアログ寄附金控除額寄附先();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ寄附金控除額寄附先 寄附先 {
            get {
                return this.寄附先Field;
            }
            set {
                if ((object.ReferenceEquals(this.寄附先Field, value) != true)) {
                    this.寄附先Field = value;
                    this.OnPropertyChanged("寄附先");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書B_ダイアログ寄附金控除額寄附金控除額 寄附金控除額 {
            get {
                return this.寄附金控除額Field;
            }
            set {
                if ((object.ReferenceEquals(this.寄附金控除額Field, value) != true)) {
                    this.寄附金控除額Field = value;
                    this.OnPropertyChanged("寄附金控除額");
                }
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
	[System.Runtime.Serialization.DataContractAttribute(Name="申告書B_ダイアログ寄附金控除額寄附先")]
	public class 申告書B_ダイアログ寄附金控除額寄附先 : System.ComponentModel.INotifyPropertyChanged {
		private string 所在地Field;
		
		private B表名称Type 名称Field;
		
		public 申告書B_ダイアログ寄附金控除額寄附先() {
			this.名称Field = new B表名称Type();
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
		public string 所在地 {
			get {
				return this.所在地Field;
			}
			set {
				if ((this.所在地Field != value)) {
					this.所在地Field = value;
					this.OnPropertyChanged("所在地");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public B表名称Type 名称 {
			get {
				return this.名称Field;
			}
			set {
				if ((object.ReferenceEquals(this.名称Field, value) != true)) {
					this.名称Field = value;
					this.OnPropertyChanged("名称");
				}
			}
		}

		public virtual int 所在地_totalDigits {
			get {
				return 20;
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
