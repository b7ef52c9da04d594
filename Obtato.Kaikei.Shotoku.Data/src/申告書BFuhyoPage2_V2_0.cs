namespace Obtato.Kaikei.Shotoku.Data
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Obtato.CommonApp.WPF.Control;


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
	[System.Runtime.Serialization.DataContractAttribute(Name="申告書BFuhyoPage2_V2_0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class 申告書BFuhyoPage2_V2_0 : 申告書BFuhyoPage2, System.ComponentModel.INotifyPropertyChanged
	{
		
		private System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage2明細_V2_0> 明細_V2_0Field;
		
		private string 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field;
		
		private System.Nullable<decimal> 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField;
		
		private string 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field;
		
		private bool 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field;
		
		private string 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field;
		
		private string 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field;
		
		private System.Nullable<decimal> 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField;
		
		private string 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field;
		
		private bool 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field;
		
		private string 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field;
		
		private string 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧Field;
		
		private System.Nullable<decimal> 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きField;
		
		private string 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
		
		private bool 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無Field;
		
		private string 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧Field;
		
		private string 本年分の分離課税配当所得金額_開始括弧Field;
		
		private System.Nullable<decimal> 本年分の分離課税配当所得金額_外書きField;
		
		private string 本年分の分離課税配当所得金額_外書き括弧付き文字Field;
		
		private bool 本年分の分離課税配当所得金額_外書きの有無Field;
		
		private string 本年分の分離課税配当所得金額_終了括弧Field;
		
		public 申告書BFuhyoPage2_V2_0()
		{
			this.明細_V2_0Field = new System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage2明細_V2_0>();
			this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field = "(";
			this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field = ")";
			this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field = "(";
			this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field = ")";
			this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧Field = "(";
			this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧Field = ")";
			this.本年分の分離課税配当所得金額_開始括弧Field = "(";
			this.本年分の分離課税配当所得金額_終了括弧Field = ")";
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("明細_V2_0", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public System.Collections.ObjectModel.ObservableCollection<申告書BFuhyoPage2明細_V2_0> 明細_V2_0
		{
			get
			{
				return this.明細_V2_0Field;
			}
			set
			{
				if ((this.明細_V2_0Field != value))
				{
					this.明細_V2_0Field = value;
					this.OnPropertyChanged("明細_V2_0");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧
		{
			get
			{
				return this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field;
			}
			set
			{
				if ((this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field != value))
				{
					this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field = value;
					this.OnPropertyChanged("本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き
		{
			get
			{
				return this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField;
			}
			set
			{
				if ((this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField.GetValueOrDefault() != value.GetValueOrDefault()) || (this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField.HasValue != value.HasValue))
				{
					this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField = value;
					this.OnPropertyChanged("本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字
		{
			get
			{
				return this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field;
			}
			set
			{
				if ((this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field != value))
				{
					this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public bool 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無
		{
			get
			{
				return this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field;
			}
			set
			{
				if ((this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field != value))
				{
					this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field = value;
					this.OnPropertyChanged("本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧
		{
			get
			{
				return this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field;
			}
			set
			{
				if ((this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field != value))
				{
					this.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field = value;
					this.OnPropertyChanged("本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧
		{
			get
			{
				return this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field;
			}
			set
			{
				if ((this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field != value))
				{
					this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧Field = value;
					this.OnPropertyChanged("本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_開始括弧");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き
		{
			get
			{
				return this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField;
			}
			set
			{
				if ((this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField.GetValueOrDefault() != value.GetValueOrDefault()) || (this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField.HasValue != value.HasValue))
				{
					this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きField = value;
					this.OnPropertyChanged("本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字
		{
			get
			{
				return this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field;
			}
			set
			{
				if ((this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field != value))
				{
					this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public bool 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無
		{
			get
			{
				return this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field;
			}
			set
			{
				if ((this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field != value))
				{
					this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無Field = value;
					this.OnPropertyChanged("本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧
		{
			get
			{
				return this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field;
			}
			set
			{
				if ((this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field != value))
				{
					this.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧Field = value;
					this.OnPropertyChanged("本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_終了括弧");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧
		{
			get
			{
				return this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧Field;
			}
			set
			{
				if ((this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧Field != value))
				{
					this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧Field = value;
					this.OnPropertyChanged("翌年以後に繰り越される上場株式等に係る譲渡損失の金額_開始括弧");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き
		{
			get
			{
				return this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きField;
			}
			set
			{
				if ((this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きField.GetValueOrDefault() != value.GetValueOrDefault()) || (this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きField.HasValue != value.HasValue))
				{
					this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きField = value;
					this.OnPropertyChanged("翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字
		{
			get
			{
				return this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field;
			}
			set
			{
				if ((this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field != value))
				{
					this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public bool 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無
		{
			get
			{
				return this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無Field;
			}
			set
			{
				if ((this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無Field != value))
				{
					this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無Field = value;
					this.OnPropertyChanged("翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧
		{
			get
			{
				return this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧Field;
			}
			set
			{
				if ((this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧Field != value))
				{
					this.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧Field = value;
					this.OnPropertyChanged("翌年以後に繰り越される上場株式等に係る譲渡損失の金額_終了括弧");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分の分離課税配当所得金額_開始括弧
		{
			get
			{
				return this.本年分の分離課税配当所得金額_開始括弧Field;
			}
			set
			{
				if ((this.本年分の分離課税配当所得金額_開始括弧Field != value))
				{
					this.本年分の分離課税配当所得金額_開始括弧Field = value;
					this.OnPropertyChanged("本年分の分離課税配当所得金額_開始括弧");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public System.Nullable<decimal> 本年分の分離課税配当所得金額_外書き
		{
			get
			{
				return this.本年分の分離課税配当所得金額_外書きField;
			}
			set
			{
				if ((this.本年分の分離課税配当所得金額_外書きField.GetValueOrDefault() != value.GetValueOrDefault()) || (this.本年分の分離課税配当所得金額_外書きField.HasValue != value.HasValue))
				{
					this.本年分の分離課税配当所得金額_外書きField = value;
					this.OnPropertyChanged("本年分の分離課税配当所得金額_外書き");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分の分離課税配当所得金額_外書き括弧付き文字
		{
			get
			{
				return this.本年分の分離課税配当所得金額_外書き括弧付き文字Field;
			}
			set
			{
				if ((this.本年分の分離課税配当所得金額_外書き括弧付き文字Field != value))
				{
					this.本年分の分離課税配当所得金額_外書き括弧付き文字Field = value;
					this.OnPropertyChanged("本年分の分離課税配当所得金額_外書き括弧付き文字");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public bool 本年分の分離課税配当所得金額_外書きの有無
		{
			get
			{
				return this.本年分の分離課税配当所得金額_外書きの有無Field;
			}
			set
			{
				if ((this.本年分の分離課税配当所得金額_外書きの有無Field != value))
				{
					this.本年分の分離課税配当所得金額_外書きの有無Field = value;
					this.OnPropertyChanged("本年分の分離課税配当所得金額_外書きの有無");
				}
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [System.Runtime.Serialization.DataMemberAttribute]
		public string 本年分の分離課税配当所得金額_終了括弧
		{
			get
			{
				return this.本年分の分離課税配当所得金額_終了括弧Field;
			}
			set
			{
				if ((this.本年分の分離課税配当所得金額_終了括弧Field != value))
				{
					this.本年分の分離課税配当所得金額_終了括弧Field = value;
					this.OnPropertyChanged("本年分の分離課税配当所得金額_終了括弧");
				}
			}
		}
		
		public virtual int 明細_V2_0_totalDigits
		{
			get
			{
				return 3;
			}
		}
		
		public virtual int 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き_totalDigits
		{
			get
			{
				return 13;
			}
		}
		
		public virtual int 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き_totalDigits
		{
			get
			{
				return 13;
			}
		}
		
		public virtual int 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き_totalDigits
		{
			get
			{
				return 12;
			}
		}
		
		public virtual int 本年分の分離課税配当所得金額_外書き_totalDigits
		{
			get
			{
				return 12;
			}
		}
		
		public virtual int 本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		public virtual int 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		public virtual int 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き_fractionDigits
		{
			get
			{
				return 0;
			}
		}
		
		public virtual int 本年分の分離課税配当所得金額_外書き_fractionDigits
		{
			get
			{
				return 0;
			}
		}

        public void CreateMeisai()
        {
            申告書B.CreateList(this.明細_V2_0, this.明細_V2_0_totalDigits);
        }

    }
}
