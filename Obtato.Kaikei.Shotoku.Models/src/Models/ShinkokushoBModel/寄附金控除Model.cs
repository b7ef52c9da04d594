using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 寄附金控除Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var dataModel = data.AsV100().寄附金情報;

            if (data.Page1.差引金額.寄附金控除_16_編集)
            {
                return SumupResult.NoError;
            }

            if (dataModel == null)
            {
                data.Page1.差引金額.寄附金控除_16 = null;

                return SumupResult.NoError;
            }

            decimal? 総所得金額 = 申告書B_第一表_Model.Get総所得金額(data.Page1, false);

            data.Page1.差引金額.寄附金控除_16 = 寄附金控除額(dataModel, 総所得金額);

            return SumupResult.NoError;
        }

        public static decimal? 寄附金控除額(寄附金情報 dataModel, decimal? 総所得金額)
        {
            if (!dataModel.証明書記載事項.Any(x => x.金額.HasValue))
            {
                return null;
            }

            // Sum skips certificates without an amount. The deduction is the smaller of total
            // donations and 40% of total income rounded up, less 2000, never below 0, so donations
            // of 30000 with income of 500000 give 28000.
            decimal a = dataModel.証明書記載事項.Sum(x => x.金額).Value;

            decimal b = Math.Max(Math.Ceiling((総所得金額 ?? 0) * (decimal).4), 0);

            decimal c = Math.Min(a, b) - 2000;

            return (decimal?)Math.Max(c, 0);
        }
    }
}
