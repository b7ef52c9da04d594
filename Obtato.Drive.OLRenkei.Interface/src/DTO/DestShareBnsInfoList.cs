using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 共有事業所情報リスト
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{DestShareBnsInfo}" />
    [CollectionDataContract(Namespace = "", Name = "dest_share_bns_info_list", ItemName = "dest_share_bns_info")]
    public class DestShareBnsInfoList : List<DestShareBnsInfo>
    {

    }
}
