using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.Management.Interface.DTO
{
    /// <summary>
    /// 保有製品一覧の要求(解除時は解除する製品と現在の一覧を持つ)
    /// </summary>
    [DataContract]
    public class ReqMyProductList
    {
        [DataMember(Order = 0)]
        public string ObtatoId { get; set; }

        [DataMember(Order = 1)]
        public string UserId { get; set; }

        /// <summary>解除する製品の契約ID</summary>
        [DataMember(Order = 2)]
        public string SvcContractId { get; set; }

        [DataMember(Order = 3)]
        public List<MyProductInfo> MyProductList { get; set; }
    }

    /// <summary>
    /// 保有製品一覧
    /// </summary>
    [DataContract]
    public class ResMyProductList
    {
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        [DataMember(Order = 1)]
        public List<MyProductInfo> Collection { get; set; }
    }

    /// <summary>
    /// 保有製品
    /// </summary>
    [DataContract]
    public class MyProductInfo
    {
        [DataMember(Order = 0)]
        public string ObtatoId { get; set; }

        [DataMember(Order = 1)]
        public string UserId { get; set; }

        [DataMember(Order = 2)]
        public string SvcContractId { get; set; }

        [DataMember(Order = 3)]
        public bool IsRemoved { get; set; }
    }
}
