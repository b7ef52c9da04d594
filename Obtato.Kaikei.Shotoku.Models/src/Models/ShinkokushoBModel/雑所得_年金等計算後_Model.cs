/*
 * Pension-after variant of the miscellaneous-income model: it runs the pension income table and
 * records the non-pension total income on the first page. 公的年金 fills the 公的年金等以外の合計所得金額 field at
 * the start of SumUp, and 第一表への転記 writes it to Page1 at the end. The field therefore carries a
 * value between these two calls on the same instance.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 雑所得Model(年金等計算後)
    /// </summary>
    public class 雑所得_年金等計算後_Model : 雑所得Base_Model
    {
        /// <summary>
        /// Set by 公的年金 from LossAmountCalculator, possibly nulled in 第一表への転記, then copied to Page1.
        /// </summary>
        private decimal? 公的年金等以外の合計所得金額 = null;

        /// <summary>
        /// 公的年金計算
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData"></param>
        protected override void 公的年金(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            LossAmountCalculator calculator = LossAmountCalculator.Instance;
            // Initialize must run before Get合計所得金額 so that the calculator works on this data and
            // kessanData.
            calculator.Initialize(data.AsV100(), kessanData);
            this.公的年金等以外の合計所得金額 = calculator.Get合計所得金額();

            申告書B_ダイアログ dialog = data.申告書B_ダイアログ;

            decimal? Zatsu公的年金Total1000decimal = null;

            // A null pension 収入金額 leaves 雑所得 null. The table also uses the birth date and the
            // non-pension amount already on Page1, which this run replaces only later, in 第一表への転記.
            if (dialog.雑所得.AsV90().雑所得の金額の計算.収入金額 != null)
            {
                申告書BPage1 ichipyo = data.Page1;
                Zatsu公的年金Total1000decimal = (decimal?)計算ツール_Model.公的年金テーブル(
                    (Amount)dialog.雑所得.AsV90().雑所得の金額の計算.収入金額, 
                    ichipyo.生年月日, 
                    (Amount)ichipyo.その他.AsV90().公的年金等以外の合計所得金額
                    );
            }
            
            dialog.雑所得.AsV90().雑所得の金額の計算.雑所得 = Zatsu公的年金Total1000decimal;
        }

        /// <summary>
        /// 施変情報の第一表転記(オーバーライド)。
        /// </summary>
        /// <param name="data"></param>
        protected override void 第一表への転記(申告書B_V2_0 data)
        {
            base.第一表への転記(data);

            申告書BPage1 ichipyo = data.Page1;
            var zatsu = data.申告書B_ダイアログ.雑所得.AsV90();

            ichipyo.収入金額等.雑_公的年金等_キ = zatsu.雑所得の金額の計算.収入金額;
            ichipyo.収入金額等.AsV110().雑_業務_区分 = 雑_業務_区分の取得(zatsu);
            ichipyo.収入金額等.AsV90().雑_業務 = zatsu.業務の金額.収入金額;
            ichipyo.収入金額等.雑_その他_ク = zatsu.その他の雑所得の金額.収入金額;

            // 収入金額が0orNULLの場合はクリアする。
            if(zatsu.雑所得の金額の計算.収入金額.IsNullOrZero())
            {
                this.公的年金等以外の合計所得金額 = null;
            }

            ichipyo.その他.AsV90().公的年金等以外の合計所得金額 = this.公的年金等以外の合計所得金額;
        }

        /// <summary>
        /// 雑_業務の区分を取得する。
        /// </summary>
        /// <param name="zatsuSlb"></param>
        /// <returns></returns>
        private static decimal? 雑_業務_区分の取得(雑所得_V9 zatsuSlb)
        {
            // Returns 1 only for the 未青色申告または白色申告である category when there is a business 差引金額. The
            // base class sets that 差引金額 whenever the 業務 収入金額 or 必要経費 is entered.
            if (zatsuSlb.業務の金額.AsV110().前々年分の収入金額 == 前々年分の収入金額区分.未青色申告または白色申告である)
            {
                if (zatsuSlb.業務の金額.差引金額 != null)
                {
                    return 1;
                }
            }

            return null;
        }
    }
}
