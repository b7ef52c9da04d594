using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	[XmlRoot(Namespace = "", IsNullable = true)]
	[DesignerCategory("code")]
	[GeneratedCode("Xsd2Code", "3.4.4.17605")]
	[DataContract(Name = "青色申告決算書_一般用Page3追加差額_V3_0")]
	[Serializable]
	public class 青色申告決算書_一般用Page3追加差額_V3_0 : INotifyPropertyChanged
	{
		private decimal? 利子割引料_必要経費算入額_計Field;

		private decimal? 利子割引料_必要経費算入額_差額Field;

		public event PropertyChangedEventHandler PropertyChanged;

		[XmlElement(IsNullable = true, Order = 0)]
		[DataMember]
		public decimal? 利子割引料_必要経費算入額_計
		{
			get
			{
				return 利子割引料_必要経費算入額_計Field;
			}
			set
			{
				if (利子割引料_必要経費算入額_計Field != value)
				{
					利子割引料_必要経費算入額_計Field = value;
					OnPropertyChanged("利子割引料_必要経費算入額_計");
				}
			}
		}

		[XmlElement(IsNullable = true, Order = 1)]
		[DataMember]
		public decimal? 利子割引料_必要経費算入額_差額
		{
			get
			{
				return 利子割引料_必要経費算入額_差額Field;
			}
			set
			{
				if (利子割引料_必要経費算入額_差額Field != value)
				{
					利子割引料_必要経費算入額_差額Field = value;
					OnPropertyChanged("利子割引料_必要経費算入額_差額");
				}
			}
		}

		public virtual int 利子割引料_必要経費算入額_計_totalDigits
		{
			get { return 12; }
		}

		public virtual int 利子割引料_必要経費算入額_差額_totalDigits
		{
			get { return 12; }
		}

		public virtual int 利子割引料_必要経費算入額_計_fractionDigits
		{
			get { return 0; }
		}

		public virtual int 利子割引料_必要経費算入額_差額_fractionDigits
		{
			get { return 0; }
		}

		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
