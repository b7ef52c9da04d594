using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[DataContract]
	[XmlRoot]
	public class 寄附金受領証明書 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1
		/// </summary>
		protected string _種類;

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1***2
		/// </summary>
		protected DateTime? _寄附年月日;

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1***2
		/// </summary>
		protected string _所在地;

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1
		/// </summary>
		protected string _名称;

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1 金額
		/// </summary>
		protected decimal? _金額;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 寄附金受領証明書()
		{
		}


		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual string 種類
		{
			get { return this._種類; }
			set
			{
				// Ordinal, case-sensitive string comparison. A value that differs only in letter
				// case is stored and notified; the same rule applies to 所在地 and 名称.
				if (value != this._種類)
				{
					this._種類 = value;
					this.OnPropertyChanged(nameof(種類));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual DateTime? 寄附年月日
		{
			get { return this._寄附年月日; }
			set
			{
				// DateTime comparison looks only at ticks and ignores Kind. The same clock value
				// with a different Kind counts as unchanged, so the old Kind is kept and nothing
				// is raised.
				if (this._寄附年月日 != value)
				{
					this._寄附年月日 = value;
					this.OnPropertyChanged(nameof(寄附年月日));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public virtual string 所在地
		{
			get { return this._所在地; }
			set
			{
				if (value != this._所在地)
				{
					this._所在地 = value;
					this.OnPropertyChanged(nameof(所在地));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1
		/// </summary>
		[DataMember]
		[XmlElement(Order = 3)]
		public virtual string 名称
		{
			get { return this._名称; }
			set
			{
				if (value != this._名称)
				{
					this._名称 = value;
					this.OnPropertyChanged(nameof(名称));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2 > ***1 金額
		/// </summary>
		[DataMember]
		[XmlElement(Order = 4)]
		public virtual decimal? 金額
		{
			get { return this._金額; }
			set
			{
				// Null equals only null, and equal amounts at another scale, e.g. 10000 and
				// 10000.00, count as unchanged, so the stored scale stays.
				if (this._金額 != value)
				{
					this._金額 = value;
					this.OnPropertyChanged(nameof(金額));
				}
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This raiser is public, so code outside the class can raise PropertyChanged for any
		/// property name without a value changing.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
