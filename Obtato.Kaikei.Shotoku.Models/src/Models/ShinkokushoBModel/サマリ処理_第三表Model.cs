/*
 * Fills three groups of totals on the third page. The first is the sum of tax fields 73 through
 * 80. The second is the totals of the difference and special deduction across the
 * separate-taxation transfer rows. The third is the listed-share dividend difference, which ends
 * up null or non-negative.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    [ModelEntry(EntryOrder = 20)]
    public class サマリ処理_第三表Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書BShinkoku3_V8_0 p = data.Shinkoku3.AsV80();

            p.税金の計算_からまでの合計 =
                     Add(p.税金の計算_税額_対応分_73,
                     Add(p.税金の計算_税額_対応分_74,
                     Add(p.税金の計算_税額_対応分_75,
                     Add(p.税金の計算_税額_対応分_76,
                     Add(p.税金の計算_税額_対応分_77,
                     Add(p.税金の計算_税額_対応分_78,
                     Add(p.税金の計算_税額_対応分_79,
                     p.税金の計算_税額_対応分_80)))))));

            Amount a1 = default(Amount);
            Amount a2 = default(Amount);
            for (int i = 0; i < p.分離課税の短期_長期譲渡所得に関する事項.Count; i++)
            {
                a1 = Add(a1, p.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_差引金額);
                a2 = Add(a2, p.分離課税の短期_長期譲渡所得に関する事項[i].分離課税の短期_長期譲渡所得に関する事項_特別控除額);
            }
            // The totals are written after the loop, so an empty list resets both total fields.
            p.分離課税の短期_長期譲渡所得に関する事項_合計 = a1;
            p.分離課税の短期_長期譲渡所得に関する事項_特別控除額の合計額 = a2;

            decimal? val = Sub(p.分離課税の上場株式等の配当所得に関する事項_収入金額, p.分離課税の上場株式等の配当所得に関する事項_負債の利子);
            // A null difference stays null, because null counts as 0 only for the test; a negative
            // difference is stored as 0.
            p.分離課税の上場株式等の配当所得に関する事項_差引金額 = (val ?? 0) >= 0 ? val : 0;

            return SumupResult.NoError;
        }
    }
}
