using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ライセンス情報リスト
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "licence_list", ItemName = "licence")]
    public class LicenceList : List<Licence>
    {
    }
}
