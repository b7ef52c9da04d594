/*
 * Checks the blue-return special deduction amounts, but only on the external sum-up; a normal
 * sum-up does nothing. otherData reports validity for the first table as its return value and for
 * the second as an out value. Each result then sets or clears its notice (A102 or A103) and sets
 * the matching Biz check flag on page 1 or page 2.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 申告書B_控除額チェック_Model : I申告書B_データチェック_Model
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
        public 申告書B_控除額チェック_Model(IDictionary<お知らせメッセージID, お知らせ項目> messageDic)
        {
            _お知らせメッセージ一覧 = messageDic;
        }

        #endregion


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
            //特に行なわない。
        }

        /// <summary>
        /// 集計時のチェックを行う
        /// </summary>
        /// <param name="data"></param>
        public void CheckForSumUpExternal(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            // Only data and the dictionary are tested; data.申告書B is used below without a null
            // test.
            if (data == null
                || _お知らせメッセージ一覧 == null)
            {
                return;
            }

            // Both default to valid. With null otherData, both notices are removed and both Biz
            // check flags are set to false.
            bool seisho = true;
            bool sennin = true;

            if (otherData != null)
            {
                seisho = otherData.IsValid青色申告特別控除額(out sennin);
            }

            //青色申告特別
            SetMessage(seisho, お知らせメッセージID.A102, otherData);

            // The page 1 flag is always the opposite of seisho.
            if (seisho)
            {
                data.申告書B.Page1.その他.青色申告特別控除額_Bizチェック = false;
            }
            else
            {
                data.申告書B.Page1.その他.青色申告特別控除額_Bizチェック = true;
            }

            //青色申告特別(専従者)
            SetMessage(sennin, お知らせメッセージID.A103, otherData);
            // The page 2 flag is always the opposite of sennin.
            if (sennin)
            {
                data.申告書B.Page2Main.事業税_青色申告特別控除額_Bizチェック = false;
            }
            else
            {
                data.申告書B.Page2Main.事業税_青色申告特別控除額_Bizチェック = true;
            }
        }

        /// <summary>
        /// A valid result removes the notice. An invalid one writes a fresh message, fills in its
        /// text and attaches a link for A102 or A103 only.
        /// </summary>
        private void SetMessage(bool isValid, お知らせメッセージID id, 外部データ_Model_Base otherData)
        {
            if (isValid)
            {
                _お知らせメッセージ一覧.Remove(id);
            }
            else
            {
                string 申告区分 = string.Empty;
                // Chooses the label by 申告区分. A null otherData or 青申 gives "青色申告特別"; any other
                // value gives "専従者".
                if (otherData == null || otherData.申告区分 == 申告書B申告区分.青申)
                {
                    //Bのみ
                    申告区分 = "青色申告特別";
                }
                else
                {
                    //R
                    申告区分 = "専従者";
                }
                // Assigning by indexer overwrites an entry left from an earlier run, where Add
                // would hit the existing key.
                _お知らせメッセージ一覧[id] = お知らせ項目.Message(id);
                // string.Format puts the label into the placeholder in the message text.
                _お知らせメッセージ一覧[id].内容 = string.Format(_お知らせメッセージ一覧[id].内容, 申告区分);

                お知らせリンク.LinkItem li = new お知らせリンク.LinkItem();
                li.帳票 = BOOT_MODULE.SHINKOKU;

                // A102 links to page SHOTOKU231 on the first table, and A103 to SHOTOKU232 on the
                // second. For any other id the link is built but never added.
                if (id == お知らせメッセージID.A102)
                {
                    //青色申告特別
                    li.page = ERR_PAGE.SHOTOKU231;
                    li.name = Resources.発生場所_第一表_青色申告特別控除額;

                    _お知らせメッセージ一覧[id].発生場所.Add(li);
                }
                else if (id == お知らせメッセージID.A103)
                {
                    //青色申告特別
                    li.page = ERR_PAGE.SHOTOKU232;
                    li.name = Resources.発生場所_第二表_青色申告特別控除額;

                    _お知らせメッセージ一覧[id].発生場所.Add(li);
                }
            }
        }

        #endregion

    }
}
