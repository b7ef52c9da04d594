/*
 * Holds one output column of the 明細: scalar 種類, 決済年月日 and 決済の方法, plus thirteen amount fields. Each
 * amount field is a 申告書BSakimonoMeisaiEtaxKingaku pairing a 本書き and a 外書き value. Unlike
 * 申告書BSakimonoMeisai, each field holds a single value rather than a list. The constructor gives
 * every amount field its own empty object, so callers can set 数量.本書き directly. All members are
 * public fields with no change notification.
 */
using System;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 先物取引計算明細書のeTax XML出力用の列オブジェクト
    /// </summary>
    [System.Serializable(), XmlRoot]
    [System.Runtime.Serialization.DataContract()]
    public class 申告書BSakimonoMeisaiEtaxColumn
    {
        /// <summary>
        /// Field initializers such as 数量 = null run before this body, which then replaces them, so
        /// a constructed column has 13 non-null amount objects and those = null initializers have
        /// no lasting effect. DataContractSerializer skips both constructors and initializers, so
        /// after loading through it, any amount absent from the data is null.
        /// </summary>
        public 申告書BSakimonoMeisaiEtaxColumn()
        {
            // Serialized first (Order 0) and set to 0; nothing in this class changes it
            // afterwards.
            this._データ保持用 = 0;
            // 種類 and 決済の方法 start as string.Empty, while 決済年月日 starts null.
            this.種類 = string.Empty;
            this.決済年月日 = null;
            // Each amount gets its own instance; if two fields shared one object, writing through
            // one would change the other.
            this.数量 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.決済の方法 = string.Empty;
            this.差金等決済に係る利益又は損失の額 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.譲渡による収入金額 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.その他の収入 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.総収入金額_計 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.手数料等 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.項目2に係る取得費 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.その他の経費7 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.その他の経費8 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.その他の経費9 = new 申告書BSakimonoMeisaiEtaxKingaku();
            // The total fields are created empty like the inputs; no value is computed in this
            // class.
            this.その他の経費_小計 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.必要経費等_計 = new 申告書BSakimonoMeisaiEtaxKingaku();
            this.所得金額 = new 申告書BSakimonoMeisaiEtaxKingaku();
        }

        /// <summary>
        /// データ保持用
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public int _データ保持用;

        /// <summary>
        /// 種類
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string 種類;

        /// <summary>
        /// 決済年月日
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public DateTime? 決済年月日;

        /// <summary>
        /// 数量
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public 申告書BSakimonoMeisaiEtaxKingaku 数量 = null;

        /// <summary>
        /// 決済の方法
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public string 決済の方法 = string.Empty;

        /// <summary>
        /// 差金等決済に係る利益又は損失の額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 5)]
        public 申告書BSakimonoMeisaiEtaxKingaku 差金等決済に係る利益又は損失の額 = null;

        /// <summary>
        /// 譲渡による収入金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 6)]
        public 申告書BSakimonoMeisaiEtaxKingaku 譲渡による収入金額 = null;

        /// <summary>
        /// その他の収入
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 7)]
        public 申告書BSakimonoMeisaiEtaxKingaku その他の収入 = null;

        /// <summary>
        /// 総収入金額_計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 8)]
        public 申告書BSakimonoMeisaiEtaxKingaku 総収入金額_計 = null;

        /// <summary>
        /// 手数料等
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 9)]
        public 申告書BSakimonoMeisaiEtaxKingaku 手数料等 = null;

        /// <summary>
        /// 項目2に係る取得費
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 10)]
        public 申告書BSakimonoMeisaiEtaxKingaku 項目2に係る取得費 = null;

        /// <summary>
        /// その他の経費7
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 11)]
        public 申告書BSakimonoMeisaiEtaxKingaku その他の経費7 = null;

        /// <summary>
        /// その他の経費8
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 12)]
        public 申告書BSakimonoMeisaiEtaxKingaku その他の経費8 = null;

        /// <summary>
        /// その他の経費9
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 13)]
        public 申告書BSakimonoMeisaiEtaxKingaku その他の経費9 = null;

        /// <summary>
        /// その他の経費_小計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 14)]
        public 申告書BSakimonoMeisaiEtaxKingaku その他の経費_小計 = null;

        /// <summary>
        /// 必要経費等_計
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 15)]
        public 申告書BSakimonoMeisaiEtaxKingaku 必要経費等_計 = null;

        /// <summary>
        /// 所得金額
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        [System.Xml.Serialization.XmlElement(Order = 16)]
        public 申告書BSakimonoMeisaiEtaxKingaku 所得金額 = null;
    }
}
