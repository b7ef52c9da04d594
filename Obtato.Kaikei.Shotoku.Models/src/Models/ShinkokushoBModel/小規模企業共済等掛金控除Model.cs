/*
 * Sets 小規模企業共済等掛金控除_13 from the small-business mutual-aid data. The result is null when the info
 * is missing, or when it has neither a withholding-slip amount nor any certificate payment.
 * Otherwise the result is the slip amount plus the certificate payments.
 */
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 小規模企業共済等掛金控除のモデルクラス
    /// </summary>
    public class 小規模企業共済等掛金控除Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            Obtato.Kaikei.Shotoku.Data.小規模企業共済情報 info = data.AsV100().小規模企業共済情報;
            if (info == null)
            {
                data.Page1.差引金額.小規模企業共済等掛金控除_13 = null;
                return SumupResult.NoError;
            }
            else if (
                (info.源泉徴収票の金額 == null) &&
                (info.証明書記載事項.Any(x => x.支払掛金 != null) == false))
            {
                data.Page1.差引金額.小規模企業共済等掛金控除_13 = null;
                return SumupResult.NoError;
            }

            decimal? 金額 = 0m;

            if (info.源泉徴収票の金額 != null)
                金額 = info.源泉徴収票の金額;

            if (info.証明書記載事項.Any(x => x.支払掛金 != null))
            {
                // Sum skips null payments. For example, slip 120000 and payments 30000, null and
                // 50000 give 200000.
                金額 += info.証明書記載事項.Sum(x => x.支払掛金);
            }
            data.Page1.差引金額.小規模企業共済等掛金控除_13 = 金額;

            return SumupResult.NoError;
        }
    }
}
