/*
 * Runs ledger checks through a shared external checker: journal approval for past and current
 * periods, compound accounts, unconfirmed accounts, balance, category and restricted entries. When
 * every transfer-related field on Form B is editable, it removes notice A101 and skips the checks.
 * A flag stops a normal sum-up from repeating the checks after they have run once. The external
 * sum-up always runs them unless that skip applies.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 申告書B_外部データチェック_Model : I申告書B_データチェック_Model
    {
        #region private フィールド

        /// <summary>
        /// The shared checker. Both entry points do nothing while it is null.
        /// </summary>
        Iデータチェック_Model_外部共通 _外部データチェック;
        //入力チェックで該当した項目に変更があれば、チェックを実行する。
        bool _isNeedCheck;

        #endregion


        public 申告書B_外部データチェック_Model(Iデータチェック_Model_外部共通 otherDataCheck)
        {
            _外部データチェック = otherDataCheck;
            // Starts true so the first sum-up runs the checks.
            _isNeedCheck = true;
        }


        #region IDisposable メンバー

        public void Dispose()
        { }

        #endregion // IDisposable メンバー


        #region 集計用のチェック

        /// <summary>
        /// 集計時のチェック
        /// </summary>
        /// <param name="data"></param>
        public void CheckForSumUp(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            if (_外部データチェック != null && data.申告書B != null)
            {
                // false: a normal sum-up, which runs the checks only while _isNeedCheck is true.
                外部データチェック(data.申告書B.AsV20(), false);
            }
        }

        /// <summary>
        /// 外部データ用
        /// </summary>
        /// <param name="data"></param>
        public void CheckForSumUpExternal(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            if (_外部データチェック != null && data.申告書B != null)
            {
                // true: forces the checks even when _isNeedCheck is false.
                外部データチェック(data.申告書B.AsV20(), true);
            }
        }

        #endregion


        #region private

        /// <summary>
        /// Returns true only when all six listed edit flags are true. The liability interest flag
        /// is also required, but only when its control flag is set.
        /// </summary>
        private bool is転記チェック全ON(申告書B data)
        {
            #region 13(*)の入力チェックは職員とBの入力チェック/19の入力チェック

            if (!data.Page1.収入金額等.事業_営業等_ア_編集)
            {
                return false;
            }
            if (!data.Page1.収入金額等.事業_農業_イ_編集)
            {
                return false;
            }
            if (!data.Page1.所得金額.事業_営業等_01_編集)
            {
                return false;
            }
            if (!data.Page1.所得金額.事業_農業_02_編集)
            {
                return false;
            }

            if (!data.申告書B_ダイアログ.不動産所得.収入金額_編集)
            {
                return false;
            }
            if (!data.申告書B_ダイアログ.不動産所得.所得金額_編集)
            {
                return false;
            }
            if (data.申告書B_ダイアログ.不動産所得.負債利子額_制御)
            {
                //これも完成書B転記のみ編集不可
                if (!data.申告書B_ダイアログ.不動産所得.負債利子額_編集)
                {
                    return false;
                }
            }
            #endregion

            return true;
        }

        private void 外部データチェック(申告書B data, bool isExternal)
        {
            if (_外部データチェック == null)
            {
                return;
            }

            //完成申告書Bの転記をいずれもしていないこと。
            if (is転記チェック全ON(data))
            {
                // Clears A101 and re-arms the flag, so the next time some of these fields are not
                // editable, the checks run again.
                _外部データチェック.お知らせメッセージ一覧.Remove(お知らせメッセージID.A101);
                //Bの入力チェック項目を全て満たした場合はにダイアログで入力された値もチェックに含める
                _isNeedCheck = true;
                return;
            }

            // Example: a first normal call runs the checks and clears the flag. A second normal
            // call skips them. An external call runs them again.
            if (_isNeedCheck || isExternal)
            {
                // Sets the checker's 決算書か flag to false before the seven checks run in this order.
                _外部データチェック.決算書か = false;
                _外部データチェック.前期以前の仕訳承認チェック();
                _外部データチェック.今期の仕訳承認チェック();
                _外部データチェック.複合科目のチェック();
                _外部データチェック.未確定勘定科目のチェック();
                _外部データチェック.科目残高バランスのチェック();
                _外部データチェック.科目区分のチェック();
                _外部データチェック.利用制限仕訳のチェック();
                _isNeedCheck = false;
            }
        }

        #endregion

    }
}
