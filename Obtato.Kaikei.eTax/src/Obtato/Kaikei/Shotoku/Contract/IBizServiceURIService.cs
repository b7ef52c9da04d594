/*
 * WCF service contract whose single operation, GetAditonalArgs, returns a string.
 */
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Contract
{
    [ServiceContract]
    public interface IBizServiceURIService
    {
        [OperationContract]
        string GetAditonalArgs();
    }
}
