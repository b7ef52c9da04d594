/*
 * Wraps a list of FuyoKojoShinkokushoContainerData in one data contract so that a batch of them
 * can be serialized together.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// 扶養控除申告書コンテナのリストクラス
    /// </summary>
    [DataContract]
    public class FuyoKojoShinkokushoContainerListData
    {
        public FuyoKojoShinkokushoContainerListData()
        {
            // Starts the list empty so that callers can add entries without a null check.
            this.扶養控除申告書List = new List<FuyoKojoShinkokushoContainerData>();
        }

        [DataMember]
        public List<FuyoKojoShinkokushoContainerData> 扶養控除申告書List;
    }
}
