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
	public class 小規模企業共済情報 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 入力 > 各所得 > 給与所得 > 源泉徴収票の入力 > 小規模企業共済掛金等控除後の給与等
		/// </summary>
		protected decimal? _源泉徴収票の金額;

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 小規模企業共済等掛金控除の控除額（明細-1） > 提出省略STA
		/// </summary>
		protected bool _提出省略;

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 小規模企業共済等掛金控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		protected ObservableCollection<小規模企業共済支払証明書> _証明書記載事項;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 小規模企業共済情報()
		{
			// Created here so a new instance never returns a null list. DataContract
			// deserialization skips the constructor, so the field stays null when stored data
			// lacks the element.
			this._証明書記載事項 = new ObservableCollection<小規模企業共済支払証明書>();
		}


		/// <summary>
		/// 入力 > 各所得 > 給与所得 > 源泉徴収票の入力 > 小規模企業共済掛金等控除後の給与等
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual decimal? 源泉徴収票の金額
		{
			get { return this._源泉徴収票の金額; }
			set
			{
				decimal? wkValue = value;
				if (this._源泉徴収票の金額 != wkValue)
				{
					this._源泉徴収票の金額 = value;
					this.OnPropertyChanged(nameof(源泉徴収票の金額));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 小規模企業共済等掛金控除の控除額（明細-1） > 提出省略STA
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
		/// 入力 > 所得控除 > 社会保険料控除、小規模企業共済等掛金控除 > 所得控除の明細番号 > 小規模企業共済等掛金控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public virtual ObservableCollection<小規模企業共済支払証明書> 証明書記載事項
		{
			get { return this._証明書記載事項; }
			set
			{
				// Only replacing the whole list raises PropertyChanged here. Adding or removing
				// items raises the collection's own CollectionChanged instead. A null assignment
				// is accepted and notified.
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
