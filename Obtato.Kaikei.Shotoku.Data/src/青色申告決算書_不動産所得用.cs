using System;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Data
{
	[XmlInclude(typeof(青色申告決算書_不動産所得用_V3_0))]
	[XmlInclude(typeof(青色申告決算書_不動産所得用_V4_0))]
	[XmlRoot(Namespace = "", IsNullable = true)]
	[KnownType(typeof(青色申告決算書_不動産所得用_V3_0))]
	[KnownType(typeof(青色申告決算書_不動産所得用_V4_0))]
	[DesignerCategory("code")]
	[GeneratedCode("Xsd2Code", "3.4.4.17605")]
	[DataContract(Name = "青色申告決算書_不動産所得用")]
	[Serializable]
	public class 青色申告決算書_不動産所得用 : INotifyPropertyChanged
	{
		public static int 青色申告決算書_不動産所得用Page2不動産所得収入内訳Lines = 15;

		public static int 青色申告決算書_不動産所得用Page2給料賃金内訳Lines = 2;

		public static int 青色申告決算書_不動産所得用Page3固定資産Lines = 12;

		public static int 青色申告決算書_不動産所得用Page3地代家賃Lines = 2;

		public static int 青色申告決算書_不動産所得用Page3借入金利子Lines = 3;

		public static int 青色申告決算書_不動産所得用Page3税理士等の報酬Lines = 2;

		public static int 青色申告決算書_不動産所得用Page4特殊事情Lines = 30;

		private decimal? 年分Field;

		private DateTime? 提出年月日Field;

		private DateTime? 事業期間_自Field;

		private DateTime? 事業期間_至Field;

		private string 事業主番号Field;

		private 青色申告決算書_不動産所得用Page1 page1Field;

		private ObservableCollection<青色申告決算書_不動産所得用Page2> page2Field;

		private ObservableCollection<青色申告決算書_不動産所得用Page3> page3Field;

		private 青色申告決算書_不動産所得用Page4 page4Field;

		private MinusSignType _MinusSign;

		public event PropertyChangedEventHandler PropertyChanged;

		public 青色申告決算書_不動産所得用()
		{
			page4Field = new 青色申告決算書_不動産所得用Page4();
			page3Field = new ObservableCollection<青色申告決算書_不動産所得用Page3>();
			page2Field = new ObservableCollection<青色申告決算書_不動産所得用Page2>();
			page1Field = new 青色申告決算書_不動産所得用Page1();
		}

		[XmlElement(IsNullable = true, Order = 0)]
		[DataMember]
		public decimal? 年分
		{
			get
			{
				return 年分Field;
			}
			set
			{
				if (年分Field != value)
				{
					年分Field = value;
					OnPropertyChanged("年分");
				}
			}
		}

		[XmlElement(IsNullable = true, Order = 1)]
		[DataMember]
		public DateTime? 提出年月日
		{
			get
			{
				return 提出年月日Field;
			}
			set
			{
				if (提出年月日Field != value)
				{
					提出年月日Field = value;
					OnPropertyChanged("提出年月日");
				}
			}
		}

		[XmlElement(IsNullable = true, Order = 2)]
		[DataMember]
		public DateTime? 事業期間_自
		{
			get
			{
				return 事業期間_自Field;
			}
			set
			{
				if (事業期間_自Field != value)
				{
					事業期間_自Field = value;
					OnPropertyChanged("事業期間_自");
				}
			}
		}

		[XmlElement(IsNullable = true, Order = 3)]
		[DataMember]
		public DateTime? 事業期間_至
		{
			get
			{
				return 事業期間_至Field;
			}
			set
			{
				if (事業期間_至Field != value)
				{
					事業期間_至Field = value;
					OnPropertyChanged("事業期間_至");
				}
			}
		}

		[XmlElement(Order = 4)]
		[DataMember]
		public string 事業主番号
		{
			get
			{
				return 事業主番号Field;
			}
			set
			{
				if (事業主番号Field != value)
				{
					事業主番号Field = value;
					OnPropertyChanged("事業主番号");
				}
			}
		}

		[XmlElement(Order = 5)]
		[DataMember]
		public 青色申告決算書_不動産所得用Page1 Page1
		{
			get
			{
				return page1Field;
			}
			set
			{
				if (page1Field != value)
				{
					page1Field = value;
					OnPropertyChanged("Page1");
				}
			}
		}

		[XmlElement("Page2", Order = 6)]
		[DataMember]
		public ObservableCollection<青色申告決算書_不動産所得用Page2> Page2
		{
			get
			{
				return page2Field;
			}
			set
			{
				if (page2Field != value)
				{
					page2Field = value;
					OnPropertyChanged("Page2");
				}
			}
		}

		[XmlElement("Page3", Order = 7)]
		[DataMember]
		public ObservableCollection<青色申告決算書_不動産所得用Page3> Page3
		{
			get
			{
				return page3Field;
			}
			set
			{
				if (page3Field != value)
				{
					page3Field = value;
					OnPropertyChanged("Page3");
				}
			}
		}

		[XmlElement(Order = 8)]
		[DataMember]
		public 青色申告決算書_不動産所得用Page4 Page4
		{
			get
			{
				return page4Field;
			}
			set
			{
				if (page4Field != value)
				{
					page4Field = value;
					OnPropertyChanged("Page4");
				}
			}
		}

		public virtual int 年分_totalDigits
		{
			get { return 2; }
		}

		public virtual int 事業主番号_totalDigits
		{
			get { return 8; }
		}

		public virtual int 年分_fractionDigits
		{
			get { return 0; }
		}

		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[XmlIgnore]
		public MinusSignType MinusSign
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

		[Obsolete("令和元年分以降は新しいI/Fを使用してください。")]
		public static 青色申告決算書_不動産所得用 CreateDefault(int currentNendo)
		{
			return CreateDefault((JNendo)(currentNendo + 1988));
		}

		public static 青色申告決算書_不動産所得用 CreateDefault(JNendo currentNendo)
		{
			if (currentNendo <= JNendo.H23)
			{
				return CreateDefault();
			}
			if (currentNendo == JNendo.H24)
			{
				return 青色申告決算書_不動産所得用_V3_0.CreateDefault(currentNendo);
			}
			return 青色申告決算書_不動産所得用_V4_0.CreateDefault(currentNendo);
		}

		public static 青色申告決算書_不動産所得用 CreateDefault()
		{
			return new 青色申告決算書_不動産所得用
			{
				Page1 = CreatePage1(),
				Page2 = { CreatePage2() },
				Page3 = { CreatePage3() },
				Page4 = CreatePage4()
			};
		}

		public static 青色申告決算書_不動産所得用Page1 CreatePage1()
		{
			return new 青色申告決算書_不動産所得用Page1();
		}

		public static 青色申告決算書_不動産所得用Page2 CreatePage2(JNendo currentNendo = JNendo.Unknown)
		{
			青色申告決算書_不動産所得用Page2 data = new 青色申告決算書_不動産所得用Page2();
			InitializePage2(ref data, currentNendo);
			return data;
		}

		private static void InitializePage2(ref 青色申告決算書_不動産所得用Page2 data, JNendo nendo)
		{
			if (nendo <= JNendo.R04)
			{
				for (int i = 0; i < 青色申告決算書_不動産所得用Page2不動産所得収入内訳Lines; i++)
				{
					data.不動産所得収入内訳.Add(new 青色申告決算書_不動産所得用Page2不動産所得収入内訳());
				}
			}
			else
			{
				for (int i = 0; i < 青色申告決算書_不動産所得用Page2不動産所得収入内訳Lines; i++)
				{
					data.不動産所得収入内訳.Add(new 青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12());
				}
			}
			for (int i = 0; i < 青色申告決算書_不動産所得用Page2給料賃金内訳Lines; i++)
			{
				data.給料賃金内訳.Add(new 青色申告決算書_不動産所得用Page2給料賃金内訳());
			}
		}

		public static 青色申告決算書_不動産所得用Page2 CreatePage2Next(青色申告決算書_不動産所得用Page2 page2Head)
		{
			var nendo = JNendo.Unknown;
			if (page2Head.不動産所得収入内訳[0] is 青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12)
			{
				nendo = JNendo.R05;
			}
			青色申告決算書_不動産所得用Page2 data = new 青色申告決算書_不動産所得用Page2();
			InitializePage2(ref data, nendo);
			return data;
		}

		public static 青色申告決算書_不動産所得用Page3 CreatePage3()
		{
			青色申告決算書_不動産所得用Page3 data = new 青色申告決算書_不動産所得用Page3();
			for (int i = 0; i < 青色申告決算書_不動産所得用Page3固定資産Lines; i++)
			{
				data.固定資産.Add(new 青色申告決算書_不動産所得用Page3固定資産());
			}
			for (int i = 0; i < 青色申告決算書_不動産所得用Page3地代家賃Lines; i++)
			{
				data.地代家賃.Add(new 青色申告決算書_不動産所得用Page3地代家賃());
			}
			for (int i = 0; i < 青色申告決算書_不動産所得用Page3借入金利子Lines; i++)
			{
				data.借入金利子.Add(new 青色申告決算書_不動産所得用Page3借入金利子());
			}
			for (int i = 0; i < 青色申告決算書_不動産所得用Page3税理士等の報酬Lines; i++)
			{
				data.税理士等の報酬.Add(new 青色申告決算書_不動産所得用Page3税理士等の報酬());
			}
			return data;
		}

		public static void Initial固定資産(青色申告決算書_不動産所得用Page3固定資産 data)
		{
			data.名称.Value = null;
			data.面積又は数量 = null;
			data.単位 = null;
			data.取得年月 = null;
			data.取得年月_年 = null;
			data.取得年月_月 = null;
			data.取得価額 = null;
			data.償却保証額 = null;
			data.償却基礎額 = null;
			data.償却方法 = null;
			data.耐用年数 = null;
			data.償却率_実値 = null;
			data.償却率 = null;
			data.償却期間 = null;
			data.普通償却費 = null;
			data.割増償却費 = null;
			data.償却費合計 = null;
			data.事業専用割合 = null;
			data.必要経費算入額 = null;
			data.未償却残高 = null;
			data.摘要 = null;
		}

		public static 青色申告決算書_不動産所得用Page4 CreatePage4()
		{
			青色申告決算書_不動産所得用Page4 data = new 青色申告決算書_不動産所得用Page4();
			for (int i = 0; i < 青色申告決算書_不動産所得用Page4特殊事情Lines; i++)
			{
				data.特殊事情.Add(new 青色申告決算書_不動産所得用Page4特殊事情());
			}
			return data;
		}
	}
}
