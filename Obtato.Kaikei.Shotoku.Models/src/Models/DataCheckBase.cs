/*
 * Base class for the data-check models. It holds the notice dictionary that the checks fill, and
 * gives subclasses overridable Set and Remove helpers that add, replace or drop one entry by
 * message ID. Subclasses override Set to rewrite the text after the base has built the entry.
 */
using Obtato.Kaikei.Shotoku.Data;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// データチェック用の基底クラスです。
    /// </summary>
    public class DataCheckBase : ModelBase, IDataCheckBase
    {
        /// <summary>
        /// データチェック結果を取得または設定します。
        /// </summary>
        public IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧
        { get; set; }
        /// <summary>
        /// 指定したメッセージリストにメッセージを追加します。
        /// </summary>
        /// <param name="noticeMessageDic">メッセージリスト</param>
        /// <param name="id">メッセージID</param>
        protected virtual void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id)
        {
            // The indexer both adds and replaces, so setting the same ID twice leaves one entry.
            // The item is built from the ID and the IsFudosanKengyo flag read through
            // Container.JigyoshoAdp, so Container must be assigned before this runs.
            noticeMessageDic[id] = お知らせ項目.Message(id, Container.JigyoshoAdp.IsFudosanKengyo);
        }

        /// <summary>
        /// 指定したメッセージリストにメッセージを追加します。
        /// </summary>
        /// <param name="noticeMessageDic">メッセージリスト</param>
        /// <param name="id">メッセージID</param>
        /// <param name="links">リンク情報</param>
        protected virtual void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, お知らせリンク links)
        {
            // Works like the two-argument overload, but also passes the given link list into the
            // item it builds.
            noticeMessageDic[id] = お知らせ項目.Message(id, Container.JigyoshoAdp.IsFudosanKengyo, links);
        }

        /// <summary>
        /// 指定したメッセージリストからメッセージを削除します。
        /// </summary>
        /// <param name="noticeMessageDic">メッセージリスト</param>
        /// <param name="id">メッセージID</param>
        protected virtual void Remove(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id)
        {
            // 元からデータがない場合も、Dictionary としては問題ない
            noticeMessageDic.Remove(id);
        }
    }
}
