/*
 * Holds four nullable person-specific entries of form B as bindable properties. Each setter stores
 * the value and raises the inherited OnPropertyChanged with the property's name, but only when the
 * new value differs. The XmlElement attributes set the element order 0 to 3, and a null is written
 * as a nil element.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 申告書B　本人該当事項
	/// </summary>
	[Serializable]
	[XmlRoot(IsNullable = true)]
	[DataContract]
	public class 本人該当事項_V9 : 申告書B_ダイアログ本人該当事項等本人該当事項_V5_0 {
		#region フィールド

		private Nullable<寡婦ひとり親控除区分> _寡婦ひとり親控除;
		private Nullable<ひとり親控除要因区分> _ひとり親控除要因;

		private Nullable<bool> _勤労学生控除_年調以外かつ専修学校等;
		private Nullable<bool> _勤労学生控除_年調以外かつ専修学校等_制御;

		#endregion

		#region プロパティ

		/// <summary>
		/// 寡婦ひとり親控除
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public Nullable<寡婦ひとり親控除区分> 寡婦ひとり親控除 {
			get {
				return _寡婦ひとり親控除;
			}
			set {
				// Lifted != on a Nullable treats two nulls as equal and null versus a value as
				// different, so assigning null twice notifies only once.
				if (_寡婦ひとり親控除 != value) {
					_寡婦ひとり親控除 = value;
					this.OnPropertyChanged("寡婦ひとり親控除");
				}
			}
		}

		/// <summary>
		/// ひとり親控除_寡婦ひとり親控除 個別要因
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 1)]
		public Nullable<ひとり親控除要因区分> ひとり親控除要因 {
			get {
				return _ひとり親控除要因;
			}
			set {
				if (_ひとり親控除要因 != value) {
					_ひとり親控除要因 = value;
					this.OnPropertyChanged("ひとり親控除要因");
				}
			}
		}

		/// <summary>
		/// 勤労学生控除_年調以外かつ専修学校等
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 2)]
		public Nullable<bool> 勤労学生控除_年調以外かつ専修学校等 {
			get {
				return _勤労学生控除_年調以外かつ専修学校等;
			}
			set {
				if (_勤労学生控除_年調以外かつ専修学校等 != value) {
					_勤労学生控除_年調以外かつ専修学校等 = value;
					this.OnPropertyChanged("勤労学生控除_年調以外かつ専修学校等");
				}
			}
		}

		/// <summary>
		/// 勤労学生控除_年調以外かつ専修学校等_制御
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 3)]
		public Nullable<bool> 勤労学生控除_年調以外かつ専修学校等_制御 {
			get {
				return _勤労学生控除_年調以外かつ専修学校等_制御;
			}
			set {
				// The string passed must match the property name exactly, or listeners that bind
				// by name miss the change.
				if (_勤労学生控除_年調以外かつ専修学校等_制御 != value) {
					_勤労学生控除_年調以外かつ専修学校等_制御 = value;
					this.OnPropertyChanged("勤労学生控除_年調以外かつ専修学校等_制御");
				}
			}
		}

		#endregion
	}
}
