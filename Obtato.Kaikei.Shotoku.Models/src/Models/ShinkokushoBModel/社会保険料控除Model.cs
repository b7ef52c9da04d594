/*
 * Sets 社会保険料控除_12 from the social-insurance data. The result is null when that info is missing, or
 * when it has neither a slip amount nor any certificate premium. Otherwise it is the certificate
 * premiums plus the slip amount, less the small-business slip amount when one is recorded.
 */
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 社会保険料控除のモデルクラス
    /// </summary>
    public class 社会保険料控除Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            Obtato.Kaikei.Shotoku.Data.申告書B_V10 data_V10 = data.AsV100();

            if (data_V10.社会保険料情報 == null)
            {
                data.Page1.差引金額.社会保険料控除_12 = null;
                return SumupResult.NoError;
            }
            else if ((data_V10.社会保険料情報.源泉徴収票の金額 == null) &&
                ((data_V10.社会保険料情報.証明書記載事項.Any(x => x.支払保険料 != null)) == false))
            {
                data.Page1.差引金額.社会保険料控除_12 = null;
                return SumupResult.NoError;
            }
            decimal? 金額 = 0m;
            if (data_V10.社会保険料情報.証明書記載事項.Any(x => x.支払保険料 != null))
            {
                金額 = data_V10.社会保険料情報.証明書記載事項.Sum(x => x.支払保険料);
            }

            if (data_V10.社会保険料情報.源泉徴収票の金額 != null)
                金額 += data_V10.社会保険料情報.源泉徴収票の金額;

            if (data_V10.小規模企業共済情報 != null)
            {
                if (data_V10.小規模企業共済情報.源泉徴収票の金額 != null)
                {
                    // This check uses Any() over all rows, not only rows with premiums. With no
                    // certificate rows and equal slip amounts, the result is null instead of 0.
                    // Example: premiums 80000, slip 300000 and small-business slip 60000 give
                    // 320000.
                    if (
                        (data_V10.社会保険料情報.証明書記載事項.Any() == false) &&
                        data_V10.社会保険料情報.源泉徴収票の金額 == data_V10.小規模企業共済情報.源泉徴収票の金額)
                    {
                        金額 = null;
                    }
                    else
                    {
                        金額 -= data_V10.小規模企業共済情報.源泉徴収票の金額;
                    }
                }

            }
            data.Page1.差引金額.社会保険料控除_12 = 金額;

            return SumupResult.NoError;
        }
    }
}
