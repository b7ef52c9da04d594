namespace Obtato.Kaikei.Shotoku.Data
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_V2_0))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_V8))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書B_V10))]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
	[System.Runtime.Serialization.DataContractAttribute(Name="申告書B")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V2_0))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V8))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V10))]
	public class 申告書B : System.ComponentModel.INotifyPropertyChanged {
		
		private System.Nullable<decimal> 年分Field;

		private System.Nullable<System.DateTime> 会計期間_自Field;

		private System.Nullable<System.DateTime> 会計期間_至Field;

		private System.Nullable<System.DateTime> 提出年月日Field;

		private System.Nullable<申告書B科目体系> 科目体系Field;
		
		private System.Nullable<申告書B申告区分> 申告区分Field;

		private bool 不動産科目使用Field;
		
		private 申告書BPage1 page1Field;

		private System.Collections.ObjectModel.ObservableCollection<申告書BPage2> page2Field;
		
		private 申告書B_ダイアログ 申告書B_ダイアログField;

		private 損益の通算の計算書 損益の通算の計算書Field;

		private Obtato.CommonApp.WPF.Control.Misc.MinusSignType _MinusSign;

		public 申告書B() {
			this.損益の通算の計算書Field = new 損益の通算の計算書();
			this.申告書B_ダイアログField = new 申告書B_ダイアログ();
			this.page2Field = new System.Collections.ObjectModel.ObservableCollection<申告書BPage2>();
			this.page1Field = new 申告書BPage1();
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 0)]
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
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 1)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> 会計期間_自 {
			get {
				return this.会計期間_自Field;
			}
			set {
				if ((this.会計期間_自Field.Equals(value) != true)) {
					this.会計期間_自Field = value;
					this.OnPropertyChanged("会計期間_自");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 2)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> 会計期間_至 {
			get {
				return this.会計期間_至Field;
			}
			set {
				if ((this.会計期間_至Field.Equals(value) != true)) {
					this.会計期間_至Field = value;
					this.OnPropertyChanged("会計期間_至");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 3)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> 提出年月日 {
			get {
				return this.提出年月日Field;
			}
			set {
				if ((this.提出年月日Field.Equals(value) != true)) {
					this.提出年月日Field = value;
					this.OnPropertyChanged("提出年月日");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 4)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<申告書B科目体系> 科目体系 {
			get {
				return this.科目体系Field;
			}
			set {
				if ((this.科目体系Field.Equals(value) != true)) {
					this.科目体系Field = value;
					this.OnPropertyChanged("科目体系");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order = 5)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<申告書B申告区分> 申告区分 {
			get {
				return this.申告区分Field;
			}
			set {
				if ((this.申告区分Field.Equals(value) != true)) {
					this.申告区分Field = value;
					this.OnPropertyChanged("申告区分");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order = 6)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool 不動産科目使用 {
			get {
				return this.不動産科目使用Field;
			}
			set {
				if ((this.不動産科目使用Field.Equals(value) != true)) {
					this.不動産科目使用Field = value;
					this.OnPropertyChanged("不動産科目使用");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order = 7)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 申告書BPage1 Page1 {
			get {
				return this.page1Field;
			}
			set {
				if ((this.page1Field != value)) {
					this.page1Field = value;
					this.OnPropertyChanged("Page1");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Page2", Order = 8)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.ObjectModel.ObservableCollection<申告書BPage2> Page2 {
			get {
				return this.page2Field;
			}
			set {
				if ((this.page2Field != value)) {
					this.page2Field = value;
					this.OnPropertyChanged("Page2");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order = 9)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 申告書B_ダイアログ 申告書B_ダイアログ {
			get {
				return this.申告書B_ダイアログField;
			}
			set {
				if ((this.申告書B_ダイアログField != value)) {
					this.申告書B_ダイアログField = value;
					this.OnPropertyChanged("申告書B_ダイアログ");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order = 10)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public 損益の通算の計算書 損益の通算の計算書 {
			get {
				return this.損益の通算の計算書Field;
			}
			set {
				if ((this.損益の通算の計算書Field != value)) {
					this.損益の通算の計算書Field = value;
					this.OnPropertyChanged("損益の通算の計算書");
				}
			}
		}

		public virtual int 年分_totalDigits
		{
			get {
				return 2;
			}
		}
		
		public virtual int 年分_fractionDigits {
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
        
        
        [System.Xml.Serialization.XmlIgnore()]
        public 申告書B_スライディングボード 申告書B_スライディングボード
        {
            get
            {
                return this.申告書B_ダイアログ as 申告書B_スライディングボード;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Obtato.CommonApp.WPF.Control.Misc.MinusSignType MinusSign
        {
            get
            {
                return _MinusSign;
            }
            set
            {
                try
                {
                    if (_MinusSign != GlobalValue.MinusSign)
                    {
                        _MinusSign = GlobalValue.MinusSign;
                        OnPropertyChanged("MinusSign");
                    }
                }
                catch
                {
                }
            }
        }

        
        public static 申告書B CreateDefault()
        {
            申告書B retData = new 申告書B();
            retData.CreatePage();
            return retData;
        }
        
        [System.Obsolete("令和元年分以降は新しいI/Fを使用してください。")]
        public static 申告書B CreateDefault(int currentNendo)
        {
            return CreateDefault((JNendo)(currentNendo + 1988));
        }

        public static 申告書B CreateDefault(JNendo currentNendo)
        {
            申告書B retData = null;
            
            if (currentNendo == JNendo.H22)
            {
                retData = new 申告書B();
                retData.CreatePage();
            }
            else
            {
                retData = 申告書B_V2_0.CreateDefault(currentNendo);
            }


            if (currentNendo >= JNendo.H27)
            {
                retData.Page1.性別 = 申告書BPage1性別.指定なし;                
            }

            return retData;
        }
     
        public virtual void CreatePage()
        {
            this.SetNumPage2(1);
            this.申告書B_ダイアログ.CreatePage();
        }


        [System.Xml.Serialization.XmlIgnore()]
        public 申告書BPage2 Page2Main
        {
            get
            {
                if (this.Page2.Count == 0)
                {
                    return null;
                }
                return this.Page2[0];
            }
            set
            {
                if (this.Page2.Count == 0)
                {
                    return;
                }
                this.Page2[0] = value;
            }
        }

        
        public virtual void SetNumPage2(int num)
        {
            CreateList<申告書BPage2>(this.Page2, num);
            foreach (var elem in this.Page2)
            {
                elem.CreatePage();
            }
        }

        public static void CreateList<Type>(System.Collections.Generic.IList<Type> list, int numObject)
            where Type : new()
        {
            for (int count = list.Count; count < numObject; count++)
            {
                list.Add(new Type());
            }
        }

        public static void CreateList<Type, BaseType>(System.Collections.Generic.IList<BaseType> list, int numObject)
            where Type : BaseType, new()
        {
            for (int count = list.Count; count < numObject; count++)
            {
                list.Add(new Type());
            }
        }

    }
}
