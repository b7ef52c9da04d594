using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{

    /// <summary>
    /// サービスライセンスリスト
    /// </summary>
    /// <seealso cref="List{ServiceLicence}" />
    [CollectionDataContract(Namespace = "", Name = "service_licence_list", ItemName = "service_licence")]
    public class ServiceLicenceList : List<ServiceLicence>
    {
    }
}
