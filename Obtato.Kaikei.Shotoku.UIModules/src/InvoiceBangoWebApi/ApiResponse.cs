/*
 * Data contract for the reply text that RequestJigyoshaJohoInner deserializes. It treats a count
 * of zero or less as no match before it reads the announcement array in Data.
 */
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    [DataContract]
    public class ApiResponse
    {
        [DataMember(Name = "lastUpdateDate")]
        public string LastUpdateDate { get; set; }

        [DataMember(Name = "count")]
        public int TotalCount { get; set; }

        [DataMember(Name = "divideNumber")]
        public int FragmentNo { get; set; }

        [DataMember(Name = "divideSize")]
        public int FragmentCount { get; set; }

        [DataMember(Name = "announcement")]
        public JigyoshaJohoResponse[] Data { get; set; }
    }
}
