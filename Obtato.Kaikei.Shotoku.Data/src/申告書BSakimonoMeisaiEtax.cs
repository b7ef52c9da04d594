/*
 * A plain serializable container with public fields and no change notification. It holds 所得区分, the
 * names for その他の経費7 to 9, a list of 申告書BSakimonoMeisaiEtaxColumn and one separate 合計列 column. The
 * constructor leaves both 列 and 合計列 null, so a caller must create them before adding columns or
 * setting amounts.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 申告書BSakimonoMeisaiEtax
    /// </summary>
    [System.Serializable(), XmlRoot]
    [System.Runtime.Serialization.DataContract()]
    public class 申告書BSakimonoMeisaiEtax
    {
        public 申告書BSakimonoMeisaiEtax()
        {
            // Starts at 雑所得用, the same start value 申告書BSakimonoMeisai uses.
            this.所得区分 = 先物取引計算明細書所得区分.雑所得用;
            this.その他の経費7項目名 = string.Empty;
            this.その他の経費8項目名 = string.Empty;
            this.その他の経費9項目名 = string.Empty;
            // 列 is a plain Collection<T> that this class never creates, so reading it right after
            // construction yields null.
            this.列 = null;
            this.合計列 = null;
        }

        /// <summary>
        /// 所得区分
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public 先物取引計算明細書所得区分 所得区分;

        /// <summary>
        /// その他の経費7項目名
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string その他の経費7項目名;

        /// <summary>
        /// その他の経費8項目名
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string その他の経費8項目名;

        /// <summary>
        /// その他の経費9項目名
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public string その他の経費9項目名;

        /// <summary>
        /// 列
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public Collection<申告書BSakimonoMeisaiEtaxColumn> 列;

        /// <summary>
        /// 合計列
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 5)]
        public 申告書BSakimonoMeisaiEtaxColumn 合計列 = null;
    }
}
