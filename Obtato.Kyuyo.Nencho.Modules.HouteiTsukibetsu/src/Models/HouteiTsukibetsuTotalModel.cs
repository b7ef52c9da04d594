/*
 * Base summary row that stores the rows to total and fills its sums in the constructor through an
 * overridable step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {

    public class HouteiTsukibetsuTotalModel : HouteiTsukibetsuModel {

        #region fields

        protected List<HouteiTsukibetsuModel> _tsukibetsuModelList;

        #endregion // fields

        public HouteiTsukibetsuTotalModel() {
            IsSummary = true;
        }

        public HouteiTsukibetsuTotalModel(string tilte, List<HouteiTsukibetsuModel> modelList) : this() {

            if (modelList == null) {
                throw new ArgumentException();
            }

            _tsukibetsuModelList = modelList;

            名称 = tilte;
            // This runs before derived constructor bodies, so overrides may rely only on the
            // stored list. The IsGoukei value set next can be reset by subclasses and object
            // initializers.
            CalculateTotalValues();
            IsGoukei = true;
        }

        protected virtual void CalculateTotalValues() {

            // An empty list leaves the sums null; Sum skips null entries.
            if (_tsukibetsuModelList.Count <= 0) {
                return;
            }

            源泉徴収税額 = _tsukibetsuModelList.Sum(m => m.源泉徴収税額);
            支払金額 = _tsukibetsuModelList.Sum(m => m.支払金額);
        }
    }
}
