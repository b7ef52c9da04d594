/*
 * Applies carried-forward losses from earlier years against this year's income amounts, one loss
 * kind and one income kind at a time, and exposes the used and remaining amounts for the return
 * forms. Calc first runs Initialize, which fills three structures held on the single shared
 * instance: working income amounts per ShotokuId, working loss amounts per year and SonshitsuId,
 * and an ordered list of loss-to-income steps. Each step then moves the smaller of income and loss
 * out of both, and records the moved amount on the income under its year and loss kind. The
 * getters read these results afterwards, and after a failed Initialize the nullable getters return
 * null.
 */
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using log4net;

    /// <summary>
    /// 損失額の計算を行います。
    /// </summary>
    internal sealed class LossAmountCalculator
    {
        /// <summary>
        /// Used only to log exceptions caught in the three creation methods.
        /// </summary>
        private static readonly ILog _log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// このクラスのインスタンスを表します。
        /// </summary>
        public static LossAmountCalculator Instance
        {
            // The nested Singleton class's static constructor creates the instance, so every
            // caller shares one calculator and its working state, and a later Calc overwrites the
            // results of an earlier one.
            get { return Singleton.instance; }
        }

        /// <summary>
        /// Working income per income kind. It is created once with an entry for every ShotokuId
        /// value and then reused, and each Initialize resets the amounts and the per-loss deduction
        /// records.
        /// </summary>
        private Dictionary<ShotokuId, ShotokuKingaku> shotokus;

        /// <summary>
        /// Working loss per carry-forward year and loss kind. InitAmount holds the figure read from
        /// the return, and Amount holds what is still left to deduct.
        /// </summary>
        private Dictionary<KurikoshiNenbun, Dictionary<SonshitsuId, Kingaku>> sonshitsus;

        /// <summary>
        /// Deduction steps in the exact order they are applied. The order decides which income
        /// absorbs a loss first and which loss uses up an income first.
        /// </summary>
        private List<KurikoshiSonshitsu> kurikoshiSonshitsuList;

        private LossAmountCalculator()
        {
        }

        /// <summary>
        /// 各所の初期化を行います。
        /// </summary>
        /// <remarks>
        /// このメソッドは、<see cref="Calc"/>を実行する前に必ず実行してください。
        /// </remarks>
        /// <param name="data">申告書Ｂのデータ情報。</param>
        /// <param name="kessanData">決算書関連のデータ情報。</param>
        /// <returns>処理に成功した場合は<c>true</c>、失敗した場合は<c>false</c>。</returns>
        public bool Initialize(申告書B_V10 data, 外部データ_Model_Base kessanData)
        {
            // The three steps run in order, and || stops at the first one that returns false.
            if (!this.InitializeIncomeAmount(data, kessanData)
                || !this.InitializeLossAmount(data, kessanData)
                || !this.InitializeKurikoshiSonshitsu(data, kessanData))
            {
                // Clearing all three fields after a partial failure makes the getters return null
                // instead of mixing this run with stale amounts. It also makes the next Initialize
                // rebuild every structure.
                this.shotokus = null;
                this.sonshitsus = null;
                this.kurikoshiSonshitsuList = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 計算を行います。
        /// </summary>
        /// <param name="data">申告書Ｂのデータ情報。</param>
        /// <param name="kessanData">決算書関連のデータ情報。</param>
        public void Calc(申告書B_V10 data, 外部データ_Model_Base kessanData)
        {
            // Calc always reinitializes, so repeated calls start again from the amounts on the
            // return instead of deducting twice.
            if (!this.Initialize(data, kessanData))
            {
                return;
            }

            // The outer order is the list order and the inner order is each step's income list, so
            // an earlier income is reduced before a later one is tried. Example: a 雑 loss of 300
            // against 総合課税 of 500 leaves 200 of that income and 0 of the loss, so later incomes in
            // that step receive no 雑 deduction from that year.
            foreach (var kurikoshiSonshitsu in this.kurikoshiSonshitsuList)
            {
                foreach (var shotokuId in kurikoshiSonshitsu.ShotokuIdList)
                {
                    this.Calc(
                        kurikoshiSonshitsu.Nenbun,
                        kurikoshiSonshitsu.SonshitsuId,
                        shotokuId);
                }
            }
        }

        /// <summary>
        /// 本年分で所得から差し引く損失額を取得します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <returns>本年分で所得から差し引く損失額。存在しない場合は<c>null</c>。</returns>
        public decimal? Get本年分で所得から差し引く損失額(ShotokuId shotokuId)
        {
            if (this.shotokus == null)
            {
                return null;
            }

            // The result is InitAmount minus Amount for the income, which is everything deducted
            // from it across all years and loss kinds. An initial 800 reduced to 150 gives 650.
            return this.shotokus[shotokuId].GetSashihikiAmount();
        }

        /// <summary>
        /// 本年分で分離課税所得から差し引く損失額を取得します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <returns>本年分で分離課税所得から差し引く損失額。存在しない場合は<c>null</c>。</returns>
        public decimal? Get本年分で分離課税所得から差し引く損失額(ShotokuId shotokuId)
        {
            // Adds the per-year figures for the three prior years. Income kinds outside the four
            // handled below give null for every year.
            return
                ShinkokushoBSumUpModelBase.Sum(
                    this.Get本年分で分離課税所得から差し引く損失額(shotokuId, KurikoshiNenbun.年前3),
                    this.Get本年分で分離課税所得から差し引く損失額(shotokuId, KurikoshiNenbun.年前2),
                    this.Get本年分で分離課税所得から差し引く損失額(shotokuId, KurikoshiNenbun.年前1));
        }

        /// <summary>
        /// 本年分で分離課税所得から差し引く損失額を取得します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <param name="nenbun">年分。</param>
        /// <returns>本年分で分離課税所得から差し引く損失額。存在しない場合は<c>null</c>。</returns>
        public decimal? Get本年分で分離課税所得から差し引く損失額(
            ShotokuId shotokuId, KurikoshiNenbun nenbun)
        {
            if (this.shotokus == null)
            {
                return null;
            }

            // Only these four income kinds have a separate per-year figure, which is that year's
            // total deduction minus its 雑 part. Example: 上場株式譲渡 reduced by 400 from 上場株式等 and by
            // 100 from 雑 in one year gives 500 - 100 = 400.
            switch (shotokuId)
            {
                case ShotokuId.上場株式配当:
                case ShotokuId.一般株式譲渡:
                case ShotokuId.上場株式譲渡:
                case ShotokuId.先物取引:
                    return ShinkokushoBSumUpModelBase.Sub(
                               this.shotokus[shotokuId].GetSashihikiAmount(nenbun),
                               this.Get所得から差し引く損失(shotokuId, nenbun, SonshitsuId.雑));
                default:
                    return null;
            }
        }

        /// <summary>
        /// 本年分で差し引く損失を取得します。
        /// </summary>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <returns>本年分で差し引く損失。存在しない場合は<c>null</c>。</returns>
        public decimal? Get本年分で差し引く損失(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId)
        {
            if (this.sonshitsus == null)
            {
                return null;
            }

            // InitAmount minus Amount of the loss is how much of that year's loss was used this
            // year, across every income it was applied to.
            return this.sonshitsus[nenbun][sonshitsuId].GetSashihikiAmount();
        }

        /// <summary>
        /// 第一表の、本年分で差し引く繰越損失額の合計額を取得します。
        /// </summary>
        /// <remarks>
        /// 合計額は、損失額の経過テーブルの損失額を使用しています。
        /// </remarks>
        /// <returns>第一表の、本年分で差し引く繰越損失額の合計額。本年分で差し引く損失がどれも<c>null</c>の場合、
        /// <c>null</c>が返されます。</returns>
        public decimal? Get第一表の本年分で差し引く損失額()
        {
            decimal? sum = null;
            // Walks every carry-forward year and adds the used amounts of seven loss kinds. The
            // 特定投資株式, 上場株式等, 先物取引 and 外書き kinds are left out of this total.
            foreach (KurikoshiNenbun nenbun in Enum.GetValues(typeof(KurikoshiNenbun)))
            {
                sum = ShinkokushoBSumUpModelBase.Sum(
                    sum,
                    this.Get本年分で差し引く損失(nenbun, SonshitsuId.青山林以外),
                    this.Get本年分で差し引く損失(nenbun, SonshitsuId.青山林),
                    this.Get本年分で差し引く損失(nenbun, SonshitsuId.白変動),
                    this.Get本年分で差し引く損失(nenbun, SonshitsuId.白山林以外),
                    this.Get本年分で差し引く損失(nenbun, SonshitsuId.白山林),
                    this.Get本年分で差し引く損失(nenbun, SonshitsuId.居住用財産),
                    this.Get本年分で差し引く損失(nenbun, SonshitsuId.雑));
            }

            return sum;
        }

        /// <summary>
        /// 所得から差し引く損失を取得します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <returns>所得から差し引く損失。存在しない場合は<c>null</c>。</returns>
        public decimal? Get所得から差し引く損失(
            ShotokuId shotokuId, KurikoshiNenbun nenbun, SonshitsuId sonshitsuId)
        {
            if (this.shotokus == null)
            {
                return null;
            }

            // Reads the per-year, per-loss record on the income. GetOrDefault yields null when no
            // step ever touched this pair.
            return this.shotokus[shotokuId].GetSashihikiAmount(nenbun, sonshitsuId);
        }

        /// <summary>
        /// 先物取引の事業譲渡雑所得から差し引く雑損失を取得します。
        /// </summary>
        /// <param name="nenbun">年分。</param>
        /// <returns>先物取引の事業譲渡雑所得から差し引く雑損失。</returns>
        public decimal? Get先物取引の事業譲渡雑所得から差し引く雑損失(KurikoshiNenbun nenbun)
        {
            return this.Get所得から差し引く損失(ShotokuId.先物取引, nenbun, SonshitsuId.雑);
        }

        /// <summary>
        /// 初期所得金額を取得します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <returns>初期所得金額。存在しない場合は<c>null</c>。</returns>
        public decimal? Get初期所得金額(ShotokuId shotokuId)
        {
            if (this.shotokus == null)
            {
                return null;
            }

            // InitAmount is the value read from the return before any deduction, and Calc does not
            // change it.
            return this.shotokus[shotokuId].InitAmount;
        }

        /// <summary>
        /// 所得金額があるかを取得します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <returns>所得金額がある場合は<c>true</c>、ない場合は<c>false</c>。</returns>
        public bool Has所得金額(ShotokuId shotokuId)
        {
            // A missing amount counts as 0, so null, zero and negative incomes all give false.
            return this.Get初期所得金額(shotokuId).GetValueOrDefault() > 0;
        }

        /// <summary>
        /// 初期損失額を取得します。
        /// </summary>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <returns>初期損失額。存在しない場合は<c>null</c>。</returns>
        public decimal? Get初期損失額(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId)
        {
            if (this.sonshitsus == null)
            {
                return null;
            }

            return this.sonshitsus[nenbun][sonshitsuId].InitAmount;
        }

        /// <summary>
        /// 損失額があるかを取得します。
        /// </summary>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <returns>損失額がある場合は<c>true</c>、ない場合は<c>false</c>。</returns>
        public bool Has損失額(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId)
        {
            // The same rule as Has所得金額: null, zero and negative initial losses all give false.
            return this.Get初期損失額(nenbun, sonshitsuId).GetValueOrDefault() > 0;
        }

        /// <summary>
        /// 損失額があるかを取得します。ただし、３年のうちの少なくとも１年に損失額が存在すれば<c>true</c>を返します。。
        /// </summary>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <returns>損失額がある場合は<c>true</c>、ない場合は<c>false</c>。</returns>
        public bool Has損失額(SonshitsuId sonshitsuId)
        {
            // Checks 年前3, 年前2 and 年前1 in that order and stops at the first year with a positive
            // initial loss.
            return this.Has損失額(KurikoshiNenbun.年前3, sonshitsuId)
                || this.Has損失額(KurikoshiNenbun.年前2, sonshitsuId)
                || this.Has損失額(KurikoshiNenbun.年前1, sonshitsuId);
        }

        /// <summary>
        /// 翌年以後に繰り越される損失額を取得します。
        /// </summary>
        /// <remarks>
        /// ここで算出される額は、年前２年目および年前１年目のものが由来です。<br />
        /// 年前３年目の額は、未使用額となるため、該当しません。
        /// </remarks>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <returns>翌年以後に繰り越される損失額。該当する額が存在しない場合は<c>null</c>。</returns>
        public decimal? Get翌年以後に繰り越される損失額(SonshitsuId sonshitsuId)
        {
            // Adds the remaining loss of 年前2 to that of 年前1, each computed as initial minus used.
            // With 年前2 at 1,000 of which 400 was used, and 年前1 at 300 of which none was used, the
            // result is 600 + 300 = 900.
            return ShinkokushoBSumUpModelBase.Sum(
                ShinkokushoBSumUpModelBase.Sub(
                    this.Get初期損失額(KurikoshiNenbun.年前2, sonshitsuId),
                    this.Get本年分で差し引く損失(KurikoshiNenbun.年前2, sonshitsuId)),
                ShinkokushoBSumUpModelBase.Sub(
                    this.Get初期損失額(KurikoshiNenbun.年前1, sonshitsuId),
                    this.Get本年分で差し引く損失(KurikoshiNenbun.年前1, sonshitsuId)));
        }

        /// <summary>
        /// 合計所得金額取得します。
        /// </summary>
        /// <remarks>
        /// このメソッドは、ｃｓｖ取込み処理で、合計所得金額の計算で使用します。<br />
        /// 初期所得金額が０以下の場合は、計算に含めることはありません。
        /// </remarks>
        /// <returns>合計所得金額。初期所得金額がすべて<c>null</c>もしくは０以下の場合は<c>0</c>を返します。</returns>
        public decimal? Get合計所得金額()
        {
            // Adds the initial amounts, not the post-deduction ones. Each passes through
            // ZeroIfMinus except 上場株式配当 and 退職, which go in unchanged. The two 外書き income kinds
            // are not included.
            return ShinkokushoBSumUpModelBase.Sum(
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.総合課税)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.分離短期一般)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.分離短期軽減)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.分離長期一般)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.分離長期特定)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.分離長期軽課)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.一般株式譲渡)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.上場株式譲渡)),
                this.Get初期所得金額(ShotokuId.上場株式配当),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.先物取引)),
                ShinkokushoBSumUpModelBase.ZeroIfMinus(this.Get初期所得金額(ShotokuId.山林)),
                this.Get初期所得金額(ShotokuId.退職));
        }

        /// <summary>
        /// 計算を行います。
        /// </summary>
        /// <remarks>
        /// このメソッドは、<paramref name="nenbun"/>及び<paramref name="sonshitsuId"/>が示す損失額から
        /// 、<paramref name="shotokuId"/>が示す所得から損失を差し引きます。
        /// </remarks>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <param name="shotokuId">所得分類ID。</param>
        private void Calc(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId, ShotokuId shotokuId)
        {
            // 損失額と所得金額（及び差引き金額もしくはnull）を取得する
            decimal? sonshitsu = this.GetAmount(nenbun, sonshitsuId);
            // A lifted < comparison with null gives false. A negative value is turned into null,
            // so it neither deducts nor is deducted.
            if (sonshitsu < 0)
            {
                sonshitsu = null;
            }

            decimal? shotoku = this.GetAmount(shotokuId);
            if (shotoku < 0)
            {
                shotoku = null;
            }

            // 差引き金額を求める
            decimal? sashihikiAmount = null;
            // GetValueOrDefault treats a null side as 0. A remainder is computed only when the
            // income is strictly larger than the loss, so when the loss equals or exceeds the
            // income, sashihikiAmount stays null.
            if (shotoku.GetValueOrDefault() > sonshitsu.GetValueOrDefault())
            {
                sashihikiAmount = ShinkokushoBSumUpModelBase.Sub(shotoku, sonshitsu);
            }

            if (shotoku != null)
            {
                // The income's new working amount is what is left after this loss, or 0 when the
                // loss covered it all. Example: an income of 500 and a loss of 300 leave 200.
                this.SetAmount(shotokuId, sashihikiAmount ?? 0);
            }

            // 損失額の額を求める
            var sonshitsuAmount = ShinkokushoBSumUpModelBase.Sub(shotoku, sashihikiAmount);

            // The amount taken is the income before minus the income after, 500 - 200 = 300 in the
            // example. It is added to the record for this year and loss kind on the income, and it
            // is written only when at least one side was present.
            if (sonshitsu != null || shotoku != null)
            {
                this.SetAmount(shotokuId, nenbun, sonshitsuId, sonshitsuAmount ?? 0);
            }

            if (sonshitsu != null)
            {
                // The loss keeps what it had minus what was taken, 300 - 300 = 0 in the example,
                // so later steps for the same year and loss see only the remainder.
                var newSonshitsuAmount = ShinkokushoBSumUpModelBase.Sub(sonshitsu, sonshitsuAmount);
                this.SetAmount(nenbun, sonshitsuId, newSonshitsuAmount);
            }
        }

        #region 所得金額に対する各種処理

        /// <summary>
        /// 各所得分類IDに対する所得金額を初期化します。
        /// </summary>
        /// <param name="data">申告書Ｂのデータ情報。</param>
        /// <param name="kessanData">決算書関連のデータ情報。</param>
        /// <returns>処理に成功した場合は<c>true</c>、失敗した場合は<c>false</c>。</returns>
        private bool InitializeIncomeAmount(申告書B_V10 data, 外部データ_Model_Base kessanData)
        {
            // Creation happens only on first use. Later calls reuse the dictionary and rely on
            // each entry's Initialize below to reset it.
            if (!this.CreateIncomeAmount())
            {
                return false;
            }

            var shinkoku4Page1 = data.Shinkoku4Page1;

            decimal? sogo = null;
            decimal? sanrin = null;
            decimal? taishoku = null;
            // When 第四表 is selected, the general, 山林 and 退職 incomes come from its first page.
            // Otherwise they come from the loss-offset statement, where 山林 and 退職 are read only if
            // 第三表 is selected and stay null if not.
            if (kessanData.帳票選択.第四表)
            {
                sogo = ShinkokushoBSumUpModelBase.Sum(
                    shinkoku4Page1.A_経常所得_E損失額又は所得金額,
                    shinkoku4Page1.B_譲渡_短期_総合_E損失額又は所得金額,
                    shinkoku4Page1.B_譲渡一時_E損失額又は所得金額);
                sanrin = shinkoku4Page1.タC_山林_E損失額又は所得金額;
                taishoku = shinkoku4Page1.D_退職_E損失額又は所得金額_93;
            }
            else
            {
                var calc = data.損益の通算の計算書;

                sogo = ShinkokushoBSumUpModelBase.Sum(
                    calc.損益通算.所得金額.経常所得,
                    calc.損益通算.所得金額.短期_総合,
                    calc.損益通算.所得金額.計算処理_01);

                if (kessanData.帳票選択.第三表)
                {
                    sanrin = calc.損益通算.所得金額.山林;
                    taishoku = calc.損益通算.所得金額.退職;
                }
            }

            // Initialize sets InitAmount and Amount to the same value and clears earlier deduction
            // records. A null source therefore leaves the income absent from every step.
            this.shotokus[ShotokuId.総合課税].Initialize(sogo);
            this.shotokus[ShotokuId.山林].Initialize(sanrin);
            this.shotokus[ShotokuId.退職].Initialize(taishoku);

            decimal? tankiIppan = null, tankiKeigen = null, chokiIppan = null, chokiTokutei = null;
            decimal? chokiKeika = null, haito = null, ippanKabushiki = null, jojoKabushiki = null;
            decimal? sakimono = null, jojoGaigaki = null, haitoGaigaki = null;
            // Separately taxed incomes are read only when 第三表 or 第四表 is selected. Without either
            // they all stay null and no loss is applied to them.
            if (kessanData.帳票選択.第三表 || kessanData.帳票選択.第四表)
            {
                var transfer = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

                // Parse() on the detail kind gives the index into 明細. The value used is the
                // difference after offsetting within that category.
                tankiIppan = transfer.明細[分離課税の譲渡所得金額の計算_明細種別.短期一般.Parse()].差引金額_区分通算後;
                tankiKeigen = transfer.明細[分離課税の譲渡所得金額の計算_明細種別.短期軽減.Parse()].差引金額_区分通算後;
                chokiIppan = transfer.明細[分離課税の譲渡所得金額の計算_明細種別.長期一般.Parse()].差引金額_区分通算後;
                chokiTokutei = transfer.明細[分離課税の譲渡所得金額の計算_明細種別.長期特定.Parse()].差引金額_区分通算後;
                chokiKeika = transfer.明細[分離課税の譲渡所得金額の計算_明細種別.長期軽課.Parse()].差引金額_区分通算後;

                haito = data.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算.所得金額;

                // Here 第三表 takes precedence when both tables are selected, whereas for the general
                // incomes above 第四表 takes precedence.
                if (kessanData.帳票選択.第三表)
                {
                    ippanKabushiki = data.Shinkoku3.所得金額_分離課税_株式等の譲渡_未公開分;
                    jojoKabushiki = data.Shinkoku3.所得金額_分離課税_株式等の譲渡_上場分;
                }
                else
                {
                    ippanKabushiki = shinkoku4Page1.E_株式等の譲渡_未公開分_E損失額又は所得金額;
                    jojoKabushiki = shinkoku4Page1.E_株式等の譲渡_上場分_E損失額又は所得金額;
                }

                sakimono = data.分離課税の先物取引の所得等金額の計算.差引金額;

                // ReSharper disable PossibleInvalidOperationException
                if (kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
                {
                    // The listed-stock 外書き amount is taken only when it is positive, so zero or a
                    // negative value leaves it null.
                    if (data.JotoPage1.AsV30().所得金額_上場分_外書き.GetValueOrDefault() > 0)
                    {
                        jojoGaigaki = data.JotoPage1.AsV30().所得金額_上場分_外書き;
                    }
                }

                if (kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用)
                {
                    haitoGaigaki = data.FuhyoPage1.AsV20().本年分の損益通算後の分離課税配当所得金額_外書き;
                }

                // ReSharper restore PossibleInvalidOperationException
            }

            this.shotokus[ShotokuId.分離短期一般].Initialize(tankiIppan);
            this.shotokus[ShotokuId.分離短期軽減].Initialize(tankiKeigen);
            this.shotokus[ShotokuId.分離長期一般].Initialize(chokiIppan);
            this.shotokus[ShotokuId.分離長期特定].Initialize(chokiTokutei);
            this.shotokus[ShotokuId.分離長期軽課].Initialize(chokiKeika);
            this.shotokus[ShotokuId.上場株式配当].Initialize(haito);
            this.shotokus[ShotokuId.一般株式譲渡].Initialize(ippanKabushiki);
            this.shotokus[ShotokuId.上場株式譲渡].Initialize(jojoKabushiki);
            this.shotokus[ShotokuId.先物取引].Initialize(sakimono);
            // The two 外書き incomes are used only by the 上場株式等外書き steps, which keep them apart from
            // the main listed-stock incomes.
            this.shotokus[ShotokuId.上場株式譲渡外書き].Initialize(jojoGaigaki);
            this.shotokus[ShotokuId.分離課税配当外書き].Initialize(haitoGaigaki);

            return true;
        }

        /// <summary>
        /// 所得金額格納クラスを用意します。
        /// </summary>
        /// <returns>処理に成功した場合は<c>true</c>、失敗した場合は<c>false</c>。</returns>
        private bool CreateIncomeAmount()
        {
            // An existing dictionary is kept. Initialize nulls it after a failure, which sends the
            // next run back through creation.
            if (this.shotokus != null)
            {
                return true;
            }

            try
            {
                this.shotokus = new Dictionary<ShotokuId, ShotokuKingaku>();

                // There is one entry per ShotokuId value, so the dictionary indexers used by the
                // getters find every defined id.
                foreach (ShotokuId shotokuId in Enum.GetValues(typeof(ShotokuId)))
                {
                    this.shotokus.Add(shotokuId, new ShotokuKingaku());
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false, which makes Initialize clear all
                // state.
                _log.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 所得金額を取得します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <returns>所得金額。存在しない場合は<c>null</c>。</returns>
        private decimal? GetAmount(ShotokuId shotokuId)
        {
            if (this.shotokus == null)
            {
                return null;
            }

            // Amount is the working remainder, and each step lowers it.
            return this.shotokus[shotokuId].Amount;
        }

        /// <summary>
        /// 所得金額を変更します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <param name="amount">所得金額。</param>
        private void SetAmount(ShotokuId shotokuId, decimal? amount)
        {
            if (this.shotokus == null)
            {
                return;
            }

            this.shotokus[shotokuId].Amount = amount;
        }

        /// <summary>
        /// 差し引く損失を変更します。
        /// </summary>
        /// <param name="shotokuId">所得分類ID。</param>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <param name="sashihikiAmount">差し引く損失額。</param>
        private void SetAmount(
            ShotokuId shotokuId,
            KurikoshiNenbun nenbun,
            SonshitsuId sonshitsuId,
            decimal? sashihikiAmount)
        {
            if (this.shotokus == null)
            {
                return;
            }

            // Passes through to ShotokuKingaku, which adds the amount to any amount already
            // recorded for the same year and loss kind.
            this.shotokus[shotokuId].SetSashihikiAmount(nenbun, sonshitsuId, sashihikiAmount);
        }

        #endregion

        #region 損失額に対する各種処理

        /// <summary>
        /// 損失額の初期化を行います。
        /// </summary>
        /// <param name="data">申告書Ｂのデータ情報。</param>
        /// <param name="kessanData">決算書関連のデータ情報。</param>
        /// <returns>処理に成功した場合は<c>true</c>、失敗した場合は<c>false</c>。</returns>
        private bool InitializeLossAmount(申告書B_V10 data, 外部データ_Model_Base kessanData)
        {
            if (!this.CreateLossAmount())
            {
                return false;
            }

            // When the carried-loss table is missing, every flag is false. Every loss then starts
            // as null and the table is never dereferenced.
            bool hasData = data.本年分で差し引く繰越損失額 != null;

            var usedSonshitsu = new Dictionary<SonshitsuId, bool>();
            foreach (SonshitsuId sonshitsuId in Enum.GetValues(typeof(SonshitsuId)))
            {
                usedSonshitsu.Add(sonshitsuId, hasData);
            }

            if (!kessanData.帳票選択.第三表 && !kessanData.帳票選択.第四表)
            {
                // Without 第三表 or 第四表, the stock and futures losses are ignored, matching the null
                // separately taxed incomes.
                usedSonshitsu[SonshitsuId.特定投資株式] = false;
                usedSonshitsu[SonshitsuId.上場株式等] = false;
                usedSonshitsu[SonshitsuId.先物取引] = false;
                usedSonshitsu[SonshitsuId.上場株式等外書き] = false;
            }

            if (kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用
                || kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                // With the 付表 or the stock calculation statement selected, 特定投資株式 is ignored.
                usedSonshitsu[SonshitsuId.特定投資株式] = false;
            }

            // Every year and loss kind is reset on each run, including those whose flag is false.
            foreach (KurikoshiNenbun nenbun in Enum.GetValues(typeof(KurikoshiNenbun)))
            {
                foreach (SonshitsuId sonshitsuId in Enum.GetValues(typeof(SonshitsuId)))
                {
                    var kingaku = this.sonshitsus[nenbun][sonshitsuId];
                    // The table is indexed by the integer values of KurikoshiNenbun and
                    // SonshitsuId, so those enum values must match the positions in 繰越年分 and
                    // 繰越損失種類.
                    decimal? initAmount = usedSonshitsu[sonshitsuId]
                                              ? data.本年分で差し引く繰越損失額.繰越年分[(int)nenbun].繰越損失種類[(int)sonshitsuId].金額
                                              : null;

                    kingaku.Initialize(initAmount);
                }
            }

            return true;
        }

        /// <summary>
        /// 損失額格納クラスを用意します。
        /// </summary>
        /// <returns>処理に成功した場合は<c>true</c>、失敗した場合は<c>false</c>。</returns>
        private bool CreateLossAmount()
        {
            if (this.sonshitsus != null)
            {
                return true;
            }

            try
            {
                // Builds nested dictionaries: one per year, each holding one Kingaku per loss
                // kind.
                this.sonshitsus = new Dictionary<KurikoshiNenbun, Dictionary<SonshitsuId, Kingaku>>();

                var nenbuns = Enum.GetValues(typeof(KurikoshiNenbun));
                var sonshitsuIds = Enum.GetValues(typeof(SonshitsuId));
                foreach (KurikoshiNenbun nenbun in nenbuns)
                {
                    var sonshitsu = new Dictionary<SonshitsuId, Kingaku>();

                    foreach (SonshitsuId sonshitsuId in sonshitsuIds)
                    {
                        sonshitsu.Add(sonshitsuId, new Kingaku());
                    }

                    this.sonshitsus.Add(nenbun, sonshitsu);
                }

                return true;
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 損失額を取得します。
        /// </summary>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <returns>損失額。存在しない場合は<c>null</c>。</returns>
        private decimal? GetAmount(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId)
        {
            if (this.sonshitsus == null)
            {
                return null;
            }

            return this.sonshitsus[nenbun][sonshitsuId].Amount;
        }

        /// <summary>
        /// 損失額を変更します。
        /// </summary>
        /// <param name="nenbun">年分。</param>
        /// <param name="sonshitsuId">損失額ID。</param>
        /// <param name="amount">損失額。</param>
        private void SetAmount(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId, decimal? amount)
        {
            if (this.sonshitsus == null)
            {
                return;
            }

            this.sonshitsus[nenbun][sonshitsuId].Amount = amount;
        }

        #endregion

        #region 繰越順序に対する各種処理

        /// <summary>
        /// 損失額を繰り越す順番情報などの初期化を行います。
        /// </summary>
        /// <param name="data">申告書Ｂのデータ情報。</param>
        /// <param name="kessanData">決算書関連のデータ情報。</param>
        /// <returns>処理に成功した場合は<c>true</c>、失敗した場合は<c>false</c>。</returns>
        private bool InitializeKurikoshiSonshitsu(申告書B_V10 data, 外部データ_Model_Base kessanData)
        {
            if (!this.CreateKurikoshiSonshitsu())
            {
                return false;
            }

            // The flag stays false when neither table is selected, which keeps or restores the
            // order with 分離長期特定 before 分離長期軽課.
            bool keikaToTokutei = false;
            if (kessanData.帳票選択.第三表 || kessanData.帳票選択.第四表)
            {
                var transfer = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

                var longTokutei = transfer.明細[分離課税の譲渡所得金額の計算_明細種別.長期特定.Parse()].差引金額_区分通算後;
                var longKeika = transfer.明細[分離課税の譲渡所得金額の計算_明細種別.長期軽課.Parse()].差引金額_区分通算後;
                // The decision is made from the post-offset long-term 軽課 and 特定 amounts.
                keikaToTokutei = 計算ツール_Model.Is軽課to特定(longKeika, longTokutei);
            }

            foreach (var kurikoshiSonshitsu in this.kurikoshiSonshitsuList)
            {
                // Every step receives the flag, but only steps holding both long-term ids change
                // their order.
                kurikoshiSonshitsu.Initialize(keikaToTokutei);
            }

            return true;
        }

        /// <summary>
        /// 損失額を繰り越す順番情報などの格納クラスを用意します。
        /// </summary>
        /// <returns>処理に成功した場合は<c>true</c>、失敗した場合は<c>false</c>。</returns>
        private bool CreateKurikoshiSonshitsu()
        {
            if (this.kurikoshiSonshitsuList != null)
            {
                return true;
            }

            try
            {
                // The list is built once and reused, and its order is the deduction order that
                // Calc follows.
                this.kurikoshiSonshitsuList = new List<KurikoshiSonshitsu>();
                var nenbuns = Enum.GetValues(typeof(KurikoshiNenbun));

                // First group: for each year, the 特定投資株式, 上場株式等 and 先物取引 losses against their
                // stock and futures incomes. These run before any general loss touches those
                // incomes.
                foreach (KurikoshiNenbun nenbun in nenbuns)
                {
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.特定投資株式,
                        ShotokuId.一般株式譲渡,
                        ShotokuId.上場株式譲渡));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.上場株式等,
                        ShotokuId.上場株式譲渡,
                        ShotokuId.上場株式配当));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun, SonshitsuId.先物取引, ShotokuId.先物取引));
                }

                // Second group: the general losses for each year. 青山林 is applied to 山林 first and
                // then, with what remains, to 総合課税 and 退職, and 白山林 follows the same two-step
                // pattern.
                foreach (KurikoshiNenbun nenbun in nenbuns)
                {
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.青山林,
                        ShotokuId.山林));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.青山林以外,
                        ShotokuId.総合課税,
                        ShotokuId.山林,
                        ShotokuId.退職));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.青山林,
                        ShotokuId.総合課税,
                        ShotokuId.退職));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.白山林,
                        ShotokuId.山林));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.白変動,
                        ShotokuId.総合課税,
                        ShotokuId.山林,
                        ShotokuId.退職));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.白山林以外,
                        ShotokuId.総合課税,
                        ShotokuId.山林,
                        ShotokuId.退職));
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.白山林,
                        ShotokuId.総合課税,
                        ShotokuId.退職));
                    // 居住用財産 runs through the long-term and then the short-term separate incomes
                    // before the general ones. Its two long-term ids may be swapped by Initialize.
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.居住用財産,
                        ShotokuId.分離長期一般,
                        ShotokuId.分離長期特定,
                        ShotokuId.分離長期軽課,
                        ShotokuId.分離短期一般,
                        ShotokuId.分離短期軽減,
                        ShotokuId.総合課税,
                        ShotokuId.山林,
                        ShotokuId.退職));
                    // 雑 is the last general step in each year and reaches every income kind except
                    // the 外書き ones. It only uses income left by the steps placed before it, and
                    // its long-term ids may also be swapped.
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun,
                        SonshitsuId.雑,
                        ShotokuId.総合課税,
                        ShotokuId.分離短期一般,
                        ShotokuId.分離短期軽減,
                        ShotokuId.分離長期一般,
                        ShotokuId.上場株式配当,
                        ShotokuId.一般株式譲渡,
                        ShotokuId.上場株式譲渡,
                        ShotokuId.先物取引,
                        ShotokuId.分離長期特定,
                        ShotokuId.分離長期軽課,
                        ShotokuId.山林,
                        ShotokuId.退職));
                }

                // Third group: the 外書き losses against the two 外書き incomes only.
                foreach (KurikoshiNenbun nenbun in nenbuns)
                {
                    this.kurikoshiSonshitsuList.Add(KurikoshiSonshitsu.Create(
                        nenbun, SonshitsuId.上場株式等外書き, ShotokuId.上場株式譲渡外書き, ShotokuId.分離課税配当外書き));
                }

                return true;
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message, ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// シングルトン。
        /// </summary>
        private class Singleton
        {
            /// <summary>
            /// このクラスのインスタンスを表します。
            /// </summary>
            internal static readonly LossAmountCalculator instance;

            /// <summary>
            /// The nested class's static constructor creates the instance when Instance is first
            /// read.
            /// </summary>
            static Singleton()
            {
                instance = new LossAmountCalculator();
            }
        }

        /// <summary>
        /// 初期金額と、計算結果が格納されたクラスを表します。
        /// </summary>
        private class Kingaku
        {
            /// <summary>
            /// 初期金額を表します。
            /// </summary>
            public decimal? InitAmount { get; private set; }

            /// <summary>
            /// 金額を表します。
            /// </summary>
            public decimal? Amount { get; set; }

            /// <summary>
            /// 初期化を行います。
            /// </summary>
            /// <param name="initAmount">初期金額。</param>
            public virtual void Initialize(decimal? initAmount)
            {
                // Both are set to the same value, so GetSashihikiAmount starts with nothing used
                // and grows as Amount is reduced.
                this.InitAmount = initAmount;
                this.Amount = initAmount;
            }

            /// <summary>
            /// 差し引く損失を取得します。
            /// </summary>
            /// <returns>差し引く損失。欠けた場合は<c>null</c>。</returns>
            public decimal? GetSashihikiAmount()
            {
                // Initial minus working amount is what has been used so far. An initial 1,000 left
                // at 600 gives 400.
                return ShinkokushoBSumUpModelBase.Sub(this.InitAmount, this.Amount);
            }
        }

        /// <summary>
        /// 所得金額から差し引いた額のみを格納するクラス。
        /// </summary>
        private class ShotokuKingaku : Kingaku
        {
            /// <summary>
            /// Records, per carry-forward year and loss kind, how much of this income each loss
            /// took.
            /// </summary>
            private Dictionary<KurikoshiNenbun, Dictionary<SonshitsuId, decimal?>> deducted;

            /// <summary>
            /// <see cref="ShotokuKingaku"/> クラスのインスタンスを初期化します。
            /// </summary>
            public ShotokuKingaku()
            {
                // Every year gets its own dictionary up front, so the indexers below find a key
                // for each year. The SonshitsuIdComparer compares ids by their integer value.
                this.deducted = new Dictionary<KurikoshiNenbun, Dictionary<SonshitsuId, decimal?>>();
                foreach (KurikoshiNenbun nenbun in Enum.GetValues(typeof(KurikoshiNenbun)))
                {
                    this.deducted.Add(
                        nenbun,
                        new Dictionary<SonshitsuId, decimal?>(new SonshitsuIdComparer()));
                }
            }

            /// <summary>
            /// 初期化を行います。
            /// </summary>
            /// <param name="initAmount">初期金額。</param>
            public override void Initialize(decimal? initAmount)
            {
                base.Initialize(initAmount);

                foreach (KurikoshiNenbun nenbun in Enum.GetValues(typeof(KurikoshiNenbun)))
                {
                    // The records must be cleared because the singleton reuses the same objects
                    // across runs. Otherwise deductions from an earlier Calc would be added in.
                    this.deducted[nenbun].Clear();
                }
            }

            /// <summary>
            /// 差し引く損失額を変更します。
            /// </summary>
            /// <param name="nenbun">年分。</param>
            /// <param name="sonshitsuId">損失額ID。</param>
            /// <param name="amount">損失額。</param>
            public void SetSashihikiAmount(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId, decimal? amount)
            {
                if (this.deducted == null)
                {
                    return;
                }

                // The first write for a key stores the amount, and later writes for the same key
                // add to it.
                DictionaryExtensions.AddOrUpdate(
                    this.deducted[nenbun],
                    sonshitsuId,
                    amount,
                    oldValue => ShinkokushoBSumUpModelBase.Sum(oldValue, amount));
            }

            /// <summary>
            /// 差し引く損失の合計額を取得します。
            /// </summary>
            /// <param name="nenbun">年分。</param>
            /// <returns>差し引いた合計額。始めて差し引いた額の場合は<c>null</c> </returns>
            public decimal? GetSashihikiAmount(KurikoshiNenbun nenbun)
            {
                if (this.deducted == null)
                {
                    return null;
                }

                // Adds every loss kind recorded for that year. SumOrNull gives null when nothing
                // was recorded.
                return this.deducted[nenbun].Values.ToList().SumOrNull();
            }

            /// <summary>
            /// 差し引く損失額を取得します。
            /// </summary>
            /// <param name="nenbun">年分。</param>
            /// <param name="sonshitsuId">損失額ID。</param>
            /// <returns>差し引く損失額。始めて差し引いた額の場合は<c>null</c> </returns>
            public decimal? GetSashihikiAmount(KurikoshiNenbun nenbun, SonshitsuId sonshitsuId)
            {
                if (this.deducted == null)
                {
                    return null;
                }

                return this.deducted[nenbun].GetOrDefault(sonshitsuId);
            }
        }

        /// <summary>
        /// 損失額IDの比較操作を定義します。
        /// </summary>
        private class SonshitsuIdComparer : IEqualityComparer<SonshitsuId>
        {
            /// <summary>
            /// 指定された <see cref="SonshitsuId"/>オブジェクト が等しいかどうかを判定します。
            /// </summary>
            /// <param name="x">判定する 1 つ目の <see cref="SonshitsuId"/>オブジェクト。</param>
            /// <param name="y">判定する 2 つ目の <see cref="SonshitsuId"/>オブジェクト。</param>
            /// <returns>指定された<see cref="SonshitsuId"/>オブジェクト が等しい場合は <c>true</c>。それ以外の場合は <c>false</c>。</returns>
            public bool Equals(SonshitsuId x, SonshitsuId y)
            {
                return x == y;
            }

            /// <summary>
            /// 指定された <see cref="SonshitsuId"/>オブジェクト のハッシュコードを取得します。
            /// </summary>
            /// <param name="obj">ハッシュコードを取得する <see cref="SonshitsuId"/>オブジェクト。</param>
            /// <returns>指定された <see cref="SonshitsuId"/>オブジェクト のハッシュコード。</returns>
            public int GetHashCode(SonshitsuId obj)
            {
                // Hashing by the underlying integer value places equal ids in the same bucket.
                return (int)obj;
            }
        }

        /// <summary>
        /// 損失額を繰り越す順番に関する情報を表すクラス。
        /// </summary>
        private class KurikoshiSonshitsu
        {
            /// <summary>
            /// The incomes in the order this loss is applied to them. Initialize may reorder the
            /// list in place.
            /// </summary>
            private List<ShotokuId> shotokuIdList;

            /// <summary>
            /// Create sets this when both long-term ids are present, which among the steps built
            /// here is true only for 居住用財産 and 雑.
            /// </summary>
            private bool needSwap;

            /// <summary>
            /// Tracks whether the list currently has 軽課 before 特定. This is needed because the list
            /// outlives a single run.
            /// </summary>
            private bool isKeikaToTokutei;

            /// <summary>
            /// <see cref="KurikoshiSonshitsu"/> クラスのインスタンスを初期化します。
            /// </summary>
            /// <param name="nenbun">年分。</param>
            /// <param name="sonshitsuId">損失額ID。</param>
            /// <param name="needSwap">入れ替えが必要かどうか。</param>
            /// <param name="shotokuIdList">所得分類IDのリスト。</param>
            public KurikoshiSonshitsu(
                KurikoshiNenbun nenbun,
                SonshitsuId sonshitsuId,
                bool needSwap,
                IEnumerable<ShotokuId> shotokuIdList)
            {
                this.Nenbun = nenbun;
                this.SonshitsuId = sonshitsuId;
                // Copies the given ids into a new list, so later swaps change only this step.
                this.shotokuIdList = new List<ShotokuId>();
                this.shotokuIdList.AddRange(shotokuIdList);
                this.needSwap = needSwap;
                this.isKeikaToTokutei = false;
            }

            /// <summary>
            /// 年分を表します。
            /// </summary>
            public KurikoshiNenbun Nenbun { get; private set; }

            /// <summary>
            /// 損失額IDを表します。
            /// </summary>
            public SonshitsuId SonshitsuId { get; private set; }

            /// <summary>
            /// 所得分類IDのリストを表します。
            /// </summary>
            public List<ShotokuId> ShotokuIdList
            {
                get { return this.shotokuIdList; }
            }

            /// <summary>
            /// 初期化を行います。
            /// </summary>
            /// <param name="keikaToTokutei">軽課から特定へ繰り越しているかどうか。</param>
            public void Initialize(bool keikaToTokutei)
            {
                // There is nothing to do when the step has no swap or the order already matches
                // the flag, since swapping again would undo it. Example: a first run with true
                // swaps and records true, a second run with true returns here, and a run with
                // false swaps back.
                if (!this.needSwap || this.isKeikaToTokutei == keikaToTokutei)
                {
                    return;
                }

                var index01 = this.shotokuIdList.IndexOf(ShotokuId.分離長期特定);
                var index02 = this.shotokuIdList.IndexOf(ShotokuId.分離長期軽課);

                // Exchanging the two positions keeps every other income in place. In the 居住用財産
                // step, 分離長期一般, 分離長期特定, 分離長期軽課 becomes 分離長期一般, 分離長期軽課, 分離長期特定.
                this.shotokuIdList[index01] = ShotokuId.分離長期軽課;
                this.shotokuIdList[index02] = ShotokuId.分離長期特定;

                this.isKeikaToTokutei = keikaToTokutei;
            }

            /// <summary>
            /// <see cref="KurikoshiSonshitsu"/>を作成します。
            /// </summary>
            /// <param name="nenbun">年分。</param>
            /// <param name="sonshitsuId">損失額ID。</param>
            /// <param name="shotokuIds">所得分類IDの配列。</param>
            /// <returns>作成した<see cref="KurikoshiSonshitsu"/></returns>
            public static KurikoshiSonshitsu Create(
                KurikoshiNenbun nenbun, SonshitsuId sonshitsuId, params ShotokuId[] shotokuIds)
            {
                var list = new List<ShotokuId>();
                list.AddRange(shotokuIds);

                var needSwap = false;
                // needSwap is true only when both long-term ids are in the list, which ensures
                // IndexOf finds both in Initialize.
                if (list.IndexOf(ShotokuId.分離長期特定) > -1 && list.IndexOf(ShotokuId.分離長期軽課) > -1)
                {
                    needSwap = true;
                }

                return new KurikoshiSonshitsu(nenbun, sonshitsuId, needSwap, list);
            }
        }
    }
}
