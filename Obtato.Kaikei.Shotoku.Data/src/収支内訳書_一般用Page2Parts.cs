namespace Obtato.Kaikei.Shotoku.Data
{
	using System.Xml.Serialization;
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(収支内訳書_一般用Page2仕入金額_V12))]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Runtime.Serialization.DataContract(Name = "収支内訳書_一般用Page2仕入金額")]
	[System.Runtime.Serialization.KnownType(typeof(収支内訳書_一般用Page2仕入金額_V12))]
	public class 収支内訳書_一般用Page2仕入金額 : System.ComponentModel.INotifyPropertyChanged
	{
		
		private 得意先Type 仕入先名Field;
		
		private 住所1行Type 所在地Field;
		
		private System.Nullable<decimal> 仕入金額Field;
		/// <remarks/>
		public 収支内訳書_一般用Page2仕入金額()
		{
			this.所在地Field = new 住所1行Type();
			this.仕入先名Field = new 得意先Type();
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
		[System.Runtime.Serialization.DataMember]
		public 得意先Type 仕入先名
		{
			get
			{
				return this.仕入先名Field;
			}
			set
			{
				if ((object.ReferenceEquals(this.仕入先名Field, value) != true)) {
					this.仕入先名Field = value;
					this.OnPropertyChanged("仕入先名");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
		[System.Runtime.Serialization.DataMember]
		public 住所1行Type 所在地
		{
			get
			{
				return this.所在地Field;
			}
			set
			{
				if ((object.ReferenceEquals(this.所在地Field, value) != true)) {
					this.所在地Field = value;
					this.OnPropertyChanged("所在地");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 仕入金額
		{
			get
			{
				return this.仕入金額Field;
			}
			set
			{
				if ((this.仕入金額Field.Equals(value) != true)) {
					this.仕入金額Field = value;
					this.OnPropertyChanged("仕入金額");
				}
			}
		}
		
		/// <remarks/>
		public virtual int 仕入金額_totalDigits
		{
			get
			{
				return 11;
			}
		}
		
		/// <remarks/>
		public virtual int 仕入金額_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <remarks/>
		public virtual void OnPropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Runtime.Serialization.DataContract(Name = "収支内訳書_一般用Page2固定資産")]
	public class 収支内訳書_一般用Page2固定資産 : System.ComponentModel.INotifyPropertyChanged
	{
		
		private 決算書項目名称Type 名称Field;
		
		private System.Nullable<decimal> 面積又は数量Field;
		
		private string 単位Field;
		
		private System.Nullable<System.DateTime> 取得年月Field;
		
		private string 取得年月_年Field;
		
		private string 取得年月_月Field;
		
		private System.Nullable<decimal> 取得価額Field;
		
		private System.Nullable<decimal> 償却保証額Field;
		
		private System.Nullable<decimal> 償却基礎額Field;
		
		private string 償却方法Field;
		
		private System.Nullable<decimal> 耐用年数Field;
		
		private string 償却率Field;
		
		private System.Nullable<decimal> 償却率_実値Field;
		
		private System.Nullable<decimal> 償却期間Field;
		
		private System.Nullable<decimal> 普通償却費Field;
		
		private System.Nullable<decimal> 特別償却費Field;
		
		private System.Nullable<decimal> 償却費合計Field;
		
		private System.Nullable<decimal> 事業専用割合Field;
		
		private System.Nullable<decimal> 必要経費算入額Field;
		
		private System.Nullable<decimal> 未償却残高Field;
		
		private string 摘要Field;
		/// <remarks/>
		public 収支内訳書_一般用Page2固定資産()
		{
			this.名称Field = new 決算書項目名称Type();
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		[System.Runtime.Serialization.DataMember]
		public 決算書項目名称Type 名称
		{
			get
			{
				return this.名称Field;
			}
			set
			{
				if ((object.ReferenceEquals(this.名称Field, value) != true)) {
					this.名称Field = value;
					this.OnPropertyChanged("名称");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 面積又は数量
		{
			get
			{
				return this.面積又は数量Field;
			}
			set
			{
				if ((this.面積又は数量Field.Equals(value) != true)) {
					this.面積又は数量Field = value;
					this.OnPropertyChanged("面積又は数量");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		[System.Runtime.Serialization.DataMember]
		public string 単位
		{
			get
			{
				return this.単位Field;
			}
			set
			{
				if ((this.単位Field != value)) {
					this.単位Field = value;
					this.OnPropertyChanged("単位");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<System.DateTime> 取得年月
		{
			get
			{
				return this.取得年月Field;
			}
			set
			{
				if ((this.取得年月Field.Equals(value) != true)) {
					this.取得年月Field = value;
					this.OnPropertyChanged("取得年月");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		[System.Runtime.Serialization.DataMember]
		public string 取得年月_年
		{
			get
			{
				return this.取得年月_年Field;
			}
			set
			{
				if ((this.取得年月_年Field != value)) {
					this.取得年月_年Field = value;
					this.OnPropertyChanged("取得年月_年");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		[System.Runtime.Serialization.DataMember]
		public string 取得年月_月
		{
			get
			{
				return this.取得年月_月Field;
			}
			set
			{
				if ((this.取得年月_月Field != value)) {
					this.取得年月_月Field = value;
					this.OnPropertyChanged("取得年月_月");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 取得価額
		{
			get
			{
				return this.取得価額Field;
			}
			set
			{
				if ((this.取得価額Field.Equals(value) != true)) {
					this.取得価額Field = value;
					this.OnPropertyChanged("取得価額");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 償却保証額
		{
			get
			{
				return this.償却保証額Field;
			}
			set
			{
				if ((this.償却保証額Field.Equals(value) != true)) {
					this.償却保証額Field = value;
					this.OnPropertyChanged("償却保証額");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 償却基礎額
		{
			get
			{
				return this.償却基礎額Field;
			}
			set
			{
				if ((this.償却基礎額Field.Equals(value) != true)) {
					this.償却基礎額Field = value;
					this.OnPropertyChanged("償却基礎額");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
		[System.Runtime.Serialization.DataMember]
		public string 償却方法
		{
			get
			{
				return this.償却方法Field;
			}
			set
			{
				if ((this.償却方法Field != value)) {
					this.償却方法Field = value;
					this.OnPropertyChanged("償却方法");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 耐用年数
		{
			get
			{
				return this.耐用年数Field;
			}
			set
			{
				if ((this.耐用年数Field.Equals(value) != true)) {
					this.耐用年数Field = value;
					this.OnPropertyChanged("耐用年数");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=11)]
		[System.Runtime.Serialization.DataMember]
		public string 償却率
		{
			get
			{
				return this.償却率Field;
			}
			set
			{
				if ((this.償却率Field != value)) {
					this.償却率Field = value;
					this.OnPropertyChanged("償却率");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 償却率_実値
		{
			get
			{
				return this.償却率_実値Field;
			}
			set
			{
				if ((this.償却率_実値Field.Equals(value) != true)) {
					this.償却率_実値Field = value;
					this.OnPropertyChanged("償却率_実値");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 償却期間
		{
			get
			{
				return this.償却期間Field;
			}
			set
			{
				if ((this.償却期間Field.Equals(value) != true)) {
					this.償却期間Field = value;
					this.OnPropertyChanged("償却期間");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 普通償却費
		{
			get
			{
				return this.普通償却費Field;
			}
			set
			{
				if ((this.普通償却費Field.Equals(value) != true)) {
					this.普通償却費Field = value;
					this.OnPropertyChanged("普通償却費");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 特別償却費
		{
			get
			{
				return this.特別償却費Field;
			}
			set
			{
				if ((this.特別償却費Field.Equals(value) != true)) {
					this.特別償却費Field = value;
					this.OnPropertyChanged("特別償却費");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 償却費合計
		{
			get
			{
				return this.償却費合計Field;
			}
			set
			{
				if ((this.償却費合計Field.Equals(value) != true)) {
					this.償却費合計Field = value;
					this.OnPropertyChanged("償却費合計");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 事業専用割合
		{
			get
			{
				return this.事業専用割合Field;
			}
			set
			{
				if ((this.事業専用割合Field.Equals(value) != true)) {
					this.事業専用割合Field = value;
					this.OnPropertyChanged("事業専用割合");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 必要経費算入額
		{
			get
			{
				return this.必要経費算入額Field;
			}
			set
			{
				if ((this.必要経費算入額Field.Equals(value) != true)) {
					this.必要経費算入額Field = value;
					this.OnPropertyChanged("必要経費算入額");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 未償却残高
		{
			get
			{
				return this.未償却残高Field;
			}
			set
			{
				if ((this.未償却残高Field.Equals(value) != true)) {
					this.未償却残高Field = value;
					this.OnPropertyChanged("未償却残高");
				}
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=20)]
		[System.Runtime.Serialization.DataMember]
		public string 摘要
		{
			get
			{
				return this.摘要Field;
			}
			set
			{
				if ((this.摘要Field != value)) {
					this.摘要Field = value;
					this.OnPropertyChanged("摘要");
				}
			}
		}
		/// <remarks/>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <remarks/>
		public virtual int 面積又は数量_totalDigits
		{
			get
			{
				return 8;
			}
		}
		
		/// <remarks/>
		public virtual int 単位_totalDigits
		{
			get
			{
				return 8;
			}
		}

		/// <remarks/>
		public virtual int 取得年月_年_totalDigits
		{
			get
			{
				return 2;
			}
		}
		
		/// <remarks/>
		public virtual int 取得年月_月_totalDigits
		{
			get
			{
				return 2;
			}
		}
		
		/// <remarks/>
		public virtual int 取得価額_totalDigits
		{
			get
			{
				return 11;
			}
		}
		
		/// <remarks/>
		public virtual int 償却保証額_totalDigits
		{
			get
			{
				return 11;
			}
		}
		
		/// <remarks/>
		public virtual int 償却基礎額_totalDigits
		{
			get
			{
				return 11;
			}
		}
		
		/// <remarks/>
		public virtual int 償却方法_totalDigits
		{
			get
			{
				return 6;
			}
		}
		
		/// <remarks/>
		public virtual int 耐用年数_totalDigits
		{
			get
			{
				return 3;
			}
		}

		/// <remarks/>
		public virtual int 償却率_実値_totalDigits
		{
			get
			{
				return 5;
			}
		}
		
		/// <remarks/>
		public virtual int 償却期間_totalDigits
		{
			get
			{
				return 2;
			}
		}
		
		/// <remarks/>
		public virtual int 普通償却費_totalDigits
		{
			get
			{
				return 12;
			}
		}
		
		/// <remarks/>
		public virtual int 特別償却費_totalDigits
		{
			get
			{
				return 11;
			}
		}
		
		/// <remarks/>
		public virtual int 償却費合計_totalDigits
		{
			get
			{
				return 11;
			}
		}
		
		/// <remarks/>
		public virtual int 事業専用割合_totalDigits
		{
			get
			{
				return 6;
			}
		}

		/// <remarks/>
		public virtual int 必要経費算入額_totalDigits
		{
			get
			{
				return 11;
			}
		}

		/// <remarks/>
		public virtual int 未償却残高_totalDigits
		{
			get
			{
				return 12;
			}
		}

		/// <remarks/>
		public virtual int 摘要_totalDigits
		{
			get
			{
				return 40;
			}
		}

		/// <remarks/>
		public virtual int 面積又は数量_fractionDigits
		{
			get
			{
				return 2;
			}
		}

		/// <remarks/>
		public virtual int 取得年月_年_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 取得年月_月_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 取得価額_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 償却保証額_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 償却基礎額_fractionDigits
		{
			get
			{
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 耐用年数_fractionDigits
		{
			get
			{
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 償却率_実値_fractionDigits
		{
			get
			{
				return 3;
			}
		}
		
		/// <remarks/>
		public virtual int 償却期間_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 普通償却費_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 特別償却費_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 償却費合計_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 事業専用割合_fractionDigits
		{
			get
			{
				return 2;
			}
		}

		/// <remarks/>
		public virtual int 必要経費算入額_fractionDigits
		{
			get
			{
				return 0;
			}
		}

		/// <remarks/>
		public virtual int 未償却残高_fractionDigits
		{
			get
			{
				return 0;
			}
		}

		/// <remarks/>
		public virtual void OnPropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Runtime.Serialization.DataContract(Name = "収支内訳書_一般用Page2地代家賃")]
	public class 収支内訳書_一般用Page2地代家賃 : System.ComponentModel.INotifyPropertyChanged
	{
		
		private 住所1行Type 住所Field;
		
		private 氏名Type 氏名Field;
		
		private 物件名称Type 賃借物件Field;
		
		private 収支内訳書_一般用Page2地代家賃権利金または更新料 権利金または更新料Field;
		
		private System.Nullable<decimal> 賃借料Field;
		
		private System.Nullable<decimal> 必要経費算入額Field;
		/// <remarks/>
		public 収支内訳書_一般用Page2地代家賃()
		{
			this.権利金または更新料Field = new 収支内訳書_一般用Page2地代家賃権利金または更新料();
			this.賃借物件Field = new 物件名称Type();
			this.氏名Field = new 氏名Type();
			this.住所Field = new 住所1行Type();
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		[System.Runtime.Serialization.DataMember]
		public 住所1行Type 住所
		{
			get
			{
				return this.住所Field;
			}
			set
			{
				if ((object.ReferenceEquals(this.住所Field, value) != true)) {
					this.住所Field = value;
					this.OnPropertyChanged("住所");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		[System.Runtime.Serialization.DataMember]
		public 氏名Type 氏名
		{
			get
			{
				return this.氏名Field;
			}
			set
			{
				if ((object.ReferenceEquals(this.氏名Field, value) != true)) {
					this.氏名Field = value;
					this.OnPropertyChanged("氏名");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		[System.Runtime.Serialization.DataMember]
		public 物件名称Type 賃借物件
		{
			get
			{
				return this.賃借物件Field;
			}
			set
			{
				if ((object.ReferenceEquals(this.賃借物件Field, value) != true)) {
					this.賃借物件Field = value;
					this.OnPropertyChanged("賃借物件");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		[System.Runtime.Serialization.DataMember]
		public 収支内訳書_一般用Page2地代家賃権利金または更新料 権利金または更新料
		{
			get
			{
				return this.権利金または更新料Field;
			}
			set
			{
				if ((object.ReferenceEquals(this.権利金または更新料Field, value) != true)) {
					this.権利金または更新料Field = value;
					this.OnPropertyChanged("権利金または更新料");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 賃借料
		{
			get
			{
				return this.賃借料Field;
			}
			set
			{
				if ((this.賃借料Field.Equals(value) != true)) {
					this.賃借料Field = value;
					this.OnPropertyChanged("賃借料");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
		[System.Runtime.Serialization.DataMember]
		public System.Nullable<decimal> 必要経費算入額
		{
			get
			{
				return this.必要経費算入額Field;
			}
			set
			{
				if ((this.必要経費算入額Field.Equals(value) != true)) {
					this.必要経費算入額Field = value;
					this.OnPropertyChanged("必要経費算入額");
				}
			}
		}
		/// <remarks/>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <remarks/>
		public virtual int 賃借料_totalDigits
		{
			get
			{
				return 11;
			}
		}
		
		/// <remarks/>
		public virtual int 必要経費算入額_totalDigits
		{
			get
			{
				return 11;
			}
		}

		/// <remarks/>
		public virtual int 賃借料_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		/// <remarks/>
		public virtual int 必要経費算入額_fractionDigits
		{
			get
			{
				return 0;
			}
		}

		/// <remarks/>
		public virtual void OnPropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContract(Name="収支内訳書_一般用Page2地代家賃権利金または更新料")]
    public class 収支内訳書_一般用Page2地代家賃権利金または更新料 : System.ComponentModel.INotifyPropertyChanged
    {
        
        private System.Nullable<収支内訳書_一般用Page2地代家賃権利金または更新料種別> 種別Field;
        
        private System.Nullable<decimal> 金額Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<収支内訳書_一般用Page2地代家賃権利金または更新料種別> 種別
        {
            get
            {
                return this.種別Field;
            }
            set
            {
                if ((this.種別Field.Equals(value) != true))
                {
                    this.種別Field = value;
                    this.OnPropertyChanged("種別");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 金額
        {
            get
            {
                return this.金額Field;
            }
            set
            {
                if ((this.金額Field.Equals(value) != true))
                {
                    this.金額Field = value;
                    this.OnPropertyChanged("金額");
                }
            }
        }
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        public virtual int 金額_totalDigits
        {
            get
            {
                return 11;
            }
        }
        
        /// <remarks/>
        public virtual int 金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContract(Name="収支内訳書_一般用Page2利子割引料")]
    public class 収支内訳書_一般用Page2利子割引料 : System.ComponentModel.INotifyPropertyChanged
    {
        
        private 住所1行Type 住所Field;
        
        private 氏名Type 氏名Field;
        
        private System.Nullable<decimal> 借入金等の金額Field;
        
        private System.Nullable<decimal> 利子割引料Field;
        
        private System.Nullable<decimal> 必要経費算入額Field;
        /// <remarks/>
        public 収支内訳書_一般用Page2利子割引料()
        {
            this.氏名Field = new 氏名Type();
            this.住所Field = new 住所1行Type();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.Runtime.Serialization.DataMember]
        public 住所1行Type 住所
        {
            get
            {
                return this.住所Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.住所Field, value) != true))
                {
                    this.住所Field = value;
                    this.OnPropertyChanged("住所");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMember]
        public 氏名Type 氏名
        {
            get
            {
                return this.氏名Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.氏名Field, value) != true))
                {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 借入金等の金額
        {
            get
            {
                return this.借入金等の金額Field;
            }
            set
            {
                if ((this.借入金等の金額Field.Equals(value) != true))
                {
                    this.借入金等の金額Field = value;
                    this.OnPropertyChanged("借入金等の金額");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 利子割引料
        {
            get
            {
                return this.利子割引料Field;
            }
            set
            {
                if ((this.利子割引料Field.Equals(value) != true))
                {
                    this.利子割引料Field = value;
                    this.OnPropertyChanged("利子割引料");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<decimal> 必要経費算入額
        {
            get
            {
                return this.必要経費算入額Field;
            }
            set
            {
                if ((this.必要経費算入額Field.Equals(value) != true))
                {
                    this.必要経費算入額Field = value;
                    this.OnPropertyChanged("必要経費算入額");
                }
            }
        }
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        public virtual int 借入金等の金額_totalDigits
        {
            get
            {
                return 11;
            }
        }
        
        /// <remarks/>
        public virtual int 利子割引料_totalDigits
        {
            get
            {
                return 11;
            }
        }
        
        /// <remarks/>
        public virtual int 必要経費算入額_totalDigits
        {
            get
            {
                return 11;
            }
        }

        /// <remarks/>
        public virtual int 借入金等の金額_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        /// <remarks/>
        public virtual int 利子割引料_fractionDigits
        {
            get
            {
                return 0;
            }
        }
        
        /// <remarks/>
        public virtual int 必要経費算入額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        /// <remarks/>
        public virtual void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
	[System.ComponentModel.TypeConverter(typeof(帳票データTypeConverter<物件名称Type>))]
	[System.Runtime.Serialization.DataContract(Name = "物件名称Type")]
	public class 物件名称Type : System.ComponentModel.INotifyPropertyChanged
	{
		
		private int maxbytesField;
		
		private string valueField;
		/// <remarks/>
		public 物件名称Type()
		{
			this.maxbytesField = 20;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.Runtime.Serialization.DataMember]
		public int maxbytes
		{
			get
			{
				return this.maxbytesField;
			}
			set
			{
				if ((this.maxbytesField.Equals(value) != true)) {
					this.maxbytesField = value;
					this.OnPropertyChanged("maxbytes");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		[System.Runtime.Serialization.DataMember]
		public string Value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				if ((this.valueField != value)) {
					this.valueField = value;
					this.OnPropertyChanged("Value");
				}
			}
		}
		
		/// <remarks/>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <remarks/>
		public virtual void OnPropertyChanged(string propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
