/*
 * Extends 申告書BPage1_V6_0 with one flag, 本年分で差し引く繰越損失額_Bizチェック, whose setter notifies through the
 * inherited OnPropertyChanged only on a real change.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// XmlInclude and KnownType let both serializers accept a 申告書BPage1_V11 wherever this type is
    /// declared.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書BPage1_V10")]
    [XmlInclude(typeof(申告書BPage1_V11))]
    [KnownType(typeof(申告書BPage1_V11))] 
    public class 申告書BPage1_V10 : 申告書BPage1_V6_0
    {
        #region プロパティグループ

        /// <summary>
        /// Field
        /// </summary>
        protected bool 本年分で差し引く繰越損失額_BizチェックField;

        /// <summary>
        /// 本年分で差し引く繰越損失額 整合チェック 有り/無し
        /// </summary>
        [XmlIgnore]
        virtual public bool 本年分で差し引く繰越損失額_Bizチェック
        {
            get
            {
                return 本年分で差し引く繰越損失額_BizチェックField;
            }
            set
            {
                // Not serialized: it has XmlIgnore and no DataMember, so it is false after
                // loading.
                if ((本年分で差し引く繰越損失額_BizチェックField != value))
                {
                    本年分で差し引く繰越損失額_BizチェックField = value;
                    this.OnPropertyChanged("本年分で差し引く繰越損失額_Bizチェック");
                }
            }
        }
        #endregion //プロパティグループ
    }
}
