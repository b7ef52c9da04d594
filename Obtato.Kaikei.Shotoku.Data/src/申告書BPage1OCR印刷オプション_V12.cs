/*
 * Adds one non-nullable bool, 整理欄, to the OCR print options of 申告書B page 1. It starts as false and
 * is serialized as the first element of this type.
 */
using System.Runtime.Serialization;
using System.Xml;
namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 申告書BPage1OCR印刷オプション_V12版
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書BPage1OCR印刷オプション_V12")]
    public class 申告書BPage1OCR印刷オプション_V12 : 申告書BPage1OCR印刷オプション_V2_0
    {

        #region data 整理欄OCR印刷
        /// <summary>整理欄OCR印刷</summary>
        protected bool _整理欄;

        /// <summary>整理欄OCR印刷</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        virtual public bool 整理欄
        {
            set
            {
                // Only a real flip stores the value and calls the inherited OnPropertyChanged.
                // Because the field is not nullable, unset and false are the same state.
                if((this._整理欄 != value))
                {
                    this._整理欄 = value;
                    this.OnPropertyChanged("整理欄");
                }
            }
            get
            {
                return this._整理欄;
            }
        }		
		#endregion

    }
}
