/*
 * Holds one employee's data on another salary payer for a given year. The ids are properties,
 * while the payer details and amounts are public fields, and DataMember serializes both kinds the
 * same way.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// 従たる給与情報
    /// </summary>
    [DataContract]
    public class OtherSalaryPayerData
    {
        [DataMember]
        public long EmployeeID { get; set; }

        [DataMember]
        public long NenchoNendo { get; set; }

        [DataMember]
        public string Address;
        [DataMember]
        public byte AddressDisp;
        [DataMember]
        public string Name;
        [DataMember]
        public double SalaryAmt;
        [DataMember]
        public double CollectAmt;
        [DataMember]
        public double SocialInsDeduction;
    }
}
