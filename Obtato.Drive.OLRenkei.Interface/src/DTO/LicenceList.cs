using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// ライセンスリスト
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{Licence}" />
    [CollectionDataContract(Namespace = "", Name = "licence_list", ItemName = "licence")]
    public class LicenceList : List<Licence>
    {
        
    }
}
