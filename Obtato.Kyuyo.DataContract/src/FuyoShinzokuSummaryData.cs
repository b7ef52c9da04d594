using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Head counts of dependants by kind, as printed on the withholding slip. The disability counts
    /// include the employee when the employee is disabled.
    /// </summary>
    [DataContract]
    public class FuyoShinzokuSummaryData
    {
        [DataMember]
        public int 年少扶養人数 { get; set; }
        [DataMember]
        public int 一般扶養人数 { get; set; }
        [DataMember]
        public int 特定扶養人数 { get; set; }
        [DataMember]
        public int 老人扶養人数 { get; set; }
        [DataMember]
        public int 同居老親等扶養人数 { get; set; }
        [DataMember]
        public int 一般障害者人数 { get; set; }
        [DataMember]
        public int 特別障害者人数 { get; set; }
        [DataMember]
        public int 同居特別障害者人数 { get; set; }
    }
}
