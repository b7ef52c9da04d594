using System;
using System.ServiceModel;

namespace Torrera.Transfer.Core {
    /// <summary>
    /// ダウンロードのインターフェース
    /// </summary>
    [ServiceContract()]
    public interface IMessageDownload : IDisposable {
        /// <summary>
        /// ダウンロードのインターフェース
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(WrapExceptionBase))]
        StreamContainer Download( MessageContainer message );
    }
}
