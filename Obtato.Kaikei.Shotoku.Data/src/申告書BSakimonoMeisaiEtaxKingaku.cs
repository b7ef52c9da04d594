/*
 * Pairs two nullable decimals, 本書き and 外書き, as public fields with no change notification.
 */
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 先物取引計算明細書のeTax XML出力用の金額オブジェクト
    /// </summary>
    [System.Serializable(), XmlRoot]
    [System.Runtime.Serialization.DataContract()]
    public class 申告書BSakimonoMeisaiEtaxKingaku
    {
        public 申告書BSakimonoMeisaiEtaxKingaku()
        {
            // Both start null, so an untouched amount stays distinct from an explicit zero.
            this.本書き = null;
            this.外書き = null;
        }

        /// <summary>
        /// 本書き
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public decimal? 本書き;

        /// <summary>
        /// 外書き
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public decimal? 外書き;
    }
}
