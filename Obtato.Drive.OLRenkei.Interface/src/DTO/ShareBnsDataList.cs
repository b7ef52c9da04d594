using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 共有データ情報リスト
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{ShareBnsData}" />
    [CollectionDataContract(Namespace = "", Name = "share_bns_data_list", ItemName = "share_bns_data")]
    public class ShareBnsDataList : List<ShareBnsData>
    {
       
    }
}
