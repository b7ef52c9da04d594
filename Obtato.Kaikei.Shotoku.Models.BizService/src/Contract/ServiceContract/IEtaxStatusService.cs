/*
 * Service contract for e-filing status: one operation returns an int array, the other sends such
 * an array back with a timestamp.
 */
using System;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    /// <summary>
    /// 電子申告の状態を扱うサービス
    /// </summary>
    [ServiceContract]
    public interface IEtaxStatusService : IDisposable
    {
        [OperationContract]
        int[] QueryArray();

        /// <summary>
        /// lastTimeStamp is nullable, so a call may pass the array without any timestamp.
        /// </summary>
        [OperationContract]
        void UpdateTimeStamp(int[] ary, DateTime? lastTimeStamp);
    }
}
