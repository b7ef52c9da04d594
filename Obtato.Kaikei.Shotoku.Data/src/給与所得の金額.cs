/*
 * Holds the salary income breakdown as eight nullable amounts and raises its own change
 * notification. 給与等の収入金額, 給与所得控除後の金額, 特定支出控除額_区分 and 特定支出控除額 are serialized in XML Order 0 to 3
 * and in the data contract. The remaining four amounts are XmlIgnore without DataMember and exist
 * only in memory. Each setter writes its field and raises PropertyChanged only when the value
 * differs.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 収入金額等　給与所得等の金額
	/// </summary>
	[Serializable]
	[XmlRoot(IsNullable = true)]
	[DataContract]
	public class 給与所得の金額 : INotifyPropertyChanged {

		#region フィールド

		private Nullable<decimal> _給与等の収入金額;
		private Nullable<decimal> _給与所得控除後の金額;
		private Nullable<decimal> _特定支出控除額_区分;
		private Nullable<decimal> _特定支出控除額;
		/// <summary>
		/// This field and the three after it are not written to XML or the data contract, so a
		/// loaded instance has them null until some caller sets them.
		/// </summary>
		private Nullable<decimal> _特定支出控除後の給与所得金額;
		private Nullable<decimal> _所得金額調整控除額_子ども等;
		private Nullable<decimal> _所得金額調整控除額_年金等;
		private Nullable<decimal> _給与所得等の金額;

		#endregion

		#region プロパティ

		/// <summary>
		/// 給与等の収入金額
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public Nullable<decimal> 給与等の収入金額 {
			get {
				return _給与等の収入金額;
			}
			set {
				if (_給与等の収入金額 != value) {
					_給与等の収入金額 = value;
					OnPropertyChanged("給与等の収入金額");
				}
			}
		}

		/// <summary>
		/// 給与所得控除後の金額
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 1)]
		public Nullable<decimal> 給与所得控除後の金額 {
			get {
				return _給与所得控除後の金額;
			}
			set {
				if (_給与所得控除後の金額 != value) {
					_給与所得控除後の金額 = value;
					OnPropertyChanged("給与所得控除後の金額");
				}
			}
		}

		/// <summary>
		/// 特定支出控除額_区分
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 2)]
		public Nullable<decimal> 特定支出控除額_区分 {
			get {
				return _特定支出控除額_区分;
			}
			set {
				if (_特定支出控除額_区分 != value) {
					_特定支出控除額_区分 = value;
					OnPropertyChanged("特定支出控除額_区分");
				}
			}
		}

		/// <summary>
		/// 特定支出控除額
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 3)]
		public Nullable<decimal> 特定支出控除額 {
			get {
				return _特定支出控除額;
			}
			set {
				if (_特定支出控除額 != value) {
					_特定支出控除額 = value;
					OnPropertyChanged("特定支出控除額");
				}
			}
		}

		/// <summary>
		/// 特定支出控除後の給与所得金額
		/// </summary>
		[XmlIgnore]
		public Nullable<decimal> 特定支出控除後の給与所得金額 {
			get {
				return _特定支出控除後の給与所得金額;
			}
			set {
				if (_特定支出控除後の給与所得金額 != value) {
					_特定支出控除後の給与所得金額 = value;
					OnPropertyChanged("特定支出控除後の給与所得金額");
				}
			}
		}

		/// <summary>
		/// 所得金額調整控除額_子ども等
		/// </summary>
		[XmlIgnore]
		public Nullable<decimal> 所得金額調整控除額_子ども等 {
			get {
				return _所得金額調整控除額_子ども等;
			}
			set {
				if (_所得金額調整控除額_子ども等 != value) {
					_所得金額調整控除額_子ども等 = value;
					OnPropertyChanged("所得金額調整控除額_子ども等");
				}
			}
		}

		/// <summary>
		/// 所得金額調整控除額_年金等
		/// </summary>
		[XmlIgnore]
		public Nullable<decimal> 所得金額調整控除額_年金等 {
			get {
				return _所得金額調整控除額_年金等;
			}
			set {
				if (_所得金額調整控除額_年金等 != value) {
					_所得金額調整控除額_年金等 = value;
					OnPropertyChanged("所得金額調整控除額_年金等");
				}
			}
		}

		/// <summary>
		/// 給与所得等の金額
		/// </summary>
		[XmlIgnore]
		public Nullable<decimal> 給与所得等の金額 {
			get {
				return _給与所得等の金額;
			}
			set {
				if (_給与所得等の金額 != value) {
					_給与所得等の金額 = value;
					OnPropertyChanged("給与所得等の金額");
				}
			}
		}

		#endregion

		#region INotifyPropertyChanged
		/// <summary>
		/// プロパティ変更通知
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual, so a subclass may add work on every change; the base version only raises
		/// PropertyChanged with this object as sender.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) {
			// Copying the delegate into a local keeps the null check and the call on the same
			// handler list, so a handler removed on another thread in between cannot cause a
			// NullReferenceException.
			var h = PropertyChanged;
			if (h != null) {
				// With no subscribers nothing is raised, and the setters still store their values.
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
	}
}
