/*
 * Copies the listed-share figures from the transfer-income statement page (JotoPage1) onto the
 * attachment's first page when that statement is selected in 帳票選択. When it is not selected, the
 * two transfer fields are hidden and only their outer bracket texts are refreshed from whatever
 * outer amounts they already hold. When it is selected, the fields are shown and
 * Get株式等の譲渡所得等の計算明細書の転記金額 fills them. The two fields written here are the inputs from which
 * 損益通算前の分離課税配当所得金額_付表_株式等譲渡損失の繰越用_第一表Model picks the loss before offset.
 */
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 計算明細書の反映_付表_株式等譲渡損失の繰越用_第一表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var fp1 = data.FuhyoPage1.AsV20();
            var jp1 = data.JotoPage1.AsV30();

            // When the statement is not selected, the stored amounts are left as they are, and the
            // early return skips the transfer.
            if (!kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                // 計算明細書作成しない場合は、計算明細書の反映欄を不可視にする
                fp1.株式等に係る譲渡所得等の金額_編集_表示 = false;
                fp1.上場株式等による譲渡損失の計算_編集_表示 = false;

                // Flags and texts are reset before being set from the existing outer amounts.
                fp1.株式等に係る譲渡所得等の金額_外書き括弧付き文字 = string.Empty;
                fp1.株式等に係る譲渡所得等の金額_外書きの有無 = false;
                fp1.上場株式等による譲渡損失の計算_外書き括弧付き文字 = string.Empty;
                fp1.上場株式等による譲渡損失の計算_外書きの有無 = false;

                if (fp1.株式等に係る譲渡所得等の金額_外書き != null && fp1.株式等に係る譲渡所得等の金額_外書き != 0)
                {
                    fp1.株式等に係る譲渡所得等の金額_外書きの有無 = true;
                    fp1.株式等に係る譲渡所得等の金額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.株式等に係る譲渡所得等の金額_外書き.Value, MinusSignType.Minus, false);
                }

                if (fp1.上場株式等による譲渡損失の計算_外書き != null && fp1.上場株式等による譲渡損失の計算_外書き != 0)
                {
                    fp1.上場株式等による譲渡損失の計算_外書きの有無 = true;
                    fp1.上場株式等による譲渡損失の計算_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.上場株式等による譲渡損失の計算_外書き.Value, MinusSignType.Minus, false);
                }

                return SumupResult.NoError;
            }
            else
            {
                // 計算明細書作成する場合は、計算明細書の反映欄を可視にする
                fp1.株式等に係る譲渡所得等の金額_編集_表示 = true;
                fp1.上場株式等による譲渡損失の計算_編集_表示 = true;

            }

            // 計算明細書で計算した、株式等の譲渡所得等の金額、上場株式等による譲渡損失の計算の転記
            Get株式等の譲渡所得等の計算明細書の転記金額(fp1, jp1);

            return SumupResult.NoError;
        }

        /// <summary>
        /// 計算明細書「株式等の譲渡所得等の計算明細書」摘要欄の計算を行う
        /// </summary>
        /// <param name="fp1"></param>
        /// <param name="jp1"></param>
        private void Get株式等の譲渡所得等の計算明細書の転記金額(申告書BFuhyoPage1_V2_0 fp1, 申告書BJotoPage1_V3_0 jp1)
        {
            // The two flags below are computed from these original differences, before the inner
            // total may replace them.
            Amount 本年分の株式等に係る譲渡所得等の金額_上場分 = (Amount)jp1.所得金額_上場分_本書き;
            Amount 本年中の上場株式等に係る譲渡損失の金額_上場分 = (Amount)jp1.所得金額_上場分_外書き;
            Amount 差引金額_本書き_上場分 = (Amount)jp1.差引金額_上場分_本書き;
            Amount 差引金額_外書き_上場分 = (Amount)jp1.差引金額_上場分_外書き;
            Amount 差引計_差引金額_上場株式等_内書き = (Amount)jp1.差引金額_上場株式等_内書き;

            // A loss is shown only when both the income and the difference are negative: income
            // -200000 with difference -150000 sets the flag, while income -200000 with difference
            // 10000 leaves it false and the fields become null.
            bool 金額の所得合計がマイナスのためにゼロ示し = 本年分の株式等に係る譲渡所得等の金額_上場分 < (Amount)new decimal?(0) && 差引金額_本書き_上場分 < (Amount)new decimal?(0);
            bool 金額の外書き合計がマイナスのためにゼロ示し = 本年中の上場株式等に係る譲渡損失の金額_上場分 < (Amount)new decimal?(0) && 差引金額_外書き_上場分 < (Amount)new decimal?(0);

            // When the inner total is present, it overrides both differences. A total of -120000
            // becomes the main and outer difference; a positive total means no loss remains, so
            // both are set to 0.
            if (差引計_差引金額_上場株式等_内書き.Value.HasValue)
            {
                //　上場株式等に係る譲渡損所得があるとき
                if (差引計_差引金額_上場株式等_内書き <= (Amount)new decimal?(0))
                {
                    差引金額_本書き_上場分 = 差引計_差引金額_上場株式等_内書き;
                    差引金額_外書き_上場分 = 差引計_差引金額_上場株式等_内書き;
                }
                else
                // 上場株式等に係る譲渡所得があるとき
                {
                    差引金額_本書き_上場分 = (Amount)new decimal?(0);
                    差引金額_外書き_上場分 = (Amount)new decimal?(0);
                }
            }

            // Fields the user has edited (_編集 true) keep their values; only unedited ones are
            // recomputed.
            if (fp1.株式等に係る譲渡所得等の金額_編集 == false)
            {
                // 本書き欄：所得金額合計
                fp1.株式等に係る譲渡所得等の金額 = 金額の所得合計がマイナスのためにゼロ示し ? NullableAbs((decimal?)本年分の株式等に係る譲渡所得等の金額_上場分) : default(decimal?);
                // The outer amount is cleared and then filled only if the main amount was set, so
                // an outer value never appears without a main one.
                fp1.株式等に係る譲渡所得等の金額_外書き = default(decimal?);

                // 外書き欄：所得金額合計
                if (fp1.株式等に係る譲渡所得等の金額 != null)
                {
                    fp1.株式等に係る譲渡所得等の金額_外書き = 金額の外書き合計がマイナスのためにゼロ示し ? NullableAbs((decimal?)本年中の上場株式等に係る譲渡損失の金額_上場分) : default(decimal?);
                }
            }
            fp1.株式等に係る譲渡所得等の金額_外書き括弧付き文字 = string.Empty;
            fp1.株式等に係る譲渡所得等の金額_外書きの有無 = false;

            if (fp1.株式等に係る譲渡所得等の金額_外書き != null && fp1.株式等に係る譲渡所得等の金額_外書き != 0)
            {
                fp1.株式等に係る譲渡所得等の金額_外書きの有無 = true;
                fp1.株式等に係る譲渡所得等の金額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.株式等に係る譲渡所得等の金額_外書き.Value, MinusSignType.Minus, false);
            }


            if (fp1.上場株式等による譲渡損失の計算_編集 == false)
            {
                // 本書き欄：差引金額
                fp1.上場株式等による譲渡損失の計算 = 金額の所得合計がマイナスのためにゼロ示し ? NullableAbs((decimal?)差引金額_本書き_上場分) : default(decimal?);
                // This uses the same flag as 株式等に係る譲渡所得等の金額, which was computed from the original
                // difference, while the value passed to NullableAbs is the difference after the
                // inner-total override.
                fp1.上場株式等による譲渡損失の計算_外書き = default(decimal?);

                // 外書き欄：差引額計
                if (fp1.上場株式等による譲渡損失の計算 != null)
                {
                    fp1.上場株式等による譲渡損失の計算_外書き = 金額の外書き合計がマイナスのためにゼロ示し ? NullableAbs((decimal?)差引金額_外書き_上場分) : default(decimal?);
                }
            }
            // Bracket text is refreshed outside the edit check, so an edited outer amount still
            // gets its flag and text.
            fp1.上場株式等による譲渡損失の計算_外書き括弧付き文字 = string.Empty;
            fp1.上場株式等による譲渡損失の計算_外書きの有無 = false;

            if (fp1.上場株式等による譲渡損失の計算_外書き != null && fp1.上場株式等による譲渡損失の計算_外書き != 0)
            {
                fp1.上場株式等による譲渡損失の計算_外書きの有無 = true;
                fp1.上場株式等による譲渡損失の計算_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.上場株式等による譲渡損失の計算_外書き.Value, MinusSignType.Minus, false);
            }
        }
    }
}
