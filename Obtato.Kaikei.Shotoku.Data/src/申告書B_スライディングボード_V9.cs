/*
 * Adds a 給与所得の金額 object and two item-count constants to the sliding board, plus a CreateDefault
 * for this version.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 申告書B　スライディングボード
	/// </summary>
	[Serializable]
	[XmlRoot(IsNullable = true)]
	[DataContract]
	public class 申告書B_スライディングボード_V9 : 申告書B_スライディングボード_V4_0 {
		#region フィールド

		private 給与所得の金額 _給与所得の金額;

		#endregion

		#region 情報

		/// <summary>
		/// 社会保険料控除額 項目数
		/// </summary>
		public const int 社会保険料控除額_項目数 = 3;

		/// <summary>
		/// 小規模企業共済等掛金控除額 項目数
		/// </summary>
		public const int 小規模企業共済等掛金控除額_項目数 = 2;

		#endregion 情報

		#region プロパティ

		/// <summary>
		/// 給与所得の金額(582)
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public 給与所得の金額 給与所得の金額 {
			get {
				return _給与所得の金額;
			}
			set {
				// This is a reference comparison: assigning another object with equal amounts
				// still notifies, and edits made inside the held object never pass through this
				// setter.
				if (_給与所得の金額 != value) {
					_給与所得の金額 = value;
					this.OnPropertyChanged(propertyName: "給与所得の金額");
				}
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// インスタンスを作成して項目を初期化
		/// </summary>
		public static new 申告書B_スライディングボード_V9 CreateDefault() {
			// Hands a new V9 to the shared CreatePageAndMeisai and casts the result back with as,
			// which yields null if that call returns another type; the new modifier hides the base
			// CreateDefault only for calls made through this type.
			return (申告書B_スライディングボード.CreatePageAndMeisai(new 申告書B_スライディングボード_V9()) as 申告書B_スライディングボード_V9);
		}
		#endregion メソッド
	}
}
