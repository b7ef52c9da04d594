using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[DataContract]
	[XmlRoot]
	public class 社会保険料情報 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 源泉徴収票の社会保険料の金額
		/// </summary>
		protected decimal? _源泉徴収票の金額;

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 社会保険料控除の控除額（明細-1） > 提出省略
		/// </summary>
		protected bool _提出省略;

		/// <summary>
		/// 社会保険料の控除額の金額
		/// </summary>
		protected ObservableCollection<社会保険料支払証明書> _証明書記載事項;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 社会保険料情報()
		{
			// The list is created here so a new instance never returns null. DataContract
			// deserialization runs no constructor, so the field stays null when stored data lacks
			// the element.
			this._証明書記載事項 = new ObservableCollection<社会保険料支払証明書>();
		}


		/// <summary>
		/// 入力 > 各所得 > 給与所得 > 源泉徴収票の入力 > 社会保険料等控除後の給与等
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual decimal? 源泉徴収票の金額
		{
			get { return this._源泉徴収票の金額; }
			set
			{
				decimal? wkValue = value;
				// Lifted decimal comparison treats null as equal only to null. Equal values at a
				// different scale, e.g. 1.0 and 1.00, count as unchanged, so the old scale is kept
				// and nothing is raised.
				if (this._源泉徴収票の金額 != wkValue)
				{
					this._源泉徴収票の金額 = value;
					this.OnPropertyChanged(nameof(源泉徴収票の金額));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 社会保険料控除の控除額（明細-1） > 提出省略
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual bool 提出省略
		{
			get { return this._提出省略; }
			set
			{
				if (this._提出省略 == value) return;
				this._提出省略 = value;
				this.OnPropertyChanged(nameof(提出省略));
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 社会保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public virtual ObservableCollection<社会保険料支払証明書> 証明書記載事項
		{
			get { return this._証明書記載事項; }
			set
			{
				if (value == this._証明書記載事項) return;
				this._証明書記載事項 = value;
				this.OnPropertyChanged(nameof(証明書記載事項));
			}
		}


		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;

	}
}
