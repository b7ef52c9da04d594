using System;
using System.ServiceModel;

namespace Torrera.Transfer.Core {
    /// <summary>
    /// WCFの汎用サービスクラス
    /// </summary>
    [ServiceContract()]
    public interface IServiceCore : IDisposable{
        /// <summary>
        /// サービス実行メソッド
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(WrapExceptionBase))]
        ResponseBase Execute( RequestBase container );
    }
}
