/*
 * Adds the retirement-income spouse record to the form; it starts null until assigned.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[XmlInclude(typeof(申告書B_V13))]
	[KnownType(typeof(申告書B_V13))]
	[XmlRootAttribute(Namespace="", IsNullable=true)]
	[DataContractAttribute(Name="申告書B_V11")]
	public class 申告書B_V11 : 申告書B_V10
	{
		protected 退職所得配偶者 _退職所得配偶者情報;

		/// <summary>
		/// 退職所得配偶者情報
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=0)]
		public virtual 退職所得配偶者 退職所得配偶者情報
		{
			get {return _退職所得配偶者情報;}
			set 
			{
				// Compares references only, so assigning a different object with the same contents
				// still notifies, while reassigning the same object does not.
				if ((object)_退職所得配偶者情報 == (object)value) return;
				_退職所得配偶者情報 = value;
				OnPropertyChanged("退職所得配偶者情報");
			}
		}
	}
}
