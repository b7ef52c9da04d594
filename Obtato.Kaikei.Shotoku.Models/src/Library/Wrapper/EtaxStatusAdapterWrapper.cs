/*
 * Client for the e-Tax status contract, implementing that same interface so it can stand in for
 * the service. Each member forwards to the same-named channel operation through CallService, so a
 * failure aborts the proxy and propagates to the caller.
 */
using System;
namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
	/// <summary>
	/// WCF クライアントIF
	/// </summary>
    public class EtaxStatusAdapterWrapper : AdapterWrapperBase<Contract.ServiceContract.IEtaxStatusService>, Contract.ServiceContract.IEtaxStatusService
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EtaxStatusAdapterWrapper()
            : base(ServiceEndpoint.EtaxStatusService)
        { }

        /// <summary>
        /// 提出状態の配列を取得する
        /// </summary>
        /// <returns>提出状態の配列</returns>
        public int[] QueryArray()
        {
            return CallService<int[]>(delegate(Contract.ServiceContract.IEtaxStatusService channel)
            {
                return channel.QueryArray();
            });
        }


        /// <summary>
        /// 指定した提出状態のタイムスタンプを更新する
        /// </summary>
        /// <param name="ary">提出状態</param>
        /// <param name="lastTimeStamp">最終通信日時</param>
        public void UpdateTimeStamp(int[] ary, DateTime? lastTimeStamp)
        {
            // The array and the nullable timestamp are forwarded unchanged, and a null
            // lastTimeStamp is passed through as null.
            CallService(delegate(Contract.ServiceContract.IEtaxStatusService channel)
            {
                channel.UpdateTimeStamp(ary, lastTimeStamp);
            });
        }

    }
}
