/*
 * Copies separately taxed capital gains figures from the dialog's calculation data onto page 1 of
 * table four. SumUp takes the page and the calculation data, then runs the short-term section, the
 * long-term section and the special deduction total in that order, all writing to the same page
 * object. The short-term and long-term steps each keep only the rows that have a value, treating
 * each row's position in 明細 as its kind. They then fill in classification, checkboxes, location
 * and summed amounts, or clear every field when no row qualifies.
 */
using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 分離課税の譲渡所得金額の計算SBからの転記_第四表1_Model: ShinkokushoBSumUpModelBase
    {
        private void SumUpRows短期(申告書BShinkoku4Page1_V9 p41,分離課税の譲渡所得金額の計算 sbData)
        {
            // Each row's position in 明細 is cast to the kind enum, so the array order must match
            // the enum order; only kinds up to and including 短期軽減 count as short-term.
            var rows = sbData.明細
                .Select((row, idx) => new { Index = (分離課税の譲渡所得金額の計算_明細種別)idx, Row = row})
                .Where(row => row.Row.HasValue())
                .Where(row => row.Index <= 分離課税の譲渡所得金額の計算_明細種別.短期軽減)
                ;
    
            if (rows.Any())
            {
                p41.B_譲渡_短期_分離_区分 = rows.First().Index.To申告書BShinkoku4Page1B_譲渡_短期_分離_区分();

                // With more than one filled short-term row, the classification becomes 一般等
                // whatever the kinds are; for example, filled 短期一般 and 短期軽減 rows give 一般等.
                if (1 < rows.Count()) 
                    p41.B_譲渡_短期_分離_区分 = 申告書BShinkoku4Page1B_譲渡_短期_分離_区分.一般等;

                //税種区分集計CHKboxをセット
                p41.B_譲渡_短期_分離_区分_一般分_etax = p41.B_譲渡_短期_分離_区分_軽減分_etax = false;
                // Both flags were reset just above, so a flag set by an earlier run is cleared
                // once its row is empty.
                foreach (var row in rows)
                {
                    if (row.Index == 分離課税の譲渡所得金額の計算_明細種別.短期一般) p41.B_譲渡_短期_分離_区分_一般分_etax = true;
                    if (row.Index == 分離課税の譲渡所得金額の計算_明細種別.短期軽減) p41.B_譲渡_短期_分離_区分_軽減分_etax = true;
                }

                // The location comes from the first filled row only, even when several rows are
                // filled.
                p41.B_譲渡_短期_分離_所得の生ずる場所.Value = rows.First().Row.所得の生ずるところ;
                p41.B_譲渡_短期_分離_A収入金額 = rows.Select(v => v.Row.収入金額).SumOrNull();
                p41.B_譲渡_短期_分離_B必要経費等 = rows.Select(v => v.Row.必要経費).SumOrNull();
                p41.B_譲渡_短期_分離_C差引金額上段 = rows.Select(v => v.Row.差引金額_区分通算後).SumOrNull();
                p41.B_譲渡_短期_分離_C差引金額下段 = rows.Select(v => v.Row.差引金額_区分通算前).SumOrNull();
                p41.B_譲渡_短期_分離_E損失額又は所得金額 = rows.Select(v => v.Row.所得金額_グループ内通算後).SumOrNull();
            }
            else
            {
                // Clearing every field here keeps totals from an earlier sum-up from remaining
                // when all rows are now empty.
                p41.B_譲渡_短期_分離_区分 = 申告書BShinkoku4Page1B_譲渡_短期_分離_区分.指定なし;

                //税種区分集計CHKboxをクリア
                p41.B_譲渡_短期_分離_区分_一般分_etax = p41.B_譲渡_短期_分離_区分_軽減分_etax = false;

                p41.B_譲渡_短期_分離_所得の生ずる場所.Value = string.Empty;
                p41.B_譲渡_短期_分離_A収入金額 = null;
                p41.B_譲渡_短期_分離_B必要経費等 = null;
                p41.B_譲渡_短期_分離_C差引金額上段 = null;
                p41.B_譲渡_短期_分離_C差引金額下段 = null;
                p41.B_譲渡_短期_分離_E損失額又は所得金額 = null;
            }
        }

        private void SumUpRows長期(申告書BShinkoku4Page1_V9 p41, 分離課税の譲渡所得金額の計算 sbData)
        {
            // Every kind from 長期一般 onward in the enum is treated as long-term.
            var rows = sbData.明細
                .Select((row, idx) => new { Index = (分離課税の譲渡所得金額の計算_明細種別)idx, Row = row })
                .Where(row => row.Row.HasValue())
                .Where(row => 分離課税の譲渡所得金額の計算_明細種別.長期一般 <= row.Index);

            if (rows.Any())
            {
                p41.B_譲渡_長期_分離_区分 = rows.First().Index.To申告書BShinkoku4Page1B_譲渡_長期_分離_区分();
                p41.B_譲渡_長期_分離_所得の生ずる場所.Value = rows.First().Row.所得の生ずるところ;
                // With several filled rows, 長期一般 takes precedence over 長期特定 for both
                // classification and location; if neither is filled, the first row's values set
                // above remain.
                if (1 < rows.Count())
                {
                    if (rows.Any(v => v.Index == 分離課税の譲渡所得金額の計算_明細種別.長期一般))
                    {
                        p41.B_譲渡_長期_分離_区分 = 申告書BShinkoku4Page1B_譲渡_長期_分離_区分.一般等;
                        p41.B_譲渡_長期_分離_所得の生ずる場所.Value = sbData.明細[(int)分離課税の譲渡所得金額の計算_明細種別.長期一般].所得の生ずるところ;
                    }
                    else if (rows.Any(v => v.Index == 分離課税の譲渡所得金額の計算_明細種別.長期特定))
                    {
                        p41.B_譲渡_長期_分離_区分 = 申告書BShinkoku4Page1B_譲渡_長期_分離_区分.特定等;
                        p41.B_譲渡_長期_分離_所得の生ずる場所.Value = sbData.明細[(int)分離課税の譲渡所得金額の計算_明細種別.長期特定].所得の生ずるところ;
                    }
                }

                //税種区分集計CHKboxをセット
                p41.B_譲渡_長期_分離_区分_一般分_etax = p41.B_譲渡_長期_分離_区分_特定分_etax = p41.B_譲渡_長期_分離_区分_軽課分_etax = false;

                foreach (var row in rows)
                {
                    if (row.Index == 分離課税の譲渡所得金額の計算_明細種別.長期一般) p41.B_譲渡_長期_分離_区分_一般分_etax = true;
                    if (row.Index == 分離課税の譲渡所得金額の計算_明細種別.長期特定) p41.B_譲渡_長期_分離_区分_特定分_etax = true;
                    if (row.Index == 分離課税の譲渡所得金額の計算_明細種別.長期軽課) p41.B_譲渡_長期_分離_区分_軽課分_etax = true;
                }

                p41.B_譲渡_長期_分離_A収入金額 = rows.Select(v => v.Row.収入金額).SumOrNull();
                p41.B_譲渡_長期_分離_B必要経費等 = rows.Select(v => v.Row.必要経費).SumOrNull();
                // The upper C amount is the rows' after-category sum plus the special loss, minus
                // Temporary_29eDash; for example, 500 plus -100 minus 50 gives 350.
                p41.B_譲渡_長期_分離_C差引金額上段 = Sub(Add(rows.Select(v => v.Row.差引金額_区分通算後).SumOrNull(), sbData.長期譲渡所得の特定損失額_区分通算後), p41.Temporary_29eDash);
                p41.B_譲渡_長期_分離_C差引金額下段 = rows.Select(v => v.Row.差引金額_区分通算前).SumOrNull();
                var value = rows.Select(v => v.Row.所得金額_グループ内通算後).SumOrNull();
                // The upper E value falls back to the loss after group netting, while the lower
                // one falls back to the loss after category netting.
                p41.B_譲渡_長期_分離_E損失額又は所得金額_上段 = 損失額又は所得金額(value, sbData.長期譲渡所得の特定損失額_グループ内通算後);
                p41.B_譲渡_長期_分離_E損失額又は所得金額_下段 = 損失額又は所得金額(value, sbData.長期譲渡所得の特定損失額_区分通算後);
            }
            else
            {
                p41.B_譲渡_長期_分離_区分 = 申告書BShinkoku4Page1B_譲渡_長期_分離_区分.指定なし;

                //税種区分集計CHKboxをクリア
                p41.B_譲渡_長期_分離_区分_一般分_etax = p41.B_譲渡_長期_分離_区分_特定分_etax = p41.B_譲渡_長期_分離_区分_軽課分_etax = false;

                p41.B_譲渡_長期_分離_所得の生ずる場所.Value = string.Empty;
                p41.B_譲渡_長期_分離_A収入金額 = null;
                p41.B_譲渡_長期_分離_B必要経費等 = null;
                p41.B_譲渡_長期_分離_C差引金額上段 = null;
                p41.B_譲渡_長期_分離_C差引金額下段 = null;
                p41.B_譲渡_長期_分離_E損失額又は所得金額_上段 = null;
                p41.B_譲渡_長期_分離_E損失額又は所得金額_下段 = null;
            }
        }

        private void SumUpRows特別控除額合計(申告書BShinkoku4Page1_V9 p41, 分離課税の譲渡所得金額の計算 sbData)
        {
            decimal? s = null;
            // This loop sums 特別控除額 over the first 明細_totalDigits rows, whatever their kind and
            // whether or not HasValue is true.
            for (int i = 0; i < sbData.明細_totalDigits; i++)
            {
                var row = sbData.明細[i];
                s = Add(s, row.特別控除額);
            }
            p41.分離課税_特別控除額の合計額 = s;
        }

        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var p41 = data.Shinkoku4Page1.AsV9();

            // The cast goes through object to reach the sliding-board type; it throws
            // InvalidCastException if data or its dialog is of another type.
            var sbData = ((申告書B_スライディングボード)(object)((申告書B)data).申告書B_ダイアログ).分離課税の譲渡所得金額の計算;

            SumUpRows短期(p41, sbData);
            // The long-term step reads Temporary_29eDash from the page, so that value must already
            // be set when SumUp runs.
            SumUpRows長期(p41, sbData);
            SumUpRows特別控除額合計(p41, sbData);

            return SumupResult.NoError;
        }

        private decimal? 損失額又は所得金額(decimal? 所得金額, decimal? 特定損失)
        {
            // When income is null or zero and a special loss exists, the loss is shown instead;
            // for example, income 0 with a loss of -300 gives -300, while income 200 gives 200.
            if (所得金額.IsNullOrZero() && 特定損失.HasValue)
                return 特定損失;
            else
                return 所得金額;
        }
    }
}
