/*
 * Do-nothing implementation of the same interface as 対応モジュールチェック_Model. The check leaves the
 * notice dictionary untouched, and disposal frees nothing.
 */
using Obtato.Kaikei.Shotoku.Data;
using System.Collections.Generic;


namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// データチェック [対応モジュールチェック] 画面のダミーデータモデルです。
    /// </summary>
    public class Dummy対応モジュールチェック_Model : I対応モジュールチェック_Model
    {
        #region 公開メソッド
        /// <summary>
        /// 対応モジュールチェックを行います。ダミーのため何もしません。
        /// </summary>
        public void 対応モジュールチェック()
        {
        }
        #endregion
        /// <summary>
        /// データチェック結果を取得または設定します。
        /// </summary>
        public IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧
        { get; set; }

        #region IDisposable メンバー

        /// <summary>
        /// Nothing is held, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }

}
