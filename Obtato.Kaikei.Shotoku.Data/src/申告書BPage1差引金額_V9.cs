/*
 * Adds three deduction 区分 values to the earlier first-page deduction entries. Each is a nullable
 * decimal property that raises the inherited OnPropertyChanged only when the stored value changes.
 * They are written in XML Order 0 to 2, with null as a nil element.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 申告書Ｂ表面第一表（差引金額）
	/// </summary>
	[Serializable]
	[XmlRoot(IsNullable = true)]
	[DataContract]
	public class 申告書BPage1差引金額_V9 : 申告書BPage1差引金額_V8_0 {
		#region フィールド

		private Nullable<decimal> _寡婦ひとり親控除区分;
		private Nullable<decimal> _配偶者控除区分2;
		private Nullable<decimal> _扶養控除区分;

		#endregion

		#region プロパティ

		/// <summary>
		/// 寡婦_ひとり親控除区分
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public Nullable<decimal> 寡婦ひとり親控除区分 {
			get {
				return _寡婦ひとり親控除区分;
			}
			set {
				if (_寡婦ひとり親控除区分 != value) {
					_寡婦ひとり親控除区分 = value;
					this.OnPropertyChanged(propertyName: "寡婦ひとり親控除区分");
				}
			}
		}

		/// <summary>
		/// 配偶者控除　区分
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 1)]
		public Nullable<decimal> 配偶者控除区分2 {
			get {
				return _配偶者控除区分2;
			}
			set {
				// The change check must run before the assignment; once the field is overwritten,
				// the comparison would always see equal values and no notification would be
				// raised.
				if (_配偶者控除区分2 != value) {
					_配偶者控除区分2 = value;
					this.OnPropertyChanged(propertyName: "配偶者控除区分2");
				}
			}
		}

		/// <summary>
		/// 扶養控除　区分
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 2)]
		public Nullable<decimal> 扶養控除区分 {
			get {
				return _扶養控除区分;
			}
			set {
				if (_扶養控除区分 != value) {
					_扶養控除区分 = value;
					this.OnPropertyChanged(propertyName: "扶養控除区分");
				}
			}
		}

		#endregion
	}
}
