/*
 * Describes the XML reply shape for XmlSerializer. The root element corporations holds an update
 * date, a hit count, the divide number and size, and each repeated corporation element as a
 * HojinJohoResponse.
 */
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.UIModules.HojinBangoWebApi
{
    [XmlRoot(ElementName = "corporations")]
    public class ApiResponse
    {
        [XmlElement(ElementName = "lastUpdateDate")]
        public string LastUpdateDate { get; set; }

        [XmlElement(ElementName = "count")]
        public int TotalCount { get; set; }

        [XmlElement(ElementName = "divideNumber")]
        public int FragmentNo { get; set; }

        [XmlElement(ElementName = "divideSize")]
        public int FragmentCount { get; set; }

        [XmlElement(ElementName = "corporation")]
        public HojinJohoResponse[] Data { get; set; }
    }
}
