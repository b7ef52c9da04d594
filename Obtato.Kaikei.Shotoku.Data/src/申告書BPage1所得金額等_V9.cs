/*
 * Adds 雑 income amounts split into 公的年金等, 業務 and その他 to the earlier first-page income amounts,
 * plus a 合計_公的年金等以外 value kept only in memory. Every setter calls the inherited OnPropertyChanged
 * only when its nullable value changes. The three 雑 amounts are serialized in XML Order 0 to 2 and
 * in the data contract.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 申告書Ｂ表面第一表（所得金額等）
	/// </summary>
	[Serializable]
	[XmlRoot(IsNullable = true)]
	[DataContract]
	public class 申告書BPage1所得金額等_V9 : 申告書BPage1所得金額_V4_0 {
		#region フィールド

		private Nullable<decimal> _雑_公的年金等;
		private Nullable<decimal> _雑_業務;
		private Nullable<decimal> _雑_その他;

		/// <summary>
		/// 合計_公的年金等以外 is XmlIgnore and has no DataMember, so loading from XML or the data contract
		/// leaves it null; nothing in this class derives it from the other amounts.
		/// </summary>
		private Nullable<decimal> _合計_公的年金等以外;

		#endregion

		#region プロパティ

		/// <summary>
		/// 雑_公的年金等 33
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public Nullable<decimal> 雑_公的年金等 {
			get {
				return _雑_公的年金等;
			}
			set {
				if (_雑_公的年金等 != value) {
					_雑_公的年金等 = value;
					this.OnPropertyChanged(propertyName: "雑_公的年金等");
				}
			}
		}

		/// <summary>
		/// 雑_業務 34
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 1)]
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

		/// <summary>
		/// 雑_その他 35
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 2)]
		public Nullable<decimal> 雑_その他 {
			get {
				return _雑_その他;
			}
			set {
				if (_雑_その他 != value) {
					_雑_その他 = value;
					this.OnPropertyChanged(propertyName: "雑_その他");
				}
			}
		}

		/// <summary>
		/// 合計_公的年金等以外
		/// </summary>
		[XmlIgnore]
		public Nullable<decimal> 合計_公的年金等以外 {
			get {
				return _合計_公的年金等以外;
			}
			set {
				if (_合計_公的年金等以外 != value) {
					_合計_公的年金等以外 = value;
					this.OnPropertyChanged(propertyName: "合計_公的年金等以外");
				}
			}
		}

		#endregion

		#region コンストラクタ

		public 申告書BPage1所得金額等_V9() {
		}
		#endregion

		#region その他メソッド

		#endregion
	}
}
