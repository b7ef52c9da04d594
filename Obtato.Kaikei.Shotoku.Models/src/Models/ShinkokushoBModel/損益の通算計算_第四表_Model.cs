/*
 * Runs the loss-offsetting computation for the fourth sheet on page 1 of the return, in five
 * stages. It seeds the pre-offset columns, runs three offset passes, then writes the final
 * loss-or-income columns and their total. Each stage writes per-column values and Temporary_Group
 * totals onto the shared page object, and the next stage reads them. The stages must therefore run
 * in the order SumUp calls them. Within a pass, pairwise Shinkoku4TuusanCommon results are chained
 * so that one call's remainder becomes the next call's input.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 損益の通算計算_第四表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// The order of these calls matters: each pass reads only columns and group totals written
        /// by the call before it, and the seeding step must run first.
        /// </summary>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var p = data.損益の通算の計算書;
            // The additional-form flag is read from the form selection and decides whether the
            // separate long-term, forestry and retirement columns survive seeding.
            var isAddChohyo = IsAdditionalChohyoAvailable(kessanData.帳票選択);

            通算前(data, isAddChohyo, kessanData.帳票選択.第四表, p.経常所得.経常所得);
            第１次通算(data);
            第２次通算(data);
            第３次通算(data);
            損失額又は所得金額の計算(data);

            return SumupResult.NoError;
        }

        private void 通算前(申告書B_V2_0 data, bool isAddChohyo, bool is四表, decimal? keijoAmount)
        {
            var page1 = data.Shinkoku4Page1;
            通算前の値の計算を行う(page1, isAddChohyo, is四表, keijoAmount);
            グループ毎の合計値を求める_通算前(page1);

        }

        /// <summary>
        /// Seeds the first column of every row. The forestry and retirement rows are seeded
        /// directly into their first- and second-pass columns, since they take no part in the
        /// earlier passes.
        /// </summary>
        private void 通算前の値の計算を行う(申告書BShinkoku4Page1 p41, bool isAddChohyo, bool is四表, decimal? keijoAmount)
        {
            // When the fourth sheet is selected, the page's own ordinary-income value is used;
            // otherwise the amount passed in from the external data is used.
            p41.A_経常所得_A通算前 = is四表 ? p41.A_経常所得 : keijoAmount;
            p41.B_譲渡_短期_総合_A通算前 = p41.B_譲渡_短期_総合_E損失額又は所得金額上段;
            // Only a loss is carried into the offset: 200 becomes null, while -200 stays -200; a
            // null source also yields null, because null >= 0 is false.
            p41.B_譲渡_長期_分離_A通算前 = p41.B_譲渡_長期_分離_E損失額又は所得金額_上段 >= 0 ? (decimal?)null : p41.B_譲渡_長期_分離_E損失額又は所得金額_上段;
            p41.B_譲渡_長期_総合_A通算前 = p41.B_譲渡_長期_総合_E損失額又は所得金額上段;
            p41.B_一時_A通算前 = p41.B_一時_E損失額又は所得金額上段;
            p41.C_山林_B第1次 = p41.C_山林_E損失額又は所得金額;
            p41.D_退職_C第2次 = p41.D_退職_E損失額又は所得金額_61;

            // Without the additional form, both the seeded columns and their source columns are
            // cleared, so every later pass sees these rows as null.
            if (isAddChohyo == false)
            {
                p41.B_譲渡_長期_分離_A通算前 = null;
                p41.B_譲渡_長期_分離_E損失額又は所得金額_上段 = null;
                p41.C_山林_B第1次 = null;
                p41.C_山林_E損失額又は所得金額 = null;
                p41.D_退職_C第2次 = null;
                p41.D_退職_E損失額又は所得金額_61 = null;
            }
        }


        /// <summary>
        /// These Temporary_Group values are what the first pass's sign test reads; group B folds
        /// its four rows into one figure.
        /// </summary>
        private void グループ毎の合計値を求める_通算前(申告書BShinkoku4Page1 p41)
        {
            p41.Temporary_GroupA = p41.A_経常所得_A通算前;
            p41.Temporary_GroupB = 
                new[] {
                    p41.B_譲渡_短期_総合_A通算前,
                    p41.B_譲渡_長期_分離_A通算前,
                    p41.B_譲渡_長期_総合_A通算前,
                    p41.B_一時_A通算前
                }.SumOrNull();
            p41.Temporary_GroupC = p41.C_山林_B第1次;
            p41.Temporary_GroupD = p41.D_退職_C第2次;
        }


        private void 第１次通算(申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            第一次通算を行う(page1);
            グループ毎の合計値を求める_第１次通算(page1);
        }

        /// <summary>
        /// As in the second pass, anything not proven same-signed, including a null group total,
        /// takes the offsetting branch, where an empty group offsets nothing and the other group's
        /// columns are carried through.
        /// </summary>
        private void 第一次通算を行う(申告書BShinkoku4Page1 p41)
        {
            if (Is第一次通算を行う_通算なし(p41))
            {
                第一次通算を行う_通算なし(p41);
                return;
            }

            第一次通算を行う_通算あり(p41);
        }

        /// <summary>
        /// Lifted comparisons on null are false, so a null group fails both clauses and the
        /// offsetting branch is taken.
        /// </summary>
        private bool Is第一次通算を行う_通算なし(申告書BShinkoku4Page1 p41)
        {
            return
                (p41.Temporary_GroupA >= 0 && p41.Temporary_GroupB >= 0) ||
                (p41.Temporary_GroupA <= 0 && p41.Temporary_GroupB <= 0);
        }

        private bool Is第一次通算を行う_通算あり(申告書BShinkoku4Page1 p41)
        {
            return
                (p41.Temporary_GroupA < 0 && p41.Temporary_GroupB > 0) ||
                (p41.Temporary_GroupA > 0 && p41.Temporary_GroupB < 0);
        }

        /// <summary>
        /// Groups A and B share a sign, or one of them is zero, so every row passes through
        /// unchanged.
        /// </summary>
        private void 第一次通算を行う_通算なし(申告書BShinkoku4Page1 p41)
        {
            p41.A_経常所得_B第1次 = p41.A_経常所得_A通算前;
            p41.B_譲渡_短期_総合_B第1次 = p41.B_譲渡_短期_総合_A通算前;
            p41.B_譲渡_長期_分離_B第1次 = p41.B_譲渡_長期_分離_A通算前;
            p41.B_譲渡_長期_総合_B第1次 = p41.B_譲渡_長期_総合_A通算前;
            p41.B_一時_B第1次 = p41.B_一時_A通算前;
        }

        /// <summary>
        /// Ordinary income is the running amount: it is offset against each B row in turn, and its
        /// remainder moves through Temporary_63_Dash fields. The final remainder becomes A's
        /// first-pass value, and each B row keeps the other side of its own call.
        /// </summary>
        private void 第一次通算を行う_通算あり(申告書BShinkoku4Page1 p41)
        {
            var result1 = new Shinkoku4TuusanCommon(p41.A_経常所得_A通算前, p41.B_譲渡_短期_総合_A通算前);
            p41.Temporary_63_Dash = result1.Xdash;
            p41.B_譲渡_短期_総合_B第1次 = result1.Ydash;

            var result2 = new Shinkoku4TuusanCommon(p41.Temporary_63_Dash, p41.B_譲渡_長期_分離_A通算前);
            p41.Temporary_63_Dash2 = result2.Xdash;
            p41.B_譲渡_長期_分離_B第1次 = result2.Ydash;

            var result3 = new Shinkoku4TuusanCommon(p41.Temporary_63_Dash2, p41.B_譲渡_長期_総合_A通算前);
            p41.Temporary_63_Dash3 = result3.Xdash;
            p41.B_譲渡_長期_総合_B第1次 = result3.Ydash;

            var result4 = new Shinkoku4TuusanCommon(p41.Temporary_63_Dash3, p41.B_一時_A通算前);
            p41.A_経常所得_B第1次 = result4.Xdash;
            p41.B_一時_B第1次 = result4.Ydash;
        }

        /// <summary>
        /// Recomputed from first-pass columns so that the second pass tests post-offset signs; C
        /// and D are reloaded from columns untouched since seeding.
        /// </summary>
        private void グループ毎の合計値を求める_第１次通算(申告書BShinkoku4Page1 p41)
        {
            p41.Temporary_GroupA_Dash = p41.A_経常所得_B第1次;
            p41.Temporary_GroupB_Dash = 
                new[] {
                    p41.B_譲渡_短期_総合_B第1次,
                    p41.B_譲渡_長期_分離_B第1次,
                    p41.B_譲渡_長期_総合_B第1次,
                    p41.B_一時_B第1次
                }.SumOrNull();
            p41.Temporary_GroupC = p41.C_山林_B第1次;
            p41.Temporary_GroupD = p41.D_退職_C第2次;
        }

        private void 第２次通算(申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            第ニ次通算を行う(page1);
            グループ毎の合計値を求める_第２次通算(page1);
        }

        private void 第ニ次通算を行う(申告書BShinkoku4Page1 p41)
        {
            if (Is第ニ次通算を行う_通算なし(p41))
            {
                第ニ次通算を行う_通算なし(p41);
                return;
            }

            第ニ次通算を行う_通算あり(p41);
        }

        /// <summary>
        /// All three groups must be proven to share a sign; any null group total makes both clauses
        /// false and selects the offsetting branch.
        /// </summary>
        private bool Is第ニ次通算を行う_通算なし(申告書BShinkoku4Page1 p41)
        {
            return
                (p41.Temporary_GroupA_Dash >= 0 && p41.Temporary_GroupB_Dash >= 0 && p41.Temporary_GroupC >= 0) ||
                (p41.Temporary_GroupA_Dash <= 0 && p41.Temporary_GroupB_Dash <= 0 && p41.Temporary_GroupC <= 0);
        }

       private void 第ニ次通算を行う_通算なし(申告書BShinkoku4Page1 p41)
        {
            p41.A_経常所得_C第2次 = p41.A_経常所得_B第1次;
            p41.B_譲渡_短期_総合_C第2次 = p41.B_譲渡_短期_総合_B第1次;
            p41.B_譲渡_長期_分離_C第2次 = p41.B_譲渡_長期_分離_B第1次;
            p41.B_譲渡_長期_総合_C第2次 = p41.B_譲渡_長期_総合_B第1次;
            p41.B_一時_C第2次 = p41.B_一時_B第1次;
            p41.C_山林_C第2次 = p41.C_山林_B第1次;
        }

        /// <summary>
        /// Here the forestry amount is the running value: it is offset against A and then each B
        /// row, and its remainder travels through Temporary_87_Dash fields. What is left after the
        /// temporary row lands in forestry's second-pass column.
        /// </summary>
        private void 第ニ次通算を行う_通算あり(申告書BShinkoku4Page1 p41)
        {
            var result1 = new Shinkoku4TuusanCommon(p41.A_経常所得_B第1次, p41.C_山林_B第1次);
            p41.A_経常所得_C第2次 = result1.Xdash;
            p41.Temporary_87_Dash = result1.Ydash;

            var result2 = new Shinkoku4TuusanCommon(p41.B_譲渡_短期_総合_B第1次, p41.Temporary_87_Dash);
            p41.B_譲渡_短期_総合_C第2次 = result2.Xdash;
            p41.Temporary_87_Dash2 = result2.Ydash;

            var result3 = new Shinkoku4TuusanCommon(p41.B_譲渡_長期_分離_B第1次, p41.Temporary_87_Dash2);
            p41.B_譲渡_長期_分離_C第2次 = result3.Xdash;
            p41.Temporary_87_Dash3 = result3.Ydash;

            var result4 = new Shinkoku4TuusanCommon(p41.B_譲渡_長期_総合_B第1次, p41.Temporary_87_Dash3);
            p41.B_譲渡_長期_総合_C第2次 = result4.Xdash;
            p41.Temporary_87_Dash4 = result4.Ydash;

            var result5 = new Shinkoku4TuusanCommon(p41.B_一時_B第1次, p41.Temporary_87_Dash4);
            p41.B_一時_C第2次 = result5.Xdash;
            p41.C_山林_C第2次 = result5.Ydash;
        }

        /// <summary>
        /// These totals feed the third-pass condition; D is still the seeded retirement value.
        /// </summary>
        private void グループ毎の合計値を求める_第２次通算(申告書BShinkoku4Page1 p41)
        {
            p41.Temporary_GroupA_Dash2 = p41.A_経常所得_C第2次;
            p41.Temporary_GroupB_Dash2 =
                new[] {
                    p41.B_譲渡_短期_総合_C第2次,
                    p41.B_譲渡_長期_分離_C第2次,
                    p41.B_譲渡_長期_総合_C第2次,
                    p41.B_一時_C第2次
                }.SumOrNull();
            p41.Temporary_GroupC_Dash = p41.C_山林_C第2次;
            p41.Temporary_GroupD = p41.D_退職_C第2次;
        }

        private void 第３次通算(申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;
            第三次通算を行う(page1);
        }

        private void 第三次通算を行う(申告書BShinkoku4Page1 p41)
        {
            if (Is第三次通算を行う_通算あり(p41))
            {
                第三次通算を行う_通算あり(p41);
                return;
            }

            第三次通算を行う_通算なし(p41);
        }

        /// <summary>
        /// Offsetting happens only when A, B and C are all zero or negative and retirement is
        /// positive, for example A=-100, B=-50, C=0, D=300. A null in any group makes the test
        /// false, and the copy branch runs.
        /// </summary>
        private bool Is第三次通算を行う_通算あり(申告書BShinkoku4Page1 p41)
        {
            return
                p41.Temporary_GroupA_Dash2 <= 0 &&
                p41.Temporary_GroupB_Dash2 <= 0 &&
                p41.Temporary_GroupC_Dash <= 0 &&
                p41.Temporary_GroupD > 0;
        }

        private void 第三次通算を行う_通算なし(申告書BShinkoku4Page1 p41)
        {
            p41.A_経常所得_D第3次 = p41.A_経常所得_C第2次;
            p41.B_譲渡_短期_総合_D第3次 = p41.B_譲渡_短期_総合_C第2次;
            p41.B_譲渡_長期_分離_D第3次 = p41.B_譲渡_長期_分離_C第2次;
            p41.B_譲渡_長期_総合_D第3次 = p41.B_譲渡_長期_総合_C第2次;
            p41.B_一時_D第3次 = p41.B_一時_C第2次;
            p41.C_山林_D第3次 = p41.C_山林_C第2次;
            p41.D_退職_D第3次 = p41.D_退職_C第2次;
        }

        /// <summary>
        /// Retirement income is the running amount here, absorbing losses from A and each B row in
        /// turn through Temporary_91_Dash fields.
        /// </summary>
        private void 第三次通算を行う_通算あり(申告書BShinkoku4Page1 p41)
        {
            var result1 = new Shinkoku4TuusanCommon(p41.A_経常所得_C第2次, p41.D_退職_C第2次);
            p41.A_経常所得_D第3次 = result1.Xdash;
            p41.Temporary_91_Dash = result1.Ydash;

            var result2 = new Shinkoku4TuusanCommon(p41.B_譲渡_短期_総合_C第2次, p41.Temporary_91_Dash);
            p41.B_譲渡_短期_総合_D第3次 = result2.Xdash;
            p41.Temporary_91_Dash2 = result2.Ydash;

            var result3 = new Shinkoku4TuusanCommon(p41.B_譲渡_長期_分離_C第2次, p41.Temporary_91_Dash2);
            p41.B_譲渡_長期_分離_D第3次 = result3.Xdash;
            p41.Temporary_91_Dash3 = result3.Ydash;

            var result4 = new Shinkoku4TuusanCommon(p41.B_譲渡_長期_総合_C第2次, p41.Temporary_91_Dash3);
            p41.B_譲渡_長期_総合_D第3次 = result4.Xdash;
            p41.Temporary_91_Dash4 = result4.Ydash;

            // The temporary row is not offset in this pass; its second-pass value is copied, and
            // the remainder passes to forestry unchanged.
            p41.B_一時_D第3次 = p41.B_一時_C第2次;
            p41.Temporary_91_Dash5 = p41.Temporary_91_Dash4;

            var result5 = new Shinkoku4TuusanCommon(p41.C_山林_C第2次, p41.Temporary_91_Dash5);
            p41.C_山林_D第3次 = result5.Xdash;
            p41.D_退職_D第3次 = result5.Ydash;
        }

        private void 損失額又は所得金額の計算(申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;

            損失額又は所得金額の計算を行う(page1);
        }

        /// <summary>
        /// Long-term comprehensive and temporary are merged into one final value by the helper
        /// below. The total is taken over the six final columns, not over the per-row third-pass
        /// values.
        /// </summary>
        private void 損失額又は所得金額の計算を行う(申告書BShinkoku4Page1 p41)
        {
            p41.A_経常所得_E損失額又は所得金額 = p41.A_経常所得_D第3次;
            p41.B_譲渡_短期_総合_E損失額又は所得金額 = p41.B_譲渡_短期_総合_D第3次;
            p41.B_譲渡_長期_分離_E損失額又は所得金額 = p41.B_譲渡_長期_分離_D第3次;
            p41.B_譲渡一時_E損失額又は所得金額 = B_譲渡一時_E損失額又は所得金額の計算を行う(p41);
            p41.タC_山林_E損失額又は所得金額 = p41.C_山林_D第3次;
            p41.D_退職_E損失額又は所得金額_93 = p41.D_退職_D第3次;

            p41.損失額又は所得金額の合計額 = new[]{
                p41.A_経常所得_E損失額又は所得金額,
                p41.B_譲渡_短期_総合_E損失額又は所得金額,
                p41.B_譲渡_長期_分離_E損失額又は所得金額,
                p41.B_譲渡一時_E損失額又は所得金額,
                p41.タC_山林_E損失額又は所得金額,
                p41.D_退職_E損失額又は所得金額_93
            }.SumOrNull();
        }

        /// <summary>
        /// Merges the long-term comprehensive and temporary third-pass values into a single final
        /// amount.
        /// </summary>
        private decimal? B_譲渡一時_E損失額又は所得金額の計算を行う(申告書BShinkoku4Page1 p41)
        {
            var b_譲渡_長期_総合_D第3次 = (Amount)p41.B_譲渡_長期_総合_D第3次;
            var b_一時_D第3次 = (Amount)p41.B_一時_D第3次;

            // A negative long-term value is returned as it stands: it is neither added to the
            // temporary value nor halved.
            if (b_譲渡_長期_総合_D第3次 < (Amount)(decimal?)0m)
            {
                return (decimal?)b_譲渡_長期_総合_D第3次;
            }

            // With both values absent, HasValue is false and null is returned instead of a halved
            // sum.
            var result = (Amount)Sum((decimal?)b_譲渡_長期_総合_D第3次, (decimal?)b_一時_D第3次);
            if (!result.HasValue)
            {
                return null;
            }

            // The sum is halved and then rounded down by Amount.RoundDown; for example, 300,000
            // plus 101 gives 300,101, which becomes 150,050.5 before rounding.
            result = result * (Amount)(decimal?)0.5m;
            result.RoundDown();

            return (decimal?)result;
        }
    }
}
