/*
 * Adds to 地震保険料控除証明書 the 地震保険料控除額計算の採用側 choice. It is kept in an enum field that holds the enum's
 * zero value until it is set.
 */
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    ///<summary>地震保険料控除証明書データ入力用クラス</summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "地震保険料控除証明書_V12")]
    public class 地震保険料控除証明書_V12 : 地震保険料控除証明書
    {

        #region data 地震保険料控除額計算の採用側
        /// <summary>地震保険料控除額計算の採用側</summary>
        protected 地震保険料控除額計算種別 _地震保険料控除額計算の採用側;

        /// <summary> 地震保険料控除額計算の採用側</summary>
        [DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        virtual public 地震保険料控除額計算種別 地震保険料控除額計算の採用側
        {
            set 
            {
                // Only a different enum value is stored and passed to the inherited
                // OnPropertyChanged; reassigning the current value does nothing.
                if (this._地震保険料控除額計算の採用側 != value)
                {
                    this._地震保険料控除額計算の採用側 = value;
                    this.OnPropertyChanged("地震保険料控除額計算の採用側");
                }
            }
            get { return _地震保険料控除額計算の採用側; }
        }
        #endregion

    }
}
