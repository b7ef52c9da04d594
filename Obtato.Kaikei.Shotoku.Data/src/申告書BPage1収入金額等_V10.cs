/*
 * Extends the previous version of the form B first-page income entries with further 区分 amounts,
 * per-item 編集 flags and three Bizチェック flags, all as change-notifying properties. Each setter
 * writes its backing field and calls the inherited OnPropertyChanged only when the value actually
 * changes. The 区分 amounts and 編集 flags go into the data contract and into XML in Order 0 to 7. The
 * virtual Bizチェック flags are XmlIgnore and have no DataMember, so they live only in memory.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 申告書Ｂ表面第一表（収入金額等）
	/// </summary>
	[Serializable]
	[XmlRoot]
	[DataContract]
	public class 申告書BPage1収入金額等_V10 : 申告書BPage1収入金額等_V9 {
		#region フィールド

		private Nullable<decimal> _事業_営業等_区分;
		/// <summary>
		/// The 編集 flags are plain bool, so a new instance, or one loaded without the element, reads
		/// false.
		/// </summary>
		private bool _事業_営業等_区分_編集;
		private Nullable<decimal> _事業_農業_区分;
		private bool _事業_農業_区分_編集;
		/// <summary>
		/// Only 不動産_区分2 has a matching 編集 flag and Bizチェック flag here; 不動産_区分1 and 雑_その他_区分 stand
		/// alone.
		/// </summary>
		private Nullable<decimal> _不動産_区分1;
		private Nullable<decimal> _不動産_区分2;
		private bool _不動産_区分2_編集;

		private Nullable<decimal> _雑_その他_区分;

		private bool _事業_営業等_区分_Bizチェック;
		private bool _事業_農業_区分_Bizチェック;
		private bool _不動産_区分2_Bizチェック;
		#endregion

		#region プロパティ

		/// <summary>
		/// 事業_営業等 区分(21)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public Nullable<decimal> 事業_営業等_区分 {
			get {
				return _事業_営業等_区分;
			}
			set {
				// With the Nullable comparison, setting null over null, or the same amount again,
				// raises no notification.
				if (_事業_営業等_区分 != value) {
					_事業_営業等_区分 = value;
					this.OnPropertyChanged(propertyName: "事業_営業等_区分");
				}
			}
		}

		/// <summary>
		/// 事業_営業等 区分 編集(21)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public bool 事業_営業等_区分_編集 {
			get {
				return _事業_営業等_区分_編集;
			}
			set {
				if (_事業_営業等_区分_編集 != value) {
					_事業_営業等_区分_編集 = value;
					this.OnPropertyChanged(propertyName: "事業_営業等_区分_編集");
				}
			}
		}

		/// <summary>
		/// 事業_農業 区分(22)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 2)]
		public Nullable<decimal> 事業_農業_区分 {
			get {
				return _事業_農業_区分;
			}
			set {
				if (_事業_農業_区分 != value) {
					_事業_農業_区分 = value;
					this.OnPropertyChanged(propertyName: "事業_農業_区分");
				}
			}
		}

		/// <summary>
		/// 事業_農業 区分 編集(22)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 3)]
		public bool 事業_農業_区分_編集 {
			get {
				return _事業_農業_区分_編集;
			}
			set {
				if (_事業_農業_区分_編集 != value) {
					_事業_農業_区分_編集 = value;
					this.OnPropertyChanged(propertyName: "事業_農業_区分_編集");
				}
			}
		}

		/// <summary>
		/// 不動産 区分1(33)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 4)]
		public Nullable<decimal> 不動産_区分1 {
			get {
				return _不動産_区分1;
			}
			set {
				if (_不動産_区分1 != value) {
					_不動産_区分1 = value;
					this.OnPropertyChanged(propertyName: "不動産_区分1");
				}
			}
		}

		/// <summary>
		/// 不動産 区分2(34)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 5)]
		public Nullable<decimal> 不動産_区分2 {
			get {
				return _不動産_区分2;
			}
			set {
				if (_不動産_区分2 != value) {
					_不動産_区分2 = value;
					this.OnPropertyChanged(propertyName: "不動産_区分2");
				}
			}
		}

		/// <summary>
		/// 不動産 区分2 編集(34)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 6)]
		public bool 不動産_区分2_編集 {
			get {
				return _不動産_区分2_編集;
			}
			set {
				if (_不動産_区分2_編集 != value) {
					_不動産_区分2_編集 = value;
					this.OnPropertyChanged(propertyName: "不動産_区分2_編集");
				}
			}
		}

		/// <summary>
		/// 雑_その他 区分(69)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 7)]
		public Nullable<decimal> 雑_その他_区分 {
			get {
				return _雑_その他_区分;
			}
			set {
				if (_雑_その他_区分 != value) {
					_雑_その他_区分 = value;
					this.OnPropertyChanged(propertyName: "雑_その他_区分");
				}
			}
		}
		/// <summary>
		/// Marked virtual so a derived class can override it; an override replaces this setter, so
		/// it must call OnPropertyChanged itself if it still wants change notification.
		/// </summary>
		[XmlIgnore]
		public virtual bool 事業_営業等_区分_Bizチェック {
			get {
				return _事業_営業等_区分_Bizチェック;
			}
			set {
				if (_事業_営業等_区分_Bizチェック != value) {
					_事業_営業等_区分_Bizチェック = value;
					this.OnPropertyChanged(propertyName: "事業_営業等_区分_Bizチェック");
				}
			}
		}
		[XmlIgnore]
		public virtual bool 事業_農業_区分_Bizチェック {
			get {
				return _事業_農業_区分_Bizチェック;
			}
			set {
				if (_事業_農業_区分_Bizチェック != value) {
					_事業_農業_区分_Bizチェック = value;
					this.OnPropertyChanged(propertyName: "事業_農業_区分_Bizチェック");
				}
			}
		}
		/// <summary>
		/// Not part of the XML or the data contract, so after loading it is false until set again.
		/// </summary>
		[XmlIgnore]
		public virtual bool 不動産_区分2_Bizチェック {
			get {
				return _不動産_区分2_Bizチェック;
			}
			set {
				if (_不動産_区分2_Bizチェック != value) {
					_不動産_区分2_Bizチェック = value;
					this.OnPropertyChanged(propertyName: "不動産_区分2_Bizチェック");
				}
			}
		}
		#endregion

		#region コンストラクタ

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances before it
		/// fills their properties.
		/// </summary>
		public 申告書BPage1収入金額等_V10() {
		}
		#endregion

		#region その他メソッド

		#endregion
	}
}
