/*
 * Builds the year-end adjustment excess-tax row. Its headcount sums the monthly excess counts, and
 * its withholding is the negated excess total, so adding it into the grand total subtracts the
 * excess.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {

    public class HouteiTsukibetsuChokaZeigakuTotalModel : HouteiTsukibetsuTotalModel {

        public HouteiTsukibetsuChokaZeigakuTotalModel(List<HouteiTsukibetsuModel> modelList) :
            base("年末調整（超過税額）", modelList) {
            IsSummary = false;
            IsGoukei = false;
        }

        protected override void CalculateTotalValues() {
            if (_tsukibetsuModelList.Count <= 0) {
                return;
            }

            人員 = _tsukibetsuModelList.Sum(m => m.超過税額人数);

            var totalChokaZeigakuGaku = _tsukibetsuModelList.Sum(m => m.超過税額);
            // For example, monthly excesses of 2,000 and 1,000 give -3,000.
            源泉徴収税額 = totalChokaZeigakuGaku == null ? null : -totalChokaZeigakuGaku;
        }
    }
}
