/*
 * Computes the fourth table of a Form B income tax return (loss or income amounts) as a fixed
 * sequence of steps called from SumUp, all reading and writing one 申告書B_V2_0 object. Steps hand
 * amounts to each other through Temporary_* fields on Shinkoku4Page1, so each step depends on
 * fields an earlier step wrote, and SumUp's call order must be kept. Separate-taxation transfer
 * amounts are first netted within the short-term and long-term groups, then across the two groups,
 * then against the specific long-term loss, the comprehensive transfer lines and occasional
 * income. The separate-taxation, retirement and listed-stock dividend steps run only when
 * IsAdditionalChohyoAvailable returns true. Wherever a row carries an edit-check flag, a value the
 * user edited is kept over the computed one.
 */
using System.Diagnostics.CodeAnalysis;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    ///     <para>
    ///         申告書Ｂ版の第四表（損失額又は所得金額の計算）の集計を行う
    ///     </para>
    /// </summary>
    /// <remarks>
    ///     集計時に以下のデータ項目を算出する
    ///     ・経常所得
    ///     ・差引金額合計
    ///     ・特別控除額の計算
    ///     ・区分グループ
    /// </remarks>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class 損失額又は所得金額計算_第四表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Single 500,000 cap shared by the short-term and long-term comprehensive transfer
        /// deductions together; it is also reused as the cap on the occasional-income deduction.
        /// </summary>
        private static readonly decimal 総合譲渡所得特別控除額上限 = 500000;

        /// <summary>
        /// Halving factor applied to the general retirement amount, and to short-term amounts at or
        /// below 短期退職所得閾値.
        /// </summary>
        private static readonly decimal 退職所得係数 = 0.5m;
        /// <summary>
        /// Boundary for short-term retirement income: at or below it the amount is halved, and
        /// above it 1,500,000 is subtracted instead. Both formulas give 1,500,000 at exactly
        /// 3,000,000, so the result has no jump at the boundary.
        /// </summary>
        private static readonly decimal 短期退職所得閾値 = 3000000;

        /// <summary>
        ///     第四表（損失額又は所得金額の計算）の集計処理を行う。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="kessanData">外部データモデル</param>
        /// <returns></returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            //一時保存データにデータを移行させる
            data.SetupTemporary(kessanData);

            //申告書との結合判定
            var isAdditionalChohyoAvailable = IsAdditionalChohyoAvailable(kessanData.帳票選択);

            //１．６．経常所得の計算
            経常所得の計算(data);

            //２．８．１０．分離課税の譲渡所得金額等の通算前差引金額の算出
            通算前_差引金額の計算(data, isAdditionalChohyoAvailable);

            //９．１１．１３．総合課税等の計算,１２．１４長期譲渡所得の特定損失額の通算,１５．１６．１８．分離譲渡所得の通算
            分離譲渡所得の通算(data, isAdditionalChohyoAvailable);

            //総合譲渡所得　長期分離譲渡所得　特定損失　の通算
            総合譲渡所得_長期分離譲渡所得_特定損失_の通算(data);

            //短期譲渡控除　長期譲渡控除　一時　の特別控除額の計算
            特別控除額の計算(data);

            //損失又は所得金額の計算
            損失又は所得金額の計算(data);

            //通算後の損失又は所得金額の計算
            損失又は所得金額の計算_通算後(data);

            //退職所得の損失又は所得金額の計算
            退職所得の損失額又は所得金額を計算する(data, isAdditionalChohyoAvailable);

            //株式等の譲渡 上場株式等の配当所得の計算
            株式等の譲渡_上場株式等の配当所得の計算(data, isAdditionalChohyoAvailable);

            // Every path returns NoError; none of the steps above reports a problem through the
            // return value.
            return SumupResult.NoError;
        }

        #region 経常所得の計算(第四表1～5,6)

        /// <summary>
        ///     経常所得の計算
        /// </summary>
        /// <param name="data"></param>
        private void 経常所得の計算(申告書B_V2_0 data)
        {
            // Business, real estate, interest and dividend amounts are read through the AsV90
            // view, while salary and miscellaneous come from the overridable getters below.
            var intp1 = data.Page1.所得金額.AsV90();
            // Each Add folds the next line into the running total, so the ordinary income covers
            // seven income lines in all.
            decimal? keijoC = Add(intp1.事業_営業等_01, intp1.事業_農業_02);   //事業  営業等  農業
            keijoC = Add(keijoC, intp1.不動産_03);                  //不動産
            keijoC = Add(keijoC, intp1.利子_04);                    //利子
            keijoC = Add(keijoC, intp1.配当_05);                    //配当
            keijoC = Add(keijoC, Get給与(data));                    //給与
            keijoC = Add(keijoC, Get雑(data));                      //雑

            var slb = data.Shinkoku4Page1;
            // Shinkoku4Page1's figure is overwritten only when the user has not edited it, whereas
            // the 損益の通算の計算書 copy below always receives the freshly computed total.
            if (!slb.A_経常所得_編集チェック)
                slb.A_経常所得 = keijoC;

            data.損益の通算の計算書.経常所得.経常所得 = keijoC;
        }

        /// <summary>
        /// 給与
        /// </summary>
        protected virtual decimal? Get給与(申告書B_V2_0 data)
        {
            // Virtual so that a subclass can take salary income from another source; the base
            // version reads the Page1 field directly.
            return data.Page1.所得金額.給与_06;
        }

        /// <summary>
        /// 雑
        /// </summary>
        protected virtual decimal? Get雑(申告書B_V2_0 data)
        {
            // Virtual for the same reason as Get給与; the base version reads the Page1 miscellaneous
            // field directly.
            return data.Page1.所得金額.雑_07;
        }
        #endregion

        #region 通算前差引金額の計算(第四表2,3,8,10)

        private void 通算前_差引金額の計算(申告書B_V2_0 data, bool isAddChohyo)
        {
            // Without the additional form, the Temporary_13a to 29e fields are not written here,
            // and later steps read whatever values they already hold.
            if (!isAddChohyo)
                return;
            // Results go both onto Shinkoku4Page1's Temporary fields and back onto the detail rows
            // of the separate-taxation calculation.
            var slb = data.Shinkoku4Page1;
            //分離譲渡所得等の通算前差引金額の計算
            分離課税の譲渡所得金額_通算前差引金額の算出(data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算, slb);
        }

        /// <summary>
        ///     分離譲渡所得金額の通算前差引金額の
        ///     集計処理
        /// </summary>
        /// <param name="bunriSlb"></param>
        /// <param name="p41"></param>
        private static void 分離課税の譲渡所得金額_通算前差引金額の算出(分離課税の譲渡所得金額の計算 bunriSlb, 申告書BShinkoku4Page1 p41)
        {
            //短期一般
            var tanki = bunriSlb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期一般)];
            // The same pattern repeats for each of the five rows: income and expenses are copied
            // into Temporary fields, their difference is taken, and that difference is stored on
            // the row as the pre-netting amount. Example: income 5,000,000 and expenses 3,200,000
            // give 1,800,000.
            p41.Temporary_13a = tanki.収入金額;
            p41.Temporary_14a = tanki.必要経費;
            p41.Temporary_16a = Sub(p41.Temporary_13a, p41.Temporary_14a);
            tanki.差引金額_区分通算前 = p41.Temporary_16a;
            //短期軽減
            var tankiKeigen = bunriSlb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期軽減)];
            p41.Temporary_13b = tankiKeigen.収入金額;
            p41.Temporary_14b = tankiKeigen.必要経費;
            p41.Temporary_16b = Sub(p41.Temporary_13b, p41.Temporary_14b);
            tankiKeigen.差引金額_区分通算前 = p41.Temporary_16b;
            //長期一般
            var choki = bunriSlb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期一般)];
            p41.Temporary_26a = choki.収入金額;
            p41.Temporary_27a = choki.必要経費;
            p41.Temporary_29a = Sub(p41.Temporary_26a, p41.Temporary_27a);
            choki.差引金額_区分通算前 = p41.Temporary_29a;
            //長期特定
            var chokiToku = bunriSlb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期特定)];
            p41.Temporary_26b = chokiToku.収入金額;
            p41.Temporary_27b = chokiToku.必要経費;
            p41.Temporary_29b = Sub(p41.Temporary_26b, p41.Temporary_27b);
            chokiToku.差引金額_区分通算前 = p41.Temporary_29b;
            //長期軽減
            var chokiKeigen = bunriSlb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期軽減)];
            p41.Temporary_26c = chokiKeigen.収入金額;
            p41.Temporary_27c = chokiKeigen.必要経費;
            p41.Temporary_29c = Sub(p41.Temporary_26c, p41.Temporary_27c);
            chokiKeigen.差引金額_区分通算前 = p41.Temporary_29c;
            // The specific long-term loss is copied unchanged here; it is limited later in
            // 分離譲渡所得の通算_特定損失額の計算.
            p41.Temporary_29e = bunriSlb.長期譲渡所得の特定損失額;
        }

        #endregion

        #region 損益通算対象となる譲渡所得金額区分グループの集計処理(第四表9～15,18)

        /// <summary>
        ///     （一時ファイル使用）分離譲渡所得の通算処理を行う。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="isAddChohyo"></param>
        private void 分離譲渡所得の通算(申告書B_V2_0 data, bool isAddChohyo)
        {
            // Same guard as the previous step, so the netting runs only when the pre-netting
            // amounts were just recomputed.
            if (!isAddChohyo)
                return;
            var slb = data.Shinkoku4Page1;

            //分離譲渡所得の通算（各区分毎）
            分離譲渡所得の通算_各区分毎の通算(slb);

            // Within-group netting must come first, because 短期長期通算準備 totals the Dash values it
            // produces. When the check returns true, a short-term total above 0 selects the
            // short-positive branch and anything else selects the long-positive branch.
            if (!短期長期通算準備(slb))
            {
                //分離譲渡所得の通算(総合短期 － 総合長期)
                slb.Temporary_15aDash2 = slb.Temporary_16aDash;
                slb.Temporary_15bDash2 = slb.Temporary_16bDash;
                //分離譲渡所得の通算(総合長期 － 総合短期)
                slb.Temporary_28aDash = slb.Temporary_29aDash2;
                slb.Temporary_28bDash = slb.Temporary_29bDash2;
                slb.Temporary_28cDash = slb.Temporary_29cDash2;
            }
            else
            {
                //短期と長期の通算
                if (slb.Temporary_16.GetValueOrDefault() > 0)
                {
                    //分離譲渡所得の通算(総合短期 － 総合長期)
                    分離譲渡所得の通算_短期一般の黒字から長期の赤字を差し引く(slb);
                    //分離譲渡所得の通算(総合短期 － 総合長期)
                    分離譲渡所得の通算_短期軽減の黒字から長期の赤字を差し引く(slb);
                }
                else
                {
                    //分離譲渡所得の通算(総合長期 － 総合短期)
                    分離譲渡所得の通算_長期一般の黒字から短期の赤字を差し引く(slb);
                    //分離譲渡所得の通算(総合長期 － 総合短期)
                    分離譲渡所得の通算_長期特定の黒字から短期の赤字を差し引く(slb);
                    //分離譲渡所得の通算(総合長期 － 総合短期)
                    分離譲渡所得の通算_長期軽減の黒字から短期の赤字を差し引く(slb);
                }
            }

            //分離譲渡所得の通算(区分通算後の差引金額を求める)
            分離譲渡所得の通算_通算後の差引金額を求める(data, slb);

            //分離譲渡所得の通算（特定損失額の計算）
            分離譲渡所得の通算_特定損失額の計算(slb);
        }

        /// <summary>
        ///     総合短期差引金額と総合長期差引金額を短期と長期で有どちらが負の値かを判定する
        /// </summary>
        /// <param name="p41"></param>
        /// <returns></returns>
        private static bool 短期長期通算準備(申告書BShinkoku4Page1 p41)
        {
            // Totals the two short-term rows and the three long-term rows after within-group
            // netting. Both totals are stored so the caller can choose its branch from
            // Temporary_16.
            p41.Temporary_16 = Add(p41.Temporary_16aDash, p41.Temporary_16bDash);
            p41.Temporary_29 = Add(Add(p41.Temporary_29aDash2, p41.Temporary_29bDash2), p41.Temporary_29cDash2);
            // True only when one group total is strictly positive and the other strictly negative;
            // a null total counts as 0. Example: 16 = 100 and 29 = -50 give true, while 16 = 0 and
            // 29 = -50 give false, because both are at or below 0.
            return !((p41.Temporary_16.GetValueOrDefault() >= 0 &&
                    p41.Temporary_29.GetValueOrDefault() >= 0) || (p41.Temporary_16.GetValueOrDefault() <= 0 &&
                                                                   p41.Temporary_29.GetValueOrDefault() <= 0));
        }

        /// <summary>
        ///     各区分毎の通算処理
        /// </summary>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_各区分毎の通算(申告書BShinkoku4Page1 p41)
        {
            // First nets short-term general against short-term reduced. Long-term then goes
            // through three passes: general with specific, the resulting general with reduced, and
            // the resulting specific with the resulting reduced. Each pass consumes the Dash
            // values of the one before, so the four constructions must stay in this order.
            var shinkoSbTanki = new Shinkoku4TuusanCommon(p41.Temporary_16a, p41.Temporary_16b);
            p41.Temporary_16aDash = shinkoSbTanki.Xdash;
            p41.Temporary_16bDash = shinkoSbTanki.Ydash;
            var shinkokuSbChoki = new Shinkoku4TuusanCommon(p41.Temporary_29a, p41.Temporary_29b);
            p41.Temporary_29aDash = shinkokuSbChoki.Xdash;
            p41.Temporary_29bDash = shinkokuSbChoki.Ydash;
            var shinkoSbChokiAdd = new Shinkoku4TuusanCommon(p41.Temporary_29aDash, p41.Temporary_29c);
            p41.Temporary_29aDash2 = shinkoSbChokiAdd.Xdash;
            p41.Temporary_29cDash = shinkoSbChokiAdd.Ydash;
            var shinkoSbChokiLightAdd = new Shinkoku4TuusanCommon(p41.Temporary_29bDash, p41.Temporary_29cDash);
            p41.Temporary_29bDash2 = shinkoSbChokiLightAdd.Xdash;
            p41.Temporary_29cDash2 = shinkoSbChokiLightAdd.Ydash;
        }

        /// <summary>
        ///     短期一般の黒字から長期の赤字を差し引き
        ///     残額から更に長期の赤字を差し引く
        /// </summary>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_短期一般の黒字から長期の赤字を差し引く(申告書BShinkoku4Page1 p41)
        {
            // Short-term general is paired in turn with long-term general, specific and reduced,
            // each pass feeding its Xdash into the next pair. The Ydash results become the
            // long-term figures 28a, 28b and 28c.
            var shinkoSbKijoTankiJougen = new Shinkoku4TuusanCommon(p41.Temporary_16aDash, p41.Temporary_29aDash2);
            p41.Temporary_15a = shinkoSbKijoTankiJougen.Xdash;
            p41.Temporary_28a = shinkoSbKijoTankiJougen.Ydash;
            var shinkoSbKijoTankiJ逢軽減 = new Shinkoku4TuusanCommon(p41.Temporary_15a, p41.Temporary_29bDash2);
            p41.Temporary_15aDash = shinkoSbKijoTankiJ逢軽減.Xdash;
            p41.Temporary_28b = shinkoSbKijoTankiJ逢軽減.Ydash;
            var shinkoSbKijoTankiJ軽減 = new Shinkoku4TuusanCommon(p41.Temporary_15aDash, p41.Temporary_29cDash2);
            p41.Temporary_15aDash2 = shinkoSbKijoTankiJ軽減.Xdash;
            p41.Temporary_28c = shinkoSbKijoTankiJ軽減.Ydash;
        }

        /// <summary>
        ///     短期一般軽減の黒字から長期の赤字を差し引き
        ///     残額から更に長期の赤字を差し引く
        /// </summary>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_短期軽減の黒字から長期の赤字を差し引く(申告書BShinkoku4Page1 p41)
        {
            // Must run after the general pass, because it takes that pass's long-term outputs 28a,
            // 28b and 28c as input. It produces the final Dash figures for the short-term reduced
            // row and all three long-term rows.
            var shinkokuSbKikeiTankiKeigen = new Shinkoku4TuusanCommon(p41.Temporary_16bDash, p41.Temporary_28a);
            p41.Temporary_15b = shinkokuSbKikeiTankiKeigen.Xdash;
            p41.Temporary_28aDash = shinkokuSbKikeiTankiKeigen.Ydash;
            var shinkokuSbKikeiTankiKeigenGai = new Shinkoku4TuusanCommon(p41.Temporary_15b, p41.Temporary_28b);
            p41.Temporary_15bDash = shinkokuSbKikeiTankiKeigenGai.Xdash;
            p41.Temporary_28bDash = shinkokuSbKikeiTankiKeigenGai.Ydash;
            var shinkokuSbKikeiTankiKeigenKei = new Shinkoku4TuusanCommon(p41.Temporary_15bDash, p41.Temporary_28c);
            p41.Temporary_15bDash2 = shinkokuSbKikeiTankiKeigenKei.Xdash;
            p41.Temporary_28cDash = shinkokuSbKikeiTankiKeigenKei.Ydash;
        }

        /// <summary>
        ///     長期一般の黒字から短期の赤字を差し引き
        ///     残額から更に短期の赤字を差し引く
        /// </summary>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_長期一般の黒字から短期の赤字を差し引く(申告書BShinkoku4Page1 p41)
        {
            // Long-term general is paired first with short-term general, and its remainder 28a is
            // then paired with short-term reduced. The short-term outputs 15a and 15b feed the
            // specific pass.
            var shinkokuSbKikeiJoudoTankiJoutou = new Shinkoku4TuusanCommon(p41.Temporary_16aDash, p41.Temporary_29aDash2);
            p41.Temporary_15a = shinkokuSbKikeiJoudoTankiJoutou.Xdash;
            p41.Temporary_28a = shinkokuSbKikeiJoudoTankiJoutou.Ydash;
            var shinkokuSbKikeiJoudoTankiGeto = new Shinkoku4TuusanCommon(p41.Temporary_16bDash, p41.Temporary_28a);
            p41.Temporary_15b = shinkokuSbKikeiJoudoTankiGeto.Xdash;
            p41.Temporary_28aDash = shinkokuSbKikeiJoudoTankiGeto.Ydash;
        }

        /// <summary>
        ///     長期特定の黒字から短期の赤字を差し引き
        ///     残額から更に短期の赤字を差し引く
        /// </summary>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_長期特定の黒字から短期の赤字を差し引く(申告書BShinkoku4Page1 p41)
        {
            // Depends on 15a and 15b written by the long-term general pass, and writes 15aDash and
            // 15bDash for the long-term reduced pass.
            var shinkoSbKikeiChokitokuTanki = new Shinkoku4TuusanCommon(p41.Temporary_15a, p41.Temporary_29bDash2);
            p41.Temporary_15aDash = shinkoSbKikeiChokitokuTanki.Xdash;
            p41.Temporary_28b = shinkoSbKikeiChokitokuTanki.Ydash;
            var shinkoSbKikeiChokitokuGai = new Shinkoku4TuusanCommon(p41.Temporary_15b, p41.Temporary_28b);
            p41.Temporary_15bDash = shinkoSbKikeiChokitokuGai.Xdash;
            p41.Temporary_28bDash = shinkoSbKikeiChokitokuGai.Ydash;
        }

        /// <summary>
        ///     長期軽減の黒字から短期の赤字を差し引き
        ///     残額から更に短期の赤字を差し引く
        /// </summary>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_長期軽減の黒字から短期の赤字を差し引く(申告書BShinkoku4Page1 p41)
        {
            // Last pass of the long-positive branch; it produces the 15aDash2, 15bDash2 and
            // 28cDash values that the post-netting step reads.
            var shinkoSbKikeiChokiKeigenTanki = new Shinkoku4TuusanCommon(p41.Temporary_15aDash, p41.Temporary_29cDash2);
            p41.Temporary_15aDash2 = shinkoSbKikeiChokiKeigenTanki.Xdash;
            p41.Temporary_28c = shinkoSbKikeiChokiKeigenTanki.Ydash;

            var shinkoSbKikeiChokiKeigenTankiOut = new Shinkoku4TuusanCommon(p41.Temporary_15bDash, p41.Temporary_28c);
            p41.Temporary_15bDash2 = shinkoSbKikeiChokiKeigenTankiOut.Xdash;
            p41.Temporary_28cDash = shinkoSbKikeiChokiKeigenTankiOut.Ydash;
        }

        /// <summary>
        ///     通算後の差引金額を
        ///     編集チェックを考慮して求める
        /// </summary>
        /// <param name="data"></param>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_通算後の差引金額を求める(申告書B_V2_0 data, 申告書BShinkoku4Page1 p41)
        {
            var slb = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
            // The five rows are looked up by kind through KbnExtension.Parse of the detail-kind
            // value, the same lookup used elsewhere in this class.
            var tankiItipan = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期一般)];
            var tankiKeigen = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期軽減)];
            var chokiItipan = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期一般)];
            var chokiToku = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期特定)];
            var chokiKeigen = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期軽減)];

            // For each row, an unedited value is replaced by the computed figure. An edited value
            // is instead copied back into the Temporary field, so the later loss and income steps
            // work from the user's value.
            if (!tankiItipan.差引金額_区分通算後_編集チェック)
            {
                tankiItipan.差引金額_区分通算後 = p41.Temporary_15aDash2;
            }
            else
            {
                p41.Temporary_15aDash2 = tankiItipan.差引金額_区分通算後;
            }
            if (!tankiKeigen.差引金額_区分通算後_編集チェック)
            {
                tankiKeigen.差引金額_区分通算後 = p41.Temporary_15bDash2;
            }
            else
            {
                p41.Temporary_15bDash2 = tankiKeigen.差引金額_区分通算後;
            }
            if (!chokiItipan.差引金額_区分通算後_編集チェック)
            {
                chokiItipan.差引金額_区分通算後 = p41.Temporary_28aDash;
            }
            else
            {
                p41.Temporary_28aDash = chokiItipan.差引金額_区分通算後;
            }
            if (!chokiToku.差引金額_区分通算後_編集チェック)
            {
                chokiToku.差引金額_区分通算後 = p41.Temporary_28bDash;
            }
            else
            {
                p41.Temporary_28bDash = chokiToku.差引金額_区分通算後;
            }
            if (!chokiKeigen.差引金額_区分通算後_編集チェック)
            {
                chokiKeigen.差引金額_区分通算後 = p41.Temporary_28cDash;
            }
            else
            {
                p41.Temporary_28cDash = chokiKeigen.差引金額_区分通算後;
            }
        }

        /// <summary>
        ///     分離譲渡所得の通算_長期譲渡所得の特定損失額の計算
        /// </summary>
        /// <param name="p41"></param>
        private static void 分離譲渡所得の通算_特定損失額の計算(申告書BShinkoku4Page1 p41)
        {
            // Adds the three final long-term figures; in the comparison below, null components
            // count as 0.
            var chokiSum = Add(Add(p41.Temporary_28aDash, p41.Temporary_28bDash), p41.Temporary_28cDash);
            // The specific loss is kept when the long-term total is at or below it. Otherwise the
            // loss is limited to the long-term total, or set to 0 if that total is positive.
            // Example with 29e = -300: a total of -500 keeps -300, a total of -100 gives -100, and
            // a total of 200 gives 0.
            if (chokiSum.GetValueOrDefault() <= p41.Temporary_29e.GetValueOrDefault())
            {
                // Copies 29e itself, so a null 29e stays null here even though the comparison
                // treated it as 0.
                p41.Temporary_29eDash = p41.Temporary_29e;
            }
            else
            {
                // When the total is null, GetValueOrDefault makes the test false, so the null
                // total itself is stored.
                p41.Temporary_29eDash = chokiSum.GetValueOrDefault() > 0 ? 0m : chokiSum;
            }
        }

        /// <summary>
        ///     （一時ファイル使用）総合譲渡所得　長期分離譲渡所得　特定損失　の通算を行う。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private void 総合譲渡所得_長期分離譲渡所得_特定損失_の通算(申告書B_V2_0 data)
        {
            //総合譲渡所得の通算を行う
            総合譲渡所得の通算を行う(data);

            //長期分離譲渡特定損失の通算を行う
            長期分離譲渡所得_特定損失_の通算を行う(data);

            //評価分食い違い対策
            var sl = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
            // Must follow 長期分離譲渡所得_特定損失_の通算を行う, because it reads 長期譲渡所得の特定損失額_区分通算後, which that
            // step has just stored.
            第三表転記用バッファ設定(data.Shinkoku4Page1, sl);
        }

        /// <summary>
        ///     総合譲渡所得　長期分離譲渡所得　特定損失　の通算を行う。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private void 総合譲渡所得の通算を行う(申告書B_V2_0 data)
        {
            var p41 = data.Shinkoku4Page1;
            // Temporary_19 and Temporary_33 are not written by any earlier step of this class;
            // they are read as already present on Shinkoku4Page1.
            var sgCommon = new Shinkoku4TuusanCommon(p41.Temporary_19, p41.Temporary_33);
            p41.Temporary_19_Dash = sgCommon.Xdash;
            p41.Temporary_33_Dash = sgCommon.Ydash;
        }

        /// <summary>
        ///     長期分離譲渡所得　特定損失　の通算を行う。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private void 長期分離譲渡所得_特定損失_の通算を行う(申告書B_V2_0 data)
        {
            var p41 = data.Shinkoku4Page1;
            // A null Temporary_29eDash makes this lifted comparison false, so null follows the
            // netting branch below, as any negative loss does.
            if (p41.Temporary_29eDash >= 0)
            {
                // With no negative specific loss, the comprehensive figures are the netted 19' and
                // 33', and the loss carries over unchanged as 28e.
                p41.B_譲渡_短期_総合_C差引金額上段 = p41.Temporary_19_Dash;
                p41.B_譲渡_長期_総合_C差引金額上段 = p41.Temporary_33_Dash;
                p41.Temporary_28e = p41.Temporary_29eDash;
            }
            else
            {
                // A negative specific loss is applied first to the short-term comprehensive
                // figure. Its remainder 29eDash2 is then applied to the long-term comprehensive
                // figure, and the final remainder becomes 28e.
                var tugouCommon = new Shinkoku4TuusanCommon(p41.Temporary_19_Dash, p41.Temporary_29eDash);
                p41.B_譲渡_短期_総合_C差引金額上段 = tugouCommon.Xdash;
                p41.Temporary_29eDash2 = tugouCommon.Ydash;
                var chokiTugo = new Shinkoku4TuusanCommon(p41.Temporary_33_Dash, p41.Temporary_29eDash2);
                p41.B_譲渡_長期_総合_C差引金額上段 = chokiTugo.Xdash;
                p41.Temporary_28e = chokiTugo.Ydash;
            }
            // Stored whichever branch ran; 第三表転記用バッファ設定 and the later loss step both depend on
            // this value or on 28e.
            data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算.長期譲渡所得の特定損失額_区分通算後 = p41.Temporary_28e;
        }

        /// <summary>
        ///     リストなどで表示させる第三表用
        /// </summary>
        /// <param name="p41"></param>
        /// <param name="slb"></param>
        private static void 第三表転記用バッファ設定(申告書BShinkoku4Page1 p41, 分離課税の譲渡所得金額の計算 slb)
        {
            var tankiItipan = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期一般)];
            var tankiKeigen = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期軽減)];
            var chokiItipan = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期一般)];
            var chokiToku = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期特定)];
            var chokiKeigen = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期軽減)];

            // chokiKoujo is the post-netting loss minus the loss before comprehensive netting.
            // Example: -300 before and -100 after give 200.
            Amount chokiKoujo = (Amount)(Sub(slb.長期譲渡所得の特定損失額_区分通算後, p41.Temporary_29eDash));

            //長期一般
            var chokiItipanSa = (Amount)(chokiItipan.差引金額_区分通算後);
            var chokiToukuSa = (Amount)(chokiToku.差引金額_区分通算後);
            var chokiKeigenSa = (Amount)(chokiKeigen.差引金額_区分通算後);

            // The three long-term rows are processed in the order general, specific, reduced. Each
            // call returns the amount left for the next row, and that amount is floored through
            // ZeroIfMinus before it is passed on.
            var kojoZan = 転記バッファ設定(chokiItipan, chokiItipanSa, chokiKoujo);
            var kojCalc = (Amount)ZeroIfMinus((decimal?)kojoZan);
            var kojoZan2 = 転記バッファ設定(chokiToku, chokiToukuSa, kojCalc);
            var kojoZan3Calc = (Amount)ZeroIfMinus((decimal?)kojoZan2);
            転記バッファ設定(chokiKeigen, chokiKeigenSa, kojoZan3Calc);

            // The transcription total adds the three post-netting row figures and chokiKoujo.
            slb.長期譲渡差引金額合計_区分通算後_転記用 = Sum(chokiItipan.差引金額_区分通算後, chokiToku.差引金額_区分通算後, chokiKeigen.差引金額_区分通算後, (decimal?)chokiKoujo);
        }

        private static Amount 転記バッファ設定(分離課税の譲渡所得金額の計算_明細 meisai, Amount targetValue, Amount calcValue)
        {
            // A row whose post-netting amount is not at or above 0 absorbs calcValue: its
            // transcription value is the sum while that sum is still negative, and 0 otherwise,
            // and the raw sum is returned. Example: a row of -500 with calcValue 200 stores and
            // returns -300; with calcValue 700 it stores 0 and returns 200.
            if (!(targetValue >= 0))
            {
                var calc = (Amount)Sum(meisai.差引金額_区分通算後, (decimal?)calcValue);
                meisai.差引金額_区分通算後_転記用 = calc < 0 ? (decimal?)calc : 0;
                return calc;
            }
            else
            {
                // A non-negative row is copied unchanged, and calcValue passes through untouched
                // to the next row.
                meisai.差引金額_区分通算後_転記用 = meisai.差引金額_区分通算後;
                return calcValue;
            }
        }
        #endregion

        #region 特別控除額の計算(第四表17)
        /// <summary>
        ///     特別控除額の計算(第四表17)
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private void 特別控除額の計算(申告書B_V2_0 data)
        {
            //総合譲渡所得の特別控除額の計算
            総合譲渡所得の特別控除額の計算(data);
            //一時所得の特別控除額の計算
            一時所得の特別控除額の計算(data);
        }

        /// <summary>
        ///     総合譲渡所得の特別控除額の計算
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private void 総合譲渡所得の特別控除額の計算(申告書B_V2_0 data)
        {
            // The short-term deduction must be computed first, because the long-term cap subtracts
            // it.
            var p41 = data.Shinkoku4Page1;
            //短期
            短期譲渡の特別控除額を計算する(p41);
            //長期
            長期譲渡の特別控除額を計算する(p41);
        }

        private static void 短期譲渡の特別控除額を計算する(申告書BShinkoku4Page1 p41)
        {
            // A null amount stays null, a zero or negative amount gives 0, and any other amount is
            // used as is up to the 500,000 cap. Example: 650,000 gives 500,000.
            if (p41.B_譲渡_短期_総合_C差引金額上段 == null)
            {
                p41.B_譲渡_短期_総合_D特別控除額 = null;
            }
            else if (p41.B_譲渡_短期_総合_C差引金額上段 <= 0)
            {
                p41.B_譲渡_短期_総合_D特別控除額 = 0;
            }
            else if (p41.B_譲渡_短期_総合_C差引金額上段 <= 総合譲渡所得特別控除額上限)
            {
                p41.B_譲渡_短期_総合_D特別控除額 = p41.B_譲渡_短期_総合_C差引金額上段;
            }
            else
            {
                p41.B_譲渡_短期_総合_D特別控除額 = 総合譲渡所得特別控除額上限;
            }
        }

        private static void 長期譲渡の特別控除額を計算する(申告書BShinkoku4Page1 p41)
        {
            // Same steps as the short-term case, but the cap is what remains of 500,000 after the
            // short-term deduction. Example: a short-term deduction of 300,000 and a long-term
            // amount of 400,000 give 200,000.
            if (p41.B_譲渡_長期_総合_C差引金額上段 == null)
            {
                p41.B_譲渡_長期_総合_D特別控除額 = null;
            }
            else if (p41.B_譲渡_長期_総合_C差引金額上段 <= 0)
            {
                p41.B_譲渡_長期_総合_D特別控除額 = 0;
            }
            else if (p41.B_譲渡_長期_総合_C差引金額上段 <= (総合譲渡所得特別控除額上限 - p41.B_譲渡_短期_総合_D特別控除額.GetValueOrDefault()))
            {
                p41.B_譲渡_長期_総合_D特別控除額 = p41.B_譲渡_長期_総合_C差引金額上段;
            }
            else
            {
                p41.B_譲渡_長期_総合_D特別控除額 = (総合譲渡所得特別控除額上限 - p41.B_譲渡_短期_総合_D特別控除額.GetValueOrDefault());
            }
        }

        /// <summary>
        ///     一時所得の特別控除額の計算
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static void 一時所得の特別控除額の計算(申告書B_V2_0 data)
        {
            var p41 = data.Shinkoku4Page1;
            // The deduction is Temporary_37 when it is below 500,000, and 500,000 otherwise. A
            // null Temporary_37 counts as 0 in the test and is therefore stored as null.
            p41.B_一時_D特別控除額 = p41.Temporary_37.GetValueOrDefault() < 総合譲渡所得特別控除額上限 ? p41.Temporary_37 : 総合譲渡所得特別控除額上限;
        }
        #endregion

        #region 損失又は所得金額の計算(第四表19～22)
        /// <summary>
        /// Per-row group results are computed first, then the comprehensive and occasional amounts
        /// after their special deductions.
        /// </summary>
        private void 損失又は所得金額の計算(申告書B_V2_0 data)
        {
            //分離譲渡所得の損失又は所得金額の計算
            分離譲渡所得の損失又は所得金額の計算(data);

            //総合課税の譲渡所得金額・一時所得金額の通算前の値を計算する。
            総合課税の譲渡所得金額_一時所得金額の通算前の値を計算する(data);
        }

        /// <summary>
        ///     分離譲渡所得の損失又は所得金額の計算
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static void 分離譲渡所得の損失又は所得金額の計算(申告書B_V2_0 data)
        {
            var p41 = data.Shinkoku4Page1;
            var slb = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
            var tankiItipan = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期一般)];
            var tankiKeigen = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期軽減)];
            var chokiItipan = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期一般)];
            var chokiToku = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期特定)];
            var chokiKeigen = slb.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期軽減)];

            // As with the difference amounts, an edited row value is kept. In either case the
            // row's final value is mirrored into Temporary_17a, 17b, 31a, 31b and 31c.
            if (!tankiItipan.所得金額_グループ内通算後_編集チェック)
            {
                // The source is the figure after cross-group netting, or the user's value copied
                // back by the post-netting step, passed through ValidateAndReturn0IfIMinus.
                tankiItipan.所得金額_グループ内通算後 = ValidateAndReturn0IfIMinus(p41.Temporary_15aDash2);
            }
            p41.Temporary_17a = tankiItipan.所得金額_グループ内通算後;

            if (!tankiKeigen.所得金額_グループ内通算後_編集チェック)
            {
                tankiKeigen.所得金額_グループ内通算後 = ValidateAndReturn0IfIMinus(p41.Temporary_15bDash2);
            }
            p41.Temporary_17b = tankiKeigen.所得金額_グループ内通算後;

            if (!chokiItipan.所得金額_グループ内通算後_編集チェック)
            {
                chokiItipan.所得金額_グループ内通算後 = ValidateAndReturn0IfIMinus(p41.Temporary_28aDash);
            }
            p41.Temporary_31a = chokiItipan.所得金額_グループ内通算後;

            if (!chokiToku.所得金額_グループ内通算後_編集チェック)
            {
                chokiToku.所得金額_グループ内通算後 = ValidateAndReturn0IfIMinus(p41.Temporary_28bDash);
            }
            p41.Temporary_31b = chokiToku.所得金額_グループ内通算後;

            if (!chokiKeigen.所得金額_グループ内通算後_編集チェック)
            {
                chokiKeigen.所得金額_グループ内通算後 = ValidateAndReturn0IfIMinus(p41.Temporary_28cDash);
            }
            p41.Temporary_31c = chokiKeigen.所得金額_グループ内通算後;

            // The specific loss after comprehensive netting is carried into 31e for the final
            // netting against occasional income.
            p41.Temporary_31e = p41.Temporary_28e;
        }

        /// <summary>
        ///     総合課税の譲渡所得金額・一時所得金額の通算前の値を計算する
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static void 総合課税の譲渡所得金額_一時所得金額の通算前の値を計算する(申告書B_V2_0 data)
        {
            var p41 = data.Shinkoku4Page1;
            // Each amount is the pre-deduction figure minus its special deduction. Example:
            // 650,000 minus 500,000 gives 150,000.
            p41.B_譲渡_短期_総合_E損失額又は所得金額下段 = Sub(p41.B_譲渡_短期_総合_C差引金額上段, p41.B_譲渡_短期_総合_D特別控除額);
            p41.B_譲渡_長期_総合_E損失額又は所得金額下段 = Sub(p41.B_譲渡_長期_総合_C差引金額上段, p41.B_譲渡_長期_総合_D特別控除額);
            p41.B_一時_E損失額又は所得金額下段 = Sub(p41.Temporary_37, p41.B_一時_D特別控除額);
        }
        #endregion

        #region 通算後の所得金額の計算(第四表23～25)
        private void 損失又は所得金額の計算_通算後(申告書B_V2_0 data)
        {
            var p41 = data.Shinkoku4Page1;
            // Occasional income is netted first against short-term comprehensive, and its
            // remainder 40' against long-term comprehensive. What is left, 40'', then meets the
            // specific loss.
            var ichiji = new Shinkoku4TuusanCommon(p41.B_譲渡_短期_総合_E損失額又は所得金額下段, p41.B_一時_E損失額又は所得金額下段);
            p41.B_譲渡_短期_総合_E損失額又は所得金額上段 = ichiji.Xdash;
            p41.Temporary_40_Dash = ichiji.Ydash;
            var chokiChokuritokuCommon = new Shinkoku4TuusanCommon(p41.B_譲渡_長期_総合_E損失額又は所得金額下段, p41.Temporary_40_Dash);
            p41.B_譲渡_長期_総合_E損失額又は所得金額上段 = chokiChokuritokuCommon.Xdash;
            p41.Temporary_40_Dash2 = chokiChokuritokuCommon.Ydash;

            var slb = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
            // Only a negative 31e is netted against the remaining occasional income; a zero,
            // positive or null 31e stores both values unchanged.
            if (p41.Temporary_31e < 0)
            {
                var commonChokituri = new Shinkoku4TuusanCommon(p41.Temporary_31e, p41.Temporary_40_Dash2);
                Set特定損失額(data, commonChokituri.Xdash, commonChokituri.Ydash);
            }
            else
            {
                Set特定損失額(data, p41.Temporary_31e, p41.Temporary_40_Dash2);
            }
        }

        private static void Set特定損失額(申告書B_V2_0 data, decimal? slValue, decimal? value)
        {
            var p41 = data.Shinkoku4Page1;
            var slb = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
            // The occasional-income upper figure and the group-netted specific loss are always
            // written together.
            p41.B_一時_E損失額又は所得金額上段 = value;
            slb.長期譲渡所得の特定損失額_グループ内通算後 = slValue;
        }
        #endregion

        #region 退職所得の備考欄記載金額の計算(第四表26～32,33)

        /// <summary>
        ///     退職所得を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="isAddChohyo"></param>
        private static void 退職所得の損失額又は所得金額を計算する(申告書B_V2_0 data, bool isAddChohyo)
        {
            // Without the additional form, none of the retirement fields are recomputed.
            if (!isAddChohyo)
                return;
            //収入金額合計を計算する。
            収入金額合計を計算する(data);
            // The three offset amounts start at 0, but 差引金額を計算する replaces them with the stored
            // per-category differences before any offsetting happens.
            decimal? 退職所得控除額残の相殺後金額_一般分 = 0;
            decimal? 退職所得控除額残の相殺後金額_短期分 = 0;
            decimal? 退職所得控除額残の相殺後金額_特定役員分 = 0;
            // Runs before 退職所得控除額合計を計算する, which needs only 収入金額_合計. The offset amounts it returns
            // through ref feed the three pre-netting income calculations.
            差引金額を計算する(data, ref 退職所得控除額残の相殺後金額_一般分, ref 退職所得控除額残の相殺後金額_短期分, ref 退職所得控除額残の相殺後金額_特定役員分);
            //控除額合計を計算する
            退職所得控除額合計を計算する(data);
            //所得金額通算前を計算する
            通算前所得_一般分を計算する(data, 退職所得控除額残の相殺後金額_一般分);
            通算前所得_短期分を計算する(data, 退職所得控除額残の相殺後金額_短期分);
            通算前所得_特定役員分を計算する(data, 退職所得控除額残の相殺後金額_特定役員分);

            // The totals are summed last, after every per-category field has been written.
            差引金額合計を計算する(data);
            通算前所得金額合計を計算する(data);
        }

        /// <summary>
        ///     収入金額合計を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static void 収入金額合計を計算する(申告書B_V2_0 data)
        {
            //４表(退職所得の金額の計算)退職所得金額の計算ﾃﾞｰﾀを呼び出す
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();
            // Starts null and only selected categories are added, so when no category is selected
            // the total stays null.
            decimal? シュウニュウ = null;
            //４表(退職所得の金額の計算)　退職所得金額（一般）
            if (intr.区分_一般)
            {
                シュウニュウ = Add(シュウニュウ, intr.収入金額);
            }
            //４表(退職所得の金額の計算)退職所得金額（短期）
            if (intr.区分_短期)
            {
                シュウニュウ = Add(シュウニュウ, intr.収入金額_短期);
            }
            //４表(退職所得の金額の計算)退職所得金額（特定役員）
            if (intr.区分_特定役員)
            {
                シュウニュウ = Add(シュウニュウ, intr.収入金額_特定役員);
            }

            intr.収入金額_合計 = シュウニュウ;
        }

        /// <summary>
        ///     控除額合計を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static void 退職所得控除額合計を計算する(申告書B_V2_0 data)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();
            decimal? kouseki = null;
            if (intr.区分_一般)
            {
                kouseki = Add(kouseki, intr.退職所得控除額);
            }
            if (intr.区分_短期)
            {
                kouseki = Add(kouseki, intr.退職所得控除額_短期);
            }
            if (intr.区分_特定役員)
            {
                kouseki = Add(kouseki, intr.特定役員分退職所得控除額_特定役員);
            }

            // When no category is selected the total stays null; otherwise the deduction total is
            // limited to the income total. Example: deductions of 8,000,000 against income of
            // 5,000,000 give 5,000,000.
            if (kouseki == null)
            {
                intr.退職所得控除額_合計 = null;
            }
            else if (kouseki > intr.収入金額_合計.GetValueOrDefault())
            {
                intr.退職所得控除額_合計 = intr.収入金額_合計.GetValueOrDefault();
            }
            else
            {
                intr.退職所得控除額_合計 = ValidateAndReturn0IfIMinus(kouseki);
            }
        }

        /// <summary>
        ///     差引金額を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="退職所得控除額残の相殺後金額_一般分"></param>
        /// <param name="退職所得控除額残の相殺後金額_短期分"></param>
        /// <param name="退職所得控除額残の相殺後金額_特定役員分"></param>
        private static void 差引金額を計算する(申告書B_V2_0 data, ref decimal? 退職所得控除額残の相殺後金額_一般分, ref decimal? 退職所得控除額残の相殺後金額_短期分, ref decimal? 退職所得控除額残の相殺後金額_特定役員分)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();
            // Each helper stores its category's difference on intr and returns the raw, possibly
            // negative difference, which decides whether offsetting is needed. Inactive or
            // incomplete categories return 0.
            var ippanValue = 差引金額_一般分を計算する(data);
            var tankiValue = 差引金額_短期分を計算する(data);
            var tokuteiValue = 差引金額_特定役員分を計算する(data);

            //まだ退職所得金額残が有る分割先の
            //退職所得金額残の相殺後金額_一般分
            //退職所得金額残の相殺後金額_短期分
            //退職所得金額残の相殺後金額_特定役員分
            退職所得控除額残の相殺後金額_一般分 = intr.差引金額;
            退職所得控除額残の相殺後金額_短期分 = intr.差引金額_短期;
            退職所得控除額残の相殺後金額_特定役員分 = intr.差引金額_特定役員;

            //退職所得控除額残の相殺ができない場合は何もしない
            if(!(ippanValue >= 0 && tankiValue >= 0 && tokuteiValue >= 0))
            {
                // Offsetting runs only when the raw differences mix signs. An inactive category
                // returns 0, so with a single active category the signs never mix, and kijunCount
                // is always at least 2 below.
                if (!(ippanValue <= 0 && tankiValue <= 0 && tokuteiValue <= 0))
                {
                    //退職所得控除額残の相殺を行うかどうか
                    var kijunCount = 0;
                    // kijunCount counts the selected categories, and okCount counts those with a
                    // positive raw difference.
                    var okCount = 0;
                    if(intr.区分_一般)
                    {
                        kijunCount++;
                        if(ippanValue > 0)
                        {
                            okCount++;
                        }
                    }
                    if(intr.区分_短期)
                    {
                       kijunCount++;
                        if(tankiValue > 0)
                        {
                            okCount++;
                        }
                    }
                    if(intr.区分_特定役員)
                    {
                        kijunCount++;
                        if(tokuteiValue > 0)
                        {
                            okCount++;
                        }
                    }
                    //区分の数が２つかどうか
                    if (kijunCount == 2)
                    {
                        //２区分を相殺
                        退職所得控除額残の相殺後金額の計算(ippanValue, tankiValue, tokuteiValue, ref 退職所得控除額残の相殺後金額_一般分, ref 退職所得控除額残の相殺後金額_短期分, ref 退職所得控除額残の相殺後金額_特定役員分);
                    }
                    else
                    {
                        // With three categories and one positive, that one absorbs the others
                        // through the two-category routine. Otherwise exactly two are positive and
                        // one negative, which the three-category routine splits.
                        if(okCount == 1)
                        {
                            退職所得控除額残の相殺後金額の計算(ippanValue, tankiValue, tokuteiValue, ref 退職所得控除額残の相殺後金額_一般分, ref 退職所得控除額残の相殺後金額_短期分, ref 退職所得控除額残の相殺後金額_特定役員分);
                        }
                        //３区分を相殺
                        else if (kijunCount == 3)
                        {
                            退職所得控除額残の相殺後金額の計算_複数(ippanValue, tankiValue, tokuteiValue, ref 退職所得控除額残の相殺後金額_一般分, ref 退職所得控除額残の相殺後金額_短期分, ref 退職所得控除額残の相殺後金額_特定役員分);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     差引金額を計算する
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static decimal 差引金額_一般分を計算する(申告書B_V2_0 data)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV40();
            // An unselected category clears its stored difference and reports 0, so it never
            // affects the sign checks.
            if (!intr.区分_一般)
            {
                intr.差引金額 = null;
                return 0;
            }
            var sa = Sub(intr.収入金額, intr.退職所得控除額);
            if (sa == null)
            {
                intr.差引金額 = null;
                return 0;
            }

            // The stored value goes through ValidateAndReturn0IfIMinus, but the raw difference is
            // returned, so a deduction larger than the income gives a negative return used for
            // offsetting.
            intr.差引金額 = ValidateAndReturn0IfIMinus(sa);
            return sa.Value;
        }

        /// <summary>
        ///     差引金額を計算する
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static decimal 差引金額_短期分を計算する(申告書B_V2_0 data)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();
            if (!intr.区分_短期)
            {
                intr.差引金額_短期 = null;
                return 0;
            }
            var sa = Sub(intr.収入金額_短期, intr.退職所得控除額_短期);
            if (sa == null)
            {
                intr.差引金額_短期 = null;
                return 0;
            }

            // Same split as the general category: stored through ValidateAndReturn0IfIMinus, raw
            // difference returned.
            intr.差引金額_短期 = ValidateAndReturn0IfIMinus(sa);
            return sa.Value;
        }

        /// <summary>
        ///     差引金額を計算する
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static decimal 差引金額_特定役員分を計算する(申告書B_V2_0 data)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV40();
            if (!intr.区分_特定役員)
            {
                intr.差引金額_特定役員 = null;
                return 0;
            }
            var sa = Sub(intr.収入金額_特定役員, intr.特定役員分退職所得控除額_特定役員);
            if (sa == null)
            {
                intr.差引金額_特定役員 = null;
                return 0;
            }

            // Same split as the general category: stored through ValidateAndReturn0IfIMinus, raw
            // difference returned.
            intr.差引金額_特定役員 = ValidateAndReturn0IfIMinus(sa);
            return sa.Value;
        }

        /// <summary>
        ///     退職所得控除額残の相殺後金額を計算をする。退職所得が二区分の時
        /// </summary>
        /// <param name="ippanValue">退職所得控除前一般分</param>
        /// <param name="tankiValue">退職所得控除前 短期分</param>
        /// <param name="tokuteiValue">退職所得控除前 特定役員分</param>
        /// <param name="退職所得控除額残の相殺後金額_一般分">相殺後金額一般分</param>
        /// <param name="退職所得控除額残の相殺後金額_短期分">相殺後金額 短期分</param>
        /// <param name="退職所得控除額残の相殺後金額_特定役員分">相殺後金額 特定役員分</param>
        private static void 退職所得控除額残の相殺後金額の計算(decimal ippanValue, decimal tankiValue, decimal tokuteiValue, ref decimal? 退職所得控除額残の相殺後金額_一般分, ref decimal? 退職所得控除額残の相殺後金額_短期分, ref decimal? 退職所得控除額残の相殺後金額_特定役員分)
        {
            //退職所得控除額の相殺後金額計算が必要かどうか
            if (ippanValue > 0)
            {
                // The first positive category, in the order general, short-term, specific,
                // receives the sum of all three raw differences; the others keep the values set
                // from intr. Example: general 1,000,000 and short-term -300,000 give general
                // 700,000.
                退職所得控除額残の相殺後金額_一般分 = ValidateAndReturn0IfIMinus(Add(Add(ippanValue, tankiValue), tokuteiValue));
            }
            else
            {
                if (tankiValue > 0)
                {
                    退職所得控除額残の相殺後金額_短期分 = ValidateAndReturn0IfIMinus(Add(Add(tankiValue, ippanValue), tokuteiValue));
                }
                else
                {
                    if (tokuteiValue > 0)
                    {
                        退職所得控除額残の相殺後金額_特定役員分 = ValidateAndReturn0IfIMinus(Add(Add(tokuteiValue, ippanValue), tankiValue));
                    }
                }
            }
        }

        /// <summary>
        ///     退職所得控除額残の相殺後金額を計算をする。退職所得が三区分の時
        /// </summary>
        /// <param name="ippanValue">退職所得控除前 一般分</param>
        /// <param name="tankiValue">退職所得控除前 短期分</param>
        /// <param name="tokuteiValue">退職所得控除前 特定役員分</param>
        /// <param name="退職所得控除額残の相殺後金額_一般分">相殺後金額一般分</param>
        /// <param name="退職所得控除額残の相殺後金額_短期分">相殺後金額 短期分</param>
        /// <param name="退職所得控除額残の相殺後金額_特定役員分">相殺後金額 特定役員分</param>
        private static void 退職所得控除額残の相殺後金額の計算_複数(decimal ippanValue, decimal tankiValue, decimal tokuteiValue, ref decimal? 退職所得控除額残の相殺後金額_一般分, ref decimal? 退職所得控除額残の相殺後金額_短期分, ref decimal? 退職所得控除額残の相殺後金額_特定役員分)
        {
            // Exactly one of the three values is negative here. Its halves are formed as x through
            // RoundUp and y through RoundDown, and they are applied to the two positive
            // categories.
            Amount x = 0;
            decimal? y = 0;
            if (ippanValue < 0)
            {
                //分けたものを小数が対象かどうか（一旦切り上げて）
                x = ippanValue / 2.0m;
                x.RoundUp();

                //切り捨てた数を
                y = RoundDown(ippanValue / 2.0m, 1);

                // If both categories stay on the same side of 0 after taking their half, each
                // keeps its own result.
                var calc1 = Add(tankiValue, y);
                if ((calc1 >= 0 && Add(tokuteiValue, x) >= 0) || (calc1 < 0 && Add(tokuteiValue, x) < 0))
                {
                    //退職所得控除額の相殺後金額
                    退職所得控除額残の相殺後金額_短期分 = ValidateAndReturn0IfIMinus(Add(tankiValue, y));
                    退職所得控除額残の相殺後金額_特定役員分 = ValidateAndReturn0IfIMinus(Add(tokuteiValue, x));
                }
                else
                {
                    //短期の金額と特定役員の金額がマイナスかどうか
                    var calc2 = Add(tankiValue, y);
                    var calc3 = Add(tokuteiValue, x);
                    // Otherwise the category that went negative passes its shortfall to the other.
                    // Example: general -100,000, short-term 30,000, specific 200,000: halves of
                    // -50,000 give -20,000 and 150,000, so specific receives 150,000 - 20,000 =
                    // 130,000.
                    if (calc2 < 0)
                    {
                        //退職所得控除額の相殺後金額
                        退職所得控除額残の相殺後金額_短期分 = ValidateAndReturn0IfIMinus(calc2);
                        退職所得控除額残の相殺後金額_特定役員分 = ValidateAndReturn0IfIMinus(Add(calc3, calc2));
                    }
                    else
                    {
                        //退職所得控除額の相殺後金額
                        退職所得控除額残の相殺後金額_短期分 = ValidateAndReturn0IfIMinus(Add(calc2, calc3));
                        // In this branch the specific half went negative, so short-term absorbs
                        // it.
                        退職所得控除額残の相殺後金額_特定役員分 = ValidateAndReturn0IfIMinus(calc3);
                    }
                }
            }
            else if (tankiValue < 0)
            {
                //分けたものを小数が対象かどうか（一旦切り上げて）
                x = tankiValue / 2.0m;                x.RoundUp();
                //切り捨てた数を
                y = RoundDown(tankiValue / 2.0m, 1);

                // Same pattern with short-term negative: y goes to general and x to specific.
                var calc1 = Add(ippanValue, y);
                if ((calc1 >= 0 && Add(tokuteiValue, x) >= 0) || (calc1 < 0 && Add(tokuteiValue, x) < 0))
                {
                    //退職所得控除額の相殺後金額
                    退職所得控除額残の相殺後金額_一般分 = ValidateAndReturn0IfIMinus(Add(ippanValue, y));
                    退職所得控除額残の相殺後金額_特定役員分 = ValidateAndReturn0IfIMinus(Add(tokuteiValue, x));
                }
                else
                {
                    //退職所得控除額の相殺後金額
                    var calc2 = Add(ippanValue, y);
                    var calc3 = Add(tokuteiValue, x);
                    if (calc2 < 0)
                    {
                        退職所得控除額残の相殺後金額_一般分 = ValidateAndReturn0IfIMinus(calc2);
                        退職所得控除額残の相殺後金額_特定役員分 = ValidateAndReturn0IfIMinus(Add(calc3, calc2));
                    }
                    else
                    {
                        退職所得控除額残の相殺後金額_一般分 = ValidateAndReturn0IfIMinus(Add(calc2, calc3));
                        退職所得控除額残の相殺後金額_特定役員分 = ValidateAndReturn0IfIMinus(calc3);
                    }
                }
            }
            else if (tokuteiValue < 0)
            {
                //分けたものを小数が対象かどうか（一旦切り上げて）
                x = tokuteiValue / 2.0m;
                x.RoundUp();
                //切り捨てた数を
                y = RoundDown(tokuteiValue / 2.0m, 1);

                // Same pattern with specific negative: y goes to general and x to short-term.
                var calc1 = Add(ippanValue, y);
                if ((calc1 >= 0 && Add(tankiValue, x) >= 0) || (calc1 < 0 && Add(tankiValue, x) < 0))
                {
                    //退職所得控除額の相殺後金額
                    退職所得控除額残の相殺後金額_一般分 = ValidateAndReturn0IfIMinus(Add(ippanValue, y));
                    退職所得控除額残の相殺後金額_短期分 = ValidateAndReturn0IfIMinus(Add(tankiValue, x));
                }
                else
                {
                    //退職所得控除額の相殺後金額
                    var calc2 = Add(ippanValue, y);
                    var calc3 = Add(tankiValue, x);
                    if (calc2 < 0)
                    {
                        退職所得控除額残の相殺後金額_一般分 = ValidateAndReturn0IfIMinus(calc2);
                        退職所得控除額残の相殺後金額_短期分 = ValidateAndReturn0IfIMinus(Add(calc3, calc2));
                    }
                    else
                    {
                        退職所得控除額残の相殺後金額_一般分 = ValidateAndReturn0IfIMinus(Add(calc2, calc3));
                        退職所得控除額残の相殺後金額_短期分 = ValidateAndReturn0IfIMinus(calc3);
                    }
                }
            }
        }

        /// <summary>
        ///     所得金額通算前を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="退職所得控除額残の相殺後金額_一般分">相殺後金額一般分</param>
        private static void 通算前所得_一般分を計算する(申告書B_V2_0 data, decimal? 退職所得控除額残の相殺後金額_一般分)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV40();
            // Example: 700,000 times 0.5 gives 350,000 before RoundDown.
            intr.通算前所得_一般 = RoundDown(退職所得控除額残の相殺後金額_一般分 * 退職所得係数, 1);
        }

        /// <summary>
        ///     所得金額を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="退職所得控除額残の相殺後金額_短期分">相殺後金額 短期分</param>
        private static void 通算前所得_短期分を計算する(申告書B_V2_0 data, decimal? 退職所得控除額残の相殺後金額_短期分)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();
            // A null offset amount gives a null short-term income.
            if (退職所得控除額残の相殺後金額_短期分 == null)
            {
                intr.通算前所得_短期 = null;
            }
            else
            {
                // Example: 2,000,000 gives 1,000,000, and 4,000,000 gives 4,000,000 - 1,500,000 =
                // 2,500,000.
                if (退職所得控除額残の相殺後金額_短期分 <= 短期退職所得閾値)
                {
                    intr.通算前所得_短期 = RoundDown(退職所得控除額残の相殺後金額_短期分 * 退職所得係数, 1);
                }
                else
                {
                    intr.通算前所得_短期 = Sub(退職所得控除額残の相殺後金額_短期分, 1500000);
                }
            }
        }

        /// <summary>
        ///     所得金額を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="退職所得控除額残の相殺後金額_特定役員分">相殺後金額 特定役員分</param>
        private static void 通算前所得_特定役員分を計算する(申告書B_V2_0 data, decimal? 退職所得控除額残の相殺後金額_特定役員分)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV40();
            // The specific-officer amount is used as is, without the halving applied to the other
            // categories.
            intr.通算前所得_特定役員 = 退職所得控除額残の相殺後金額_特定役員分;
        }

        /// <summary>
        ///     差引金額合計を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static void 差引金額合計を計算する(申告書B_V2_0 data)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();
            // The total uses the stored difference fields, not the offset amounts that were passed
            // to the income calculations.
            intr.差引金額_合計 = Add(intr.差引金額, Add(intr.差引金額_短期, intr.差引金額_特定役員));
        }

        /// <summary>
        ///     通算前所得金額合計を計算する。
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        private static void 通算前所得金額合計を計算する(申告書B_V2_0 data)
        {
            var intr = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();
            // Sums the three pre-netting incomes, each already written by its own calculation
            // above.
            intr.所得金額_通算前 = Add(intr.通算前所得_一般, Add(intr.通算前所得_短期, intr.通算前所得_特定役員));
        }
        #endregion

        #region 株式等の譲渡 上場株式等の配当所得の計算(第四表33～36)
        /// <summary>
        ///     上場株式等の配当所得金額
        /// </summary>
        /// <param name="data">申告書Ｂデータ</param>
        /// <param name="isAddChohyo"></param>
        private static void 株式等の譲渡_上場株式等の配当所得の計算(申告書B_V2_0 data, bool isAddChohyo)
        {
            if (!isAddChohyo)
                return;
            var slb = data.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算;
            // Only the difference between income and expenses is computed here, and only when the
            // additional form is available.
            slb.差引金額 = Sub(slb.収入金額, slb.必要経費等);
        }
        #endregion
    }
}
