using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 機能追加リスト
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{AddFunc}" />
    [CollectionDataContract(Namespace = "", Name = "add_func_list", ItemName = "add_func")]
    public class AddFuncList : List<AddFunc>
    {

    }
}
