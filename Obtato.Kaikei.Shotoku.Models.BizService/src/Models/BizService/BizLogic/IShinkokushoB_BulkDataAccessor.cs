using System;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 申告書B帳票用の一括保存、一括読み込み処理を行うインターフェイスです。
    /// </summary>
    public interface IShinkokushoB_BulkDataAccessor : IDisposable
    {
        /// <summary>
        /// 申告書B帳票のデータベース への保存を行います。
        /// </summary>
        /// <typeparam name="Type">帳票のデータ型</typeparam>
        /// <param name="start_id">申告書差異区分</param>
        /// <param name="end_id">部含区分</param>
        /// <param name="data">対象データ</param>
        /// <returns>成否</returns>
        bool データベースへの保存<Type>(int start_id, int end_id, Type data);

        /// <summary>
        /// 申告書B帳票データベース の読み込みを行います。
        /// </summary>
        /// <typeparam name="Type">帳票のデータ型</typeparam>
        /// <param name="id">対象の個人部含バージョンデータ</param>
        /// <param name="data">対象データ</param>
        /// <returns>成否</returns>
        bool データベースからの読み込み<Type>(int id, out Type data) where Type : new();

        /// <summary>
        /// Validate済みの帳票を保存する。
        /// </summary>
        /// <typeparam name="Type">対象のデータ型</typeparam>
        /// <param name="start_id">ID始点</param>
        /// <param name="end_id">ID終点</param>
        /// <param name="data">帳票データ</param>
        /// <returns>成否</returns>
        bool 帳票データの保存<Type>(int start_id, int end_id, Type data);

        /// <summary>
        /// Validate済みの帳票を読み込む。
        /// </summary>
        /// <typeparam name="Type">対象のデータ型</typeparam>
        /// <param name="id">対象ID</param>
        /// <param name="data">帳票データ</param>
        /// <returns>成否</returns>
        bool 帳票データの読み込み<Type>(int id, out Type data) where Type : new();

        /// <summary>
        /// 申告書B帳票データの削除を行います。
        /// </summary>
        /// <param name="id">対象ID</param>
        /// <returns>成否</returns>
        bool 帳票データの削除(int id);
    }
}
