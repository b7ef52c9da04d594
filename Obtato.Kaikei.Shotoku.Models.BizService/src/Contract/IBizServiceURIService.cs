/*
 * WCF service contract with one operation, GetAditonalArgs, returning a string.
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
