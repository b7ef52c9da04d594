/*
 * Builds the grid's row list from the monthly breakdown data: one row per month, then a subtotal,
 * a shortfall row, an excess row and a grand total, in that order. DoTotalize stores the data and
 * rebuilds the list, and change notices make bindings re-read DataSource and ExistsRecords.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {
    /// <summary>
    /// 法定調書合計表内訳_月別一覧のビューモデル集合クラス
    /// </summary>
    public class HouteiTsukibetsuModelCollection : NotifyPropertyChangedObject {

        private HouteiChoshoGokeiHyoUchiwakeContainerData _tsukibetsuContainer;

        private List<HouteiTsukibetsuModel> _tsukibetsuModelList;
        private bool _existsRecords;

        public HouteiTsukibetsuModelCollection() {

            CreateModelcollecitonSource(null);
        }

        public ReadOnlyObservableCollection<HouteiTsukibetsuModel> DataSource {
            // Each read copies the current list into a new read-only collection, so a binding sees
            // a snapshot until the next change notice.
            get { return new ReadOnlyObservableCollection<HouteiTsukibetsuModel>(new ObservableCollection<HouteiTsukibetsuModel>(_tsukibetsuModelList)); }
        }

        public bool ExistsRecords {
            get { return _existsRecords; }
            private set {
                _existsRecords = value;
                NotifyPropertyChanged(() => ExistsRecords);
            }
        }

        internal void DoTotalize(HouteiChoshoGokeiHyoUchiwakeContainerData containerData) {

            _tsukibetsuContainer = containerData;

            // containerData must not be null, because its monthly part is read directly here.
            CreateModelcollecitonSource(_tsukibetsuContainer.法定調書合計表内訳_月別);
        }

        private void CreateModelcollecitonSource(法定調書合計表内訳_月別Type tsukibetsuContainer) {

            _tsukibetsuModelList = new List<HouteiTsukibetsuModel>();

            if (tsukibetsuContainer != null) {

                tsukibetsuContainer.月別内訳List.ForEach(
                    m => _tsukibetsuModelList.Add(new HouteiTsukibetsuModel(m)));

                ExistsRecords = tsukibetsuContainer.月別内訳List.Count > 0;

                // The totals compute in their constructors while the list holds only month rows,
                // so they must be built before AddRange; otherwise they would count themselves.
                var summary = new HouteiTsukibetsuTotalModel("小計", _tsukibetsuModelList) {
                    IsGoukei = false
                };

                var summaryF = new HouteiTsukibetsuFusokuZeigakuTotalModel(_tsukibetsuModelList);
                var summaryC = new HouteiTsukibetsuChokaZeigakuTotalModel(_tsukibetsuModelList);

                var list = new List<HouteiTsukibetsuModel> { summary, summaryF, summaryC, };

                _tsukibetsuModelList.AddRange(list);

                // With no months, the grand total gets an empty list and stays blank rather than
                // showing zero. Otherwise it is the subtotal plus the shortfall plus the negated
                // excess, e.g. 100,000 + 5,000 - 3,000 = 102,000.
                var listForGoukei = _existsRecords ? list : new List<HouteiTsukibetsuModel>();
                var goukei = new HouteiTsukibetsuTotalModel("合計", listForGoukei);

                _tsukibetsuModelList.Add(goukei);
            }

            NotifyPropertyChanged(() => DataSource);
        }
    }
}
