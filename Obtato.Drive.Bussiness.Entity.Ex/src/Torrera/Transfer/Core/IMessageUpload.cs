using System;
using System.ServiceModel;

namespace Torrera.Transfer.Core {
    /// <summary>
    /// アップロードのインターフェース
    /// </summary>
    [ServiceContract()]
    public interface IMessageUpload : IDisposable {
        /// <summary>
        /// アップロードのインターフェース
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(WrapExceptionBase))]
        StreamContainer Upload( StreamContainer message );
    }
}
