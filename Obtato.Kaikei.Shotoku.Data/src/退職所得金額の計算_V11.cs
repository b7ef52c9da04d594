/*
 * Adds short-term retirement fields to the retirement-income calculation: a deduction, a place of
 * income, an amount received, a difference, a pre-offset income and a short-term flag, serialized
 * in order 0 to 5. The constructor turns on 区分_一般, so a new calculation starts in that category
 * with 区分_短期 false. Each setter compares with Equals and raises a change only for a different
 * value.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlRoot(IsNullable=true)]
	[DataContractAttribute]
	public class 退職所得金額の計算_V11 : 退職所得金額の計算_V4_0
	{

		private decimal? 退職所得控除額_短期Field;

		private string 所得の生ずる場所_短期Field;

		private decimal? 収入金額_短期Field;

		private decimal? 差引金額_短期Field;

		private decimal? 通算前所得_短期Field;

		private bool 区分_短期Field;

		/// <summary>
		/// XmlSerializer runs this constructor before reading elements, so 区分_一般 stays true unless
		/// the document sets it. DataContractSerializer skips constructors, so under it the flag
		/// takes only what deserialization gives it.
		/// </summary>
		public 退職所得金額の計算_V11()
		{
			区分_一般 = true;
		}

		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
		public decimal? 退職所得控除額_短期
		{
			get
			{
				return this.退職所得控除額_短期Field;
			}
			set
			{
				if ((this.退職所得控除額_短期Field.Equals(value) != true))
				{
					this.退職所得控除額_短期Field = value;
					this.OnPropertyChanged("退職所得控除額_短期");
				}
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string 所得の生ずる場所_短期
		{
			get
			{
				return this.所得の生ずる場所_短期Field;
			}
			set
			{
				// Compares string contents; null and empty count as distinct values.
				if ((this.所得の生ずる場所_短期Field != value))
				{
					this.所得の生ずる場所_短期Field = value;
					this.OnPropertyChanged("所得の生ずる場所_短期");
				}
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
		public decimal? 収入金額_短期
		{
			get
			{
				return this.収入金額_短期Field;
			}
			set
			{
				if ((this.収入金額_短期Field.Equals(value) != true))
				{
					this.収入金額_短期Field = value;
					this.OnPropertyChanged("収入金額_短期");
				}
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
		public decimal? 差引金額_短期
		{
			get
			{
				return this.差引金額_短期Field;
			}
			set
			{
				if ((this.差引金額_短期Field.Equals(value) != true))
				{
					this.差引金額_短期Field = value;
					this.OnPropertyChanged("差引金額_短期");
				}
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
		public decimal? 通算前所得_短期
		{
			get
			{
				return this.通算前所得_短期Field;
			}
			set
			{
				if ((this.通算前所得_短期Field.Equals(value) != true))
				{
					this.通算前所得_短期Field = value;
					this.OnPropertyChanged("通算前所得_短期");
				}
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public bool 区分_短期
		{
			get
			{
				return this.区分_短期Field;
			}
			set
			{
				if ((this.区分_短期Field.Equals(value) != true))
				{
					this.区分_短期Field = value;
					this.OnPropertyChanged("区分_短期");
				}
			}
		}
	}
}
