/*
 * Do-nothing implementation of the deduction-check interface. 控除額チェック returns at once, and 決算書か
 * and the notice dictionary are plain auto-properties that nothing here reads.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models
{
    public class Dummy控除額チェック_model_帳票共通 : I控除額チェック_model_帳票共通
    {
        #region メソッド
        public void 控除額チェック()
        { }
        #endregion

        #region プロパティ

        public bool 決算書か
        { get; set; }

        #endregion

        #region IDisposable メンバー

        public void Dispose()
        { }
        #endregion


        #region IDataCheckBase メンバー

        public System.Collections.Generic.IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧
        {
            get;
            set;
        }

        #endregion
    }
}
