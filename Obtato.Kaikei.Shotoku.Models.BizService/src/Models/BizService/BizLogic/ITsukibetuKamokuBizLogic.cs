using Obtato.Kaikei.Shotoku.Data;
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 月別売上勘定科目設定のロジッククラス
    /// </summary>
    public interface ITsukibetuKamokuBizLogic : IDisposable
    {
        /// <summary>
        /// 項目名を指定して月別売上勘定科目設定を取得する。
        /// TDBのみを参照する取得。
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <returns>月別売上勘定科目設定</returns>
        月別売上勘定科目設定 Get(string fieldName);

        /// <summary>
        /// 月別科目設定を反映する。
        /// </summary>
        /// <param name="data">月別科目設定</param>
        void Set(月別売上勘定科目設定 data);
    }
}
