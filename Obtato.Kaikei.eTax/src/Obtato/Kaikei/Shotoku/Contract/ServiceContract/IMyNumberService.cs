/*
 * Disposable WCF service contract with one operation, GetMyNumberSet, that returns a MyNumberSet.
 */
using System;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
	/// <summary>マイナンバーサービスのためのサービス契約インターフェース</summary>
    [ServiceContract]
    public interface IMyNumberService : IDisposable
    {
        [OperationContract]
		MyNumberSet GetMyNumberSet();
    }
}
