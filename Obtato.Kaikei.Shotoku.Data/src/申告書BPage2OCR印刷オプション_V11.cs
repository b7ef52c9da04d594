/*
 * Adds two print switches for the second page, both starting true. XmlSerializer builds the object
 * before it reads any elements, so a document that lacks either element leaves that switch true
 * rather than false.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Obtato.Kaikei.Shotoku.Data
{
	[Serializable()]
	[XmlRoot(Namespace="", IsNullable=true)]
	public class 申告書BPage2OCR印刷オプション_V11 : 申告書BPage2OCR印刷オプション_V2_0
	{
        protected bool _退職所得のある配偶者親族 = true;
        protected bool _税理士名 = true;

		/// <summary>
		/// 退職所得のある配偶者親族
		/// </summary>
		[DataMember]
		[XmlElementAttribute(Order=0)]
		public virtual bool 退職所得のある配偶者親族
		{
			get {return _退職所得のある配偶者親族;}
			set
			{
				// An unchanged value returns early, so no OnPropertyChanged call is made.
				if (_退職所得のある配偶者親族 == value) return;
				_退職所得のある配偶者親族 = value;
				OnPropertyChanged("退職所得のある配偶者親族");
			}
		}

        /// <summary>
        /// 税理士名
        /// </summary>
        [DataMember]
        [XmlElementAttribute(Order = 1)]
        public virtual bool 税理士名
        {
            get { return _税理士名; }
            set
            {
                if (_税理士名 == value) return;
                _税理士名 = value;
                OnPropertyChanged("税理士名");
            }
        }
    }
}
