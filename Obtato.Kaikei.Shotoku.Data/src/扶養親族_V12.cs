/*
 * Extends the dependent-relative record with three serialized values. Each value sits behind a
 * setter that stores it and calls OnPropertyChanged with its property name only when the new value
 * differs. The XmlInclude and KnownType entries let the XML and data-contract serializers read and
 * write a 扶養親族_V13 instance wherever this type is declared.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlInclude(typeof(扶養親族_V13))]
	[XmlRoot(IsNullable=true)]
	[DataContractAttribute]
	[KnownType(typeof(扶養親族_V13))]
	public class 扶養親族_V12 : 扶養親族_V9
	{
		protected 扶養親族該当内容区分? _該当内容;
		protected bool _該当内容_制御 = false;
		protected decimal? _国外居住区分;

		/// <summary>
		///該当内容
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable=true, Order=0)]
		public virtual 扶養親族該当内容区分? 該当内容
		{
			get
			{
				return _該当内容;
			}
			set
			{
				// Nullable equality treats two nulls as equal, so clearing an already null value
				// raises no notification.
				if (_該当内容 == value) return;
				_該当内容 = value;
				OnPropertyChanged("該当内容");
			}
		}

		/// <summary>
		///該当内容制御
		/// </summary>
		[DataMember]
		[XmlElement(Order=1)]
		public virtual bool 該当内容_制御
		{
			get
			{
				return _該当内容_制御;
			}
			set
			{
				if (_該当内容_制御 == value) return;
				_該当内容_制御 = value;
				OnPropertyChanged("該当内容_制御");
			}
		}

		/// <summary>
		///国外居住区分
		/// </summary>
		[DataMember]
		[XmlElement(IsNullable=true, Order=2)]
		public virtual decimal? 国外居住区分
		{
			get
			{
				return _国外居住区分;
			}
			set
			{
				if (_国外居住区分 == value) return;
				_国外居住区分 = value;
				OnPropertyChanged("国外居住区分");
			}
		}
	}
}
