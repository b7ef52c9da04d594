/*
 * Fills the Shinkoku3 data (p3) from the sliding-board calculations for separately taxed short-
 * and long-term transfers, listed-stock dividends, futures trading and retirement income, with one
 * SumUp override per class. For transfers, SumUp resets two per-row lists and copies income
 * amounts. It then computes income per kind from LossAmountCalculator, recording the carried-over
 * loss and the special deduction actually applied to each row. Last, it fills the detail rows from
 * those recorded values, so that step must run after the income step. When three or more rows are
 * entered, they are merged into at most one short-term and one long-term total row.
 */
using System;
using System.Collections.Generic;

using Obtato.Kaikei.Shotoku.Data;
using log4net;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// Transfer-income sheet; keeps per-row state between the income step and the detail step of a
    /// single SumUp call.
    /// </summary>
    public class 分離課税の短期_長期譲渡所得に関する事項の転記_第三表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Loss deducted per row, indexed by (int) of the row kind; written by 所得金額の転記, read when
        /// the detail rows are built.
        /// </summary>
        private List<Nullable<decimal>> _差し引く繰越損失額;
        /// <summary>
        /// Special deduction actually applied per row, after capping; indexed like _差し引く繰越損失額.
        /// </summary>
        private List<Nullable<decimal>> _差し引く特別控除額;

        /// <summary>
        /// The order of the four calls matters: the lists must be reset before 所得金額の転記 writes them,
        /// and 所得金額の転記 must run before the detail step reads them.
        /// </summary>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書BShinkoku3_V8_0 p3 = data.Shinkoku3.AsV80();
            分離課税の譲渡所得金額の計算 bunriSlb = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

            Initialize差し引く金額(bunriSlb);
            収入金額の転記(p3, bunriSlb);
            所得金額の転記(p3, bunriSlb);
            // Relies on the values 所得金額の転記 stored through Set差し引く金額; any row kind it did not
            // process keeps null here.
            分離課税の短期_長期譲渡所得に関する事項への転記(p3, bunriSlb, kessanData);

            return SumupResult.NoError;
        }

        /// <summary>
        /// 収入金額の転記
        /// </summary>
        private void 収入金額の転記(申告書BShinkoku3_V8_0 p3, 分離課税の譲渡所得金額の計算 bunriSlb)
        {
            // Each of the five kinds reads its own 明細 entry, selected through Parse() of the row
            // kind.
            p3.シ収入金額_分離課税_短期譲渡_一般分 = bunriSlb.明細[分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_一般分.Parse()].収入金額;
            p3.ス収入金額_分離課税_短期譲渡_軽減分 = bunriSlb.明細[分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_軽減分.Parse()].収入金額;
            p3.セ収入金額_分離課税_長期譲渡_一般分 = bunriSlb.明細[分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_一般分.Parse()].収入金額;
            p3.ソ収入金額_分離課税_長期譲渡_特定分 = bunriSlb.明細[分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_特定分.Parse()].収入金額;
            p3.タ収入金額_分離課税_長期譲渡_軽課分 = bunriSlb.明細[分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_軽課分.Parse()].収入金額;
        }

        /// <summary>
        /// 所得金額の転記
        /// </summary>
        private void 所得金額の転記(申告書BShinkoku3_V8_0 p3, 分離課税の譲渡所得金額の計算 bunriSlb)
        {
            // Computes income for one row kind and records what was deducted; applied to the five
            // non-total kinds only, so total kinds keep null in the lists.
            var sub = new Func<分離課税の譲渡所得金額の計算_明細種別, Nullable<decimal>>(
                 (明細種別) =>
                 {
                     var 所得Id = Get所得Id(明細種別);
                     var loss = LossAmountCalculator.Instance;

                     // Initial income and this year's deducted loss both come from the shared
                     // LossAmountCalculator instance, keyed by the ShotokuId mapped from the row
                     // kind.
                     var 初期所得 = loss.Get初期所得金額(所得Id);
                     var 本年分で所得から差し引く損失額 = loss.Get本年分で所得から差し引く損失額(所得Id);
                     var amount = Sub(初期所得, 本年分で所得から差し引く損失額);
                     var 特別控除 = bunriSlb.明細[明細種別.Parse()].特別控除額;
                     // The deduction cap is the income after losses, not allowed below zero.
                     var amountLimt = ZeroIfMinus(amount);
                     // Caps the deduction at the available income: deduction 300,000 with cap
                     // 120,000 gives 120,000. If either side is null the lifted comparison is
                     // false, so the deduction is kept as entered.
                     var amount特別控除 = 特別控除 > amountLimt ? amountLimt : 特別控除;
                     // Stores the loss and the capped deduction so the detail rows show the same
                     // figures that produced the income.
                     Set差し引く金額(明細種別, 本年分で所得から差し引く損失額, 特別控除.HasValue && amount特別控除 == null ? decimal.Zero : amount特別控除);
                     // The income is the post-loss amount minus the capped deduction; the
                     // post-loss amount is used, not amountLimt.
                     return Sub(amount, amount特別控除);
                 });

            p3.所得金額_分離課税_短期譲渡_一般分 = sub(分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_一般分);
            p3.所得金額_分離課税_短期譲渡_軽減分 = sub(分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_軽減分);
            p3.所得金額_分離課税_長期譲渡_一般分 = sub(分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_一般分);
            p3.所得金額_分離課税_長期譲渡_特定分 = sub(分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_特定分);
            p3.所得金額_分離課税_長期譲渡_軽課分 = sub(分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_軽課分);
        }

        /// <summary>
        /// 分離課税の短期・長期譲渡所得に関する事項への転記
        /// </summary>
        private void 分離課税の短期_長期譲渡所得に関する事項への転記(
            申告書BShinkoku3_V8_0 p3, 分離課税の譲渡所得金額の計算 bunriSlb, 外部データ_Model_Base kessanData)
        {
            // Only rows with at least one entered field are collected, in enum order, carrying the
            // amounts recorded earlier for their kind.
            var 明細行list = new List<転記用明細行>();
            for (int i = 0 ; i < bunriSlb.明細_totalDigits; i++)
            {
                if (IsInputed(bunriSlb, (分離課税の譲渡所得金額の計算_明細種別)i))
                {
                    明細行list.Add(new 転記用明細行()
                    {
                        ItemType = (分離課税の譲渡所得金額の計算_明細種別)i,
                        Item = bunriSlb.明細[i],
                        差し引く繰越損失額 = Get差し引く繰越損失額((分離課税の譲渡所得金額の計算_明細種別)i),
                        差し引く特別控除額 = Get差し引く特別控除額((分離課税の譲渡所得金額の計算_明細種別)i)
                    }
                    );
                }
            }

            // Writes a list of rows onto the fixed slots of p3; slots past the list are cleared,
            // so stale values from a previous run do not remain.
            var セット = new Action<List<転記用明細行>>((lst) =>
            {
                Nullable<decimal> amount差 = null;
                Nullable<decimal> 特別控除の合計 = null;
                // Running balance of the long-term specific loss, passed by ref row by row, so
                // earlier long-term rows use it up before later ones.
                var 特定損失額残額 = bunriSlb.長期譲渡所得の特定損失額_区分通算後;

                for (int i = 0; i < p3.分離課税の短期_長期譲渡所得に関する事項.Count; i++)
                {
                    var src = p3.分離課税の短期_長期譲渡所得に関する事項[i];
                    //sourceデータがあるとき
                    if (i < lst.Count)
                    {
                        // The list index matches the slot index, so the first entered row goes to
                        // the first slot.
                        var source = lst[i];
                        // 区分
                        src.分離課税の短期_長期譲渡所得に関する事項_区分 = source.ItemType.ParseKbn();

                        // 住所
                        src.分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所.Value = source.Item.所得の生ずるところ;
                        // 必要経費
                        src.分離課税の短期_長期譲渡所得に関する事項_必要経費 = source.Item.必要経費;
                        // 差引金額
                        var 差引金額 = 差引金額の取得(source, bunriSlb);
                        // Must run before the 差引金額 line below, which uses this row's share of the
                        // balance.
                        var 特定損失額_翌期に繰り越す分 = 特定損失額_翌期に繰り越す分の取得(source.ItemType, 差引金額, ref 特定損失額残額);
                        // The row's shown difference: positive amounts less the carried-over loss,
                        // negative short-term rows as 0, negative long-term rows as the
                        // specific-loss share.
                        src.分離課税の短期_長期譲渡所得に関する事項_差引金額 = 分離課税の短期_長期譲渡所得に関する事項_差引金額の取得(source.ItemType, 差引金額, source.差し引く繰越損失額, 特定損失額_翌期に繰り越す分);

                        // The lower line shows the amount before inter-category offset, formatted
                        // for negatives as kessanData.マイナス値の表示 requests, and keeps the raw number
                        // beside it.
                        src.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段 = Get括弧付き金額(source.Item.差引金額_区分通算前, kessanData.マイナス値の表示);
                        src.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値 = source.Item.差引金額_区分通算前;
                        // 特別控除
                        src.分離課税の短期_長期譲渡所得に関する事項_特別控除額 = source.差し引く特別控除額;

                        // 合計用に集計
                        amount差 = Sum(amount差, src.分離課税の短期_長期譲渡所得に関する事項_差引金額);
                        // Totals add up only the slots that were filled; if no row is entered,
                        // both totals stay null.
                        特別控除の合計 = Sum(特別控除の合計, source.差し引く特別控除額);
                    }
                    else
                    {
                        // 区分
                        src.分離課税の短期_長期譲渡所得に関する事項_区分 =
                            申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.指定なし;

                        // Empty slots get 指定なし and empty or null values, so leftover content is
                        // wiped.
                        src.分離課税の短期_長期譲渡所得に関する事項_所得の生ずる場所_住所.Value = string.Empty;

                        // 必要経費
                        src.分離課税の短期_長期譲渡所得に関する事項_必要経費 = null;
                        // 差引金額
                        src.分離課税の短期_長期譲渡所得に関する事項_差引金額 = null;
                        src.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段 = string.Empty;
                        src.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値 = null;
                        // 特別控除
                        src.分離課税の短期_長期譲渡所得に関する事項_特別控除額 = null;
                    }
                }

                // Sheet totals are written after the loop, whatever the number of slots.
                p3.分離課税の短期_長期譲渡所得に関する事項_合計 = amount差;
                p3.分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額 = 特別控除の合計;
            });

            // With one or two entered rows, each row gets its own slot.
            if (明細行list.Count < 3)
            {
                セット(明細行list); return;
            }

            // Grouping uses the enum member's name prefix, so any kind whose name starts with 長期
            // or 短期 lands in that group.
            var 長期 = Summary(true, 明細行list.FindAll(item => item.ItemType.ToString().StartsWith("長期")));
            var 短期 = Summary(false, 明細行list.FindAll(item => item.ItemType.ToString().StartsWith("短期")));

            // Short-term goes first, then long-term; a group with no rows adds nothing, leaving
            // one or two slots in use.
            var 集計行list = new List<転記用明細行>();
            if (短期 != null) 集計行list.Add(短期);
            if (長期 != null) 集計行list.Add(長期);
            セット(集計行list);
        }


        /// <summary>
        /// Chooses which after-offset difference feeds a row.
        /// </summary>
        private Nullable<decimal> 差引金額の取得(転記用明細行 src, 分離課税の譲渡所得金額の計算 bunriSlb)
        {
            // Rows whose kind name does not start with 長期 use the item's plain after-offset
            // amount.
            if (src.ItemType.ToString().StartsWith("長期") == false)
                return src.Item.差引金額_区分通算後;

            // A merged long-term row takes the sheet-level transfer amount, not the sum built in
            // Summary.
            if (src.ItemType == 分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_合計)
                return bunriSlb.長期譲渡差引金額合計_区分通算後_転記用;

            return src.Item.差引金額_区分通算後_転記用;
        }

        /// <summary>
        /// Returns how much of the remaining specific loss a negative long-term row takes, and
        /// reduces the balance by that share.
        /// </summary>
        private static Nullable<decimal> 特定損失額_翌期に繰り越す分の取得(
            分離課税の譲渡所得金額の計算_明細種別 itemType,
            Nullable<decimal> 差引金額,
            ref Nullable<decimal> 特定損失額残額)
        {
            // Short-term kinds, including the short-term total, never take a share.
            if (Is短期譲渡(itemType)) return 0;

            // A non-negative difference takes nothing; a null difference fails this lifted
            // comparison and falls through.
            if (差引金額 >= decimal.Zero) return 0;

            decimal 特定損失額_翌期に繰り越す分 = default(decimal);
            // If Sub(balance, difference) is non-negative the row takes the remaining balance,
            // otherwise its own difference.
            var 残額 = Sub(特定損失額残額, 差引金額);
            if (残額 >= default(decimal))
            {
                特定損失額_翌期に繰り越す分 = 特定損失額残額 ?? default(decimal);
            }
            else
            {
                特定損失額_翌期に繰り越す分 = 差引金額 ?? default(decimal);
            }

            // Lowers the balance by the share taken, so the next long-term row sees only what is
            // left.
            特定損失額残額 = Sub(特定損失額残額, 特定損失額_翌期に繰り越す分);
            return 特定損失額_翌期に繰り越す分;
        }

        /// <summary>
        /// Picks the value for the row's 差引金額 slot from the difference and the row kind.
        /// </summary>
        private static Nullable<decimal> 分離課税の短期_長期譲渡所得に関する事項_差引金額の取得(
            分離課税の譲渡所得金額の計算_明細種別 itemType,
            Nullable<decimal> 差引金額,
            Nullable<decimal> 差し引く繰越損失額,
            Nullable<decimal> 特定損失額_翌期に繰り越す分)
        {
            // A null difference fails this test and is handled by the branches below.
            if (差引金額 >= decimal.Zero)
                return Sub(差引金額, 差し引く繰越損失額);
            // Negative or null short-term differences are shown as zero.
            if (Is短期譲渡(itemType))
            {
                decimal result = default(decimal);
                return result;
            }
            // Negative or null long-term differences show the specific-loss share worked out just
            // before.
            return 特定損失額_翌期に繰り越す分;
        }

        /// <summary>
        /// True for the two short-term kinds and the short-term total; every other kind counts as
        /// long-term here.
        /// </summary>
        private static bool Is短期譲渡(分離課税の譲渡所得金額の計算_明細種別 itemType)
        {
            if (itemType == 分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_一般分 ||
                itemType == 分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_軽減分 ||
                itemType == 分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_合計)
                return true;
            return false;
        }

        /// <summary>
        /// ２以上のグループを集計用行を作成
        /// </summary>
        private 転記用明細行 Summary(bool choki, List<転記用明細行> list)
        {
            // An empty group produces no row, and the caller skips null.
            if (list.Count == 0) return null;
            // A single row is passed through unchanged, keeping its own kind rather than a total
            // kind.
            if (list.Count == 1) return list[0];

            var ret = new 転記用明細行()
            {
                Item = new 分離課税の譲渡所得金額の計算_明細(),
            };

            // Merged rows get a total kind, which later makes 差引金額の取得 use the sheet-level
            // long-term amount.
            ret.ItemType = (choki) ? 分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_合計 : 分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_合計;
            foreach (var item in list)
            {
                ret.Item.必要経費 = Add(ret.Item.必要経費, item.Item.必要経費);
                ret.Item.差引金額_区分通算前 = Add(ret.Item.差引金額_区分通算前, item.Item.差引金額_区分通算前);
                ret.Item.差引金額_区分通算後 = Add(ret.Item.差引金額_区分通算後, item.Item.差引金額_区分通算後);
                ret.Item.特別控除額 = Add(ret.Item.特別控除額, item.Item.特別控除額);

                ret.差し引く繰越損失額 = Sum(ret.差し引く繰越損失額, item.差し引く繰越損失額);
                ret.差し引く特別控除額 = Sum(ret.差し引く特別控除額, item.差し引く特別控除額);
            }
            // The merged row takes the address of the first row in the group.
            ret.Item.所得の生ずるところ = list[0].Item.所得の生ずるところ;
            return ret;
        }

        /// <summary>
        /// 明細項目の入力状態を取得
        /// </summary>
        private bool IsInputed(Obtato.Kaikei.Shotoku.Data.分離課税の譲渡所得金額の計算 bunriSlb, 分離課税の譲渡所得金額の計算_明細種別 type)
        {
            // A row counts as entered when any listed field is non-null or the address is
            // non-empty.
            var o = bunriSlb.明細[type.Parse()];

            if ((o.差引金額_区分通算後 == null) &&
                (o.差引金額_区分通算前 == null)  &&
                (o.収入金額 == null) &&
                (string.IsNullOrEmpty(o.所得の生ずるところ))  &&
                (o.所得金額_グループ内通算後 == null)  &&
                (o.所得金額_グループ内通算前 == null)  &&
                (o.特別控除額 == null)  &&
                (o.必要経費 == null))
                return false;
            return true;
        }

        /// <summary>
        /// Maps a row kind to the ShotokuId used by LossAmountCalculator.
        /// </summary>
        private ShotokuId Get所得Id(分離課税の譲渡所得金額の計算_明細種別 明細種別)
        {
            // Kinds outside the five cases, such as the total kinds, fall back to 分離短期一般.
            ShotokuId result = ShotokuId.分離短期一般;
            switch (明細種別)
            {
                case 分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_一般分:
                    result = ShotokuId.分離短期一般;
                    break;
                case 分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_軽減分:
                    result = ShotokuId.分離短期軽減;
                    break;
                case 分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_一般分:
                    result = ShotokuId.分離長期一般;
                    break;
                case 分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_特定分:
                    result = ShotokuId.分離長期特定;
                    break;
                case 分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_軽課分:
                    result = ShotokuId.分離長期軽課;
                    break;
            }
            return result;
        }

        #region 譲渡所得の計算時に差し引いた損失金額、特別控除額の制御

        /// <summary>
        /// The lists are created on first use and then reused on later calls of this instance.
        /// </summary>
        private void Initialize差し引く金額(分離課税の譲渡所得金額の計算 bunriSlb)
        {
            if (_差し引く繰越損失額 == null)
                _差し引く繰越損失額 = new List<decimal?>();
            if (_差し引く特別控除額 == null)
                _差し引く特別控除額 = new List<decimal?>();
            _差し引く繰越損失額.Clear();
            _差し引く特別控除額.Clear();
            // Fills both lists with one null per 明細 entry, so indexing by (int) row kind works in
            // the setters and getters.
            for (int i = 0; i < bunriSlb.明細_totalDigits; i++)
            {
                _差し引く繰越損失額.Add(null);
                _差し引く特別控除額.Add(null);
            }
        }

        /// <summary>
        /// Writes at the enum's integer value, which must be below 明細_totalDigits.
        /// </summary>
        private void Set差し引く金額(分離課税の譲渡所得金額の計算_明細種別 明細種別,
            Nullable<decimal> 繰越損失額, Nullable<decimal> 特別控除額)
        {
            _差し引く繰越損失額[(int)明細種別] = 繰越損失額;
            _差し引く特別控除額[(int)明細種別] = 特別控除額;
        }

        private Nullable<decimal> Get差し引く繰越損失額(分離課税の譲渡所得金額の計算_明細種別 明細種別)
        {
            return _差し引く繰越損失額[(int)明細種別];
        }

        private Nullable<decimal> Get差し引く特別控除額(分離課税の譲渡所得金額の計算_明細種別 明細種別)
        {
            return _差し引く特別控除額[(int)明細種別];
        }

        #endregion
        /// <summary>
        /// One detail row to place: its kind, its source entry, and the loss and special deduction
        /// applied to it.
        /// </summary>
        public class 転記用明細行
        {
            public 分離課税の譲渡所得金額の計算_明細種別 ItemType { get; set; }
            public 分離課税の譲渡所得金額の計算_明細 Item { get; set; }
            public Nullable<decimal> 差し引く繰越損失額 { get; set; }
            public Nullable<decimal> 差し引く特別控除額 { get; set; }
        }
    }

    /// <summary>
    /// 分離課税の上場株式等に関する事項の転記第三表_Model
    /// </summary>
    public class 分離課税の上場株式等に関する事項の転記_第三表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 分離課税の上場株式等に関する事項の転記対象の集計保存
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">決算書データ</param>
        /// <returns>エラーステータス</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Copies dividend figures from the sliding board onto the dividend lines and their
            // detail block.
            申告書BShinkoku3 p3 = data.Shinkoku3;
            分離課税の上場株式等の配当所得金額の計算 bunriJou = data.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算;

            //テ収入金額 - 分離課税上場株式等_配当;
            p3.テ収入金額_分離課税_上場株式等の配当 = bunriJou.収入金額;
            //所得金額 - 分離課税上場株式等_配当;
            p3.所得金額_分離課税_上場株式等の配当 = bunriJou.所得金額;


            // 住所
            p3.分離課税の上場株式等の配当所得に関する事項_住所.Value = bunriJou.所得の生ずる場所;
            // 収入金額
            p3.分離課税の上場株式等の配当所得に関する事項_収入金額 = bunriJou.収入金額;
            // 負債の利子
            p3.分離課税の上場株式等の配当所得に関する事項_負債の利子 = bunriJou.必要経費等;
            // 差引金額
            p3.分離課税の上場株式等の配当所得に関する事項_差引金額 = ZeroIfMinus(Sub(bunriJou.収入金額, bunriJou.必要経費等));

            // The difference is revenue less expenses, passed through ZeroIfMinus.
            return SumupResult.NoError;    // 正常終了

        }
    }

    /// <summary>
    /// 分離課税の先物取引に関する事項の転記_第三表_Model
    /// </summary>
    public class 分離課税の先物取引に関する事項の転記_第三表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 分離課税の先物取引に関する事項の転記対象の集計保存
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">決算書データ</param>
        /// <returns>エラーステータス</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書BShinkoku3 p3 = data.Shinkoku3;
            // Futures data is read through AsV100() of the whole document, not from the sliding
            // board.
            分離課税の先物取引の所得等金額の計算 bunriSslk = data.AsV100().分離課税の先物取引の所得等金額の計算;

            //ト収入金額 - 分離課税先物取引;
            p3.ト収入金額_分離課税_先物取引 = bunriSslk.収入金額;
            //所得金額 - 分離課税先物取引;
            p3.所得金額_分離課税_先物取引 = bunriSslk.所得金額;

            return SumupResult.NoError;    // 正常終了
        }
    }

    /// <summary>
    /// 退職所得の転記_第三表_Model
    /// </summary>
    public class 退職所得の転記_第三表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 退職所得の転記対象の集計保存
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">決算書データ</param>
        /// <returns>エラーステータス</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Retirement amounts come from the V11 views of both the form and the sliding-board
            // calculation.
            申告書BShinkoku3_V11 p3 = data.Shinkoku3.AsV110();
            退職所得金額の計算_V11 taisho = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();

            //二収入金額 - 退職;
            p3.ニ収入金額_退職 = taisho.収入金額_合計;
            // Income is initial income less this year's deducted loss, taken from the same
            // LossAmountCalculator used for transfers.
            LossAmountCalculator loss = LossAmountCalculator.Instance;
            p3.所得金額_退職 = Sub(loss.Get初期所得金額(ShotokuId.退職), loss.Get本年分で所得から差し引く損失額(ShotokuId.退職));

            // Each category (general, short-term, specific officer) is copied only when its flag
            // is set. Otherwise both its fields are set to null, so values from an unchecked
            // category are cleared.
            if (taisho.区分_一般)
            {
                //収入金額;
                p3.退職所得に関する事項_収入金額 = taisho.収入金額;
                //退職所得控除額;
                p3.退職所得に関する事項_退職所得控除額 = taisho.退職所得控除額;
            }
            else
            {
                p3.退職所得に関する事項_収入金額 = null;
                p3.退職所得に関する事項_退職所得控除額 = null;
            }

            if (taisho.区分_短期)
            {
                p3.退職所得に関する事項_収入金額_短期 = taisho.収入金額_短期;
                p3.退職所得に関する事項_退職所得控除額_短期 = taisho.退職所得控除額_短期;
            }
            else
            {
                p3.退職所得に関する事項_収入金額_短期 = null;
                p3.退職所得に関する事項_退職所得控除額_短期 = null;
            }

            if (taisho.区分_特定役員)
            {
                // 特定
                p3.退職所得に関する事項_収入金額_特定 = taisho.収入金額_特定役員;
                // 特定
                p3.退職所得に関する事項_退職所得控除額_特定 = taisho.特定役員分退職所得控除額_特定役員;
            }
            else
            {
                p3.退職所得に関する事項_収入金額_特定 = null;
                p3.退職所得に関する事項_退職所得控除額_特定 = null;
            }


            // Writes the six category fields to the debug log after they are set.
            Action<string, object> dbg = (fmt, o) =>
            {
                Log.DebugFormat(fmt, o);
            };

            dbg("退職所得に関する事項_収入金額_一般[{0}]", p3.退職所得に関する事項_収入金額);
            dbg("退職所得に関する事項_退職所得控除額_一般[{0}]", p3.退職所得に関する事項_退職所得控除額);
            dbg("退職所得に関する事項_収入金額_短期[{0}]", p3.退職所得に関する事項_収入金額_短期);
            dbg("退職所得に関する事項_退職所得控除額_短期[{0}]", p3.退職所得に関する事項_退職所得控除額_短期);
            dbg("退職所得に関する事項_収入金額_特定[{0}]", p3.退職所得に関する事項_収入金額_特定);
            dbg("退職所得に関する事項_退職所得控除額_特定[{0}]", p3.退職所得に関する事項_退職所得控除額_特定);

            return SumupResult.NoError;    // 正常終了
        }
        /// <summary>
        /// Class-wide logger used by the debug output above.
        /// </summary>
        static readonly ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();
    }
}
