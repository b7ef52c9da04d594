namespace Obtato.Kaikei.Shotoku.Data
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_不動産所得用Page2税理士等の報酬")]
	public class 収支内訳書_不動産所得用Page2税理士等の報酬 : System.ComponentModel.INotifyPropertyChanged {
		
		private 住所1行Type 住所Field;

		private 氏名Type 氏名Field;

		private System.Nullable<decimal> 報酬等の金額Field;

		private System.Nullable<decimal> 必要経費算入額Field;

		private System.Nullable<decimal> 源泉徴収税額Field;
		
		public 収支内訳書_不動産所得用Page2税理士等の報酬() {
			this.氏名Field = new 氏名Type();
			this.住所Field = new 住所1行Type();
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 住所1行Type 住所 {
			get {
				return this.住所Field;
			}
			set {
				if ((this.住所Field != value)) {
					this.住所Field = value;
					this.OnPropertyChanged("住所");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 氏名Type 氏名 {
			get {
				return this.氏名Field;
			}
			set {
				if ((this.氏名Field != value)) {
					this.氏名Field = value;
					this.OnPropertyChanged("氏名");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 2)]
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
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 3)]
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
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 4)]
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
		
		public virtual int 報酬等の金額_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int 必要経費算入額_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int 源泉徴収税額_totalDigits {
			get {
				return 11;
			}
		}
		
		public virtual int 報酬等の金額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 必要経費算入額_fractionDigits {
			get {
				return 0;
			}
		}
		
		public virtual int 源泉徴収税額_fractionDigits {
			get {
				return 0;
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		public virtual void OnPropertyChanged(string propertyName)
		{
			var ev = this.PropertyChanged;
			if ((ev != null))
			{
				ev(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Runtime.Serialization.DataContractAttribute(Name="収支内訳書_不動産所得用Page2特殊事情")]
	public class 収支内訳書_不動産所得用Page2特殊事情 : System.ComponentModel.INotifyPropertyChanged {
		
		private 特殊事情Type 特殊事情Field;
		
		public 収支内訳書_不動産所得用Page2特殊事情() {
			this.特殊事情Field = new 特殊事情Type();
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 特殊事情Type 特殊事情 {
			get {
				return this.特殊事情Field;
			}
			set {
				if ((this.特殊事情Field != value)) {
					this.特殊事情Field = value;
					this.OnPropertyChanged("特殊事情");
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		public virtual void OnPropertyChanged(string propertyName)
		{
			var ev = this.PropertyChanged;
			if ((ev != null))
			{
				ev(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
