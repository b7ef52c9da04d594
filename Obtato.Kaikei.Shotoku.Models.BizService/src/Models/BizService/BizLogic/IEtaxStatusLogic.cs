using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// e-Tax連携 ビジネスロジック
    /// </summary>
    public interface IEtaxStatusLogic : IDisposable
    {
        /// <summary>
        /// 該当会計年度のeTaxStatusを配列で取得する
        /// </summary>
        int[] QueryArray();

        /// <summary>
        /// 行番号に対応するタイムスタンプが記入された配列を更新する
        /// </summary>
        void UpdateTimeStamp(int[] ary, DateTime? lastTimeStamp);
    }
}
