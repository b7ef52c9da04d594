/*
 * Adds three true/false flags to the first page of the form, each starting false and serialized in
 * the sequence 0, 1, 2 set by its XmlElement Order. A setter writes the field and calls
 * OnPropertyChanged with the property name only when the value actually changes, so assigning the
 * same value again stays silent.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[XmlRootAttribute(Namespace="", IsNullable=true)]
	[DataContractAttribute(Name="申告書BPage1_V11")]
	public class 申告書BPage1_V11 : 申告書BPage1_V10
	{
		protected bool 振替継続希望Field = false;
		protected bool 公金受取口座登録Field = false;
		protected bool 公金受取口座利用Field = false;

        [XmlElementAttribute(Order = 0)]
        [DataMember]
        public virtual bool 振替継続希望 
        {
			get
			{
				return this.振替継続希望Field;
			}
			set
			{
				if (this.振替継続希望Field == value) return;
				this.振替継続希望Field = value;
				this.OnPropertyChanged("振替継続希望");
			}
		}

        [DataMember]
        [XmlElementAttribute(Order = 1)]
        public virtual bool 公金受取口座登録
        {
			get
			{
				return this.公金受取口座登録Field;
			}
			set
			{
				if (this.公金受取口座登録Field == value) return;
				this.公金受取口座登録Field = value;
				this.OnPropertyChanged("公金受取口座登録");
			}
		}

        [DataMember]
        [XmlElementAttribute(Order = 2)]
        public virtual bool 公金受取口座利用
        {
			get
			{
				return this.公金受取口座利用Field;
			}
			set
			{
				if (this.公金受取口座利用Field == value) return;
				this.公金受取口座利用Field = value;
				this.OnPropertyChanged("公金受取口座利用");
			}
		}
	}
}
