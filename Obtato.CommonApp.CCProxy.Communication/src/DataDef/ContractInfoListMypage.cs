using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 契約状況リスト(クラウド対応)クラス
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "contract_info_list", ItemName = "contract_info")]
    public class ContractInfoListMypage : List<ContractInfoMypage>
    {
    }
}
