/*
 * For each row of 分離課税の短期_長期譲渡所得に関する事項 on Shinkoku3, when the lower numeric value equals 差引金額,
 * both the lower text and the lower number are cleared; rows whose values differ are left
 * unchanged.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 差引金額上下段同値の場合のクリア_第三表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            foreach (var x in data.Shinkoku3.分離課税の短期_長期譲渡所得に関する事項)
            {
                var t_下段 = x.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値;

                var t = x.分離課税の短期_長期譲渡所得に関する事項_差引金額;

                if (t_下段 == t)
                {
                    x.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段 = string.Empty;
                    x.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値 = null;
                }
            }

            return SumupResult.NoError;
        }
    }
}
