namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    using System;
    using System.Collections.Generic;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 不動産所得アダプタのインタフェース
    /// </summary>
    public interface IFudosanShotokuAdapterWrapper : IDisposable
    {
        /// <summary>
        /// 不動産データを取得する。
        /// </summary>
        /// <returns>データ辞書</returns>
        IDictionary<int, FudousanDataContract> QueryDic();

        /// <summary>
        /// 不動産を取得する。
        /// </summary>
        /// <returns>データ</returns>
        FudousanDataContract[] Query();

        /// <summary>
        /// 不動産を修正する。
        /// </summary>
        /// <param name="rec">対象データ</param>
        /// <returns>true - 修正に成功した。false - 修正に失敗した。</returns>
        bool Modify(FudousanDataContract rec);

        /// <summary>
        /// 不動産を追加する。
        /// </summary>
        /// <param name="rec">対象データ</param>
        /// <returns>true - 追加に成功した。false - 追加に失敗した。</returns>
        bool Append(FudousanDataContract rec);

        /// <summary>
        /// 不動産を削除する。
        /// </summary>
        /// <param name="id">対象ID</param>
        /// <returns>true - 削除に成功した。false - 削除に失敗した。</returns>
        bool Delete(int id);

        /// <summary>
        /// 不動産の表示順序を更新する。
        /// </summary>
        /// <param name="rec">対象データ</param>
        /// <returns>true - 修正に成功した。false - 修正に失敗した。</returns>
        bool ModifyOrder(FudousanDataContract rec);

        /// <summary>
        /// キャッシュをリロードする。
        /// </summary>
        void ReloadCache();

        /// <summary>
        /// 合計行を取得する。
        /// </summary>
        /// <returns>合計行</returns>
        FudousanDataContract GetTotal();
    }
}
