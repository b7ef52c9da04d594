/*
 * Runs on each sum-up. It removes notices B330 and B331, then adds back at most one of them, based
 * on the warning stored on the return's medical expense section. When a notice is added, it also
 * gets a link to the medical deduction field on the first table.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 申告書B_医療費控除区分チェック_Model : I申告書B_データチェック_Model
    {
        #region private フィールド

        /// <summary>
        /// お知らせメッセージ対象一覧
        /// </summary>
        private System.Collections.Generic.IDictionary<お知らせメッセージID, お知らせ項目> _お知らせメッセージ一覧;

        #endregion

        #region ctor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="messageDic"></param>
        public 申告書B_医療費控除区分チェック_Model(IDictionary<お知らせメッセージID, お知らせ項目> messageDic)
        {
            _お知らせメッセージ一覧 = messageDic;
        }

        #endregion

        #region 集計時のチェック

        /// <summary>
        /// 集計時のチェック
        /// </summary>
        /// <param name="data"></param>
        public void CheckForSumUp(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            // Converts Form B to V20 and its medical section to V7.0. data.申告書B is used here
            // without a null test.
            申告書BIryouhi_V7_0 iryo = data.申告書B.AsV20().Iryouhi.AsV70();
            // Both notices are removed before the check. A notice from an earlier run cannot
            // linger, and the Add below never meets an existing key.
            _お知らせメッセージ一覧.Remove(お知らせメッセージID.B330);
            _お知らせメッセージ一覧.Remove(お知らせメッセージID.B331);

            // Zero stands for "no notice". It stays zero when the warning is neither of the two
            // values tested below.
            お知らせメッセージID id = 0;

            if (iryo.Warning == 医療費控除に関する警告.セルフメディケーションの方がお得)
            {
                id = お知らせメッセージID.B330;
            }
            else if (iryo.Warning == 医療費控除に関する警告.通常の医療費控除の方がお得)
            {
                id = お知らせメッセージID.B331;
            }

            if (id != 0)
            {
                _お知らせメッセージ一覧.Add(id, お知らせ項目.Message(id));

                お知らせリンク.LinkItem li = new お知らせリンク.LinkItem();
                li.帳票 = BOOT_MODULE.SHINKOKU;
                li.page = ERR_PAGE.SHOTOKU231;
                li.name = Resources.発生場所_第一表_所得から差し引かれる金額_医療費控除;

                // The link points the notice at page SHOTOKU231, under the medical deduction
                // location name.
                _お知らせメッセージ一覧[id].発生場所.Add(li);
            }
        }

        /// <summary>
        /// 集計時のチェックを行う
        /// </summary>
        /// <param name="data"></param>
        public void CheckForSumUpExternal(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            // The external path does exactly the same work as a normal sum-up.
            CheckForSumUp(ref data, otherData);
        }

        #endregion


        #region IDisposable メンバー

        public void Dispose()
        { }

        #endregion // IDisposable メンバー
    }
}
