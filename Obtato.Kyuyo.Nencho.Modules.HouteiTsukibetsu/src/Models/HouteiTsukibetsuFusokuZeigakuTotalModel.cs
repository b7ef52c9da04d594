/*
 * Builds the year-end adjustment shortfall row, summing the monthly shortfall counts into its
 * headcount and the shortfall amounts into its withholding. Both flags are cleared, so it is
 * styled like a monthly row.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {

    public class HouteiTsukibetsuFusokuZeigakuTotalModel : HouteiTsukibetsuTotalModel {

        public HouteiTsukibetsuFusokuZeigakuTotalModel(List<HouteiTsukibetsuModel> modelList) :
            base("年末調整（不足税額）", modelList) {
            IsSummary = false;
            IsGoukei = false;
        }

        protected override void CalculateTotalValues() {
            if (_tsukibetsuModelList.Count <= 0) {
                return;
            }

            人員 = _tsukibetsuModelList.Sum(m => m.不足税額人数);
            源泉徴収税額 = _tsukibetsuModelList.Sum(m => m.不足税額);
        }
    }
}
