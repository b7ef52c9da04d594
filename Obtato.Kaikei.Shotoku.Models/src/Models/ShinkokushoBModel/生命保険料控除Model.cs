using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 生命保険料控除Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            if (data.Page1.差引金額.生命保険料控除_14_編集)
            {
                return SumupResult.NoError;
            }

            var dataModel = data.AsV100().生命保険料情報;

            if (dataModel == null)
            {
                data.Page1.差引金額.生命保険料控除_14 = null;
                return SumupResult.NoError;
            }

            if (dataModel.源泉徴収票の入力)
            {
                if (dataModel.源泉徴収票の金額 == null)
                    data.Page1.差引金額.生命保険料控除_14 = null;
                else
                {
                    Amount value=dataModel.源泉徴収票の金額;

                    value.LimitUpper((decimal)120000);

                    data.Page1.差引金額.生命保険料控除_14 = value;
                }
            }
            else
            {
                data.Page1.差引金額.生命保険料控除_14 = 生命保険料控除額(dataModel);
            }

            return SumupResult.NoError;
        }

        public static decimal? 生命保険料控除額(生命保険料情報 dataModel)
        {
            // Returns null rather than 0 when no certificate has a premium, so an empty line can
            // be told apart from a zero deduction.
            if (!dataModel.証明書記載事項.Any(x => (x).支払保険料.HasValue))
            {
                return null;
            }

            // Gives null for a category with no certificates and the category's premium sum
            // otherwise, so the table sees a missing category as null rather than 0.
            Func<生命保険料の区分, decimal?> calc
                = kbn => dataModel.証明書記載事項.Any(x => x.区分 == kbn)
                             ? dataModel.証明書記載事項.Where(x => x.区分 == kbn).Sum(x => x.支払保険料)
                             : null;

            decimal? 一般新契約 = calc(生命保険料の区分.一般新契約);
            decimal? 一般旧契約 = calc(生命保険料の区分.一般旧契約);
            decimal? 介護医療新契約 = calc(生命保険料の区分.介護医療新契約);
            decimal? 個人年金新契約 = calc(生命保険料の区分.個人年金新契約);
            decimal? 個人年金旧契約 = calc(生命保険料の区分.個人年金旧契約);

            Amount 一般新契約控除額;
            Amount 一般旧契約控除額;
            Amount 一般控除額;
            Amount 介護医療控除額;
            Amount 個人年金新契約控除額;
            Amount 個人年金旧契約控除額;
            Amount 個人年金控除額;
            Amount 控除額総額;

            // The arguments go in the order old general, old pension, new general, new pension,
            // care-medical, which differs from the order the totals are declared. Only the
            // returned total is used; the per-category out values are discarded.
            decimal? 総額 = 計算ツール_Model.生命保険料控除額テーブル(一般旧契約, 個人年金旧契約, 一般新契約, 個人年金新契約, 介護医療新契約,
                    out 一般新契約控除額,
                    out 一般旧契約控除額,
                    out 一般控除額,
                    out 介護医療控除額,
                    out 個人年金新契約控除額,
                    out 個人年金旧契約控除額,
                    out 個人年金控除額,
                    out 控除額総額);

            return 総額;
        }
    }
}
