using System.ServiceModel;

namespace Torrera.Transfer.Core
{
    /// <summary>
    /// The drive service as the clients see it: API calls (Execute) and the streamed upload and
    /// download, on one endpoint. Clients build channels of this contract.
    /// </summary>
    [ServiceContract()]
    public interface IServiceBase : IServiceCore, IMessageUpload, IMessageDownload
    {
    }
}
