/*
 * Adds one nullable decimal, 雑_業務_区分, to the income section as element Order 0; it starts null,
 * and its setter calls OnPropertyChanged only when the value differs, treating two nulls as equal.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlRootAttribute]
	[DataContractAttribute]
	public class 申告書BPage1収入金額等_V11 : 申告書BPage1収入金額等_V10
	{
		protected decimal? _雑_業務_区分;

        /// <summary>
        ///雑_業務_区分
        /// </summary>
        [DataMember]
        [XmlElement(Order=0)]
        public virtual decimal? 雑_業務_区分
        {
            get
            {
                return _雑_業務_区分;
            }
            set
            {
                if (_雑_業務_区分 == value) return;
                _雑_業務_区分 = value;
                OnPropertyChanged("雑_業務_区分");
            }
        }
    }
}
