/*
 * Pairs an employee ID with the tax-exempt commuting allowance difference, which NenchoSummaryData
 * also carries.
 */
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class TaxExemptionCarfareData
    {
        [DataMember]
        public long 従業員ID { get; set; }

        [DataMember]
        public decimal 非課税となる通勤手当の差額 { get; set; }
    }
}
