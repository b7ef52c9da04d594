/*
 * Adds an IsBlank flag to the income rows, true for each new row; XmlIgnore and the lack of a
 * DataMember keep it out of both serialized forms.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlRootAttribute(IsNullable=true)]
	[DataContractAttribute]
	public class 申告書BPage2譲渡一時所得_V11 : 申告書BPage2譲渡一時所得_V9
	{
		protected bool _isBlank = true;

		[XmlIgnore()]
		public bool IsBlank
		{
			get
			{
				return _isBlank;
			}
			set
			{
				if (_isBlank == value) return;
				_isBlank = value;
				OnPropertyChanged("IsBlank");
			}
		}
	}
}
