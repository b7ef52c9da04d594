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
	public class 寄附金情報 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 提出省略
		/// </summary>
		protected bool _提出省略;

		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2
		/// </summary>
		protected ObservableCollection<寄附金受領証明書> _証明書記載事項;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 寄附金情報()
		{
			// Created here so a new instance never returns a null list. DataContract
			// deserialization skips the constructor, so the field stays null when stored data
			// lacks the element.
			this._証明書記載事項 = new ObservableCollection<寄附金受領証明書>();
		}


		/// <summary>
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 提出省略
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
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
		/// 入力 > 所得控除 > 寄附金控除 > 所得控除の明細番号 > 寄附金控除の控除額（明細-2） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual ObservableCollection<寄附金受領証明書> 証明書記載事項
		{
			get { return this._証明書記載事項; }
			set
			{
				if (value == this._証明書記載事項) return;
				this._証明書記載事項 = value;
				this.OnPropertyChanged(nameof(証明書記載事項));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Unlike the other input classes here, this raiser is public, so outside code can raise
		/// PropertyChanged for any name without changing a value.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
