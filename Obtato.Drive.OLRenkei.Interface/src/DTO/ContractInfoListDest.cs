using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{

    /// <summary>
    /// 顧問先のサービス契約情報リスト
    /// </summary>
    /// <seealso cref="List{ContractInfoDest}" />
    [CollectionDataContract(Namespace = "", Name = "contract_info_list", ItemName = "contract_info")]
    public class ContractInfoListDest : List<ContractInfoDest>
    {

    }
}
