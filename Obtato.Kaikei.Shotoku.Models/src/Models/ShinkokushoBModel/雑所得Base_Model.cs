/*
 * Computes the miscellaneous-income sliding board in a fixed order and copies the results to the
 * first page. SumUp first lets the subclass set the pension income, then derives the business and
 * other subtotals, then totals those three, because the total reads all three fields.
 * Transcription runs last so it copies finished values. All state lives in data.申告書B_ダイアログ.雑所得 and
 * data.Page1, and SumUp returns SumupResult.NoError on every path.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 雑所得Model
    /// </summary>
    public abstract class 雑所得Base_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <returns>SumupResult</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            this.公的年金(data, kessanData);
            this.業務の差引金額(data);
            this.その他の差引金額(data);
            this.雑所得の金額(data);

            //第一表へ転記（追加）
            this.第一表への転記(data);

            return SumupResult.NoError;
        }

        /// <summary>
        /// 計算が必要か
        /// Nullが許容されるか。
        /// </summary>
        /// <param name="zatsuSlb">雑所得スライディングボード</param>
        /// <returns></returns>
        private bool IsNeedCalc(雑所得_V9 zatsuSlb)
        {
            // No total is computed only when all five inputs are null. The pension 雑所得 itself is
            // not checked here, only its 収入金額.
            if (zatsuSlb.雑所得の金額の計算.収入金額 == null &&
                zatsuSlb.業務の金額.収入金額 == null &&
                zatsuSlb.業務の金額.必要経費 == null &&
                zatsuSlb.その他の雑所得の金額.収入金額 == null &&
                zatsuSlb.その他の雑所得の金額.必要経費 == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 業務の差引金額
        /// </summary>
        /// <param name="data">データ</param>
        private void 業務の差引金額(申告書B_V2_0 data)
        {
            var zatsuSlb = data.申告書B_ダイアログ.雑所得.AsV90();

            // 差引金額
            decimal? sabikiKingakuT = null;

            //いずれかが入力されている場合のみ算出①
            if ((zatsuSlb.業務の金額.収入金額 != null || zatsuSlb.業務の金額.必要経費 != null))
            {
                sabikiKingakuT = (decimal?)((Amount)zatsuSlb.業務の金額.収入金額 - (Amount)zatsuSlb.業務の金額.必要経費);
            }

            zatsuSlb.業務の金額.差引金額 = sabikiKingakuT;
        }

        /// <summary>
        /// その他の差引金額
        /// </summary>
        /// <param name="data">データ</param>
        private void その他の差引金額(申告書B_V2_0 data)
        {
            var zatsuSlb = data.申告書B_ダイアログ.雑所得.AsV90();

            // 差引金額
            decimal? sabikiKingakuT = null;

            //いずれかが入力されている場合のみ算出
            if ((zatsuSlb.その他の雑所得の金額.収入金額 != null || zatsuSlb.その他の雑所得の金額.必要経費 != null))
            {
                sabikiKingakuT = (decimal?)((Amount)zatsuSlb.その他の雑所得の金額.収入金額 - (Amount)zatsuSlb.その他の雑所得の金額.必要経費);
            }

            zatsuSlb.その他の雑所得の金額.差引金額 = sabikiKingakuT;
        }

        /// <summary>
        /// 雑所得の金額
        /// </summary>
        /// <param name="data">データ</param>
        private void 雑所得の金額(申告書B_V2_0 data)
        {
            申告書BPage1 page1 = data.Page1;
            var zatsuSlb = data.申告書B_ダイアログ.雑所得.AsV90();

            // 差引金額
            decimal? sabikiKingakuT = null;

            if (this.IsNeedCalc(zatsuSlb))
            {
                // Example: pension 100,000, business -300,000 and other 50,000 give -150,000,
                // which the check below raises to 0.
                sabikiKingakuT = (decimal?)((Amount)zatsuSlb.雑所得の金額の計算.雑所得 + (Amount)zatsuSlb.業務の金額.差引金額 + (Amount)zatsuSlb.その他の雑所得の金額.差引金額);

                //NULLじゃなくて0未満の過去データは0円で上書きする
                if (sabikiKingakuT < 0)
                {
                    sabikiKingakuT = decimal.Zero;
                }
            }

            // The total is stored on その他の雑所得の金額 and is null when IsNeedCalc returns false.
            zatsuSlb.その他の雑所得の金額.雑所得金額 = sabikiKingakuT;
        }


        /// <summary>
        /// 所得金額情報を第一表へ転記する。
        /// </summary>
        /// <param name="data"></param>
        protected virtual void 第一表への転記(申告書B_V2_0 data)
        {
            申告書BPage1 ichipyo = data.Page1;
            var zatsu = data.申告書B_ダイアログ.雑所得.AsV90();

            // The three component lines are copied as computed, so business or other income can
            // appear negative. 雑_07 gets the total, which is never below zero.
            ichipyo.所得金額.AsV90().雑_公的年金等 = zatsu.雑所得の金額の計算.雑所得;
            ichipyo.所得金額.AsV90().雑_業務 = zatsu.業務の金額.差引金額;
            ichipyo.所得金額.AsV90().雑_その他 = zatsu.その他の雑所得の金額.差引金額;
            ichipyo.所得金額.雑_07 = zatsu.その他の雑所得の金額.雑所得金額;
        }

        /// <summary>
        /// 公的年金計算を行う
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData"></param>
        protected abstract void 公的年金(申告書B_V2_0 data, 外部データ_Model_Base kessanData);
    }
}
