/*
 * Appends subtotal and grand-total rows to the income breakdown's own rows. The rows are grouped
 * by 所得の種類 in key order, each group yields a 小計 row, and one final 合計 row follows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;



namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 集計_所得の内訳書_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var 所得の内訳書 = data.Shotoku;

            SumUp所得の種類で集計する(所得の内訳書.明細);

            return SumupResult.NoError;
        }

        internal void SumUp所得の種類で集計する(ObservableCollection<申告書BShotoku明細> 明細)
        {
            // Null or empty rows add nothing, not even a 合計 row.
            if (明細 == null || 明細.Count == 0) return;

            // New rows are gathered here and appended only after grouping finishes, so the
            // collection being grouped is not changed while it is read.
            var list = new List<申告書BShotoku明細_V3_0>();

            var 所得区分単位で集計し金額のHashValueがnullでないものを抽出した結果 =明細.GroupBy(m=>m.所得の種類).OrderBy(n=>n.Key);
            decimal? 計_nullable_収入金額 = default(decimal?);
            decimal? 計_nullable_源泉徴収税額 = default(decimal?);

            foreach (var 項目一群 in 所得区分単位で集計し金額のHashValueがnullでないものを抽出した結果)
            {
                decimal? 小計_収入金額 = default(decimal?);
                decimal? 小計_源泉徴収税額 = default(decimal?);

                foreach (var 項目 in 項目一群)
                {
                    小計_収入金額 = Add(小計_収入金額, 項目.収入金額);
                    小計_源泉徴収税額 = Add(小計_源泉徴収税額, 項目.源泉徴収税額);

                }

                // The grand total is built from the group subtotals through the same Add, not by
                // reading the rows again.
                計_nullable_収入金額 = Add(計_nullable_収入金額, 小計_収入金額);
                計_nullable_源泉徴収税額 = Add(計_nullable_源泉徴収税額, 小計_源泉徴収税額);

                list.Add(new 申告書BShotoku明細_V3_0
                {
                    所得の種類 = 項目一群.Key,
                    種目 = "小計",
                    収入金額 = 小計_収入金額,
                    源泉徴収税額 = 小計_源泉徴収税額
                });
            }

            // The 合計 row leaves 所得の種類 unset and is appended after every 小計 row.
            list.Add(new 申告書BShotoku明細_V3_0
            {
                種目 = "合計",
                収入金額 = 計_nullable_収入金額,
                源泉徴収税額 = 計_nullable_源泉徴収税額
            });
            

            foreach (var m in list)
            {
                明細.Add(m);
            }
        }
    }

}
