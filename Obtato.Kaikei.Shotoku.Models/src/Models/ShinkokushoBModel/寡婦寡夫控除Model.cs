/*
 * Decides whether the widow/widower deduction applies, then fills the sliding-board flags and
 * amount, copies them to the first and second pages, and finally sets whether the spouse can be a
 * deduction target. SumUp runs the steps in a fixed order, and each step reads what an earlier one
 * wrote. 特定寡婦_制御 and 要因_制御 read 寡婦控除_制御, the amount step reads 特別の寡婦_制御, and the reason transfer
 * and spouse control read Page2Main.寡婦控除 set by the flag transfer.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 3４．寡婦寡夫控除_Modelクラス
    /// </summary>
    public class 寡婦寡夫控除Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 寡婦寡夫控除_制御
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦寡夫控除_制御(申告書B_V2_0 data)
        {
            // Enabled for any woman, or for a man whose total income is at most 5,000,000; for
            // example, a man with 5,000,001 stays disabled.
            var control = false;
            // 合計所得金額
            var goukei = (Amount)申告書B_第一表_Model.Get合計所得金額(data.Page1, false);

            // 女性の場合、または男性で合計所得金額が500万円以下の場合
            if (data.Page1.性別 == 申告書BPage1性別.女 ||
                (data.Page1.性別 == 申告書BPage1性別.男 && 5000000 >= goukei))
            {
                control = true;
            }

            data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.寡婦控除_制御 = control;
        }

        /// <summary>
        /// 特定寡婦_制御
        /// </summary>
        /// <param name="data"></param>
        private void 特定寡婦_制御(申告書B_V2_0 data)
        {
            var sd = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            var control = false;

            // 合計所得金額
            var goukei = (Amount)申告書B_第一表_Model.Get合計所得金額(data.Page1, false);

            // All four must hold, so the special widow option is never enabled for a man or when
            // the basic widow deduction is disabled or unchecked.
            if (sd.本人該当事項.寡婦控除_制御 == true &&
                sd.本人該当事項.寡婦控除 == true &&
                data.Page1.性別 == 申告書BPage1性別.女 &&
                5000000 >= goukei)
            {
                control = true;
            }

            sd.本人該当事項.特別の寡婦_制御 = control;
        }

        /// <summary>
        /// 要因_制御
        /// </summary>
        /// <param name="data"></param>
        private void 要因_制御(申告書B_V2_0 data)
        {
            var sd = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            var control = false;

            if (sd.本人該当事項.寡婦控除_制御 == true && sd.本人該当事項.寡婦控除 == true) control = true;

            sd.本人該当事項.要因_制御 = control;
        }

        /// <summary>
        /// 控除額表示
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦寡夫控除_金額(申告書B_V2_0 data)
        {
            var sd = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            decimal? money = null;

            if (sd.本人該当事項.寡婦控除_制御 == true && sd.本人該当事項.寡婦控除 == true)
            {
                // The amount is 350,000 only when the special widow option is both enabled and
                // checked, otherwise 270,000. It stays null when the widow deduction is disabled
                // or unchecked.
                money = sd.本人該当事項.特別の寡婦_制御 == true && sd.本人該当事項.特別の寡婦 == true ? 350000 : 270000;
            }

            sd.本人該当事項.寡婦控除額 = money;
        }

        /// <summary>
        /// 寡婦寡夫控除額_転記
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦寡夫控除額_転記(申告書B_V2_0 data)
        {
            var sd = data.申告書B_スライディングボード.本人該当事項等_V2_0;

            if (data.Page1.差引金額.寡婦寡夫控除_18_編集 == false)
            {
                decimal? kyouseigaku = sd.本人該当事項.寡婦控除額;
                // A zero amount is stored as null, the same as having no deduction.
                if (kyouseigaku == 0 && kyouseigaku != null) kyouseigaku = null;
                data.Page1.差引金額.寡婦寡夫控除_18 = kyouseigaku;
            }
        }

        /// <summary>
        /// 寡婦寡夫控除フラグ_転記
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦寡夫控除フラグ_転記(申告書B_V2_0 data)
        {
            var sd = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            var control = false;

            // A checked box is ignored while the deduction is disabled, so the page flag is false
            // in that case.
            if (sd.本人該当事項.寡婦控除_制御 == true)
                control = sd.本人該当事項.寡婦控除;

            data.Page2Main.寡婦控除 = control;
        }

        /// <summary>
        /// 寡婦寡夫控除要因_転記
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦寡夫控除要因_転記(申告書B_V2_0 data)
        {
            var sd = data.申告書B_スライディングボード.本人該当事項等_V2_0;

            // All four reasons are cleared first so that results from an earlier run cannot
            // persist and at most one reason ends up set.
            data.Page2Main.寡婦控除_要因_死別 = false;
            data.Page2Main.寡婦控除_要因_離婚 = false;
            data.Page2Main.寡婦控除_要因_生死不明 = false;
            data.Page2Main.寡婦控除_要因_未帰還 = false;

            // A reason value outside the four listed leaves every reason flag false.
            if (sd.本人該当事項.寡婦控除_制御 == true && data.Page2Main.寡婦控除 == true)
            {
                if (sd.本人該当事項.要因 == 申告書B_ダイアログ本人該当事項等本人該当事項要因.死別)
                {
                    data.Page2Main.寡婦控除_要因_死別 = true;
                }
                else if (sd.本人該当事項.要因 == 申告書B_ダイアログ本人該当事項等本人該当事項要因.離婚)
                {
                    data.Page2Main.寡婦控除_要因_離婚 = true;
                }
                else if (sd.本人該当事項.要因 == 申告書B_ダイアログ本人該当事項等本人該当事項要因.生死不明)
                {
                    data.Page2Main.寡婦控除_要因_生死不明 = true;
                }
                else if (sd.本人該当事項.要因 == 申告書B_ダイアログ本人該当事項等本人該当事項要因.未帰還)
                {
                    data.Page2Main.寡婦控除_要因_未帰還 = true;
                }
            }
        }

        /// <summary>
        /// 配偶者控除_制御
        /// </summary>
        /// <param name="data"></param>
        private void 配偶者控除_制御(申告書B_V2_0 data)
        {
            var sd = data.申告書B_スライディングボード.本人該当事項等_V2_0;

            // A spouse deduction target is turned off only when the widow deduction applies for a
            // reason other than death; every other case sets it back to true on each run.
            if (sd.本人該当事項.寡婦控除_制御 == true &&
                data.Page2Main.寡婦控除 == true &&
                sd.本人該当事項.要因 != 申告書B_ダイアログ本人該当事項等本人該当事項要因.死別)
            {
                sd.配偶者.控除対象 = false;
            }
            else
            {
                sd.配偶者.控除対象 = true;
            }
        }

        /// <summary>
        /// 集計
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData"></param>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // The order must not change, because each step reads flags written by the steps before
            // it.
            寡婦寡夫控除_制御(data);
            特定寡婦_制御(data);
            要因_制御(data);
            寡婦寡夫控除_金額(data);
            寡婦寡夫控除額_転記(data);
            寡婦寡夫控除フラグ_転記(data);
            寡婦寡夫控除要因_転記(data);
            配偶者控除_制御(data);

            return SumupResult.NoError;
        }
    }
}
