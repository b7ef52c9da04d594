/*
 * A summary row that counts over a list of employee models: everyone, those flagged as having no
 * withholding tax, and those flagged as having submitted a withholding slip. The three counts
 * start as null and are filled only by DoTotalize, which counts what the list holds at that
 * moment, so call it once the list is complete. The list passed in is kept as the same object, so
 * changes the caller makes later show up in the next DoTotalize. Both constructors mark the model
 * as a summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models
{
    /// <summary>
    /// 内訳確認（従業員別）のトータルモデル
    /// </summary>
    public class HouteiJyugyoinbetsuTotalModel : HouteiJyugyoinbetsuModel
    {
        #region フィールド

        /// <summary>
        /// 集計対象の従業員別モデル一覧
        /// </summary>
        List<HouteiJyugyoinbetsuModel> _jyugyoinbetsuModelList;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 合計人数
        /// </summary>
        public decimal? 合計人数 { get; internal set; }

        /// <summary>
        /// 源泉徴収税額なしの人数
        /// </summary>
        public decimal? 源泉徴収税額なしの人数 { get; internal set; }

        /// <summary>
        /// 源泉徴収票提出者の人数
        /// </summary>
        public decimal? 源泉徴収票提出者の人数 { get; internal set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 内訳確認（従業員別）のトータルモデルを初期化します
        /// </summary>
        public HouteiJyugyoinbetsuTotalModel()
            : base()
        {
            this._jyugyoinbetsuModelList = new List<HouteiJyugyoinbetsuModel>();
            IsSummary = true;       // サマリ状態を格納しておく
        }

        /// <summary>
        /// 内訳確認（従業員別）のトータルモデルを初期化します
        /// </summary>
        public HouteiJyugyoinbetsuTotalModel(List<HouteiJyugyoinbetsuModel> modelList)
            : this()
        {
            // With a null argument, the empty list from the parameterless constructor is kept, so
            // DoTotalize never sees null.
            if (modelList != null)
            {
                this._jyugyoinbetsuModelList = modelList;
            }
        }

        #endregion
        #region マニュアルトータライズ

        /// <summary>
        /// トータライズ処理
        /// </summary>
        internal void DoTotalize()
        {
            // With an empty list the counts are left as they are (null on a new model) instead of
            // set to zero. For three models whose Is源泉徴収税額なし is true, null and false, the total is
            // 3 and the no-withholding count is 1, because null counts as false.
            if (this._jyugyoinbetsuModelList.Count <= 0)
            {
                return;
            }

            // 合計人数
            this.合計人数 = this._jyugyoinbetsuModelList.Count;

            // 源泉徴収税額なしの人数
            this.源泉徴収税額なしの人数 = this._jyugyoinbetsuModelList.Where(model => model.Is源泉徴収税額なし ?? false).Count();

            // 源泉徴収票提出者の人数
            this.源泉徴収票提出者の人数 = this._jyugyoinbetsuModelList.Where(model => model.Is源泉徴収票提出あり).Count();
        }
        #endregion
    }
}
