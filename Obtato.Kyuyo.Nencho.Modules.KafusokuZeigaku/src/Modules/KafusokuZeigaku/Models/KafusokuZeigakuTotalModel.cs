/*
 * The total row appended to the list. Its constructor names the row 合計 with an empty settlement
 * method, and the list constructor sums the four amount columns over the given rows. IsTotalModel
 * returns true so that EmployeeCount can leave the row out.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models
{
    /// <summary>
    /// 過不足集計表に表示する「合計」情報を保持するクラス
    /// </summary>
    public class KafusokuZeigakuTotalModel : KafusokuZeigakuModel
    {
        /// <summary>
        /// パラメーター無しのコンストラクタ
        /// </summary>
        public KafusokuZeigakuTotalModel() : base()
        {
            this._氏名 = "合計";
            this._精算方法 = String.Empty;
        }

        /// <summary>
        /// パラメーター付きのコンストラクタ
        /// </summary>
        /// <param name="modelList"></param>
        public KafusokuZeigakuTotalModel(List<KafusokuZeigakuModel> modelList) : this()
        {
            //総計額の計算
            CalculateTotalValues(modelList);
        }

        /// <summary>
        /// このモデルが、合計モデルか否か
        /// </summary>
        public override bool IsTotalModel
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 各々のモデルから、総計情報を求める
        /// </summary>
        /// <param name="models">KafusokuZeigakuModel</param>
        private void CalculateTotalValues(List<KafusokuZeigakuModel> models)
        {
            // For a null or empty list, all four amounts stay null.
            if (models != null && models.Count > 0)
            {
                // Sum over decimal? skips null entries and gives 0 when every entry is null; rows
                // with 20000, null and 5000 total 25000.
                this._過納税額 = models.Sum(model => model.過納税額);
                this._確定年税額 = models.Sum(model => model.確定年税額);
                this._徴収済み税額 = models.Sum(model => model.徴収済み税額);
                this._不足税額 = models.Sum(model => model.不足税額);
            }
        }
    }
}
