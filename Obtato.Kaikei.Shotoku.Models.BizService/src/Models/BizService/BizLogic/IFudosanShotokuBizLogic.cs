using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic 
{
    /// <summary>
    /// 不動産所得ビジネスロジッククラス
    /// </summary>
    public interface IFudosanShotokuBizLogic : IDisposable
    {
        /// <summary>
        /// 不動産所得を追加する
        /// </summary>
        /// <param name="rec">不動産所得レコード</param>
        bool Append(FudousanDataContract rec);
        /// <summary>
        /// 不動産所得削除
        /// </summary>
        /// <param name="id">削除したい行のID</param>
        bool Delete(int id);
        /// <summary>
        /// 合計取得
        /// </summary>
        FudousanDataContract GetTotal();
        /// <summary>
        /// 変更
        /// </summary>
        bool Modify(FudousanDataContract rec);
        /// <summary>
        /// 表示順を編集する
        /// </summary>
        bool ModifyOrder(FudousanDataContract rec);
        /// <summary>
        /// 不動産所得レコード群の取得
        /// 
        /// KeyはID　16進数なので不動産所得以外から使う際は16進数に変換すること。
        /// </summary>
        IDictionary<int, FudousanDataContract> Query();

        /// <summary>
        /// キャッシュを再取得する
        /// </summary>
        void ReloadCache();
    }
}
