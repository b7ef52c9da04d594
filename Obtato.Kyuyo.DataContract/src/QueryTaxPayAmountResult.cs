using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Result of asking for each employee's taxable pay: Result says whether the query succeeded,
    /// and Amount holds one amount per requested employee, in the order the IDs were given.
    /// </summary>
    [DataContract]
    public class QueryTaxPayAmountResult
    {
        public QueryTaxPayAmountResult(bool result, List<decimal> amount)
        {
            this.Result = result;
            this.Amount = amount;
        }

        [DataMember]
        public bool Result { get; set; }

        [DataMember]
        public List<decimal> Amount { get; set; }
    }
}
