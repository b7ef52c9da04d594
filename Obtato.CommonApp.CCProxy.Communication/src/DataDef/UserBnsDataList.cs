using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ユーザビジネスリストクラス
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "user_bns_data_list", ItemName = "user_bns_data")]
    public class UserBnsDataList  : List<UserBnsData>
    {
    }
}
