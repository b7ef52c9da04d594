/*
 * Salary model variant that computes the pension-related income adjustment deduction and then
 * writes salary figures to the first page. The deduction override stores its result in
 * 給与所得の金額.所得金額調整控除額_年金等. 第一表へ転記 reads that field back to build the salary category, so the
 * deduction must already be computed for the category to reflect it.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 給与所得Model(年金等控除計算後)
    /// </summary>
    public class 給与所得_年金等計算後_Model : 給与所得Base_Model
    {
        /// <summary>
        /// 所得金額調整控除(公的年金等)を計算する
        /// </summary>
        /// <param name="data">申告書B</param>
        protected override void 所得金額調整控除_年金等(申告書B_V2_0 data)
        {
            給与所得の金額 kyuyo = data.申告書B_スライディングボード.AsV90().給与所得の金額;

            // Stays null when 給与所得控除後の金額 is null, so the deduction is left empty rather than set
            // to zero.
            decimal? kyuyoKojo1000decimal = null;
            decimal? kyuyoKojoKikan1000decimal = kyuyo.給与所得控除後の金額;
            
            if (kyuyoKojoKikan1000decimal.HasValue)
            {
                // Example: 60,000 after the salary deduction plus 50,000 of pension income is
                // 110,000, which is above 100,000, so the table is used. 50,000 plus 50,000 is
                // exactly 100,000 and yields 0. A null or zero pension amount also yields 0.
                if (kyuyoKojoKikan1000decimal != 0m && data.申告書B_スライディングボード.雑所得.AsV90().雑所得の金額の計算.雑所得 != null && data.申告書B_スライディングボード.雑所得.AsV90().雑所得の金額の計算.雑所得 != 0m && kyuyo.給与所得控除後の金額 + data.申告書B_スライディングボード.雑所得.AsV90().雑所得の金額の計算.雑所得 > (decimal)(10 * 10000))
                {
                    //給与所得控除後の金額と雑所得(年金）がいずれも0円でなく、その合計が10万円を超えている場合
                    kyuyoKojo1000decimal = this.Calc所得金額調整控除_年金等(kyuyo.給与所得控除後の金額, data.申告書B_スライディングボード.雑所得.AsV90().雑所得の金額の計算.雑所得);
                }
                else
                {
                    kyuyoKojo1000decimal = 0m;
                }
            }

            kyuyo.所得金額調整控除額_年金等 = kyuyoKojo1000decimal;
        }

        /// <summary>
        /// 施変情報の第一表転記(オーバーライド)。
        /// </summary>
        /// <param name="data"></param>
        protected override void 第一表へ転記(申告書B_V2_0 data)
        {
            // The base transcription runs first, so the lines below overwrite whatever it set for
            // these fields.
            base.第一表へ転記(data);

            申告書BPage1 ichipyo = data.Page1;
            var kyuyo = data.申告書B_スライディングボード.AsV90().給与所得の金額;
            //区分を上書き
            if (!(ichipyo.収入金額等.AsV90().給与_区分_編集))
            {
                ichipyo.収入金額等.AsV90().給与_区分 = this.Calc給与等の収入金額_区分(kyuyo.所得金額調整控除額_子ども等, kyuyo.所得金額調整控除額_年金等);
            }
            //給与収入 （税金計算結果）ダイアログから変更
            ichipyo.収入金額等.給与_カ = kyuyo.給与等の収入金額;
            申告書BPage1所得金額DownCastExtension.AsV40(ichipyo.所得金額).給与_区分 = kyuyo.特定支出控除額_区分;
        }


        /// <summary>
        /// 所得金額調整控除の計算を行う。年金用
        /// </summary>
        /// <param name="kyuyoKojo1000decimal">給与所得控除後の金額</param>
        /// <param name="Zatsu公的年金Total1000decimal">公的年金等の雑所得</param>
        /// <returns>所得金額調整控除額の計算結果</returns>
        private decimal? Calc所得金額調整控除_年金等(decimal? kyuyoKojo1000decimal, decimal? Zatsu公的年金Total1000decimal)
        {
            // Both amounts are converted to Amount for the table lookup in 計算ツール_Model, and the
            // result is converted back to decimal?.
            return (decimal?)計算ツール_Model.所得金額調整控除_年金等テーブル((Amount)kyuyoKojo1000decimal, (Amount)Zatsu公的年金Total1000decimal);
        }


        /// <summary>
        /// 給与収入 区分 を 計算する
        /// </summary>
        /// <param name="所得金額調整控除額_子ども等">所得金額調整控除額_子ども等</param>
        /// <param name="所得金額調整控除額_年金等">所得金額調整控除額_年金等</param>
        /// <returns>給与収入 区分</returns>
        private decimal? Calc給与等の収入金額_区分(decimal? 所得金額調整控除額_子ども等, decimal? 所得金額調整控除額_年金等)
        {
            // Builds a flag sum: 1 for a child-related deduction and 2 for a pension deduction, so
            // both together give 3. Null or zero deductions fail the > 0 test and add nothing.
            decimal? ret = 0000.0m;

            if (所得金額調整控除額_子ども等 > 0m)
            {
                ret += 0001.0m;
            }
            if (所得金額調整控除額_年金等 > 0m)
            {
                ret += 0002.0m;
            }

            // When neither deduction is above zero, the category is null rather than 0, so the
            // first-page field is cleared.
            if (ret == 0m)
            {
                return null;
            }
            else
            {
                return ret;
            }
        }
    }
}
