using System;
using System.Xml.Serialization;

using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data {
	/// <summary>
	/// 医療費に係る使用証明書クラス
	/// </summary> 
	[DataContract]
	[XmlRoot(IsNullable = true)]
	[Serializable]
	public class 医療費に係る使用証明書:INotifyPropertyChanged
	{
		// ---------------------------------------------
		// Fields
		// ---------------------------------------------
		private Nullable<DateTime> _証明年月日 = null;
		private String _証明書の名称 = null;
		private String _証明者の名称 = null;

		// ---------------------------------------------
		// Properties
		// ---------------------------------------------
		/// <summary>
		/// 証明年月日
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 0)]
		public Nullable<DateTime> 証明年月日 { 
			get { return _証明年月日; }
			set { 
				// This is a lifted comparison: null to null raises nothing, while null to a date
				// or a date to null raises the event.
				if ((_証明年月日) != value) {
					_証明年月日 = value;
					OnPropertyChanged("証明年月日");
				}
			}
		}

		/// <summary>
		/// 証明書の名称
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 1)]
		public String 証明書の名称 { 
			get { return _証明書の名称; }
			set { 
				// String != compares contents, so an equal string raises no event, but null and an
				// empty string count as different.
				if ((_証明書の名称) != value) {
					_証明書の名称 = value;
					OnPropertyChanged("証明書の名称");
				}
			}
		}

		/// <summary>
		/// 証明者の名称
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable = true, Order = 2)]
		public String 証明者の名称 { 
			get { return _証明者の名称; }
			set { 
				// Same rule as for 証明書の名称: only a changed value notifies listeners.
				if ((_証明者の名称) != value) {
					_証明者の名称 = value;
					OnPropertyChanged("証明者の名称");
				}
			}
		}
		// ---------------------------------------------
		// Delegates and Events
		// ---------------------------------------------

		// ---------------------------------------------
		// Methods
		// ---------------------------------------------
		// --------------------------------
		/// <summary>
		/// OnPropertyChanged
		/// </summary>
		/// <param name="propertyName">The property name</param> 
		protected virtual void OnPropertyChanged( String propertyName) {
			// Get a handler for the event if anyone is listening.
			PropertyChangedEventHandler handler = PropertyChanged;
			// The handler is copied first so that a listener removed between the check and the
			// call cannot cause a null dereference.
			if ( null != handler ) {
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		// --------------------------------
		/// <summary>
		/// Implements the INotifyPropertyChanged interface by firing
        /// an event.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
	} // end class
} // end Obtato.Kaikei.Shotoku.Data
