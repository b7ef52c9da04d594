/*
 * WCF service contract whose one operation returns extra startup arguments, as a single string,
 * for the Biz process.
 */
using System.ServiceModel;
using Obtato.Kaikei.Logger;
namespace Obtato.Kaikei.Shotoku.Contract {
    [ServiceContract]
    public interface IBizServiceURIService {



        /// <summary>
        /// Bizプロセスに渡す追加の起動引数を得る
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetAditonalArgs();

    }

}
