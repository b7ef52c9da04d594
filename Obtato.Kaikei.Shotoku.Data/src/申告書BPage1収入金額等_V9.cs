/*
 * Adds a salary 区分 amount with its 編集 flag and a 雑_業務 amount to the earlier first-page income
 * entries. Each is a property that notifies through the inherited OnPropertyChanged only on a real
 * change and is serialized in XML Order 0 to 2.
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
	[XmlRoot(IsNullable = true)]
	[DataContract]
	public class 申告書BPage1収入金額等_V9 : 申告書BPage1収入金額等_V3_0 {
		#region フィールド

		private Nullable<decimal> _給与_区分;
		private bool _給与_区分_編集;

		private Nullable<decimal> _雑_業務;

		#endregion

		#region プロパティ

		/// <summary>
		/// 給与 区分(26)
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public Nullable<decimal> 給与_区分 {
			get {
				return _給与_区分;
			}
			set {
				if (_給与_区分 != value) {
					_給与_区分 = value;
					this.OnPropertyChanged(propertyName: "給与_区分");
				}
			}
		}

		/// <summary>
		/// 給与 区分 編集(26)
		/// </summary>
		[DataMember]
		[XmlElement(Order = 1)]
		public bool 給与_区分_編集 {
			get {
				return _給与_区分_編集;
			}
			set {
				// 給与_区分_編集 is a non-nullable bool, so its XmlElement sets no IsNullable, and a
				// missing element leaves it false.
				if (_給与_区分_編集 != value) {
					_給与_区分_編集 = value;
					this.OnPropertyChanged(propertyName: "給与_区分_編集");
				}
			}
		}

		/// <summary>
		/// 雑_業務
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 2)]
		public Nullable<decimal> 雑_業務 {
			get {
				return _雑_業務;
			}
			set {
				if (_雑_業務 != value) {
					_雑_業務 = value;
					this.OnPropertyChanged(propertyName: "雑_業務");
				}
			}
		}

		#endregion

		#region コンストラクタ

		public 申告書BPage1収入金額等_V9() {
		}
		#endregion

		#region その他メソッド
		#endregion
	}
}
