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
	public class 社会保険料支払証明書 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 社会保険料控除の控除額（明細-1） > 証明書記載事項 > ***1
		/// </summary>
		protected string _種類;

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 社会保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		protected decimal? _支払保険料;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 社会保険料支払証明書()
		{
		}


		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 社会保険料控除の控除額（明細-1） > 証明書記載事項 > ***1
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual string 種類
		{
			get { return this._種類; }
			set
			{
				// String comparison is ordinal and case-sensitive, so a value that differs only in
				// letter case is stored and notified.
				if (value != this._種類)
				{
					this._種類 = value;
					this.OnPropertyChanged(nameof(種類));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 社会保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual decimal? 支払保険料
		{
			get { return this._支払保険料; }
			set
			{
				if (this._支払保険料 != value)
				{
					this._支払保険料 = value;
					this.OnPropertyChanged(nameof(支払保険料));
				}
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate to a local means a subscriber removed on another thread between
			// the null check and the call cannot cause a NullReferenceException.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
