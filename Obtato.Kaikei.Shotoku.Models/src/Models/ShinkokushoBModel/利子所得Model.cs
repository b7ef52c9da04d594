/*
 * Sets the interest income amount on page one of the return from its interest revenue entry.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 利子所得Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var page = ((申告書B)data).Page1;

            // The revenue figure is copied as-is, with nothing subtracted.
            page.所得金額.利子_04 = page.収入金額等.利子_エ;

            return SumupResult.NoError;
        }
    }
}
