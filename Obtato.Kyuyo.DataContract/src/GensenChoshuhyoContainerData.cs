using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// Withholding-slip (源泉徴収票) data for several employees; each entry carries its 従業員ID.
    /// </summary>
    [DataContract]
    public class GensenChoshuhyoContainerData
    {
        /// <summary>
        /// Builds an empty list for instances created in code. Deserialized instances skip this
        /// constructor.
        /// </summary>
        public GensenChoshuhyoContainerData()
        {
            this.源泉徴収票情報List = new List<GensenChoshuhyoInfoData>();
        }

        [DataMember]
        public List<GensenChoshuhyoInfoData> 源泉徴収票情報List { get; set; }
    }
}
