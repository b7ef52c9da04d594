/*
 * Holds where and how a refund is received: the 受取場所区分, a 公金受取口座登録 flag, and bank or post-office
 * account details. These are twelve properties, serialized in XML Order 0 to 11 and in the data
 * contract. Each setter compares the new value with its field, stores it, and raises
 * PropertyChanged only on a difference, through this class's own OnPropertyChanged. No property
 * here clears or checks the others, so changing 受取場所区分 leaves earlier bank or post-office values
 * in place.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 還付金受取場所
	/// </summary>
	[Serializable]
	[XmlRoot]
	[DataContract]
	public class 還付金受取場所 : INotifyPropertyChanged {
		#region フィールド

		/// <summary>
		/// 受取場所区分, 金融機関区分 and 預金種類 are non-nullable enums, so a new instance starts each of them at
		/// its enum's value 0.
		/// </summary>
		private 還付金受取場所区分 _受取場所区分;
		private bool _公金受取口座登録;
		/// <summary>
		/// String fields start null, and != on strings compares contents ordinally, so assigning an
		/// equal string from another source raises no notification, while null and an empty string
		/// count as different.
		/// </summary>
		private string _金融機関名;
		private 申告書BPage1銀行区分 _金融機関区分;
		private string _支店名;
		/// <summary>
		/// 本支店区分 is the only nullable enum field, so it alone can hold null.
		/// </summary>
		private Nullable<申告書BPage1本支店区分> _本支店区分;
		private 還付金受取場所預金種類 _預金種類;
		private string _預金種類名;
		private string _口座番号;
		private string _貯金記号;
		private string _貯金番号;
		private string _郵便局名等;

		#endregion

		#region プロパティ

		/// <summary>
		/// 受取場所区分(258)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public 還付金受取場所区分 受取場所区分 {
			get {
				return this._受取場所区分;
			}
			set {
				// The comparison runs before the write; reversing the two would make every
				// assignment look unchanged and suppress all notifications.
				if (value != this._受取場所区分) {
					this._受取場所区分 = value;
					this.OnPropertyChanged(propertyName: "受取場所区分");
				}
			}
		}

		/// <summary>
		/// 公金受取口座登録(498)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public bool 公金受取口座登録 {
			get {
				return this._公金受取口座登録;
			}
			set {
				if (value != this._公金受取口座登録) {
					this._公金受取口座登録 = value;
					this.OnPropertyChanged(propertyName: "公金受取口座登録");
				}
			}
		}

		/// <summary>
		/// 金融機関名(259)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public string 金融機関名 {
			get {
				return this._金融機関名;
			}
			set {
				if (value != this._金融機関名) {
					this._金融機関名 = value;
					this.OnPropertyChanged(propertyName: "金融機関名");
				}
			}
		}

		/// <summary>
		/// 金融機関区分(260)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 3)]
		public 申告書BPage1銀行区分 金融機関区分 {
			get {
				return this._金融機関区分;
			}
			set {
				if (value != this._金融機関区分) {
					this._金融機関区分 = value;
					this.OnPropertyChanged(propertyName: "金融機関区分");
				}
			}
		}

		/// <summary>
		/// 支店名(261)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 4)]
		public string 支店名 {
			get {
				return this._支店名;
			}
			set {
				if (value != this._支店名) {
					this._支店名 = value;
					this.OnPropertyChanged(propertyName: "支店名");
				}
			}
		}

		/// <summary>
		/// 本支店区分(261)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 5)]
		public Nullable<申告書BPage1本支店区分> 本支店区分 {
			get {
				return this._本支店区分;
			}
			set {
				if (value != this._本支店区分) {
					this._本支店区分 = value;
					this.OnPropertyChanged(propertyName: "本支店区分");
				}
			}
		}

		/// <summary>
		/// 預金種類(262)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 6)]
		public 還付金受取場所預金種類 預金種類 {
			get {
				return this._預金種類;
			}
			set {
				if (value != this._預金種類) {
					this._預金種類 = value;
					this.OnPropertyChanged(propertyName: "預金種類");
				}
			}
		}

		/// <summary>
		/// 預金種類名(263)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 7)]
		public string 預金種類名 {
			get {
				return this._預金種類名;
			}
			set {
				if (value != this._預金種類名) {
					this._預金種類名 = value;
					this.OnPropertyChanged(propertyName: "預金種類名");
				}
			}
		}

		/// <summary>
		/// 口座番号(264)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 8)]
		public string 口座番号 {
			get {
				return this._口座番号;
			}
			set {
				// 口座番号 is kept as a string, so leading zeros survive and no numeric check happens
				// here.
				if (value != this._口座番号) {
					this._口座番号 = value;
					this.OnPropertyChanged(propertyName: "口座番号");
				}
			}
		}

		/// <summary>
		/// 貯金記号(265)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 9)]
		public string 貯金記号 {
			get {
				return this._貯金記号;
			}
			set {
				if (value != this._貯金記号) {
					this._貯金記号 = value;
					this.OnPropertyChanged(propertyName: "貯金記号");
				}
			}
		}

		/// <summary>
		/// 貯金番号(266)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 10)]
		public string 貯金番号 {
			get {
				return this._貯金番号;
			}
			set {
				if (value != this._貯金番号) {
					this._貯金番号 = value;
					this.OnPropertyChanged(propertyName: "貯金番号");
				}
			}
		}

		/// <summary>
		/// 郵便局名等(267)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 11)]
		public string 郵便局名等 {
			get {
				return this._郵便局名等;
			}
			set {
				if (value != this._郵便局名等) {
					this._郵便局名等 = value;
					this.OnPropertyChanged(propertyName: "郵便局名等");
				}
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public 還付金受取場所() {
		}
		#endregion

		#region INotifyPropertyChanged
		/// <summary>
		/// プロパティの値が変更された際に通知するイベント
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// プロパティの値を変更する時、リフレクションを使用せず、このメソッドを使用してください。
		/// </summary>
		protected void OnPropertyChanged(string propertyName) {
			// Unlike the salary class's version, this method is not virtual, so subclasses cannot
			// intercept notifications by overriding it. The handler is read once into a local, so
			// a concurrent unsubscribe after the null check cannot leave a null delegate to
			// invoke.
			var h = this.PropertyChanged;
			if (h != null) {
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region その他メソッド
		#endregion
	}
}
