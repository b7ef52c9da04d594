using System;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    /// <summary>
    /// 操作ログサービス
    /// </summary>
    [ServiceContract]
    public interface IUserLogService : IDisposable
    {
        [OperationContract]
        void Bootstrap();

        [OperationContract]
        void Shutdown();

        [OperationContract]
        void Print(string screenName, string description);
    }
}
