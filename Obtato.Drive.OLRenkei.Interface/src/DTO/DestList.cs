using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 顧問先情報リスト
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{Dest}" />
    [CollectionDataContract(Namespace = "", Name = "dest_list", ItemName = "dest")]
    public class DestList : List<Dest>
    {

    }
}
