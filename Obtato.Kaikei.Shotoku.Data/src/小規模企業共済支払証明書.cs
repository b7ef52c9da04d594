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
	public class 小規模企業共済支払証明書 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 小規模企業共済等掛金控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		protected string _種類;

		/// <summary>
		/// 支払掛金額
		/// </summary>
		protected decimal? _支払掛金;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 小規模企業共済支払証明書()
		{
		}


		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 小規模企業共済等掛金控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual string 種類
		{
			get { return this._種類; }
			set
			{
				if (this._種類 == value) return;
				this._種類 = value;
				this.OnPropertyChanged(nameof(種類));
			}
		}

		/// <summary>
		/// 支払掛金額
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual decimal? 支払掛金
		{
			get { return this._支払掛金; }
			set
			{
				// Null equals only null, and 5000 and 5000.00 count as equal, so the old scale is kept.
				if (this._支払掛金 == value) return;
				this._支払掛金 = value;
				this.OnPropertyChanged(nameof(支払掛金));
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
