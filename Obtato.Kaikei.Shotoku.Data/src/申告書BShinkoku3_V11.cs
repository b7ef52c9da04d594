/*
 * Adds two nullable retirement-income amounts to the third sheet, serialized in order 0 and 1,
 * with nulls written as nil elements. Each setter compares with Equals, which treats two nulls as
 * equal and compares decimals by value. So setting 1.00 after 1.0 keeps 1.0 and raises no
 * notification.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlRoot(IsNullable=true)]
	[DataContractAttribute]
	public class 申告書BShinkoku3_V11 : 申告書BShinkoku3_V8_0
	{

		private decimal? 退職所得に関する事項_収入金額_短期Field;

		private decimal? 退職所得に関する事項_退職所得控除額_短期Field;

        [DataMember]
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public decimal? 退職所得に関する事項_収入金額_短期 
        {
			get
			{
				return this.退職所得に関する事項_収入金額_短期Field;
			}
			set
			{
				if ((this.退職所得に関する事項_収入金額_短期Field.Equals(value) != true))
				{
					this.退職所得に関する事項_収入金額_短期Field = value;
					this.OnPropertyChanged("退職所得に関する事項_収入金額_短期");
				}
			}
		}

        [DataMember]
        [XmlElementAttribute(IsNullable = true, Order = 1)]
        public decimal? 退職所得に関する事項_退職所得控除額_短期 
        {
			get
			{
				return this.退職所得に関する事項_退職所得控除額_短期Field;
			}
			set
			{
				if ((this.退職所得に関する事項_退職所得控除額_短期Field.Equals(value) != true))
				{
					this.退職所得に関する事項_退職所得控除額_短期Field = value;
					this.OnPropertyChanged("退職所得に関する事項_退職所得控除額_短期");
				}
			}
		}
	}
}
