/*
 * Fills the 第四表（二） page object from the page-one tables, page 1 and the `LossAmountCalculator`
 * singleton, in the fixed order `SumUp` sets. First it sets three 入力チェック flags from page-one
 * amounts. Next it computes the 青色 loss A and the disaster-asset 差引損失額 rows, then the prior-year
 * and current-year carried-loss rows and the income total used for 雑損控除. Last come the amounts
 * carried to later years. Later steps read what earlier ones wrote to the page object, so the
 * order of the four calls matters.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 損失額の転記「第四表（二）」タブのモデルクラスです。
    /// </summary>
    public class 損失額の転記_第四表2_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Runs the four steps in a fixed order and returns `NoError` on every path through this
        /// method.
        /// </summary>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Must run first, because 繰越損失を差し引く計算 reads the three 入力チェック flags set here to decide
            // whether its stock, dividend and futures amounts are filled.
            マスク表示制御(data);
            翌年以後に繰り越す損失額(data, kessanData);
            繰越損失を差し引く計算(data, kessanData);
            翌年以後に繰り越される損失額(data);
            return SumupResult.NoError;
        }

        #region マスク表示制御

        /// <summary>
        /// Each flag is recomputed on every call, so it becomes true only while its page-one amount
        /// is strictly positive; zero leaves it false.
        /// </summary>
        private void マスク表示制御(Data.申告書B_V2_0 data)
        {
            var p41 = data.Shinkoku4Page1;
            var p42 = data.Shinkoku4Page2.AsV40();

            bool hasKaishaTorihiki = false;
            // Either the unlisted or the listed share transfer amount being positive is enough to
            // enable the share-transfer input.
            if (p41.E_株式等の譲渡_未公開分_E損失額又は所得金額 > 0 ||
                p41.E_株式等の譲渡_上場分_E損失額又は所得金額 > 0)
            {
                hasKaishaTorihiki = true;
            }
            p42.本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェック = hasKaishaTorihiki;

            bool hasHaitoTorihiki = false;
            if (p41.E_上場株式等の配当_E損失額又は取得金額 > 0)
            {
                hasHaitoTorihiki = true;
            }
            p42.本年分の上場株式等に係る配当所得から差し引く損失額_入力チェック = hasHaitoTorihiki;

            bool hasSaimoTorihiki = false;
            if (p41.F_先物取引_E損失額又は所得金額 > 0)
            {
                hasSaimoTorihiki = true;
            }
            p42.本年分の先物取引に係る所得から差し引く損失額_入力チェック = hasSaimoTorihiki;

        }

        #endregion マスク表示制御

        /// <summary>
        /// The 青色 loss A is computed only when `kessanData.申告区分` is 青申, and the 山林 disaster loss
        /// only when it is 白申. In each case the fields of the other kind are cleared so that values
        /// from an earlier kind do not remain.
        /// </summary>
        private void 翌年以後に繰り越す損失額(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var p41 = data.Shinkoku4Page1;
            var p42 = data.Shinkoku4Page2.AsV40();

            p42.山林所得に係る被災事業用資産の損失額 = null;

            // 「青色申告者の損失の金額A」計算
            // 1. 転記元が確定申告の場合
            if (kessanData.申告区分 == Obtato.Kaikei.Shotoku.Data.申告書B申告区分.青申)
            {
                // 「申告書B２ページ（１）- 損失額又は所得金額の合計額」が入力がある場合
                var p42_A = 青色申告者の損失の金額の計算(p41, data.Page1);
                // A null result means the page-one total was not a loss, so there is nothing to
                // enter.
                if (p42_A != null)
                {
                    p42.青色申告者の損失の金額_入力可否 = true;
                }
                else
                {
                    // 「申告書B２ページ（１）- 損失額又は所得金額の合計額」が入力がなし場合
                    p42.青色申告者の損失の金額_入力可否 = false;
                    // The edit flag and the value are cleared together with the input flag, so a
                    // value typed earlier is not kept while the field is disabled.
                    p42.青色申告者の損失の金額_編集チェック = false;
                    p42.青色申告者の損失の金額 = null;
                }

                // マウスオーバーにスケジュール金額を表示する。
                var memo = new EditShowProperty<decimal?>(p42, "青色申告者の損失の金額");
                memo.ShowCheck = p42.青色申告者の損失の金額_入力可否;
                memo.Value = () => p42_A;
            }
            // 2. 転記元が還付申告の場合
            else
            {
                // For any 申告区分 other than 青申, the field is disabled and emptied.
                p42.青色申告者の損失の金額_入力可否 = false;
                p42.青色申告者の損失の金額_編集チェック = false;
                p42.青色申告者の損失の金額 = null;
            }

            // 差引損失額の計算
            差引損失額の計算(p42);

            // 被災事業用資産の損失額_山林の計算
            if (kessanData.申告区分 == Obtato.Kaikei.Shotoku.Data.申告書B申告区分.白申)
            {
                // Only the 山林 amount is computed here. In the other branch the 山林以外 amount is only
                // cleared, and this method assigns it nowhere else.
                p42.山林所得に係る被災事業用資産の損失額 = 山林所得に係わる被災事業用資産の損失額の計算(p41, p42);
            }
            else
            {
                //確定申告に変更された場合は、入力済み値をクリアする。
                p42.山林所得に係る被災事業用資産の損失額 = null;
                p42.山林以外の所得に係る被災事業用資産の損失額 = null;
            }
        }

        /// <summary>
        /// 山林所得に係わる被災事業用資産の損失額の計算
        /// </summary>
        /// <param name="p41"></param>
        /// <param name="p42"></param>
        /// <returns>-1:「雑損失の金額」を雑損控除に使用する計算で使用する</returns>
        private decimal? 山林所得に係わる被災事業用資産の損失額の計算(
               Data.申告書BShinkoku4Page1 p41,
                Data.申告書BShinkoku4Page2_V4_0 p42)
        {
            // The 山林 income or loss is compared against the 山林 差引損失額 as a cap.
            Amount p41山林E損失額又は所得金額 = p41.タC_山林_E損失額又は所得金額;
            Amount p42被災事業用資産の損失額山林差引損失額C = p42.被災事業用資産の損失額_山林_C差引損失額;

            // When both the 山林 income and the 差引損失額 are null, there is nothing to transfer and
            // null is returned.
            if (null == p41.タC_山林_E損失額又は所得金額)
            {
                // 山林に1金額もなし。
                if (null == p42.被災事業用資産の損失額_山林_C差引損失額) return null;
            }
            // A 山林 result of zero or more is not a loss, so no disaster-asset loss is taken from
            // it.
            if (p41山林E損失額又は所得金額 >= 0) return null;

            // A negative or missing 差引損失額 is treated as a cap of 0, so the result below becomes 0
            // rather than null.
            if (p42被災事業用資産の損失額山林差引損失額C < 0 || null == p42被災事業用資産の損失額山林差引損失額C)
            {
                p42被災事業用資産の損失額山林差引損失額C = 0;
            }
            // Takes the smaller of the loss's absolute value and the cap, then negates it. For
            // example, 山林 E = -500 and C = 300 give min(500, 300) = 300, returned as -300.
            var temp = DecimalExtensions.MinOrNull(NullableAbs(p41山林E損失額又は所得金額), p42被災事業用資産の損失額山林差引損失額C);
            decimal minus = -1;
            if (null == temp) return null;
            return (decimal)temp * minus;
        }

        /// <summary>
        /// 差引損失額の計算
        /// </summary>
        /// <param name="p42"></param>
        private void 差引損失額の計算(Data.申告書BShinkoku4Page2_V4_0 p42)
        {
            // Each C差引損失額 is its A損害金額 minus its B補てんされる金額. The three rows are independent and are
            // always overwritten.
            p42.被災事業用資産の損失額_山林以外_営業等_C差引損失額 =
                Sub(
                    p42.被災事業用資産の損失額_山林以外_営業等_A損害金額,
                    p42.被災事業用資産の損失額_山林以外_営業等_B補てんされる金額);

            p42.被災事業用資産の損失額_山林以外_不動産_C差引損失額 =
                Sub(
                    p42.被災事業用資産の損失額_山林以外_不動産_A損害金額,
                    p42.被災事業用資産の損失額_山林以外_不動産_B補てんされる金額);

            p42.被災事業用資産の損失額_山林_C差引損失額 =
                Sub(
                    p42.被災事業用資産の損失額_山林_A損害金額,
                    p42.被災事業用資産の損失額_山林_B補てんされる金額);
           
        }


        /// <summary>
        /// 「青色申告者の損失の金額A」の計算
        /// </summary>
        /// <param name="p41"></param>
        /// <param name="p1"></param>
        /// <returns>-1:「雑損失の金額」を雑損控除に使用する計算で使用する</returns>
        private decimal? 青色申告者の損失の金額の計算(
            Data.申告書BShinkoku4Page1 p41,
            Data.申告書BPage1 p1)
        {
            
            // The result is either null or a negative amount no larger in size than the page-one
            // loss total.
            Amount p41損失額又は所得金額の合計額 = p41.損失額又は所得金額の合計額;

            // 「損失額又は所得金額の合計額」が不成立の場合
            if (p41損失額又は所得金額の合計額 >= 0)
            {
                // A non-negative total means there is no loss, and the caller treats null as
                // "disable the field".
                return null;
            }

            Amount p41B譲渡長期分離E損失額又は所得金額 = p41.B_譲渡_長期_分離_E損失額又は所得金額;
            // When the 長期分離 E amount's `CalcValue` is 0, the negative total is returned unchanged
            // with no cap applied.
            if (p41B譲渡長期分離E損失額又は所得金額.CalcValue == 0)
            {
                return p41損失額又は所得金額の合計額;
            }


            // 「青色申告者の損失の金額A」の計算
            Amount p41損失額又は所得金額の合計額絶対値 = NullableAbs(p41損失額又は所得金額の合計額.Value);

            //・（申告書B２ページ（１）-（所得金額１．事業（営業等）＋所得金額２．事業（農業））絶対値 + 0）
            Amount p42BJigyo = NullableAbs(ZeroIfPlus(
                Sum(
                p1.所得金額.事業_営業等_01
                , p1.所得金額.事業_農業_02
                )));

            //・（申告書B２ページ（１）- 所得金額３．不動産絶対値 + 0）
            Amount p42BFudosan = NullableAbs(ZeroIfPlus(p1.所得金額.不動産_03));


            //・（申告書B２ページ（１）-（タB短期総合C欄上段＋タB長期総合C欄上段）絶対値 + 0）
            Amount p42BTanCTo = NullableAbs(ZeroIfPlus(Sum(
                p41.B_譲渡_短期_総合_C差引金額上段
                , p41.B_譲渡_長期_総合_C差引金額上段
                )));

            //・（申告書B２ページ（１）- 山林E絶対値 + 0）
            Amount p42BYama = NullableAbs(ZeroIfPlus(p41.タC_山林_E損失額又は所得金額));

            // 計 combines four terms: 事業 covers both 営業等 and 農業, and 譲渡 covers the short-term and
            // long-term 総合 C上段 amounts.
            Amount p41B計 = Sum(p42BJigyo, p42BFudosan, p42BTanCTo, p42BYama);

            // 損失額又は所得金額の合計絶対値 > 計
            if (p41損失額又は所得金額の合計額絶対値 > p41B計)
            {
                return p41B計 * -1;
            }

            return p41損失額又は所得金額の合計額絶対値 * -1;
        }

        #region 繰越損失を差し引く計算

        /// <summary>
        /// Writes the year labels, then the 前年分まで, 本年分 and 翌年分以降 rows for three prior years and
        /// seven loss kinds. After that it fills the stock, dividend and futures deductions and the
        /// income total used for 雑損控除.
        /// </summary>
        private void 繰越損失を差し引く計算(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var p42 = data.Shinkoku4Page2;

            // Each label is the 年分 for `kessanData.年度` minus 3, 2 or 1, and each is copied into
            // its 青色 and 白色 label fields.
            p42.A_3年前 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 3);
            p42.A_が青色の場合 = p42.A_3年前;
            p42.A_が白色の場合 = p42.A_3年前;
            p42.B_2年前 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 2);
            p42.B_青色の場合 = p42.B_2年前;
            p42.B_白色の場合 = p42.B_2年前;
            p42.C_前年 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 1);
            p42.C_が青色の場合 = p42.C_前年;
            p42.C_が白色の場合 = p42.C_前年;

            // All loss figures in this method and in 翌年以後に繰り越される損失額 come from this shared
            // singleton.
            var calculator = LossAmountCalculator.Instance;
            // The 前年分まで amounts are fetched for each pair of year (年前3, 年前2, 年前1) and
            // `SonshitsuId`.
            p42.A_純損失_青色_山林以外_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前3, SonshitsuId.青山林以外);
            p42.A_純損失_青色_山林_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前3, SonshitsuId.青山林);
            p42.A_純損失_白色_変動所得の損失_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前3, SonshitsuId.白変動);
            p42.A_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前3, SonshitsuId.白山林以外);
            p42.A_純損失_白色_被災事業用資産の損失_山林_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前3, SonshitsuId.白山林);
            p42.A_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前3, SonshitsuId.居住用財産);
            p42.A_雑損失_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前3, SonshitsuId.雑);
            p42.B_純損失_青色_山林以外_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.青山林以外);
            p42.B_純損失_青色_山林_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.青山林);
            p42.B_純損失_白色_変動所得の損失_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.白変動);
            p42.B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.白山林以外);
            p42.B_純損失_白色_被災事業用資産の損失_山林_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.白山林);
            p42.B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.居住用財産);
            p42.B_雑損失_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.雑);
            p42.C_純損失_青色_山林以外_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.青山林以外);
            p42.C_純損失_青色_山林_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.青山林);
            p42.C_純損失_白色_変動所得の損失_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.白変動);
            p42.C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.白山林以外);
            p42.C_純損失_白色_被災事業用資産の損失_山林_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.白山林);
            p42.C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.居住用財産);
            p42.C_雑損失_A前年分まで = calculator.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.雑);

            // The 本年分 amounts follow the same year and `SonshitsuId` grid as the 前年分まで amounts
            // above.
            p42.A_純損失_青色_山林以外_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前3, SonshitsuId.青山林以外);
            p42.A_純損失_青色_山林_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前3, SonshitsuId.青山林);
            p42.A_純損失_白色_変動所得の損失_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前3, SonshitsuId.白変動);
            p42.A_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前3, SonshitsuId.白山林以外);
            p42.A_純損失_白色_被災事業用資産の損失_山林_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前3, SonshitsuId.白山林);
            p42.A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前3, SonshitsuId.居住用財産);
            p42.A_雑損失_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前3, SonshitsuId.雑);
            p42.B_純損失_青色_山林以外_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.青山林以外);
            p42.B_純損失_青色_山林_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.青山林);
            p42.B_純損失_白色_変動所得の損失_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.白変動);
            p42.B_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.白山林以外);
            p42.B_純損失_白色_被災事業用資産の損失_山林_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.白山林);
            p42.B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.居住用財産);
            p42.B_雑損失_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.雑);
            p42.C_純損失_青色_山林以外_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.青山林以外);
            p42.C_純損失_青色_山林_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.青山林);
            p42.C_純損失_白色_変動所得の損失_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.白変動);
            p42.C_純損失_白色_被災事業用資産の損失_山林以外_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.白山林以外);
            p42.C_純損失_白色_被災事業用資産の損失_山林_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.白山林);
            p42.C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.居住用財産);
            p42.C_雑損失_B本年分 = calculator.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.雑);

            // C翌年分以降 is 前年分まで minus 本年分 for the 2年前 and 前年 rows only. The 3年前 row is given no
            // C翌年分以降 value by this method.
            p42.B_純損失_青色_山林以外_C翌年分以降 = Sub(p42.B_純損失_青色_山林以外_A前年分まで, p42.B_純損失_青色_山林以外_B本年分);
            p42.B_純損失_青色_山林_C翌年分以降 = Sub(p42.B_純損失_青色_山林_A前年分まで, p42.B_純損失_青色_山林_B本年分);
            p42.B_純損失_白色_変動所得の損失_C翌年分以降 = Sub(p42.B_純損失_白色_変動所得の損失_A前年分まで, p42.B_純損失_白色_変動所得の損失_B本年分);
            p42.B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = Sub(p42.B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで, p42.B_純損失_白色_被災事業用資産の損失_山林以外_B本年分);
            p42.B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = Sub(p42.B_純損失_白色_被災事業用資産の損失_山林_A前年分まで, p42.B_純損失_白色_被災事業用資産の損失_山林_B本年分);
            p42.B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = Sub(p42.B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで, p42.B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分);
            p42.B_雑損失_C翌年分以降 = Sub(p42.B_雑損失_A前年分まで, p42.B_雑損失_B本年分);
            p42.C_純損失_青色_山林以外_C翌年分以降 = Sub(p42.C_純損失_青色_山林以外_A前年分まで, p42.C_純損失_青色_山林以外_B本年分);
            p42.C_純損失_青色_山林_C翌年分以降 = Sub(p42.C_純損失_青色_山林_A前年分まで, p42.C_純損失_青色_山林_B本年分);
            p42.C_純損失_白色_変動所得の損失_C翌年分以降 = Sub(p42.C_純損失_白色_変動所得の損失_A前年分まで, p42.C_純損失_白色_変動所得の損失_B本年分);
            p42.C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = Sub(p42.C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで, p42.C_純損失_白色_被災事業用資産の損失_山林以外_B本年分);
            p42.C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = Sub(p42.C_純損失_白色_被災事業用資産の損失_山林_A前年分まで, p42.C_純損失_白色_被災事業用資産の損失_山林_B本年分);
            p42.C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = Sub(p42.C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで, p42.C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分);
            p42.C_雑損失_C翌年分以降 = Sub(p42.C_雑損失_A前年分まで, p42.C_雑損失_B本年分);
 
            // ●損失額の転記 第四表(二) (保険金などで補てんされる金額) 株式等に係る譲渡損失の金額の計算

            // ・上場株式等の金額が入っているか、「特定投資株式：特別控除前（当初）所得金額が負」か「上場株式譲渡：特別控除前（当初）所得金額が負」の場合
            bool 上場株式等_金額 = calculator.Has損失額(SonshitsuId.上場株式等);
            bool 雑損失_金額 = calculator.Has損失額(SonshitsuId.雑);
            decimal? a = null;

            // ・入力可否がTrueの場合
            if (p42.本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェック)
            {
                //・ 上場株式等の金額が入っているか、特定投資株式の ||
                // A:「特定投資株式：特別控除前の所得金額と同上場株式譲渡：特別控除前の所得金額のいずれかが負」 && C:「上場株式等 ： 本年分で所得から差し引く損失額」と
                // D: 「上場株式譲渡 ： 本年分で所得から差し引く損失額」を足した額が０以上
                bool A = calculator.Has損失額(SonshitsuId.特定投資株式) || 上場株式等_金額;

                var C = calculator.Get本年分で所得から差し引く損失額(ShotokuId.一般株式譲渡);
                var D = calculator.Get本年分で所得から差し引く損失額(ShotokuId.上場株式譲渡);

                // ・株式等に係る譲渡損失の金額 = 元のデータ　E　A　C　D
                if (calculator.Has所得金額(ShotokuId.一般株式譲渡) || calculator.Has所得金額(ShotokuId.上場株式譲渡))
                {
                    // The condition amounts to "A, or 雑損失 exists and C or D is positive". For
                    // example, A false, 雑損失 true, C = 0 and D = 50 give a = 50.
                    if (A ||
                            (!A && 雑損失_金額 &&  // ！A && B &&
                           (C > 0 || D > 0)))
                    {
                        a = Sum(C, D);
                    }
                }
            }

            // This is written on every call, so it becomes null when the flag is off or the
            // conditions fail.
            p42.本年分の株式等に係る譲渡所得等から差し引く損失額 = a;

            // ●損失額の転記 第四表(二) (保険金などで補てんされる金額) 上場株式等に係る配当所得等の損失の金額の計算
            decimal? b = null;
            // The dividend amount needs both the flag from マスク表示制御 and a 上場株式配当 income amount.
            if (p42.本年分の上場株式等に係る配当所得から差し引く損失額_入力チェック && calculator.Has所得金額(ShotokuId.上場株式配当))
            {
                var e = calculator.Get本年分で所得から差し引く損失額(ShotokuId.上場株式配当);

                // A:「特定投資株式：特別控除前の所得金額と同上場株式譲渡：特別控除前の所得金額のいずれかが負」 &&
                // E「上場株式配当 ： 本年分で所得から差し引く損失額 > 0」
                if (上場株式等_金額 || (!上場株式等_金額 && 雑損失_金額 && e > 0))
                {
                    b = e;
                }
            }
            p42.本年分の上場株式等に係る配当所得から差し引く損失額 = b;

            // ●損失額の転記 第四表(二) (保険金などで補てんされる金額) 先物取引に係る雑所得等の計算
            decimal? c = null;
            // The futures amount needs both the flag and a 先物取引 income amount.
            if (p42.本年分の先物取引に係る所得から差し引く損失額_入力チェック && calculator.Has所得金額(ShotokuId.先物取引))
            {
                bool A = calculator.Has損失額(SonshitsuId.先物取引);

                var F = calculator.Get本年分で所得から差し引く損失額(ShotokuId.先物取引);

                // For example, with no futures loss, a 雑損失 present and F = 120, `c` becomes 120.
                // With F = 0, `c` stays null.
                if (A || (!A && 雑損失_金額 && F > 0))
                {
                    c = F;
                }
            }

            p42.本年分の先物取引に係る所得から差し引く損失額 = c;

            // ●損失額の転記 第四表(二) (保険金などで補てんされる金額) 雑損控除・医療費控除及び寄附金控除の計算で使用する所得金額の計算
            var p41 = data.Shinkoku4Page1;

            // Dividends and futures enter as they are, losses included. The other terms only add
            // when positive.
            var S = Sum(
                    ZeroIfMinus(p41.B_譲渡_短期_分離_E損失額又は所得金額), //ZERO ( B 譲渡 短期 分離 E損失額又は所得金額)
                    ZeroIfMinus(p41.B_譲渡_長期_分離_E損失額又は所得金額_上段), //ZERO ( B 譲渡 長期 分離 E損失額又は所得金額 上段)
                    ZeroIfMinus(p41.E_株式等の譲渡_未公開分_E損失額又は所得金額), // ZERO ( E株式等の譲渡 未公開分 E損失額又は所得金額)
                    ZeroIfMinus(p41.E_株式等の譲渡_上場分_E損失額又は所得金額), // ZERO ( E株式等の譲渡 上場分 E損失額又は所得金額)
                    p41.E_上場株式等の配当_E損失額又は取得金額, //E 上場株式等の配当 E損失額又は取得金額
                    p41.F_先物取引_E損失額又は所得金額, //F 先物取引 E損失額又は所得金額
                    ZeroIfMinus(p41.損失額又は所得金額の合計額) // ZERO (損失額又は所得金額の合計額)
                    );

            // `u`, `v`, `w` and `aa` are the amounts deducted this year from the 第一表 income, the
            // two share transfers, the dividends and the futures.
            var u = calculator.Get第一表の本年分で差し引く損失額();
            var v = Sum(
                calculator.Get本年分で分離課税所得から差し引く損失額(ShotokuId.一般株式譲渡),
                calculator.Get本年分で分離課税所得から差し引く損失額(ShotokuId.上場株式譲渡));

            var w = calculator.Get本年分で分離課税所得から差し引く損失額(ShotokuId.上場株式配当);

            var aa = calculator.Get本年分で分離課税所得から差し引く損失額(ShotokuId.先物取引);

            // Subtracts the four deductions from `S` in sequence. For example, S 1000 with u 200,
            // v 100, w 0 and aa 50 gives 650.
            p42.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額 = Sub(Sub(Sub(Sub(S, u), v), w), aa);

        }
        #endregion 繰越損失を差し引く計算

        #region 本年分で差し引き切れなかった損失額

        /// <summary>
        /// Computes the share and futures losses carried to later years, overwriting both fields on
        /// each call and leaving them null when no loss condition holds.
        /// </summary>
        private void 翌年以後に繰り越される損失額(Data.申告書B_V2_0 data)
        {
            var p42 = data.Shinkoku4Page2;

            // ●損失額の転記 第四表(二) (保険金など補てんされる金額) 翌年以降に繰り越される株式等に係る譲渡損失の金額の計算

            // A:「上場株式譲渡 ： 特別控除前（当初）所得金額が負」
            decimal? a = null;

            var calculator = LossAmountCalculator.Instance;
            // The initial income of the 上場株式譲渡 counts as a loss when it is negative.
            var d = calculator.Get初期所得金額(ShotokuId.上場株式譲渡);

            // Any one of the two loss kinds, or a negative `d`, is enough to compute the amount.
            if (calculator.Has損失額(SonshitsuId.特定投資株式) ||
                calculator.Has損失額(SonshitsuId.上場株式等) ||
                d < 0
               )
            {
                // Adds |d| when `d` is negative, otherwise 0, to the two amounts left over for
                // later years. For example, d = -300 with 100 and 50 left over gives 450.
                a = Sum(
                        d < 0 ? NullableAbs(d) : 0, //ABS ( D 上場株式譲渡 特別控除前所得金額)
                        calculator.Get翌年以後に繰り越される損失額(SonshitsuId.特定投資株式), //G 翌年以後に繰り越される損失額 控除しきれない金額 特定投資株式
                        calculator.Get翌年以後に繰り越される損失額(SonshitsuId.上場株式等) //F 翌年以後に繰り越される損失額 控除しきれない金額 上場株式等
                      );
            }

            p42.翌年以降に繰り越される株式等に係る譲渡損失の金額 = a;

            // ●損失額の転記 第四表(二) 翌年以後に繰り越される先物取引に係る雑所得等の損失の金額の計算
            decimal? b = null;
            // The initial income of the futures counts as a loss when it is negative.
            var e = calculator.Get初期所得金額(ShotokuId.先物取引);
            // For example, e = -200 with 80 left over gives b = 280. With e = 0 and a futures loss
            // present, `b` is just the 80.
            if (calculator.Has損失額(SonshitsuId.先物取引) || e < 0)
            {
                // G: Z700 ABS ( e 先物取引 特別控除前所得金額)
                b = Sum(
                        e < 0 ? NullableAbs(e) : 0,
                        calculator.Get翌年以後に繰り越される損失額(SonshitsuId.先物取引)
                       );
            }

            p42.翌年以降に繰り越される先物取引に係る損失の金額 = b;
        }
        #endregion 本年分で差し引き切れなかった損失額
    }
}
