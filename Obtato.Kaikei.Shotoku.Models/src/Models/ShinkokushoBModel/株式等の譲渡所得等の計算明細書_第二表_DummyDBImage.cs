/*
 * Fills page two of the statement with maximum-size dummy values from the DummyDataGenerator
 * helpers. The reference rows and the account rows are padded up to each list's fixed row
 * capacity. Rows that already exist are overwritten in place, and rows past the end are created
 * and appended. The reference rows and their totals are filled only when the page is the V2.0
 * type. The account rows and the page totals are filled in every case. The totals are separate
 * dummy values and are not sums of the rows. Bracketed display texts are written directly as
 * strings here, not through the sum-up model's formatter.
 */
using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using データ型 = Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 株式等の譲渡所得等の計算明細書(第二表)用のMaxダミーデータ生成処理
    /// </summary>
    [Serializable]
    public class 株式等の譲渡所得等の計算明細書_第二表_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(申告書B_V2_0 data)
        {
            申告書BJotoPage2 pageData = data.JotoPage2;
            // This type check guards only the reference section. The account section after the
            // block uses pageData and runs whatever the page's type.
            if (data.JotoPage2 is 申告書BJotoPage2_V2_0)
            {
                var data2 = data.JotoPage2.AsV20();
                // One fixed timestamp serves for every date field in every reference row.
                DateTime DummyDate = new DateTime(2018, 12, 31, 23, 59, 59);
                // For example, with 3 existing rows and a capacity of 10, indexes 0 to 2 are
                // overwritten and 7 new rows are appended. Count grows with each append, so the
                // check below stays correct on later passes.
                for (int i = 0; i < data2.参考_V2_0_totalDigits; i++)
                {
                    if (i < data2.参考_V2_0.Count)
                    {
                        データ型.申告書BJotoPage2参考_V2_0 参考 = data2.参考_V2_0[i];
                        // Every dummy reference row is put in the unlisted class.
                        参考.参考_上場区分 = データ型.申告書BJotoPage2参考参考_上場区分.未公開分;
                        参考.参考_譲渡年月日 = DummyDate;
                        参考.参考_譲渡した株式等の銘柄 = DummyMaxFullString(30);
                        // Quantities get a DummyMaxDecimal argument of 4, and the amount fields
                        // below get 12.
                        参考.参考_数量_本書き = DummyMaxDecimal(4);
                        参考.参考_数量_外書きの有無 = true;
                        // This uses the same "(N2)" bracket pattern that the sum-up model writes
                        // for outer quantities, but the inner value is an independent dummy rather
                        // than 参考_数量_外書き.
                        参考.参考_数量_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N2}", DummyMaxDecimal(4)));
                        参考.参考_譲渡先の所在地_名称等上段 = new 住所Type() { Value = DummyMaxFullString(30) };
                        参考.参考_譲渡先の所在地_名称等下段 = new 住所Type() { Value = DummyMaxFullString(30) };
                        参考.参考_譲渡による収入金額_本書き = DummyMaxDecimal(12);
                        参考.参考_譲渡による収入金額_外書きの有無 = true;
                        参考.参考_譲渡による収入金額_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(12)));
                        参考.参考_取得費_本書き = DummyMaxDecimal(12);
                        参考.参考_取得費_外書きの有無 = true;
                        参考.参考_取得費_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(12)));
                        参考.参考_譲渡のための委託手数料_本書き = DummyMaxDecimal(12);
                        参考.参考_譲渡のための委託手数料_外書きの有無 = true;
                        参考.参考_譲渡のための委託手数料_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(12)));
                        参考.参考_取得年月日上段 = DummyDate;
                        参考.参考_取得年月日下段 = DummyDate;
                    }
                    else
                    {
                        // Past the current Count, a new row is built with the same field values as
                        // the branch above and appended.
                        var doronpa = new データ型.申告書BJotoPage2参考_V2_0
                        {
                            参考_上場区分 = データ型.申告書BJotoPage2参考参考_上場区分.未公開分,
                            参考_譲渡年月日 = DummyDate,
                            参考_譲渡した株式等の銘柄 = DummyMaxFullString(30),
                            参考_数量_本書き = DummyMaxDecimal(4),
                            参考_数量_外書きの有無 = true,
                            参考_数量_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N2}", DummyMaxDecimal(4))),
                            参考_譲渡先の所在地_名称等上段 = new 住所Type() { Value = DummyMaxFullString(30) },
                            参考_譲渡先の所在地_名称等下段 = new 住所Type() { Value = DummyMaxFullString(30) },
                            参考_譲渡による収入金額_本書き = DummyMaxDecimal(12),
                            参考_譲渡による収入金額_外書きの有無 = true,
                            参考_譲渡による収入金額_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(12))),
                            参考_取得費_本書き = DummyMaxDecimal(12),
                            参考_取得費_外書きの有無 = true,
                            参考_取得費_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(12))),
                            参考_譲渡のための委託手数料_本書き = DummyMaxDecimal(9),
                            参考_譲渡のための委託手数料_外書きの有無 = true,
                            参考_譲渡のための委託手数料_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(12))),
                            参考_取得年月日上段 = DummyDate,
                            参考_取得年月日下段 = DummyDate,
                        };
                        data2.参考_V2_0.Add(doronpa);
                    }

                }
                // The reference totals take a DummyMaxDecimal argument of 13, one more than the
                // row amounts. Each 外書きの有無 flag is set to true alongside its bracketed text.
                data2.取得費_合計_上場分_本書き = DummyMaxDecimal(13);
                data2.取得費_合計_上場分_外書きの有無 = true;
                data2.取得費_合計_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(13)));
                data2.取得費_合計_上場分_外書き = DummyMaxDecimal(13);
                data2.取得費_合計_未公開分_本書き = DummyMaxDecimal(13);
                data2.取得費_合計_未公開分_外書きの有無 = true;
                data2.取得費_合計_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(13)));
                data2.譲渡による収入金額_合計_上場分_本書き = DummyMaxDecimal(13);
                data2.譲渡による収入金額_合計_上場分_外書きの有無 = true;
                data2.譲渡による収入金額_合計_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(13)));
                data2.譲渡による収入金額_合計_未公開分_本書き = DummyMaxDecimal(13);
                data2.譲渡による収入金額_合計_未公開分_外書きの有無 = true;
                data2.譲渡による収入金額_合計_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(13)));
                data2.譲渡による収入金額_合計_上場分_外書き = DummyMaxDecimal(13);
                data2.譲渡のための委託手数料_合計_上場分_本書き = DummyMaxDecimal(13);
                data2.譲渡のための委託手数料_合計_上場分_外書きの有無 = true;
                data2.譲渡のための委託手数料_合計_上場分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(13)));
                data2.譲渡のための委託手数料_合計_上場分_外書き = DummyMaxDecimal(13);
                data2.譲渡のための委託手数料_合計_未公開分_本書き = DummyMaxDecimal(13);
                data2.譲渡のための委託手数料_合計_未公開分_外書きの有無 = true;
                data2.譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字 = string.Format("({0})", string.Format("{0:N0}", DummyMaxDecimal(13)));
                data2.譲渡のための委託手数料_合計_未公開分_外書き = DummyMaxDecimal(13);
            }
            // The account rows use the same overwrite-or-append pattern, up to their own row
            // capacity.
            for (int i = 0; i < pageData.申告する特定口座の株式に係る譲渡所得等_totalDigits; i++)
            {
                データ型.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等 koza;
                if (i < pageData.申告する特定口座の株式に係る譲渡所得等.Count)
                {
                    koza = pageData.申告する特定口座の株式に係る譲渡所得等[i];
                }
                else
                {
                    // The new empty row is appended first, and the assignments below then fill it
                    // like an existing row.
                    koza = new データ型.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等() { };
                    pageData.申告する特定口座の株式に係る譲渡所得等.Add(koza);
                }
                koza.源泉徴収税額 = DummyMaxDecimal(12);
                koza.口座等の区分 = データ型.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等口座等の区分.源泉口座;
                koza.差引金額 = DummyMaxDecimal(13);
                // A fresh 取引先 object replaces any existing one, so its fields are set on the new
                // instance.
                koza.取引先 = new データ型.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先();
                koza.取引先.区分 = データ型.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先区分.証券会社;
                koza.取引先.本支店区分 = データ型.申告書BJotoPage2申告する特定口座の株式に係る譲渡所得等取引先本支店区分.本店;
                koza.取引先.区分_その他 = DummyMaxFullString(10);
                koza.取引先.本支店区分_その他 = DummyMaxFullString(10);
                koza.取得費及び譲渡に要した費用の額等 = DummyMaxDecimal(12);
                koza.譲渡の対価の額 = DummyMaxDecimal(12);
                koza.取引先.名称  = DummyMaxFullString(40);
                koza.取引先.本支店名称 = DummyMaxFullString(40);
            }
            // The page totals are set directly, with 差引金額_合計 taking the largest argument, 14.
            pageData.源泉徴収税額_合計 = DummyMaxDecimal(13);
            pageData.差引金額_合計 = DummyMaxDecimal(14);
            pageData.取得費及び譲渡に要した費用の額等_合計 = DummyMaxDecimal(13);
            pageData.譲渡の対価の額_合計 = DummyMaxDecimal(13);
        }
    }
}
