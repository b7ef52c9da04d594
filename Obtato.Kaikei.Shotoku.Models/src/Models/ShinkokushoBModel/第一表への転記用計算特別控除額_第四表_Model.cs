/*
 * Fills a per-page temporary record with separated short-term and long-term transfer figures used
 * for posting to the first sheet. It first creates or resets that record, then copies each
 * category's post-offset income from the sliding-board detail rows. It takes this year's loss
 * deductions from LossAmountCalculator and caps each category's special deduction by its net
 * income. Sub-totals roll up into Tenki_C, the summed capped deduction, so setup must run before
 * the amounts are written.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 第一表への転記用計算特別控除額_第四表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            計算テンポラリセットアップ(data);
            金額取得(data);

            return SumupResult.NoError;
        }

        /// <summary>
        /// Tenki is created on first use and then reset, so values from an earlier run cannot leak
        /// into this one.
        /// </summary>
        private void 計算テンポラリセットアップ(申告書B_V2_0 data)
        {
            var page1 = data.Shinkoku4Page1;

            if (page1.Tenki == null)
            {
                page1.Tenki = new 第一表への転記用計算_第四表_Temporary();
            }

            page1.Tenki.ResetTemporary();
        }

        private void 金額取得(申告書B_V2_0 data)
        {
            var temp = data.Shinkoku4Page1.Tenki;
            var shunoto = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

            // Short-term income E sums the general and reduced rows; unlike F below, it is not
            // passed through ZeroIfMinus.
            temp.Tenki_Ea = shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離短期一般)].所得金額_グループ内通算後;
            temp.Tenki_Eb = shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離短期軽減)].所得金額_グループ内通算後;
            temp.Tenki_E = Sum(temp.Tenki_Ea, temp.Tenki_Eb);

            temp.Tenki_Fa = shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離長期一般)].所得金額_グループ内通算後;
            temp.Tenki_Fb = shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離長期特定)].所得金額_グループ内通算後;
            temp.Tenki_Fc = shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離長期軽課)].所得金額_グループ内通算後;
            temp.Tenki_F = ZeroIfMinus(Sum(temp.Tenki_Fa, temp.Tenki_Fb, temp.Tenki_Fc));

            // K2 totals the short-term losses and K3 the long-term losses, and K1 combines both.
            var lossAmountCalculator = LossAmountCalculator.Instance;
            temp.Tenki_K2a = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離短期一般);
            temp.Tenki_K2b = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離短期軽減);
            temp.Tenki_K3a = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離長期一般);
            temp.Tenki_K3b = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離長期特定);
            temp.Tenki_K3c = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離長期軽課);
            temp.Tenki_K2 = Sum(temp.Tenki_K2a, temp.Tenki_K2b);
            temp.Tenki_K3 = Sum(temp.Tenki_K3a, temp.Tenki_K3b, temp.Tenki_K3c);
            temp.Tenki_K1 = Sum(temp.Tenki_K2, temp.Tenki_K3);

            // Caps the deduction at income minus loss, floored at zero. For example, deduction
            // 500, income 300 and loss 100 give 200; income 50 and loss 100 give 0; deduction 100
            // against a difference of 200 stays 100.
            Func<decimal?, decimal?, decimal?, decimal?> calcKojoAmount = delegate(decimal? defaultKojoAmount, decimal? subA, decimal? subB)
            {
                Amount result;
                if ((Amount)defaultKojoAmount > (result = (Amount)Sub(subA,subB)))
                {
                    return (decimal?)(result >= (Amount)(decimal?)0m ? result : (Amount)(decimal?)0m);
                }

                return defaultKojoAmount;
            };
            // Each category is capped against its own income and loss pair, never against the
            // group totals.
            temp.Tenki_L2a = calcKojoAmount(shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離短期一般)].特別控除額, temp.Tenki_Ea, temp.Tenki_K2a);
            temp.Tenki_L2b = calcKojoAmount(shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離短期軽減)].特別控除額, temp.Tenki_Eb, temp.Tenki_K2b);
            temp.Tenki_L3a = calcKojoAmount(shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離長期一般)].特別控除額, temp.Tenki_Fa, temp.Tenki_K3a);
            temp.Tenki_L3b = calcKojoAmount(shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離長期特定)].特別控除額, temp.Tenki_Fb, temp.Tenki_K3b);
            temp.Tenki_L3c = calcKojoAmount(shunoto.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.分離長期軽課)].特別控除額, temp.Tenki_Fc, temp.Tenki_K3c);
            temp.Tenki_L2 = Sum(temp.Tenki_L2a, temp.Tenki_L2b);
            temp.Tenki_L3 = Sum(temp.Tenki_L3a, temp.Tenki_L3b, temp.Tenki_L3c);
            temp.Tenki_L1 = Sum(temp.Tenki_L2, temp.Tenki_L3);

            // Tenki_C carries the total capped special deduction across both short-term and
            // long-term categories.
            temp.Tenki_C = temp.Tenki_L1;
        }
    }
}
