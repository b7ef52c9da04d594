using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 共有ビジネス情報リストクラス
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "share_bns_data_list", ItemName = "share_bns_data")]
    public class ShareBnsDataList : List<ShareBnsData>
    {
    }
}
