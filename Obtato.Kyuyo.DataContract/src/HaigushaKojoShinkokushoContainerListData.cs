/*
 * Wraps a list of containers in one data contract so they serialize together. The constructor
 * starts the list empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class HaigushaKojoShinkokushoContainerListData
    {
        [DataMember]
        public List<HaigushaKojoShinkokushoContainerData> 配偶者控除等申告書List;

        public HaigushaKojoShinkokushoContainerListData()
        {
            this.配偶者控除等申告書List = new List<HaigushaKojoShinkokushoContainerData>();
        }
    }
}
