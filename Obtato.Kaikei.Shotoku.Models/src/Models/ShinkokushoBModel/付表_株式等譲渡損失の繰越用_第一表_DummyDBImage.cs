/*
 * Fills a 申告書B_V2_0 with generated dummy values so that the first supplementary page is populated
 * in every field this method touches. Each value comes from a DummyDataGenerator helper, and the
 * argument sets the size for that field. Fields specific to the V2.0 page are written only when
 * FuhyoPage1 is a 申告書BFuhyoPage1_V2_0. The 納税地, name, year and pre-offset loss fields are written
 * whatever the page type. Each 外書き amount is assigned together with its 有無 flag and its bracketed
 * text, and that text is built from the amount just assigned.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Models;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    [Serializable]
    public class 付表_株式等譲渡損失の繰越用_第一表_DummyDBImage : DummyDataGenerator
    {
        #region [帳票書き込み]

        /// <summary>
        /// 申告書Bにダミー用データを書き込み
        /// </summary>
        /// <param name="data">事前に生成された申告書Bオブジェクト</param>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // fp1 keeps the base page type so that the common fields at the end can be set even
            // when the V2.0 block below is skipped.
            var fp1 = data.FuhyoPage1;

            if (data.FuhyoPage1 is 申告書BFuhyoPage1_V2_0)
            {
                // AsV20 is reached only after the type test has matched the V2.0 page class.
                var fp1V20 = data.FuhyoPage1.AsV20();

                // The bound is the row count the page exposes in _totalDigits, so each row of the
                // dividend table gets a place, an income amount and an interest amount.
                for (int i = 0; i < fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits; i++)
                {
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].所得の生ずる場所 = DummyMaxFullString(50);
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].配当等の収入金額 = DummyMaxDecimal(12);
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].負債の利子 = DummyMaxDecimal(12);
                }
                fp1V20.株式等に係る譲渡所得等の金額 = DummyMaxDecimal(14);
                fp1V20.株式等に係る譲渡所得等の金額_外書き = DummyMaxDecimal(14);
                fp1V20.株式等に係る譲渡所得等の金額_外書きの有無 = true;
                // The bracketed text is derived from the 外書き amount set on the line above, so the
                // amount must be assigned before this call or the text would be built from an
                // unset value.
                fp1V20.株式等に係る譲渡所得等の金額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.株式等に係る譲渡所得等の金額_外書き.Value);

                fp1V20.上場株式等による譲渡損失の計算 = DummyMaxDecimal(14);
                fp1V20.上場株式等による譲渡損失の計算_外書き = DummyMaxDecimal(14);
                fp1V20.上場株式等による譲渡損失の計算_外書きの有無 = true;
                fp1V20.上場株式等による譲渡損失の計算_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.上場株式等による譲渡損失の計算_外書き);

                fp1V20.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き = DummyMaxDecimal(14);
                fp1V20.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無 = true;
                fp1V20.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き);

                // This pass writes every row again and also fills the income and interest 外書き
                // columns, each with its flag and bracketed text.
                for (int i = 0; i < fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits; i++)
                {
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].所得の生ずる場所 = DummyMaxFullString(50);
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].配当等の収入金額 = DummyMaxDecimal(12);
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].配当等の収入金額_外書き = DummyMaxDecimal(12);
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].配当等の収入金額_外書きの有無 = true;
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].配当等の収入金額_外書き括弧付き文字
                        = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].配当等の収入金額_外書き.Value);

                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].負債の利子 = DummyMaxDecimal(12);
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].負債の利子_外書き = DummyMaxDecimal(12);
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].負債の利子_外書きの有無 = true;
                    fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].負債の利子_外書き括弧付き文字
                        = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.本年分の損益通算前の分離課税配当所得金額等_V2_0[i].負債の利子_外書き.Value);
                }

                // The totals are sized at 13 where each per-row amount is sized at 12.
                fp1V20.配当等の収入金額税込み合計額 = DummyMaxDecimal(13);
                fp1V20.配当等の収入金額税込み合計額_外書き = DummyMaxDecimal(13);
                fp1V20.配当等の収入金額税込み合計額_外書きの有無 = true;
                fp1V20.配当等の収入金額税込み合計額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.配当等の収入金額税込み合計額_外書き.Value);

                fp1V20.負債の利子合計額 = DummyMaxDecimal(13);
                fp1V20.負債の利子合計額_外書き = DummyMaxDecimal(13);
                fp1V20.負債の利子合計額_外書きの有無 = true;
                fp1V20.負債の利子合計額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.負債の利子合計額_外書き.Value);

                fp1V20.本年分の損益通算前の分離課税配当所得金額 = DummyMaxDecimal(13);
                fp1V20.本年分の損益通算前の分離課税配当所得金額_外書き = DummyMaxDecimal(13);
                fp1V20.本年分の損益通算前の分離課税配当所得金額_外書きの有無 = true;
                fp1V20.本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.本年分の損益通算前の分離課税配当所得金額_外書き.Value);

                // The post-offset fields get fixed dummy values here, whereas the sum-up model
                // computes them from the pre-offset fields.
                fp1V20.本年分の損益通算後の上場株式等に係る譲渡損失の金額 = DummyMaxDecimal(14);
                fp1V20.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き = DummyMaxDecimal(14);
                fp1V20.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無 = true;
                fp1V20.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き.Value);

                fp1V20.本年分の損益通算後の分離課税配当所得金額 = DummyMaxDecimal(13);
                fp1V20.本年分の損益通算後の分離課税配当所得金額_外書き = DummyMaxDecimal(13);
                fp1V20.本年分の損益通算後の分離課税配当所得金額_外書きの有無 = true;
                fp1V20.本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(fp1V20.本年分の損益通算後の分離課税配当所得金額_外書き.Value);
            }

            // These base-page fields sit outside the type test, so they are filled on any page
            // version.
            fp1.納税地.種別 = 申告書BPage1納税地種別.事業所;
            fp1.納税地.事務所所在地_上段.Value = DummyMaxFullString(30);
            fp1.納税地.事務所所在地_下段.Value = DummyMaxFullString(30);
            
            fp1.年分 = DummyMaxDecimal(2);
            fp1.フリガナ.Value = DummyMaxString(20);
            fp1.氏名.Value = DummyMaxFullString(20);
            // The pre-offset loss is set through the base page, while its 外書き counterpart was set
            // inside the V2.0 block.
            fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額 = DummyMaxDecimal(14);
        }
        #endregion
    }

}
