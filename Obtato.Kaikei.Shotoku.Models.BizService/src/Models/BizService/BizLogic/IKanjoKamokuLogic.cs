using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// Reads and writes the account setting record one field name at a time. A dispatcher hands out
    /// separate front and back instances of this logic.
    /// </summary>
    public interface IKanjoKamokuLogic : IDisposable
    {
        /// <summary>
        /// 項目名を指定し、勘定科目設定DBから値を取得する。
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <returns>取得した値</returns>
        勘定科目設定 Get(string fieldName);

        /// <summary>
        /// 勘定科目設定テーブルのデータ設定
        /// </summary>
        /// <param name="data">設定する値</param>
        /// <returns>成功判定 (true:成功 false:失敗）</returns>
        bool Set(勘定科目設定 data);
    }
}
