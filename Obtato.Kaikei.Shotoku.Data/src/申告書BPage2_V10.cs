/*
 * Extends the second-page data of form B with one 住民税 flag that raises the inherited
 * OnPropertyChanged only when it changes. The XmlInclude and KnownType lists let XmlSerializer and
 * DataContractSerializer accept a V11, V12 or V13 instance wherever this type is declared, so any
 * further derived version must be added to both lists.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 申告書Ｂ裏面第二表（所得から差し引かれる金額、税金の計算等）
	/// </summary>
	[Serializable]
	[XmlRoot]
	[XmlInclude(typeof(申告書BPage2_V11))]
	[XmlInclude(typeof(申告書BPage2_V12))]
	[XmlInclude(typeof(申告書BPage2_V13))]
	[KnownType(typeof(申告書BPage2_V11))]
	[KnownType(typeof(申告書BPage2_V12))]
	[KnownType(typeof(申告書BPage2_V13))]
	[DataContract]
	public class 申告書BPage2_V10 : 申告書BPage2_V9 {
		#region フィールド

		private bool _住民税_申告不要制度適用;

		#endregion

		#region プロパティ

		/// <summary>
		/// 住民税 申告不要制度適用
		/// </summary>
		[DataMember]
		[XmlElement(Order = 0)]
		public bool 住民税_申告不要制度適用 {
			get {
				return _住民税_申告不要制度適用;
			}
			set {
				if (_住民税_申告不要制度適用 != value) {
					_住民税_申告不要制度適用 = value;
					this.OnPropertyChanged(propertyName: "住民税_申告不要制度適用");
				}
			}
		}
		#endregion

		#region コンストラクタ

		public 申告書BPage2_V10() {
		}
		#endregion

		#region その他メソッド

		#endregion
	}
}
