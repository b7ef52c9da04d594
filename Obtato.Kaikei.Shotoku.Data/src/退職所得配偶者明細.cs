/*
 * Holds one retirement-income spouse row: an index, an optional 参照先 number, a 転記 flag, personal
 * details, two income estimates, a disability category and an adjustment category. Setters store a
 * value and raise PropertyChanged with the property name only on change, through OnPropertyChanged
 * at the end of the class. Serialized elements run in order 0 to 9 and skip 個人番号.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlRoot]
	[DataContractAttribute]
	public class 退職所得配偶者明細 : INotifyPropertyChanged
	{
		/// <summary>
		/// Index defaults to 0 and 参照先 to null; nothing here keeps them unique or in range.
		/// </summary>
		protected int _index;
		protected int? _参照先;
		protected bool _転記;
		protected string _氏名;
		protected DateTime? _生年月日;
		protected string _個人番号;
		protected string _続柄;
		protected decimal? _合計所得金額;
		protected decimal? _退職所得金額;
		/// <summary>
		/// Both category fields hold default(T) until set.
		/// </summary>
		protected 障害者区分 _障害者区分;
		protected 配偶者扶養親族調整区分 _調整;

		/// <summary>
		/// インデックス
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=0)]
		public virtual int Index
		{
			get {return _index;}
			set
			{
				if (_index == value) return;
				_index = value;
				OnPropertyChanged("Index");
			}
		}

		/// <summary>
		/// 参照先
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=1)]
		public virtual int? 参照先
		{
			get {return _参照先;}
			set
			{
				if (_参照先 == value) return;
				_参照先 = value;
				OnPropertyChanged("参照先");
			}
		}

		/// <summary>
		/// 転記
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=2)]
		public virtual bool 転記
		{
			get {return _転記;}
			set
			{
				if (_転記 == value) return;
				_転記 = value;
				OnPropertyChanged("転記");
			}
		}

		/// <summary>
		/// 氏名
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=3)]
		public virtual string 氏名
		{
			get {return _氏名;}
			set
			{
				if (_氏名 == value) return;
				_氏名 = value;
				OnPropertyChanged("氏名");
			}
		}

		/// <summary>
		/// 生年月日
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=4)]
		public virtual DateTime? 生年月日
		{
			get {return _生年月日;}
			set
			{
				// DateTime equality ignores Kind, so a same-tick value with a different Kind
				// neither replaces the stored one nor notifies.
				if (_生年月日 == value) return;
				_生年月日 = value;
				OnPropertyChanged("生年月日");
			}
		}

		/// <summary>
		/// 個人番号
		/// </summary>
		[XmlIgnoreAttribute()]
		public virtual string 個人番号
		{
			get {return _個人番号;}
			set
			{
				if (_個人番号 == value) return;
				_個人番号 = value;
				OnPropertyChanged("個人番号");
			}
		}

		/// <summary>
		/// 続柄
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=5)]
		public virtual string 続柄
		{
			get {return _続柄;}
			set
			{
				if (_続柄 == value) return;
				_続柄 = value;
				OnPropertyChanged("続柄");
			}
		}

		/// <summary>
		/// 合計所得金額見込額
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=6)]
		public virtual decimal? 合計所得金額
		{
			get {return _合計所得金額;}
			set
			{
				if (_合計所得金額 == value) return;
				_合計所得金額 = value;
				OnPropertyChanged("合計所得金額");
			}
		}


		/// <summary>
		/// 退職所得金額見込額
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=7)]
		public virtual decimal? 退職所得金額
		{
			get {return _退職所得金額;}
			set
			{
				// Value comparison: null equals null, and 300000 equals 300000.00, so neither
				// raises a change.
				if (_退職所得金額 == value) return;
				_退職所得金額 = value;
				OnPropertyChanged("退職所得金額");
			}
		}

		/// <summary>
		/// 障害者区分
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=8)]
		public virtual 障害者区分 障害者区分
		{
			get {return _障害者区分;}
			set
			{
				if (_障害者区分 == value) return;
				_障害者区分 = value;
				OnPropertyChanged("障害者区分");
			}
		}

		/// <summary>
		/// 調整
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=9)]
		public virtual 配偶者扶養親族調整区分 調整
		{
			get {return _調整;}
			set
			{
				if (_調整 == value) return;
				_調整 = value;
				OnPropertyChanged("調整");
			}
		}

		/// <summary>
		/// Handlers run synchronously within the setter; with no subscriber, the null-conditional
		/// call does nothing.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
