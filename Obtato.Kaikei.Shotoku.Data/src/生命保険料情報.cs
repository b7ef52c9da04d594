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
	public class 生命保険料情報 : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// 源泉徴収票に金額を入力するかどうかの区分
		/// </summary>
		protected bool _源泉徴収票の入力;

		/// <summary>
		/// 入力 > 各所得 > 給与所得 > 源泉徴収票の入力 > 生命保険料等控除後の給与等
		/// </summary>
		protected decimal? _源泉徴収票の金額;

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 提出省略
		/// </summary>
		protected bool _提出省略;

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		protected ObservableCollection<生命保険料控除証明書> _証明書記載事項;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 生命保険料情報()
		{
			// Created here so a new instance never returns a null list. DataContract
			// deserialization skips the constructor, so the field stays null when stored data
			// lacks the element.
			this._証明書記載事項 = new ObservableCollection<生命保険料控除証明書>();
		}


		/// <summary>
		/// 入力 > 各所得 > 給与所得 > 源泉徴収票の入力 > 入力 > 新生命保険料の控除額（給与所得者） > 新生命保険料に係る控除額 入力 > 旧生命保険料の控除額（給与所得者）[入力 > 各所得 > 給与所得 > 生命保険料控除・地震保険料控除（分離課税所得以外） > 源泉徴収票の入力 > 新生命保険料に係る控除額][入力 > 各所得 > 給与所得 > 生命保険料控除・地震保険料控除（分離課税所得以外） > 源泉徴収票の入力 > 旧生命保険料に係る控除額]
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public virtual bool 源泉徴収票の入力
		{
			get { return this._源泉徴収票の入力; }
			set
			{
				// This flag is stored apart from 源泉徴収票の金額. Setting it neither clears nor changes
				// the amount, and each raises its own notification.
				if (value != this._源泉徴収票の入力)
				{
					this._源泉徴収票の入力 = value;
					this.OnPropertyChanged(nameof(源泉徴収票の入力));
				}
			}
		}

		/// <summary>
		/// 入力 > 各所得 > 給与所得 > 源泉徴収票の入力 > 生命保険料等控除後の給与等
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public virtual decimal? 源泉徴収票の金額
		{
			get { return this._源泉徴収票の金額; }
			set
			{
				if (this._源泉徴収票の金額 != value)
				{
					this._源泉徴収票の金額 = value;
					this.OnPropertyChanged(nameof(源泉徴収票の金額));
				}
			}
		}

		/// <summary>
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 提出省略
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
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
		/// 入力 > 所得控除 > 生命保険料控除、地震保険料控除 > 所得控除の明細番号 > 生命保険料控除の控除額（明細-1） > 証明書記載事項 > ***1***2
		/// </summary>
		[DataMember]
		[XmlElement(Order = 3)]
		public virtual ObservableCollection<生命保険料控除証明書> 証明書記載事項
		{
			get { return this._証明書記載事項; }
			set
			{
				// Compared by reference, so assigning the same list instance again raises nothing
				// even when its contents have changed.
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
