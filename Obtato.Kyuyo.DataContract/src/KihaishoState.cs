using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Whether an employee's 基配所控除等申告書 has been entered, and whether the spouse is one who
    /// shares the employee's livelihood (同一生計配偶者).
    /// </summary>
    [DataContract]
    public class KihaishoState
    {
        [DataMember]
        public bool IsInput { get; set; }

        [DataMember]
        public bool IsDoitsuSeikeiMate { get; set; }
    }
}
