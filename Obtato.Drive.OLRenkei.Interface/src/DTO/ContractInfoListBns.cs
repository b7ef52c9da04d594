using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// サービス契約情報リスト
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{ContractInfoBns}" />
    [CollectionDataContract(Namespace = "", Name = "contract_info_list", ItemName = "contract_info")]
    public class ContractInfoListBns :List<ContractInfoBns>
    {

    }
}
