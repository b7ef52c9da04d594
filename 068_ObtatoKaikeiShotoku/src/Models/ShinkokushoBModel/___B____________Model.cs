using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.CommonModel;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Contract;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// Marks the B form as having print errors when any listed notice is present in the shared
    /// dictionary.
    /// </summary>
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
            if (お知らせメッセージ一覧 == null || 帳票エラー情報 == null)
            {
                return;
            }

            // Not all of these IDs are raised by checks in this file. Some, such as SBIR03101,
            // differ from the IDs used by the medical check (SBIRG03101). A duplicate entry only
            // repeats a lookup.
            お知らせメッセージID[] idarray ={
お知らせメッセージID.完成申告書,
お知らせメッセージID.SBTSG03002,
お知らせメッセージID.SBTSG03003,
お知らせメッセージID.SBIR03101,
お知らせメッセージID.SBIR03102,
お知らせメッセージID.雑損控除申告誤り,
お知らせメッセージID.SBSH03402,
お知らせメッセージID.SBTG03501,
お知らせメッセージID.SBTG03502,
お知らせメッセージID.SBTG03503,
お知らせメッセージID.SBTG03504,
お知らせメッセージID.SBSNSG03941,
お知らせメッセージID.SBKY03A01,
お知らせメッセージID.SBKY03A02,
お知らせメッセージID.SBKY03B01,
お知らせメッセージID.SBKY03B02,
お知らせメッセージID.SBKY03C01,
お知らせメッセージID.SBHJY03D01,
お知らせメッセージID.SBKK03E01,
お知らせメッセージID.SBKK03E02,

お知らせメッセージID.営業等_イズレカ入力がありません,
お知らせメッセージID.農業_イズレカ入力がありません,
お知らせメッセージID.総所得金額等_イズレカ入力がありません,
お知らせメッセージID.収入金額等計_何らかの計算エラー,

お知らせメッセージID.資産負債_核チェックAND,
お知らせメッセージID.資産負債_核チェックOR,

お知らせメッセージID.SBSH03401,
お知らせメッセージID.SBIR03103,
お知らせメッセージID.SBHJY03D02,

お知らせメッセージID.SKS027,
お知らせメッセージID.SKS028,
お知らせメッセージID.SKS029,
お知らせメッセージID.雑損控除申告誤り,
お知らせメッセージID.SBTG03505,
お知らせメッセージID.SBSNSG03942,
お知らせメッセージID.SBKK03E03,
お知らせメッセージID.SBKK03E04,
お知らせメッセージID.SBHJY03D03,
お知らせメッセージID.SBHJY03D04,
};

            // The old error state is cleared first, so a form with no matching notice ends up
            // unmarked.
            帳票エラー情報.Remove(Contract.Properties.Resources.帳票名_所得税申告書B);

            foreach (var id in idarray)
            {
                // The first match is enough, since Set is called once per form.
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
