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
	public class 生命保険料控除証明書 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2 > 年末調整等で所得控除の証明のみを受け取る場合
		/// </summary>
		protected 年末調整等での申告 _年末調整;

		/// <summary>
		/// 保険会社等の名称
		/// </summary>
		protected string _保険会社の名称;

		/// <summary>
		/// 支払保険料等の金額
		/// </summary>
		protected decimal? _支払保険料;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 生命保険料控除証明書()
		{
		}


		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2 > 年末調整等で所得控除の証明のみを受け取る場合
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual 年末調整等での申告 年末調整
		{
			get { return this._年末調整; }
			set
			{
				if (value != this._年末調整)
				{
					this._年末調整 = value;
					this.OnPropertyChanged(nameof(年末調整));
				}
			}
		}

		/// <summary>
		/// 生命保険料等の区分
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual 生命保険料の区分 区分
		{
			get { return this._区分; }
			set
			{
				if (value != this._区分)
				{
					this._区分 = value;
					this.OnPropertyChanged(nameof(区分));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public virtual string 保険会社の名称
		{
			get { return this._保険会社の名称; }
			set
			{
				if (value != this._保険会社の名称)
				{
					this._保険会社の名称 = value;
					this.OnPropertyChanged(nameof(保険会社の名称));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 3)]
		public virtual decimal? 支払保険料
		{
			get { return this._支払保険料; }
			set
			{
				// A value equal to the stored one at another scale, e.g. 12000 after 12000.0,
				// leaves the stored value in place and raises nothing.
				if (this._支払保険料 != value)
				{
					this._支払保険料 = value;
					this.OnPropertyChanged(nameof(支払保険料));
				}
			}
		}
		/// <summary>
		/// This initializer makes 旧生命保険料 the default for new instances and for XmlSerializer, which
		/// calls the constructor. DataContract deserialization skips initializers, so a missing 区分
		/// element yields the enum's default value, not necessarily 旧生命保険料.
		/// </summary>
		protected 生命保険料の区分 _区分 = 生命保険料の区分.旧生命保険料;

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
