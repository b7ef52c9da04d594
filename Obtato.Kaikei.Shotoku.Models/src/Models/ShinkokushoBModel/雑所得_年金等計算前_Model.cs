/*
 * Pension-before variant: sets the pension 雑所得 to null, so the base class's subtotals, total and
 * first-page copy receive null for pension income.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 雑所得Model(年金等計算前)
    /// </summary>
    public class 雑所得_年金等計算前_Model : 雑所得Base_Model
    {
        /// <summary>
        /// 公的年金計算
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData"></param>
        protected override void 公的年金(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書B_ダイアログ dialog = data.申告書B_ダイアログ;

            dialog.雑所得.AsV90().雑所得の金額の計算.雑所得 = null;
        }
    }
}
