using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	/// <summary>
	/// XmlInclude and KnownType let a 地震保険料控除証明書_V12 sit in collections typed with this class.
	/// XmlSerializer then writes an xsi:type naming the derived type, so renaming it breaks reading
	/// existing files.
	/// </summary>
	[Serializable()]
	[DataContract]
	[XmlRoot]
	[XmlInclude(typeof(地震保険料控除証明書_V12))]
	[KnownType(typeof(地震保険料控除証明書_V12))]
	public class 地震保険料控除証明書 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 地震保険料控除の控除額 > 証明書記載事項 > ***1***2 > 年末調整等で所得控除の証明のみを受け取る場合
		/// </summary>
		protected 年末調整等での申告 _年末調整;

		/// <summary>
		/// 保険会社等の名称
		/// </summary>
		protected string _保険会社の名称;

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 地震保険料控除の控除額 > 証明書記載事項 > ***1***2
		/// </summary>
		protected decimal? _地震保険料;

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 地震保険料控除の控除額 > 証明書記載事項 > ***1***2
		/// </summary>
		protected decimal? _旧長期損害保険料;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 地震保険料控除証明書()
		{
		}


		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 地震保険料控除の控除額 > 証明書記載事項 > ***1***2 > 年末調整等で所得控除の証明のみを受け取る場合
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
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 地震保険料控除の控除額 > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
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
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 地震保険料控除の控除額 > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public virtual decimal? 地震保険料
		{
			get { return this._地震保険料; }
			set
			{
				// Lifted comparison treats null as unequal to every value, so clearing an amount
				// from 0 to null counts as a change and notifies.
				decimal? wkValue = value;
				if (this._地震保険料 != wkValue)
				{
					this._地震保険料 = value;
					this.OnPropertyChanged(nameof(地震保険料));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 地震保険料控除の控除額 > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 3)]
		public virtual decimal? 旧長期損害保険料
		{
			get { return this._旧長期損害保険料; }
			set
			{
				decimal? wkValue = value;
				// Each amount is compared on its own; this setter changes and notifies only
				// 旧長期損害保険料.
				if (this._旧長期損害保険料 != wkValue)
				{
					this._旧長期損害保険料 = value;
					this.OnPropertyChanged(nameof(旧長期損害保険料));
				}
			}
		}
		protected void OnPropertyChanged(string propertyName)
		{
			// The local copy keeps a concurrent unsubscribe from leaving a null handler after the
			// check.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
