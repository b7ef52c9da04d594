using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 共有先ビジネス情報リストクラス
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "dest_share_bns_info_list", ItemName = "dest_share_bns_info")]
    public class DestShareBnsInfoList : List<DestShareBnsInfo>
    {
    }
}
