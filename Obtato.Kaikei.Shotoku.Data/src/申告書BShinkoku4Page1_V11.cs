/*
 * Adds the short-term and specified retirement entries of the fourth sheet: two text fields and
 * three nullable amounts, serialized as elements in order 0 to 4. Each setter stores the value and
 * calls OnPropertyChanged with the property name, spelled with a capital D, only when the value
 * differs.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Obtato.Kaikei.Shotoku.Data {
	[Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=true)]
	[DataContractAttribute]
	public class 申告書BShinkoku4Page1_V11 : 申告書BShinkoku4Page1_V9 {
		
		private string d_退職_所得の生ずる場所_短期Field;
		
		private string d_退職_所得の生ずる場所_特定Field;
		
		private decimal? d_退職_A収入金額_短期Field;
		
		private decimal? d_退職_B必要経費等_短期Field;
		
		private decimal? d_退職_C差引金額_短期Field;
		
        [DataMember]
        [XmlElementAttribute(Order=0)]
        public string D_退職_所得の生ずる場所_短期 {
			get {
				return this.d_退職_所得の生ずる場所_短期Field;
			}
			set {
				// String != compares contents, so an equal new string is ignored, while null and
				// an empty string count as different and do notify.
				if ((this.d_退職_所得の生ずる場所_短期Field != value)) {
					this.d_退職_所得の生ずる場所_短期Field = value;
					this.OnPropertyChanged("D_退職_所得の生ずる場所_短期");
				}
			}
		}
		
		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string D_退職_所得の生ずる場所_特定 {
			get {
				return this.d_退職_所得の生ずる場所_特定Field;
			}
			set {
				if ((this.d_退職_所得の生ずる場所_特定Field != value)) {
					this.d_退職_所得の生ずる場所_特定Field = value;
					this.OnPropertyChanged("D_退職_所得の生ずる場所_特定");
				}
			}
		}
		
		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
		public decimal? D_退職_A収入金額_短期 {
			get {
				return this.d_退職_A収入金額_短期Field;
			}
			set {
				// Equals on the nullable decimal treats null as equal to null and compares amounts
				// by value, so 5 and 5.00 count as equal and the stored scale stays.
				if ((this.d_退職_A収入金額_短期Field.Equals(value) != true)) {
					this.d_退職_A収入金額_短期Field = value;
					this.OnPropertyChanged("D_退職_A収入金額_短期");
				}
			}
		}
		
		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
		public decimal? D_退職_B必要経費等_短期 {
			get {
				return this.d_退職_B必要経費等_短期Field;
			}
			set {
				if ((this.d_退職_B必要経費等_短期Field.Equals(value) != true)) {
					this.d_退職_B必要経費等_短期Field = value;
					this.OnPropertyChanged("D_退職_B必要経費等_短期");
				}
			}
		}
		
		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
		public decimal? D_退職_C差引金額_短期 {
			get {
				return this.d_退職_C差引金額_短期Field;
			}
			set {
				if ((this.d_退職_C差引金額_短期Field.Equals(value) != true)) {
					this.d_退職_C差引金額_短期Field = value;
					this.OnPropertyChanged("D_退職_C差引金額_短期");
				}
			}
		}
	}
}
