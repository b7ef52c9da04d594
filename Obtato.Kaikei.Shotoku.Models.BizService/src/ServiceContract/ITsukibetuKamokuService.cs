using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    /// <summary>
    /// 月別売上勘定科目設定サービス
    /// </summary>
    [ServiceContract]
    public interface ITsukibetuKamokuService : IDisposable
    {
        [OperationContract]
        月別売上勘定科目設定 Get(string fieldName);

        [OperationContract]
        void Set(月別売上勘定科目設定 data);
    }
}
