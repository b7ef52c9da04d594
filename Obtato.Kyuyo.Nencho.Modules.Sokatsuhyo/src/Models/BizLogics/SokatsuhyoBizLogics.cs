/*
 * Holds the static calculation and input-limit rules for the rows of the 総括表 data screen. Each
 * detail row gets its 合計数 and 特別徴収数 from its own counts, and its 開始月 and 終了月 are kept in order by
 * moving the other month when one is edited. The total row is filled by summing the detail rows in
 * its modelList. The 普通徴収 counts are capped against the row's other counts and floored at zero.
 * All arithmetic uses nullable decimals, so a null operand makes a sum null and makes a comparison
 * false, which skips the limit.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models.BizLogics
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 総括表データ画面用ビジネスロジックメソッドクラス
    /// </summary>
    public class SokatsuhyoBizLogics
    {
        #region 総括表データ明細の入力制限

        /// <summary>
        /// 合計数の計算処理を行います。
        /// </summary>
        /// <param name="model">総括表データModel</param>
        /// <returns><c>NUllable<decimal></c>計算した結果。</returns>
        public static decimal? Calculate合計数(SokatsuhyoModel model)
        {
            // Example: 在職者数 3, 退職者数 1, その他の数 2 gives 6; a null in any term gives null.
            return (model.在職者数 + model.退職者数) + model.その他の数;
        }

        /// <summary>
        /// 提出市区町村数を取得
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int Get提出市区町村数(List<SokatsuhyoModel> list)
        {
            // Counts municipalities actually submitted to: the total row is excluded, and so is
            // any row whose 合計数 is zero.
            return list.Count(m => !m.IsTotalModel && m.合計数 != default(decimal));
        }

        /// <summary>
        /// 項目「開始月」の入力制限を行います。
        /// </summary>
        /// <param name="model">総給与支払報告書の送付市区町村数並びに従業員数等の明細データを提供するModelです。</param>
        public static void Validate開始月の入力制限(SokatsuhyoModel model)
        {
            // Skips the limit while the model is loading, so stored months are not rewritten
            // partway through initialization.
            if (model.IsInInitializing)
            {
                return;
            }
            // Example: 開始月 set to 5 while 終了月 is 3 pulls 終了月 up to 5.
            if (model.開始月 > model.終了月)
            {
                model.終了月 = model.開始月;
            }
        }

        /// <summary>
        /// 項目「終了月」の入力制限を行います。
        /// </summary>
        /// <param name="model">総給与支払報告書の送付市区町村数並びに従業員数等の明細データを提供するModelです。</param>
        public static void Validate終了月の入力制限(SokatsuhyoModel model)
        {
            if (model.IsInInitializing)
            {
                return;
            }
            // Example: 終了月 set to 2 while 開始月 is 4 pulls 開始月 down to 2.
            if (model.開始月 > model.終了月)
            {
                model.開始月 = model.終了月;
            }
        }
        #endregion
        #region 総括表データ 合計行の明細の入力制限
        /// <summary>
        /// 合計行の計算
        /// </summary>
        public static void Calculate合計行(SokatsuhyoTotalModel totalModel)
        {
            if (totalModel.modelList == null)
            {
                return;
            }

            var SokatsuhyoModelList = totalModel.modelList.Where(model => !model.IsTotalModel);


            // With no detail rows, the totals keep their previous values rather than being reset
            // to zero.
            if (SokatsuhyoModelList.ToList().Count == 0)
            {
                return;
            }

            // The query from above is deferred, so each Sum enumerates modelList again.
            totalModel.在職者数 = SokatsuhyoModelList.Sum(model => model.在職者数);
            totalModel.退職者数 = SokatsuhyoModelList.Sum(model => model.退職者数);
            totalModel.その他の数 = SokatsuhyoModelList.Sum(model => model.その他の数);
            totalModel.合計数 = SokatsuhyoModelList.Sum(model => model.合計数);
            totalModel.特別徴収数 = SokatsuhyoModelList.Sum(model => model.特別徴収数);
            totalModel.普通徴収退職者数 = SokatsuhyoModelList.Sum(model => model.普通徴収退職者数);
            totalModel.普通徴収退職者除く数 = SokatsuhyoModelList.Sum(model => model.普通徴収退職者除く数);
        }
        #endregion

        #region 総括表データ 自動計算
        /// <summary>
        /// 特別徴収数の計算処理を行います。
        /// </summary>
        /// <param name="model">総括表データModel</param>
        /// <returns><c>NUllable<decimal></c>計算した結果。</returns>
        public static decimal? Calculate特別徴収数(SokatsuhyoModel model)
        {
            // Example: 10 + 2 + 1 − 2 − 3 = 8, where 2 is 普通徴収退職者数 and 3 is 普通徴収退職者除く数.
            return ((((model.在職者数 + model.退職者数) + model.その他の数) - model.普通徴収退職者数) - model.普通徴収退職者除く数);
        }
        #endregion

        #region 総括表データ明細の入力制限

        /// <summary>
        /// 項目「普通徴収退職者人員」の入力制限を行います。
        /// </summary>
        /// <param name="普通徴収退職者数"> 「普通徴収退職者人員」の値</param>
        /// <param name="model">総括表データModel</param>
        /// <returns>補正した「普通徴収退職者人員」の値。</returns>
        public static decimal? Validate普通徴収退職者人員の入力制限(decimal? 普通徴収退職者数, SokatsuhyoModel model)
        {
            decimal? blankInformation = 普通徴収退職者数;
            // Caps the value at 退職者数: input 5 with 退職者数 3 gives 3.
            if (普通徴収退職者数 > model.退職者数)
            {
                blankInformation = model.退職者数;
            }
            // A negative value becomes 0; a null input is returned as null.
            if (blankInformation < default(decimal))
            {
                return default(decimal);
            }

            return blankInformation;
        }

        /// <summary>
        /// 項目「普通徴収退職者除く人員」の入力制限を行います。
        /// </summary>
        /// <param name="普通徴収退職者除く数">「普通徴収退職者除く人員」の入力値</param>
        /// <param name="model">総括表データModel</param>
        /// <returns>補正した「普通徴収退職者除く人員」の値。</returns>
        public static decimal? Validate普通徴収退職者除く人員の入力制限(decimal? 普通徴収退職者除く数, SokatsuhyoModel model)
        {
            decimal? blankInformation = 普通徴収退職者除く数;

            // Caps the value at 在職者数 + その他の数: input 9 with 5 and 2 gives 7.
            if (普通徴収退職者除く数 > (model.在職者数 + model.その他の数))
            {
                blankInformation = (model.在職者数 + model.その他の数);
            }
            if (blankInformation < default(decimal))
            {
                return default(decimal);
            }

            return blankInformation;
        }
        #endregion
    }
}
