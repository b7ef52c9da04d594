/*
 * Three page-1 models of 申告書B: one sets the display flag for deductions from income to true on
 * every call, one copies the spouse's total income only while the spouse special deduction is
 * positive, and one clears three その他 fields the user has not edited.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 所得から差し引かれる金額の表示チェックボックスをオンにするモデル
    /// </summary>
    public class 所得から差し引かれる金額の表示_第一表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var page1 = ((申告書B)data).Page1.AsV20();
            bool isShow = true;
            page1.所得から差し引かれる金額_表示 = isShow;
            return SumupResult.NoError;
        }
    }

    /// <summary>
    /// 配偶者の合計所得の取得
    /// </summary>
    public class 配偶者の合計所得金額Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            decimal? income = null;
            var page1 = ((申告書B)data).Page1;
            // When the deduction is zero or negative, income stays null, so field 44 is cleared
            // rather than left holding an earlier value.
            if (page1.差引金額.配偶者特別控除_22.AsAmount().IsPlus)
            {
                income = ((申告書B)data).申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.合計所得金額;
            }
            page1.その他.配偶者合計所得金額_44 = income;
            return SumupResult.NoError;
        }
    }

    /// <summary>
    /// 空欄項目のためのモデルクラス
    /// 入力マスタに値が残り空欄にできないが、入力値がない場合に空欄としたいため
    /// </summary>
    public class 空欄項目Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var page1 = ((申告書B)data).Page1;
            // Each field is nulled only while its own edit flag is false, so user-entered values
            // pass through unchanged.
            if (!(page1.その他.平均課税対象金額_50_編集))
            {
                page1.その他.平均課税対象金額_50= null;
            }
            if (!(page1.その他.変動臨時所得金額_区分_編集))
            {
                page1.その他.変動臨時所得金額_区分 = null;
            }
            if (!(page1.その他.変動臨時所得金額_金額_編集))
            {
                page1.その他.変動臨時所得金額_金額 = null;
            }

            return SumupResult.NoError;
        }
    }
}
