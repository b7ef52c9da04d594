namespace Obtato.Kaikei.Shotoku.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BJotoPage2_V2_0))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書BJotoPage2")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書BJotoPage2_V2_0))]
	public class 申告書BJotoPage2 : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等> 申告する特定口座の株式に係る譲渡所得等Field;
        private System.Nullable<decimal> 譲渡の対価の額_合計Field;
        private System.Nullable<decimal> 取得費及び譲渡に要した費用の額等_合計Field;
        private System.Nullable<decimal> 差引金額_合計Field;
        private System.Nullable<decimal> 源泉徴収税額_合計Field;
        private System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2参考> 参考Field;
        private System.Nullable<decimal> 譲渡による収入金額_合計_未公開分Field;
        private System.Nullable<decimal> 取得費_合計_未公開分Field;
        private System.Nullable<decimal> 譲渡のための委託手数料_合計_未公開分Field;
        private System.Nullable<decimal> 譲渡による収入金額_合計_上場分Field;
        private System.Nullable<decimal> 取得費_合計_上場分Field;
        private System.Nullable<decimal> 譲渡のための委託手数料_合計_上場分Field;

        public 申告書BJotoPage2()
        {
            this.参考Field = new System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2参考>();
            this.申告する特定口座の株式に係る譲渡所得等Field = new System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等>();
        }



		[System.Xml.Serialization.XmlElementAttribute("申告する特定口座の株式に係る譲渡所得等", Order=0)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等> 申告する特定口座の株式に係る譲渡所得等
		{
			get
			{
				return this.申告する特定口座の株式に係る譲渡所得等Field;
			}
			set
			{
			    if ((this.申告する特定口座の株式に係る譲渡所得等Field != value))
			    {
					this.申告する特定口座の株式に係る譲渡所得等Field = value;
					this.OnPropertyChanged("申告する特定口座の株式に係る譲渡所得等");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=1)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 譲渡の対価の額_合計
		{
			get
			{
				return this.譲渡の対価の額_合計Field;
			}
			set
			{
			    if ((this.譲渡の対価の額_合計Field != value))
			    {
					this.譲渡の対価の額_合計Field = value;
					this.OnPropertyChanged("譲渡の対価の額_合計");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=2)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 取得費及び譲渡に要した費用の額等_合計
		{
			get
			{
				return this.取得費及び譲渡に要した費用の額等_合計Field;
			}
			set
			{
			    if ((this.取得費及び譲渡に要した費用の額等_合計Field != value))
			    {
					this.取得費及び譲渡に要した費用の額等_合計Field = value;
					this.OnPropertyChanged("取得費及び譲渡に要した費用の額等_合計");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=3)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 差引金額_合計
		{
			get
			{
				return this.差引金額_合計Field;
			}
			set
			{
			    if ((this.差引金額_合計Field != value))
			    {
					this.差引金額_合計Field = value;
					this.OnPropertyChanged("差引金額_合計");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=4)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 源泉徴収税額_合計
		{
			get
			{
				return this.源泉徴収税額_合計Field;
			}
			set
			{
			    if ((this.源泉徴収税額_合計Field != value))
			    {
					this.源泉徴収税額_合計Field = value;
					this.OnPropertyChanged("源泉徴収税額_合計");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("参考", Order=5)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Collections.ObjectModel.ObservableCollection<申告書BJotoPage2参考> 参考
		{
			get
			{
				return this.参考Field;
			}
			set
			{
			    if ((this.参考Field != value))
			    {
					this.参考Field = value;
					this.OnPropertyChanged("参考");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=6)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 譲渡による収入金額_合計_未公開分
		{
			get
			{
				return this.譲渡による収入金額_合計_未公開分Field;
			}
			set
			{
			    if ((this.譲渡による収入金額_合計_未公開分Field != value))
			    {
					this.譲渡による収入金額_合計_未公開分Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_未公開分");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=7)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 取得費_合計_未公開分
		{
			get
			{
				return this.取得費_合計_未公開分Field;
			}
			set
			{
			    if ((this.取得費_合計_未公開分Field != value))
			    {
					this.取得費_合計_未公開分Field = value;
					this.OnPropertyChanged("取得費_合計_未公開分");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=8)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 譲渡のための委託手数料_合計_未公開分
		{
			get
			{
				return this.譲渡のための委託手数料_合計_未公開分Field;
			}
			set
			{
			    if ((this.譲渡のための委託手数料_合計_未公開分Field != value))
			    {
					this.譲渡のための委託手数料_合計_未公開分Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_未公開分");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=9)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 譲渡による収入金額_合計_上場分
		{
			get
			{
				return this.譲渡による収入金額_合計_上場分Field;
			}
			set
			{
			    if ((this.譲渡による収入金額_合計_上場分Field != value))
			    {
					this.譲渡による収入金額_合計_上場分Field = value;
					this.OnPropertyChanged("譲渡による収入金額_合計_上場分");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=10)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 取得費_合計_上場分
		{
			get
			{
				return this.取得費_合計_上場分Field;
			}
			set
			{
			    if ((this.取得費_合計_上場分Field != value))
			    {
					this.取得費_合計_上場分Field = value;
					this.OnPropertyChanged("取得費_合計_上場分");
			    }
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=11)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 譲渡のための委託手数料_合計_上場分
		{
			get
			{
				return this.譲渡のための委託手数料_合計_上場分Field;
			}
			set
			{
			    if ((this.譲渡のための委託手数料_合計_上場分Field != value))
			    {
					this.譲渡のための委託手数料_合計_上場分Field = value;
					this.OnPropertyChanged("譲渡のための委託手数料_合計_上場分");
			    }
			}
		}

		/// <summary>
		/// 申告する特定口座の株式に係る譲渡所得等の桁数を取得する
		/// </summary>
		public virtual int 申告する特定口座の株式に係る譲渡所得等_totalDigits
		{
			get { return 5; }
		}

		/// <summary>
		/// 譲渡の対価の額_合計の桁数を取得する
		/// </summary>
		public virtual int 譲渡の対価の額_合計_totalDigits
		{
			get { return 12; }
		}

		/// <summary>
		/// 取得費及び譲渡に要した費用の額等_合計の桁数を取得する
		/// </summary>
		public virtual int 取得費及び譲渡に要した費用の額等_合計_totalDigits
		{
			get { return 12; }
		}

		/// <summary>
		/// 差引金額_合計の桁数を取得する
		/// </summary>
		public virtual int 差引金額_合計_totalDigits
		{
			get { return 12; }
		}

		/// <summary>
		/// 源泉徴収税額_合計の桁数を取得する
		/// </summary>
		public virtual int 源泉徴収税額_合計_totalDigits
		{
			get { return 12; }
		}

		/// <summary>
		/// 参考の桁数を取得する
		/// </summary>
		public virtual int 参考_totalDigits
		{
			get { return 5; }
		}

		/// <summary>
		/// 譲渡による収入金額_合計_未公開分の桁数を取得する
		/// </summary>
		public virtual int 譲渡による収入金額_合計_未公開分_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 取得費_合計_未公開分の桁数を取得する
		/// </summary>
		public virtual int 取得費_合計_未公開分_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 譲渡のための委託手数料_合計_未公開分の桁数を取得する
		/// </summary>
		public virtual int 譲渡のための委託手数料_合計_未公開分_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 譲渡による収入金額_合計_上場分の桁数を取得する
		/// </summary>
		public virtual int 譲渡による収入金額_合計_上場分_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 取得費_合計_上場分の桁数を取得する
		/// </summary>
		public virtual int 取得費_合計_上場分_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 譲渡のための委託手数料_合計_上場分の桁数を取得する
		/// </summary>
		public virtual int 譲渡のための委託手数料_合計_上場分_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 譲渡による収入金額_合計_未公開分の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 譲渡による収入金額_合計_未公開分_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 取得費_合計_未公開分の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 取得費_合計_未公開分_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 譲渡のための委託手数料_合計_未公開分の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 譲渡のための委託手数料_合計_未公開分_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 譲渡による収入金額_合計_上場分の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 譲渡による収入金額_合計_上場分_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 取得費_合計_上場分の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 取得費_合計_上場分_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 譲渡のための委託手数料_合計_上場分の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 譲渡のための委託手数料_合計_上場分_fractionDigits
		{
			get { return 0; }
		}






        /// <summary>
        /// プロパティが変更されたときに発生するイベント。
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// プロパティが変更されたことを通知する。
		/// </summary>
		public virtual void OnPropertyChanged(string propertyName)
		{
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

		}



		public void CreateMeisai()
		{
			申告書B.CreateList(this.申告する特定口座の株式に係る譲渡所得等,
				this.申告する特定口座の株式に係る譲渡所得等_totalDigits);
			申告書B.CreateList(this.参考,
				this.参考_totalDigits);
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable=true)]
	[System.Runtime.Serialization.DataContractAttribute(Name="申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等")]
    public class 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等 : System.ComponentModel.INotifyPropertyChanged
    {

		private 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分 口座等の区分Field;

		private 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先 取引先Field;

		private System.Nullable<decimal> 譲渡の対価の額Field;

		private System.Nullable<decimal> 取得費及び譲渡に要した費用の額等Field;

		private System.Nullable<decimal> 差引金額Field;

		private System.Nullable<decimal> 源泉徴収税額Field;

		public 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等()
		{
			this.取引先Field = new 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先();
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分 口座等の区分
		{
			get
			{
				return this.口座等の区分Field;
			}
			set
			{
			    if ((this.口座等の区分Field != value))
			    {
					this.口座等の区分Field = value;
					this.OnPropertyChanged("口座等の区分");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先 取引先
		{
			get
			{
				return this.取引先Field;
			}
			set
			{
			    if ((this.取引先Field != value))
			    {
					this.取引先Field = value;
					this.OnPropertyChanged("取引先");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=2)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 譲渡の対価の額
		{
			get
			{
				return this.譲渡の対価の額Field;
			}
			set
			{
			    if ((this.譲渡の対価の額Field != value))
			    {
					this.譲渡の対価の額Field = value;
					this.OnPropertyChanged("譲渡の対価の額");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=3)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 取得費及び譲渡に要した費用の額等
		{
			get
			{
				return this.取得費及び譲渡に要した費用の額等Field;
			}
			set
			{
			    if ((this.取得費及び譲渡に要した費用の額等Field != value))
			    {
					this.取得費及び譲渡に要した費用の額等Field = value;
					this.OnPropertyChanged("取得費及び譲渡に要した費用の額等");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=4)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 差引金額
		{
			get
			{
				return this.差引金額Field;
			}
			set
			{
			    if ((this.差引金額Field != value))
			    {
					this.差引金額Field = value;
					this.OnPropertyChanged("差引金額");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=5)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 源泉徴収税額
		{
			get
			{
				return this.源泉徴収税額Field;
			}
			set
			{
			    if ((this.源泉徴収税額Field != value))
			    {
					this.源泉徴収税額Field = value;
					this.OnPropertyChanged("源泉徴収税額");
			    }
			}
		}

		/// <summary>
		/// 譲渡の対価の額の桁数を取得する
		/// </summary>
		public virtual int 譲渡の対価の額_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 取得費及び譲渡に要した費用の額等の桁数を取得する
		/// </summary>
		public virtual int 取得費及び譲渡に要した費用の額等_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 差引金額の桁数を取得する
		/// </summary>
		public virtual int 差引金額_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 源泉徴収税額の桁数を取得する
		/// </summary>
		public virtual int 源泉徴収税額_totalDigits
		{
			get { return 9; }
		}

		/// <summary>
		/// 譲渡の対価の額の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 譲渡の対価の額_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 取得費及び譲渡に要した費用の額等の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 取得費及び譲渡に要した費用の額等_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 差引金額の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 差引金額_fractionDigits
		{
			get { return 0; }
		}

		/// <summary>
		/// 源泉徴収税額の小数点以下の桁数を取得する
		/// </summary>
		public virtual int 源泉徴収税額_fractionDigits
		{
			get { return 0; }
		}





        /// <summary>
        /// プロパティが変更されたときに発生するイベント。
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// プロパティが変更されたことを通知する。
		/// </summary>
		public virtual void OnPropertyChanged(string propertyName)
		{
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable=true)]
	[System.Runtime.Serialization.DataContractAttribute(Name="申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先")]
    public class 申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先 : System.ComponentModel.INotifyPropertyChanged
    {

		private string 名称Field;

		private System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分> 区分Field;

		private string 区分_その他Field;

		private string 本支店名称Field;

		private System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分> 本支店区分Field;

		private string 本支店区分_その他Field;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public string 名称
		{
			get
			{
				return this.名称Field;
			}
			set
			{
			    if ((this.名称Field != value))
			    {
					this.名称Field = value;
					this.OnPropertyChanged("名称");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=1)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分> 区分
		{
			get
			{
				return this.区分Field;
			}
			set
			{
			    if ((this.区分Field != value))
			    {
					this.区分Field = value;
					this.OnPropertyChanged("区分");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public string 区分_その他
		{
			get
			{
				return this.区分_その他Field;
			}
			set
			{
			    if ((this.区分_その他Field != value))
			    {
					this.区分_その他Field = value;
					this.OnPropertyChanged("区分_その他");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public string 本支店名称
		{
			get
			{
				return this.本支店名称Field;
			}
			set
			{
			    if ((this.本支店名称Field != value))
			    {
					this.本支店名称Field = value;
					this.OnPropertyChanged("本支店名称");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order=4)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分> 本支店区分
		{
			get
			{
				return this.本支店区分Field;
			}
			set
			{
			    if ((this.本支店区分Field != value))
			    {
					this.本支店区分Field = value;
					this.OnPropertyChanged("本支店区分");
			    }
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		[System.Runtime.Serialization.DataMemberAttribute]
		public string 本支店区分_その他
		{
			get
			{
				return this.本支店区分_その他Field;
			}
			set
			{
			    if ((this.本支店区分_その他Field != value))
			    {
					this.本支店区分_その他Field = value;
					this.OnPropertyChanged("本支店区分_その他");
			    }
			}
		}





        /// <summary>
        /// プロパティが変更されたときに発生するイベント。
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// プロパティが変更されたことを通知する。
		/// </summary>
		public virtual void OnPropertyChanged(string propertyName)
		{
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

		}



		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分> 区分Cache {
			get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Nullable<申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分> 本支店区分Cache {
			get; set; }


	}
}
