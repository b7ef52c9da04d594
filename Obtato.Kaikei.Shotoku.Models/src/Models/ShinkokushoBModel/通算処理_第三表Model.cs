/*
 * Computes the third page's taxable amounts per item and the taxes on them. Each SumUp rebuilds a
 * dictionary of per-item calculators and runs them as a chain in one of two fixed orders. The
 * first calculator gets the aggregate total less deductions; each later one gets the calculator
 * before it plus its own page value, read by reflection. The resulting 対応分 values fill
 * taxable-income fields 65–72, and the 集計 methods then derive tax fields 73–78 from them, using a
 * progressive table for 73 and fixed rates for the rest. A tax field whose 編集チェック flag is set is
 * left as it is.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    [ModelEntry(EntryOrder = 3)]
    public class 通算処理_第三表Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// One row of the progressive table: an amount between Min and Max, both inclusive, is
        /// taxed as amount × Tax − KojoAmount.
        /// </summary>
        private class TaxTableDef
        {
            public decimal Min { get; private set; }
            public decimal Max { get; private set; }
            public decimal Tax { get; private set; }
            public decimal KojoAmount { get; private set; }

            public TaxTableDef(decimal min, decimal max, decimal tax, decimal kojoAmount)
            {
                this.Max = max;
                this.KojoAmount = kojoAmount;
                this.Min = min;
                this.Tax = tax;
            }
        }

        #region Fields

        /// <summary>
        /// These thresholds are read by 対応分閾値チェック; 集計_78 writes the same two amounts as literals,
        /// so a change must be made in both places.
        /// </summary>
        private static readonly decimal 所得金額_分離課税_長期譲渡_特定分_閾値 = 20000000;
        private static readonly decimal 所得金額_分離課税_長期譲渡_軽課分_閾値 = 60000000;
        private static readonly decimal 所得金額_分離課税_長期譲渡_特定分_閾値突破時の税額固定値 = 2000000;
        private static readonly decimal 所得金額_分離課税_長期譲渡_軽課分_閾値突破時の税額固定値 = 6000000;

        /// <summary>
        /// Calculator per item name. Its keys must cover every name in both order lists, or the
        /// lookups in Calclate対応分 throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, IPage3TuusanCommon> tusanDic;

        /// <summary>
        /// Differs from 計算順序 only in that 軽課分 comes before 特定分. 特定分 therefore receives 軽課分's
        /// calculator instead of the reverse.
        /// </summary>
        private static readonly List<string> 計算順序_長期譲渡特定2000満以下_長期譲渡軽課6000万超過 = 
            new List<string>{
                 "税金の計算_総合課税の合計額",
                 "所得金額_分離課税_短期譲渡_一般分",
                 "所得金額_分離課税_短期譲渡_軽減分",
                 "所得金額_分離課税_長期譲渡_一般分",
                 "所得金額_分離課税_株式等の譲渡_未公開分" ,
                 "所得金額_分離課税_株式等の譲渡_上場分",
                 "所得金額_分離課税_上場株式等の配当",
                 "所得金額_分離課税_先物取引",
                 "所得金額_分離課税_長期譲渡_軽課分",
                 "所得金額_分離課税_長期譲渡_特定分",
                 "所得金額_山林",
                 "所得金額_退職"};
        /// <summary>
        /// Default chain order. Each entry after the first is handed the calculator of the entry
        /// before it, so reordering changes what each item is calculated from.
        /// </summary>
        private static readonly List<string> 計算順序 = 
            new List<string>{
                 "税金の計算_総合課税の合計額",
                 "所得金額_分離課税_短期譲渡_一般分",
                 "所得金額_分離課税_短期譲渡_軽減分",
                 "所得金額_分離課税_長期譲渡_一般分",
                 "所得金額_分離課税_株式等の譲渡_未公開分" ,
                 "所得金額_分離課税_株式等の譲渡_上場分",
                 "所得金額_分離課税_上場株式等の配当",
                 "所得金額_分離課税_先物取引",
                 "所得金額_分離課税_長期譲渡_特定分",
                 "所得金額_分離課税_長期譲渡_軽課分",
                 "所得金額_山林",
                 "所得金額_退職"};

        /// <summary>
        /// Find takes the first row whose inclusive range contains the amount, so the amount must
        /// fall inside some row. Example: 5,000,000 falls in the 3,300,000–6,949,999 row, giving
        /// 5,000,000 × 0.20 − 427,500 = 572,500 before RoundDown. A negative amount falls in the
        /// first row and gives 0.
        /// </summary>
        private static readonly List<TaxTableDef> TaxTable = new List<TaxTableDef>
        {
            new TaxTableDef( min: decimal.MinValue, max:  999M, tax: 0M  , kojoAmount:      0M),
            new TaxTableDef( min:    1000M, max: 1949999M, tax: 0.05M, kojoAmount:      0M),
            new TaxTableDef( min: 1950000M, max: 3299999M, tax: 0.10M, kojoAmount:  97500M),
            new TaxTableDef( min: 3300000M, max: 6949999M, tax: 0.20M, kojoAmount: 427500M),
            new TaxTableDef( min: 6950000M, max: 8999999M, tax: 0.23M, kojoAmount: 636000M),
            new TaxTableDef( min: 9000000M, max: 17999999M, tax: 0.33M, kojoAmount: 1536000M),
            new TaxTableDef( min: 18000000M, max: 39999999M, tax: 0.40M, kojoAmount: 2796000M),
            new TaxTableDef( min: 40000000M, max: decimal.MaxValue, tax: 0.45M, kojoAmount: 4796000M),
        };
        #endregion

        #region Utility
        /// <summary>
        /// Builds new calculator instances on every call, so none are reused between SumUp runs.
        /// The two share-transfer items, the dividend item and the futures item get dedicated types
        /// built from data and kessanData; the other eight use Page3TuusanCommon.
        /// </summary>
        private void SetUpTusanDic(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            this.tusanDic = new Dictionary<string, IPage3TuusanCommon>
                                {
                                    { "税金の計算_総合課税の合計額", new Page3TuusanCommon()},
                                    { "所得金額_分離課税_短期譲渡_一般分", new Page3TuusanCommon()},
                                    { "所得金額_分離課税_短期譲渡_軽減分", new Page3TuusanCommon()},
                                    { "所得金額_分離課税_長期譲渡_一般分", new Page3TuusanCommon()},
                                    { "所得金額_分離課税_長期譲渡_特定分", new Page3TuusanCommon()},
                                    { "所得金額_分離課税_長期譲渡_軽課分", new Page3TuusanCommon()},
                                    { "所得金額_分離課税_株式等の譲渡_未公開分", new Page3Tuusan_所得金額_分離課税_株式等の譲渡_未公開分(data,kessanData)},
                                    { "所得金額_分離課税_株式等の譲渡_上場分", new Page3Tuusan_所得金額_所得金額_分離課税_株式等の譲渡_上場分(data, kessanData)},
                                    { "所得金額_分離課税_上場株式等の配当", new Page3Tuusan_所得金額_分離課税_上場株式等の配当(data, kessanData)},
                                    { "所得金額_分離課税_先物取引", new Page3Tuusan_所得金額_分離課税_先物取引(data, kessanData)},
                                    { "所得金額_山林", new Page3TuusanCommon()},
                                    { "所得金額_退職", new Page3TuusanCommon()},
                                };
        }

        /// <summary>
        /// Looks up a property on the page's runtime type by exact name. Every order-list name
        /// after the first, which is never looked up here, must therefore match a decimal?
        /// property; a missing name or another type throws InvalidOperationException.
        /// </summary>
        private static decimal? GetPropValue(申告書BShinkoku3 pageData, string name)
        {
            System.Reflection.PropertyInfo info = pageData.GetType().GetProperty(name);
            if (info == null) throw new InvalidOperationException("該当のプロパティは存在しません。");
            if (info.PropertyType != typeof(decimal?)) throw new InvalidOperationException("該当のプロパティはnull許容通貨型ではありません。");

            object obj = info.GetValue(pageData, null);
            return (decimal?)obj;
        }

        /// <summary>
        /// True only when 軽課分 is above 60,000,000 and 特定分 is non-null and at most 20,000,000. For
        /// example, 70,000,000 and 15,000,000 select the alternate order, while a null 特定分 keeps
        /// the default.
        /// </summary>
        private static bool 対応分閾値チェック(申告書BShinkoku3 pageData)
        {
            decimal? val = pageData.所得金額_分離課税_長期譲渡_軽課分;
            if ((val > 所得金額_分離課税_長期譲渡_軽課分_閾値) && (val != null))
            {
                val = pageData.所得金額_分離課税_長期譲渡_特定分;
                return ((val <= 所得金額_分離課税_長期譲渡_特定分_閾値) && (val != null));
            }
            return false;
        }

        /// <summary>
        /// Starting amount for the chain: the aggregate total after ZeroIfMinus, minus
        /// 所得から差し引かれる金額.
        /// </summary>
        private static decimal? 税金の計算_課税される所得金額_9_対応分の計算用差分取得(申告書BShinkoku3 pageData)
        {
            Amount a = ZeroIfMinus(pageData.税金の計算_総合課税の合計額);
            Amount b = pageData.税金の計算_所得から差し引かれる金額;
            return Sub(a, b);
        }

        /// <summary>
        /// The chain's steps depend on each other: each calculator is handed its predecessor, which
        /// has already been calculated in this same loop, so the loop must run in list order.
        /// </summary>
        private void Calclate対応分(申告書BShinkoku3 pageData)
        {
            var calculateOrder = 対応分閾値チェック(pageData) ? 計算順序_長期譲渡特定2000満以下_長期譲渡軽課6000万超過 : 計算順序;
            var diff = 税金の計算_課税される所得金額_9_対応分の計算用差分取得(pageData);

            for(int i=0;i<calculateOrder.Count ; i++)
            {
                var itemName = calculateOrder[i];
                var target = this.tusanDic[itemName];

                if (i == 0)
                {
                    target.Calculate(diff);
                }
                else
                {
                    var prev = this.tusanDic[calculateOrder[i-1]];
                    target.Calculate(prev, GetPropValue(pageData, itemName));
                }
            }
        }
        #endregion

        /// <summary>
        /// The steps must run in this order. The dictionary has to exist before the chain runs, and
        /// fields 65–72 are written from the chain's results before any tax method reads them;
        /// 集計_80 and 集計_81 read fields 69 and 70 directly from the page.
        /// </summary>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書BShinkoku3 第三表 = data.Shinkoku3;
            this.SetUpTusanDic(data, kessanData);
            this.Calclate対応分(第三表);
            
            this.Calculate課税される所得金額(第三表);
            this.集計_76_税金の計算_課税される所得金額_68_対応分(data);
            this.集計_77_税金の計算_課税される所得金額_69_対応分(data);
            this.集計_78_税金の計算_課税される所得金額_70_対応分(data);
            this.集計_79_税金の計算_課税される所得金額_71_対応分(data);
            this.集計_80_税金の計算_課税される所得金額_72_対応分(data);
            this.集計_81_税金の計算_課税される所得金額_73_対応分(data);
            return SumupResult.NoError;
        }

        #region Calculate

        /// <summary>
        /// Copies each calculator's 対応分 into taxable-income fields 65–72, combining the short-term,
        /// long-term and share-transfer items with Sum.
        /// </summary>
        private void Calculate課税される所得金額(申告書BShinkoku3 pageData)
        {
            pageData.税金の計算_課税される所得金額_対応分_65 = this.tusanDic["税金の計算_総合課税の合計額"].対応分;
            pageData.税金の計算_課税される所得金額_対応分_66 = Sum(
                                                                tusanDic["所得金額_分離課税_短期譲渡_一般分"].対応分,
                                                                tusanDic["所得金額_分離課税_短期譲渡_軽減分"].対応分);
            pageData.税金の計算_課税される所得金額_対応分_67 = Sum(
                                                                tusanDic["所得金額_分離課税_長期譲渡_一般分"].対応分,
                                                                tusanDic["所得金額_分離課税_長期譲渡_特定分"].対応分,
                                                                tusanDic["所得金額_分離課税_長期譲渡_軽課分"].対応分);
            pageData.税金の計算_課税される所得金額_対応分_68 = Sum(
                                                               tusanDic["所得金額_分離課税_株式等の譲渡_未公開分"].対応分,
                                                               tusanDic["所得金額_分離課税_株式等の譲渡_上場分"].対応分);
            pageData.税金の計算_課税される所得金額_対応分_69 = tusanDic["所得金額_分離課税_上場株式等の配当"].対応分;
            pageData.税金の計算_課税される所得金額_対応分_70 = tusanDic["所得金額_分離課税_先物取引"].対応分;
            pageData.税金の計算_課税される所得金額_対応分_71 = tusanDic["所得金額_山林"].対応分;
            pageData.税金の計算_課税される所得金額_対応分_72 = tusanDic["所得金額_退職"].対応分;
        }
        #endregion
        #region Calculate

        private void 集計_76_税金の計算_課税される所得金額_68_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p = data.Shinkoku3;
            // When the flag is set the method returns without writing, so field 73 keeps its
            // current value; the other 集計 methods follow the same rule for their own fields.
            if (p.税金の計算_税額_対応分_73_編集チェック)
            {
                return;
            }

            var target = TaxTable;
            Amount a = p.税金の計算_課税される所得金額_対応分_65;
            if (a.HasValue)
            {
                // Field 65 picks the table row; see TaxTable for a worked row.
                var tax = target.Find(t => { return (Amount)t.Min <= a && (Amount)t.Max >= a; });
                p.税金の計算_税額_対応分_73 = RoundDown(a * (Amount)tax.Tax - tax.KojoAmount, 1);
            } else {
                p.税金の計算_税額_対応分_73 = null;
            }
        }
        #endregion
        #region Calculate

        private void 集計_77_税金の計算_課税される所得金額_69_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p = data.Shinkoku3;
            if (p.税金の計算_税額_対応分_74_編集チェック)
            {
                return;
            }

            Amount a = tusanDic["所得金額_分離課税_短期譲渡_一般分"].対応分;
            Amount a0 = tusanDic["所得金額_分離課税_短期譲渡_軽減分"].対応分;

            // The result is null only when both amounts are null. Otherwise each amount is taxed
            // at its own rate and rounded down separately before Sum; for example, 1,000,000 and
            // 2,000,000 give 300,000 + 300,000 = 600,000.
            if (!a.HasValue && !a0.HasValue)
            {
                p.税金の計算_税額_対応分_74 = null;
                return;
            }

            Amount ta = a;
            Amount ta0 = a0;
            Amount c = RoundDown(ta * 0.30M, 1);
            Amount c0 = RoundDown(ta0 * 0.15M, 1);

            p.税金の計算_税額_対応分_74 = Sum(c, c0);
        }
        #endregion
        #region Calculate

        private void 集計_78_税金の計算_課税される所得金額_70_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p = data.Shinkoku3;
            if (p.税金の計算_税額_対応分_75_編集チェック)
            {
                return;
            }

            Amount a = tusanDic["所得金額_分離課税_長期譲渡_一般分"].対応分;
            Amount a0 = tusanDic["所得金額_分離課税_長期譲渡_特定分"].対応分;
            Amount a1 = tusanDic["所得金額_分離課税_長期譲渡_軽課分"].対応分;

            // Null is written only when all three long-term amounts are null.
            if (!a.HasValue && !a0.HasValue && !a1.HasValue)
            {
                p.税金の計算_税額_対応分_75 = null;
                return;
            }

            Amount ta = a;
            Amount ta0 = a0;
            Amount ta1 = a1;

            Amount calc1 = RoundDown(ta * 0.15M, 1);

            // Up to 20,000,000 the rate is 0.10. Above that the tax is 2,000,000 plus 0.15 of the
            // excess, so 30,000,000 gives 2,000,000 + 1,500,000 = 3,500,000.
            var calc2 = ta0 <= 20000000M ? (decimal?)(ta0 * 0.10M) : Sub(ta0, 20000000M) * 0.15M + 2000000M;
            Amount c = RoundDown(calc2, 1);

            // Up to 60,000,000 the rate is 0.10. Above that the tax is 6,000,000 plus 0.15 of the
            // excess, so 80,000,000 gives 6,000,000 + 3,000,000 = 9,000,000.
            var calc3 = ta1 <= 60000000M ? (decimal?)(ta1 * 0.10M) : Sub(ta1, 60000000M) * 0.15M + 6000000M;
            Amount c0 = RoundDown(calc3, 1);

            // calc1 was already rounded down, so all three parts enter Sum rounded.
            p.税金の計算_税額_対応分_75 = Sum(calc1, c, c0);
        }
        #endregion
        #region Calculate

        private void 集計_79_税金の計算_課税される所得金額_71_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p = data.Shinkoku3;
            if (p.税金の計算_税額_対応分_76_編集チェック)
            {
                return;
            }

            Amount a = tusanDic["所得金額_分離課税_株式等の譲渡_未公開分"].対応分;
            Amount a0 = tusanDic["所得金額_分離課税_株式等の譲渡_上場分"].対応分;

            // Both share-transfer amounts use the same 0.15 rate but are rounded down separately
            // before Sum.
            if (!a.HasValue && !a0.HasValue)
            {
                p.税金の計算_税額_対応分_76 = null;
                return;
            }

            Amount ta = a;
            Amount ta0 = a0;
            Amount c = RoundDown(ta * 0.15M, 1);
            Amount c0 = RoundDown(ta0 * 0.15M, 1);

            p.税金の計算_税額_対応分_76 = Sum(c, c0);
        }
        #endregion
        #region Calculate

        private void 集計_80_税金の計算_課税される所得金額_72_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p = data.Shinkoku3;
            if (p.税金の計算_税額_対応分_77_編集チェック)
            {
                return;
            }

            // Reads field 69 from the page rather than from the calculator, so Calculate課税される所得金額
            // must run first; 1,000,000 gives 150,000.
            decimal? d = p.税金の計算_課税される所得金額_対応分_69;

            if (d == null)
            {
                p.税金の計算_税額_対応分_77 = null;
                return;
            }

            p.税金の計算_税額_対応分_77 = RoundDown(p.税金の計算_課税される所得金額_対応分_69 * 0.15M, 1);
        }
        #endregion
        #region Calculate

        private void 集計_81_税金の計算_課税される所得金額_73_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p = data.Shinkoku3;
            if (p.税金の計算_税額_対応分_78_編集チェック)
            {
                return;
            }

            // Same pattern as field 77, using field 70 at 0.15.
            decimal? d = p.税金の計算_課税される所得金額_対応分_70;
            if (d == null)
            {
                p.税金の計算_税額_対応分_78 = null;
                return;
            }

            p.税金の計算_税額_対応分_78 = RoundDown(p.税金の計算_課税される所得金額_対応分_70 * 0.15M, 1);
        }
        #endregion
    }
}
