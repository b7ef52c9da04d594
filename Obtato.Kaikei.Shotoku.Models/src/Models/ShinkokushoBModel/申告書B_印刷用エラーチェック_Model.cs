/*
 * Flags Form B in the shared form error info when any of the listed A-notices is present in the
 * notice dictionary. The flag is cleared first and then set at most once, on the first match. The
 * normal and external sum-ups behave the same way. If either dependency is null, nothing changes.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Contract;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 申告書B_印刷用エラーチェック_Model:I申告書B_データチェック_Model
    {
        #region private フィールド

        /// <summary>
        /// 帳票エラー情報
        /// </summary>
        private I帳票エラー情報 帳票エラー情報;

        /// <summary>
        /// お知らせメッセージ対象一覧
        /// </summary>
        private System.Collections.Generic.IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧;

        #endregion


        #region ctor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 申告書B_印刷用エラーチェック_Model(I帳票エラー情報 chohyoErr, IDictionary<お知らせメッセージID, お知らせ項目> messageDic)
        {
            this.帳票エラー情報 = chohyoErr;
            お知らせメッセージ一覧 = messageDic;
        }

        #endregion


        #region IDisposable メンバー

        public void Dispose()
        { }

        #endregion // IDisposable メンバー


        #region 集計時のチェック

        /// <summary>
        /// 集計時のチェックを行う
        /// </summary>
        /// <param name="data">所得税申告書</param>
        public void CheckForSumUp(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            // With no dictionary or no error info there is nothing to read or write. Any flag set
            // earlier is left as it is.
            if (お知らせメッセージ一覧 == null || 帳票エラー情報 == null)
            {
                return;
            }

            // The error notices (A) that the return's checks raise; a warning or information
            // notice does not stop the form from printing.
            お知らせメッセージID[] idarray ={
                お知らせメッセージID.A101,
                お知らせメッセージID.A102,
                お知らせメッセージID.A103,
                お知らせメッセージID.A105,
                お知らせメッセージID.A106,
                お知らせメッセージID.A107,
                お知らせメッセージID.A108,
                お知らせメッセージID.A111,
            };

            // Clearing the flag before scanning lets a return that no longer carries any listed
            // notice lose its flag.
            帳票エラー情報.Remove(Contract.Properties.Resources.帳票名_所得税申告書B);

            // Example: if only A103 is present, the loop passes A101 and A102, matches A103, sets
            // the flag and returns. A105 onward are not examined.
            foreach (var id in idarray)
            {
                if (お知らせメッセージ一覧.ContainsKey(id))
                {
                    帳票エラー情報.Set(Contract.Properties.Resources.帳票名_所得税申告書B);
                    //全て見て、１つでも見つかったら、持って終わり。
                    return;
                }
            }
        }

        /// <summary>
        /// 外部データ出のチェック
        /// </summary>
        /// <param name="data">所得税申告書</param>
        public void CheckForSumUpExternal(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            CheckForSumUp(ref data, otherData);
        }

        #endregion
    }
}
