using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obtato.Kaikei.ShohizeiExport
{
    /// <summary>
    /// 消費税精算書.xmlのInputデータを構成する情報
    /// </summary>
    public class ObtatoKaikeiShohizeiConfig
    {
        /// <summary>
        /// 事業所名
        /// </summary>
        public string JigyoshoMei { get; set; }
        /// <summary>
        /// XMLファイル名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 年度情報のリスト
        /// </summary>
        [XmlElement("")]
        public List<NendoInfo> NendoInfo { get; set; }
        /// <summary>
        /// XMLシリアライズが除外するプロパティ：事業所GUID
        /// </summary>
        [XmlIgnore]
        public string JigyoshoGuid { get; set; }
        /// <summary>
        /// XMLシリアライズが除外するプロパティ：事業所名のHEX
        /// </summary>
        [XmlIgnore]
        public string JigyoshoMeiHex { get; set; }
    }

    /// <summary>
    /// 年度情報リストの個別年度情報を構成する情報
    /// </summary>
    public class NendoInfo
    {
        /// <summary>
        /// 年度ID
        /// </summary>
        public string NendoId { get; set; }
        /// <summary>
        /// 期首
        /// </summary>
        public string Kishu { get; set; }
        /// <summary>
        /// 期末
        /// </summary>
        public string Kimatsu { get; set; }
        /// <summary>
        /// 事業者区分
        /// </summary>
        public string Jigyoshakubun { get; set; }
        /// <summary>
        ///  課税方式
        /// </summary>
        public string KazeiHoshiki { get; set; }
        /// <summary>
        /// 簡易課税事業区分
        /// </summary>
        public string KanikazeiJigyoKubun { get; set; }
        /// <summary>
        /// 経理方式
        /// </summary>
        public string KeiriHoshiki { get; set; }
        /// <summary>
        /// たな卸し資産
        /// </summary>
        public string TanaoroshiShisan { get; set; }
        /// <summary>
        /// 平準化5%
        /// </summary>
        public string Heiyo5Per { get; set; }
        /// <summary>
        /// 平準化8%
        /// </summary>
        public string Heiyo8Per { get; set; }
        /// <summary>
        /// 課税期間開始日
        /// </summary>
        public string KazeiKikanKaishibi { get; set; }
    }
}
