/*
 * Adds a 業務の金額 object to the 雑所得 dialog data. Its setter raises the inherited OnPropertyChanged
 * when a different value is assigned, but edits inside the held object do not pass through it.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 雑所得
	/// </summary>
	[Serializable]
	[XmlRoot(IsNullable = true)]
	[DataContract]
	public class 雑所得_V9 : 申告書B_ダイアログ雑所得 {
		#region フィールド

		private 雑所得業務の金額 _業務の金額;

		/// <summary>
		/// 業務の金額
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public 雑所得業務の金額 業務の金額 {
			get {
				return _業務の金額;
			}
			set {
				if (_業務の金額 != value) {
					_業務の金額 = value;
					this.OnPropertyChanged("業務の金額");
				}
			}
		}

		#endregion
	}
}
