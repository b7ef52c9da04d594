/*
 * Serializable container holding one list of 過不足税額情報 records.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// The Obsolete attribute's error flag turns any reference to this class into a compile error.
    /// </summary>
    [DataContract]
    [System.Obsolete("他のコンテナーで代用できるため、これを使ってはいけません。", true)]
    public class KafusokuZeigakuContainerData
    {
        [DataMember]
        public List<過不足税額情報> 過不足税額List { get; set; }

        public KafusokuZeigakuContainerData()
        {
            過不足税額List = new List<過不足税額情報>();
        }
    }
}
