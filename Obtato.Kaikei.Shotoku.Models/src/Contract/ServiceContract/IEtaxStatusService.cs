using System;
using System.ServiceModel;
using 所得税申告書のデータ = Obtato.Kaikei.Shotoku.Data.所得税申告書;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    /// <summary>
    /// 申告書データのe-tax出力状態を管理するサービスのコントラクト
    /// </summary>
    [ServiceContract]
    public interface IEtaxStatusService : IDisposable
    {
        /// <summary>
        /// データを取得する
        /// </summary>
        /// <returns>配列</returns>
        [OperationContract]
        int[] QueryArray();

        /// <summary>
        /// e-tax出力状態を更新する
        /// </summary>
        /// <param name="ary"></param>
        /// <param name="lastTimeStamp">更新対象データに含まれるe-tax出力状態更新要求日時の値</param>
        [OperationContract]
        void UpdateTimeStamp(int[] ary, DateTime? lastTimeStamp);
    }
}
