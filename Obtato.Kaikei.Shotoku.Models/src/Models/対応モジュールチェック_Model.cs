/*
 * Checks whether the business's fiscal year matches the year this module supports, and keeps
 * notice C401 in step with the result: set when the years differ, removed when they match. The
 * year is re-read from Container.JigyoshoAdp on every access. Set is overridden to fill the
 * message's year placeholders after the base has built the entry.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// データチェック [対応モジュールチェック] 画面のデータモデルです。
    /// </summary>
    public class 対応モジュールチェック_Model : DataCheckBase, I対応モジュールチェック_Model
    {
        /// <summary>
        /// 該当年度
        /// </summary>
        private readonly Decimal 該当年度 = Decimal.Parse(Properties.Resources.該当年度);

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public 対応モジュールチェック_Model(KessanshoAdapterContainer container)
        {
            // Container must be set here, because 年度 and the base Set both read
            // Container.JigyoshoAdp.
            Container = container;
        }
        #endregion
        #region プロパティ

        /// <summary>
        /// 年度
        /// </summary>
        private Decimal? 年度
        {
            get
            {
                this.ThrowIfDisposed();
                // Computed fresh from BOP on each read, so a change to the adapter's settings
                // shows up in the next check.
                return DateUtility.DateToSeirekiNendo(Container.JigyoshoAdp.BOP);
            }
        }
        /// <summary>
        /// 該当年度か
        /// </summary>
        private bool 該当年度か
        {
            get
            {
                this.ThrowIfDisposed();
                var nendo = 年度;
                return nendo == 該当年度;
            }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 事業所設定の年度が対応年度でない場合、お知らせメッセージを設定します。
        /// </summary>
        public void 対応モジュールチェック()
        {
            // お知らせメッセージ一覧 must be assigned before this runs, since both branches index into it. A
            // null 年度 counts as a mismatch here.
            if (該当年度か == false)
                Set(お知らせメッセージ一覧, お知らせメッセージID.C401);
            else
                Remove(お知らせメッセージ一覧, お知らせメッセージID.C401);
        }
        #endregion

        #region 文字列置換え
        /// <summary>
        /// 指定したメッセージリストにメッセージを追加します。
        /// </summary>
        /// <param name="noticeMessageDic">メッセージリスト</param>
        /// <param name="id">メッセージID</param>
        protected override void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id)
        {
            base.Set(noticeMessageDic, id);
            // Placeholders: {0} is January 1 of 年度, {1} is December 31 of the supported year, {2}
            // is December 31 of 年度. When 年度 is null the message is left unformatted.
            var nendo = 年度;
            if (nendo == null)
                return;
            // Format overwrites the entry's text in place. This is safe only because base.Set
            // rebuilds the entry first on every call, so text is never formatted twice.
            noticeMessageDic[id].内容 = string.Format(noticeMessageDic[id].内容,
                                                      Obtato.Kaikei.Shotoku.Library.Environment.ToWarekiNendoString(new DateTime((int)(nendo.Value), 1, 1), false, true),
                                                      Obtato.Kaikei.Shotoku.Library.Environment.ToWarekiNendoString(new DateTime((int)(該当年度), 12, 31), true, false),
                                                      Obtato.Kaikei.Shotoku.Library.Environment.ToWarekiNendoString(new DateTime((int)(nendo.Value), 12, 31), true, false));
        }
        #endregion
    }


}
