/*
 * Carries per-employee lock flags for 給与 and 賞与 as a list, which the constructor starts empty so
 * entries can be added at once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class ロック情報Type
    {
        /// <summary>
        /// Nothing here prevents two entries with the same 従業員ID, and both flags default to false.
        /// </summary>
        [DataMember]
        public long 従業員ID { get; set; }
        [DataMember]
        public bool 給与ロック { get; set; }
        [DataMember]
        public bool 賞与ロック { get; set; }
    }

    [DataContract]
    public class LockStatusContainerData
    {
        [DataMember]
        public List<ロック情報Type> ロック情報リスト { get; set; }
        public LockStatusContainerData()
        {
            this.ロック情報リスト = new List<ロック情報Type>();
        }

    }
}
