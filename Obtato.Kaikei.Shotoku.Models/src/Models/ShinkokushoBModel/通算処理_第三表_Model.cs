using Obtato.Kaikei.Shotoku.Data;
using System.Reflection;
using System.Collections.Generic;
using System;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// シート [通算] 共通処理
    /// </summary>
    public class Page3TuusanCommon : IPage3TuusanCommon
    {
        /// <summary>
        /// 当年対応
        /// </summary>
        public decimal? 対応分 { get; private set; }

        /// <summary>
        /// A
        /// </summary>
        public decimal? A { get; private set; }

        /// <summary>
        /// B
        /// </summary>
        public decimal? B { get; private set; }

        /// <summary>
        /// C
        /// </summary>
        public decimal? C { get; private set; }

        /// <summary>
        /// 計算処理（最初）
        /// </summary>
        /// <param name="amount">所得金額</param>
        public virtual void Calculate(decimal? amount)
        {
            // For the first row, a non-negative amount gives a zero carry (B and C) and is itself
            // the row's 対応分. A negative amount becomes the carry and the 対応分 is 0, e.g. -500,000
            // gives B = C = -500,000 and 対応分 0. The result is rounded down to the unit in
            // Constants.最小単位1000円.
            this.A = amount;
            Amount a消費順 = this.A;
            this.B = this.A >= 0m ? 0m : this.A;
            this.C = this.B;
            // 当年対応 = A if A消費順 >= 0 else 0
            this.対応分 = a消費順 >= 0m ? this.A : 0m;
            this.対応分 = NullableDecimalExtension.RoundDown(this.対応分, Constants.最小単位1000円);
        }

        /// <summary>
        /// 計算処理（次以降）
        /// </summary>
        /// <param name="prev">前の列の<see cref="Page3TuusanCommon"/></param>
        /// <param name="amount">所得金額</param>
        public virtual void Calculate(IPage3TuusanCommon prev, decimal? amount)
        {
            // Later rows take the previous row's C as their carry B. Only a negative carry is
            // absorbed by this row, and what is left becomes this row's C for the next row.
            this.A = amount;
            this.B = prev.C; 

            Amount a = this.A;
            Amount b = this.B;

            // C = 以外 C = 前列C
            if (this.A == null)
            {
                // A row with no amount passes the carry through unchanged and shows no 対応分, so the
                // next row still sees the earlier shortfall.
                this.C = prev.C;
                //D == 非表示
                this.対応分 = null;
                return;
            }

            if (this.B == null)
            {
                this.C = null;
            }
            else if (b >= 0m)
            {
                // A zero or positive carry is not passed on, so the next row starts from 0.
                this.C = 0m;
            }
            else
            {
                // A positive amount absorbs the shortfall, e.g. A = 500,000 and B = -300,000 give
                // C = 200,000, while A = 100,000 gives C = -200,000. A negative amount leaves the
                // carry as it was.
                this.C = a >= 0m ? a + b : this.B;
            }

            Amount c = this.C;

            // 当年対応 （S52:スキーム対応済）
            if (a >= 0m && b >= 0m)
            {
                // No shortfall reaches this row, so its whole amount counts.
                this.対応分 = a;
            }
            else if (a >= 0m && b < 0m && c >= 0m)
            {
                // The shortfall was fully absorbed, so only the remainder counts: 200,000 in the
                // example above.
                this.対応分 = c;
            }
            else
            {
                // The row was negative or still left a shortfall (C < 0), so none of it counts.
                this.対応分 = 0m;
            }

            this.対応分 = NullableDecimalExtension.RoundDown(this.対応分, Constants.最小単位1000円);
        }



    }

    /// <summary>
    /// シート [通算] 共通処理（所得金額を計算する必要があるバージョン）
    /// </summary>
    public class Page3TuusanCommon所得金額計算 : Page3TuusanCommon
    {
        /// <summary>
        /// ShotokuId
        /// </summary>
        private ShotokuId shotokuId;

        /// <summary>
        /// shotokuId selects which income category LossAmountCalculator reports for this row.
        /// </summary>
        public Page3TuusanCommon所得金額計算(ShotokuId shotokuId)
        {
            this.shotokuId = shotokuId;
        }
        /// <summary>
        /// 計算処理（次以降）
        /// </summary>
        /// <param name="prev">前の列の<see cref="Page3TuusanCommon"/></param>
        /// <param name="amount">所得金額</param>
        public override void Calculate(IPage3TuusanCommon prev, decimal? amount)
        {
            // The amount passed in from the sheet is ignored, and the row uses initial income
            // minus this year's loss deduction for its category instead. Only this overload is
            // overridden, which is enough because both order lists start with the aggregate total
            // row, so these rows are never first.
            LossAmountCalculator l = LossAmountCalculator.Instance;
            decimal? 所得金額 = ShinkokushoBSumUpModelBase.Sub(l.Get初期所得金額(this.shotokuId), l.Get本年分で所得から差し引く損失額(this.shotokuId));
            base.Calculate(prev, 所得金額);
        }
    }

    /// <summary>
    /// 申告書B 通算処理・第三表Model
    /// </summary>
    public class 通算処理_第三表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 所得項目に紐づく<see cref="Page3TuusanCommon"/>一覧
        /// </summary>
        private Dictionary<string, IPage3TuusanCommon> tusanDic;


        /// <summary>
        /// 各所得項目に紐づく<see cref="Page3TuusanCommon"/>クラスのインスタンスを生成し、
        ///  各所得項目<see cref="tusanDic"/>に紐づける
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">外部データ</param>
        private void SetUpTusanDic(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {

            // This is rebuilt on each SumUp, so values from a previous run never carry over. Every
            // key must also be a decimal? property of the third sheet, because GetPropValue reads
            // the row amount by that name. Every key must also appear in both order lists.
            this.tusanDic = new Dictionary<string, IPage3TuusanCommon>() {
                {"税金の計算_総合課税の合計額",new Page3TuusanCommon()},
                {"所得金額_分離課税_短期譲渡_一般分",new Page3TuusanCommon()},
                {"所得金額_分離課税_短期譲渡_軽減分",new Page3TuusanCommon()},

                {"所得金額_分離課税_長期譲渡_一般分",new Page3TuusanCommon()},
                {"所得金額_分離課税_長期譲渡_特定分",new Page3TuusanCommon()},
                {"所得金額_分離課税_長期譲渡_軽課分",new Page3TuusanCommon()},

                {"所得金額_分離課税_株式等の譲渡_未公開分", new Page3TuusanCommon所得金額計算(ShotokuId.一般株式譲渡)},
                {"所得金額_分離課税_株式等の譲渡_上場分", new Page3TuusanCommon所得金額計算(ShotokuId.上場株式譲渡)},
                {"所得金額_分離課税_上場株式等の配当", new Page3TuusanCommon所得金額計算(ShotokuId.上場株式配当)},
                {"所得金額_分離課税_先物取引", new Page3TuusanCommon所得金額計算(ShotokuId.先物取引)},
                
                {"所得金額_山林",new Page3TuusanCommon()},
                
                {"所得金額_退職",new Page3TuusanCommon()},
            };
        }

        /// <summary>
        /// <paramref name="p3"/>の内<paramref name="name"/>で指定したnull許容通貨型のプロパティの値を取得する
        /// </summary>
        /// <param name="p3">申告書第三表</param>
        /// <param name="name">プロパティ名</param>
        /// <returns><paramref name="name"/>で指定したnull許容通貨型のプロパティの値</returns>
        private decimal? GetPropValue(申告書BShinkoku3 p3, string name)
        {
            
            // Uses the runtime type, so properties declared on the V8_0 sheet type are found too.
            PropertyInfo pi = p3.GetType().GetProperty(name);

            // A misspelled key in tusanDic or in the order lists fails here with an exception
            // rather than yielding null.
            if (pi == null)
            {
                throw new InvalidOperationException("該当のプロパティは存在しません。");
            }

            if (pi.PropertyType != typeof(decimal?))
            {
                throw new InvalidOperationException("該当のプロパティはnull許容通貨型ではありません。");
            }

            return (decimal?)pi.GetValue(p3, null);
        }

        /// <summary>
        /// 税額計算画面の「課税される所得金額」から差し引かれる「対応分」計算に必要な差分を取得する 
        /// 差し引かれる金額 = 総合課税の合計額（マイナスは0） - 所得から差し引かれる金額
        /// </summary>
        /// <param name="p3">申告書第三表</param>
        /// <returns>差し引かれる金額</returns>
        private decimal? 税金の計算_課税される所得金額_12_対応分の計算用差分取得(申告書BShinkoku3 p3)
        {

            // A negative aggregate total counts as 0 before the deductions are subtracted. If the
            // deductions exceed it, the negative result becomes the shortfall that the first
            // calculator carries into the later rows.
            Amount a = ZeroIfMinus(p3.税金の計算_総合課税の合計額);
            Amount b = p3.税金の計算_所得から差し引かれる金額;

            return Sub(a , b);
        }

        /// <summary>
        /// 所得金額項目の対応分(C)を計算する
        /// </summary>
        /// <param name="p3"><see cref="申告書BShinkoku3_V8_0"/></param>
        private void Calclate対応分(申告書BShinkoku3_V8_0 p3)
        {

            // The two orders differ only in whether the long-term 特定 row or the 軽課 row comes
            // first, which decides which of them absorbs a remaining shortfall first.
            List<string> currentOrder = 計算ツール_Model.Is軽課to特定(p3.所得金額_分離課税_長期譲渡_軽課分,  p3.所得金額_分離課税_長期譲渡_特定分)
                                       ? 計算順序_長期譲渡特定2000満以下_長期譲渡軽課6000万超過
                                       : 計算順序;

            decimal? cut = 税金の計算_課税される所得金額_12_対応分の計算用差分取得(p3);

            // Each row is computed after the one before it, because it reads that row's C as its
            // carry.
            for (int i = 0; i < currentOrder.Count; i++)
            {
                string nm = currentOrder[i];
                IPage3TuusanCommon p3Calc = this.tusanDic[nm];

                if (i == 0)
                {
                    // The first row is seeded with the deduction difference, not with its own
                    // sheet value.
                    p3Calc.Calculate(cut);
                }
                else
                {
                    IPage3TuusanCommon prevP3Calc = this.tusanDic[currentOrder[i - 1]];
                    p3Calc.Calculate(prevP3Calc, this.GetPropValue(p3, nm));
                }

            }

        }

        /// <summary>
        /// 集計処理
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">外部データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書BShinkoku3_V8_0 p3 = data.Shinkoku3.AsV80();

            this.SetUpTusanDic(data, kessanData);

            this.Calclate対応分(p3);

            this.Calculate課税される所得金額(p3);

            // Each tax step leaves its line as it is when that line's edit-check flag is set.
            this.集計_76_税金の計算_課税される所得金額_68_対応分(data);

            this.集計_77_税金の計算_課税される所得金額_69_対応分(data);

            this.集計_78_税金の計算_課税される所得金額_70_対応分(data);

            this.集計_79_税金の計算_課税される所得金額_71_対応分(data);

            this.集計_80_税金の計算_課税される所得金額_72_対応分(data);

            this.集計_81_税金の計算_課税される所得金額_73_対応分(data);

            p3.税金の計算_からまでの合計 = Sum(
                         p3.税金の計算_税額_対応分_73,
                         p3.税金の計算_税額_対応分_74,
                         p3.税金の計算_税額_対応分_75,
                         p3.税金の計算_税額_対応分_76,
                         p3.税金の計算_税額_対応分_77,
                         p3.税金の計算_税額_対応分_78,
                         p3.税金の計算_税額_対応分_79,
                         p3.税金の計算_税額_対応分_80);

            return SumupResult.NoError;
        }

        /// <summary>
        /// 課税される所得金額 の計算をする
        /// </summary>
        /// <param name="p3">申告書第三表</param>         
        private void Calculate課税される所得金額(申告書BShinkoku3_V8_0 p3)
        {
            p3.税金の計算_課税される所得金額_対応分_65 = this.tusanDic["税金の計算_総合課税の合計額"].対応分;
            p3.税金の計算_課税される所得金額_対応分_66 = Sum(this.tusanDic["所得金額_分離課税_短期譲渡_一般分"].対応分, this.tusanDic["所得金額_分離課税_短期譲渡_軽減分"].対応分);
            p3.税金の計算_課税される所得金額_対応分_67 = Sum(this.tusanDic["所得金額_分離課税_長期譲渡_一般分"].対応分, this.tusanDic["所得金額_分離課税_長期譲渡_特定分"].対応分,this.tusanDic["所得金額_分離課税_長期譲渡_軽課分"].対応分);
            p3.税金の計算_課税される所得金額_対応分_68 = Sum(this.tusanDic["所得金額_分離課税_株式等の譲渡_未公開分"].対応分, this.tusanDic["所得金額_分離課税_株式等の譲渡_上場分"].対応分);
            p3.税金の計算_課税される所得金額_対応分_69 = this.tusanDic["所得金額_分離課税_上場株式等の配当"].対応分;
            p3.税金の計算_課税される所得金額_対応分_70 = this.tusanDic["所得金額_分離課税_先物取引"].対応分;
            p3.税金の計算_課税される所得金額_対応分_71 = this.tusanDic["所得金額_山林"].対応分;
            p3.税金の計算_課税される所得金額_対応分_72 = this.tusanDic["所得金額_退職"].対応分;
        }

        #region 76
        /// <summary>
        /// Brackets are inclusive at both ends. Tax is the rate, and KojoAmount is subtracted after
        /// the rate is applied.
        /// </summary>
        private readonly List<TaxTableDef> TaxTable =
            new List<TaxTableDef>
            {        
                new TaxTableDef(decimal.MinValue , 999m                , 0      , 0)   ,
                new TaxTableDef(1000m            , 1949999m            , 0.05m  , 0)   ,
                new TaxTableDef(1950000m         , 3299999m            , 0.1m   , 97500)   ,
                new TaxTableDef(3300000m         , 6949999m            , 0.2m   , 427500)   ,
                new TaxTableDef(6950000m         , 8999999m            , 0.23m  , 636000)   ,
                new TaxTableDef(9000000m         , 17999999m           , 0.33m  , 1536000)   ,
                new TaxTableDef(18000000m        , 39999999m           , 0.4m   , 2796000)   ,
                new TaxTableDef(40000000m        , decimal.MaxValue    , 0.45m  , 4796000) 
            };
        
        /// <summary>
        /// One row of TaxTable, holding the inclusive range Min..Max, the rate Tax and the
        /// deduction KojoAmount.
        /// </summary>
        class TaxTableDef
        { 
            public decimal Min    {get; private set;}
            public decimal Max    {get; private set;}
            public decimal Tax    {get; private set;}
            public decimal KojoAmount {get; private set;}
            
            public TaxTableDef (decimal min, decimal max, decimal tax, decimal kojoAmount)
            {
                this.Max = max;
                this.KojoAmount = kojoAmount;
                this.Min = min;
                this.Tax = tax;
            }
        }
        
        /// <summary>
        /// 計算順序
        /// </summary>
        private static readonly List<string> 計算順序_長期譲渡特定2000満以下_長期譲渡軽課6000万超過 = new List<string>(){
            "税金の計算_総合課税の合計額",
            "所得金額_分離課税_短期譲渡_一般分",
            "所得金額_分離課税_短期譲渡_軽減分",
            "所得金額_分離課税_長期譲渡_一般分",
            "所得金額_分離課税_株式等の譲渡_未公開分",
            "所得金額_分離課税_株式等の譲渡_上場分",
            "所得金額_分離課税_上場株式等の配当",
            "所得金額_分離課税_先物取引",
            "所得金額_分離課税_長期譲渡_軽課分",
            "所得金額_分離課税_長期譲渡_特定分",
            "所得金額_山林",
            "所得金額_退職"
        };

        /// <summary>
        /// 計算順序
        /// </summary>
        private static readonly List<string> 計算順序 = new List<string>(){
            "税金の計算_総合課税の合計額",
            "所得金額_分離課税_短期譲渡_一般分",
            "所得金額_分離課税_短期譲渡_軽減分",
            "所得金額_分離課税_長期譲渡_一般分",
            "所得金額_分離課税_株式等の譲渡_未公開分",
            "所得金額_分離課税_株式等の譲渡_上場分",
            "所得金額_分離課税_上場株式等の配当",
            "所得金額_分離課税_先物取引",
            "所得金額_分離課税_長期譲渡_特定分",
            "所得金額_分離課税_長期譲渡_軽課分",
            "所得金額_山林",
            "所得金額_退職"
        };


        /// <summary>
        /// シート上の【73】 
        /// 
        /// = p3.税金の計算_課税される所得金額_対応分_65 * 対応する値の計算
        /// </summary>
        /// <param name="data">申告データ</param>
        private void 集計_76_税金の計算_課税される所得金額_68_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p3 = data.Shinkoku3;
            
            if (p3.税金の計算_税額_対応分_73_編集チェック)
            {
                return;
            }

            List<TaxTableDef> TaxTable = this.TaxTable;

            // x
            decimal? x = p3.税金の計算_課税される所得金額_対応分_65;

            if (x == null)
            {
                p3.税金の計算_税額_対応分_73 = null;
                return;
            }

            // 適用する税率と控除額を取得
            TaxTableDef ttd  = TaxTable.Find(
                t => t.Min <= x && t.Max >= x
            );

            // ( x * Tax rate(0-1) - 控除額)
            p3.税金の計算_税額_対応分_73 = RoundDown(x * ttd.Tax - ttd.KojoAmount, 1m);

        }

        /// <summary>
        /// シート上の【74】
        /// 74.税額（第1表（付表）の一の特別控除を適用しない短期譲渡所得金額の対応分に対する税額） 
        /// 
        /// = 短期譲渡所得_一般分_対応分_64 * 0.3 + 短期譲渡所得_軽減分_対応分_65 * 0.15
        /// </summary>
        /// <param name="data"></param>
        private void 集計_77_税金の計算_課税される所得金額_69_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p3 = data.Shinkoku3;

            if (p3.税金の計算_税額_対応分_74_編集チェック)
            {
                return ;
            }


            // Tax is computed when at least one of the two short-term rows has a 対応分.
            if (this.tusanDic["所得金額_分離課税_短期譲渡_一般分"].対応分 == null && this.tusanDic["所得金額_分離課税_短期譲渡_軽減分"].対応分 == null)
            {
                p3.税金の計算_税額_対応分_74 = null;
                return ;
            }

            Amount 税額1 = this.tusanDic["所得金額_分離課税_短期譲渡_一般分"].対応分;
            Amount 税額2 = this.tusanDic["所得金額_分離課税_短期譲渡_軽減分"].対応分;
            
            // 税額 = 短期譲渡所得_一般分_対応分_64 * 0.3 + 短期譲渡所得_軽減分_対応分_65 * 0.15
            Amount x = RoundDown(税額1 * 0.3m, 1m);
            // Each part is rounded down to whole yen before adding, e.g. 1,000,000 × 0.3 = 300,000
            // plus 500,000 × 0.15 = 75,000 gives 375,000.
            Amount y = RoundDown(税額2 * 0.15m, 1m);

            p3.税金の計算_税額_対応分_74 = Sum(x, y);

        }

        /// <summary>
        /// シート上の【75】
        /// 75.税額（第1表（付表）の一の特別控除を適用しない長期譲渡所得金額及び特別控除前の課税長期譲渡所得金額の対応分に対する税額） 
        /// </summary>
        /// <param name="data"></param>
        private void 集計_78_税金の計算_課税される所得金額_70_対応分(申告書B_V2_0 data)
        {

            申告書BShinkoku3 p3 = data.Shinkoku3;

            if (p3.税金の計算_税額_対応分_75_編集チェック)
            {
                return;
            }

            // The line is blank only when all three long-term rows have no 対応分.
            if (
                this.tusanDic["所得金額_分離課税_長期譲渡_一般分"].対応分 == null
                && this.tusanDic["所得金額_分離課税_長期譲渡_特定分"].対応分 == null
                && this.tusanDic["所得金額_分離課税_長期譲渡_軽課分"].対応分 == null)
            {
                p3.税金の計算_税額_対応分_75 = null;
                return;
            }

            Amount 一般 = this.tusanDic["所得金額_分離課税_長期譲渡_一般分"].対応分;
            Amount 特定 = this.tusanDic["所得金額_分離課税_長期譲渡_特定分"].対応分;
            Amount 軽課 = this.tusanDic["所得金額_分離課税_長期譲渡_軽課分"].対応分;

            // ・長期譲渡所得（一般）に係る税額 =  長期譲渡所得_一般分_対応分_65 * 0.15 RoundDown
            Amount 一般Calc = RoundDown(一般 * 0.15m, 1m);
            
            // ・長期譲渡所得（特定）に係る税額
            Amount 特定Calc = RoundDown(計算ツール_Model.Get税額特定(特定), 1m);

            // ・長期譲渡所得（軽課）に係る税額
            Amount 軽課Calc = RoundDown(計算ツール_Model.Get税額軽課(軽課), 1m);

            // The general part uses the rate 0.15, and the 特定 and 軽課 parts come from 計算ツール_Model.
            // Each part is rounded down to whole yen before summing.
            p3.税金の計算_税額_対応分_75 = Sum(一般Calc, 特定Calc, 軽課Calc);

        }

        /// <summary>
        /// シート上の【76】
        /// 76.税額（第1表（付表）の一の特別控除を適用しない株式等に係る譲渡所得等の金額の対応分に対する税額） 
        /// 
        /// = A * 0.15 + B * 0.15
        /// 
        /// ※A：第1表（例）
        ///     12-43「株式等に係る譲渡所得等の金額の合計額（差引合計額） 
        ///     （その年の3月15日までに提出する申告書を提出する場合は、第1表(例)12-51）
        ///      B：第3表（6）〔当年対応〕
        /// </summary>
        /// <param name="data"></param>
        private void 集計_79_税金の計算_課税される所得金額_71_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p3 = data.Shinkoku3;

            if (p3.税金の計算_税額_対応分_76_編集チェック)
            {
                return;
            }

            Amount A = this.tusanDic["所得金額_分離課税_株式等の譲渡_未公開分"].対応分;
            Amount B = this.tusanDic["所得金額_分離課税_株式等の譲渡_上場分"].対応分;

            if (A == null && B == null)
            {
                p3.税金の計算_税額_対応分_76 = null;
                return;
            }

            p3.税金の計算_税額_対応分_76 = Sum(RoundDown(A * 0.15m, 1m), RoundDown(B * 0.15m, 1m));
        }

        /// <summary>
        /// シート上の【77】
        /// 77.税額（第1表（付表）の二の特別控除を適用しない上場株式等に係る配当所得等の金額の対応分に対する税額）
        /// 
        /// = 上場株式等の配当_対応分_69 * 0.15
        /// 
        /// ※第3表（6）〔当年対応〕の「上場株式等の配当
        /// </summary>
        /// <param name="data"></param>
        private void 集計_80_税金の計算_課税される所得金額_72_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p3 = data.Shinkoku3;

            if (p3.税金の計算_税額_対応分_77_編集チェック)
            {
                return;
            }

            decimal? x = p3.税金の計算_課税される所得金額_対応分_69;

            if (x == null)
            {
                p3.税金の計算_税額_対応分_77 = null;
                return;
            }

            p3.税金の計算_税額_対応分_77 = RoundDown(x * 0.15m, 1m);
        }

        /// <summary>
        /// シート上の【78】
        /// 
        /// = 先物取引に係る雑所得等の金額_対応分_70 * 0.15
        ///         
        /// </summary>
        /// <param name="data"></param>
        private void 集計_81_税金の計算_課税される所得金額_73_対応分(申告書B_V2_0 data)
        {
            申告書BShinkoku3 p3 = data.Shinkoku3;
            if (p3.税金の計算_税額_対応分_78_編集チェック)
            {
                return;
            }
        
            decimal? x = p3.税金の計算_課税される所得金額_対応分_70;

            if (x == null)
            {
                p3.税金の計算_税額_対応分_78 = null;
                return;
            }

            p3.税金の計算_税額_対応分_78 = RoundDown(x * 0.15m, 1m);
        }
        #endregion
    }

}
