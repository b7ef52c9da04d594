/*
 * Backs an employee grid. Load asks EmployeeModelManager for the employees matching the
 * presenter's EmployeeSelector and wraps each in an EmployeeGridItemViewModel that shares this
 * model's CommonMasterModel. It then restores the earlier selection by id through the presenter.
 * Row IsChecked changes flow back through OnItemCheckStatusChanged to refresh the aggregate check
 * properties. Selection changes go through NotifySelectionChanged, which updates the container's
 * EmployeeIterator and publishes EmployeeSelectedEvent when the iterator changed. SetPresenter
 * must be called before Load or the next/previous navigation, since both call the presenter;
 * without SetView, IsSelected just reports false.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Infragistics.Windows.DataPresenter;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Enums;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.ImportData.Table;
using Obtato.Kyuyo.Nencho.BizService.Models.Printings.NenchoShinkokusho;
using Obtato.Kyuyo.Nencho.MainWindowLib;
using Obtato.Kyuyo.Nencho.Modules.Employee.Controller;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Shinkokusho = Obtato.Kyuyo.Nencho.BizService.Shinkokusho;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model
{
    public class EmployeeGridViewModel : NotifyPropertyChangedObject
    {
        #region 型定義
        /// <summary>
        /// Result of SetIterator: NoChange when the iterator's employee and first/last flags equal
        /// their values before the call, Modified otherwise; only Modified leads to an
        /// EmployeeSelectedEvent.
        /// </summary>
        public enum IteratorModification
        {
            NoChange,
            Modified
        }
        #endregion 型定義
        #region メンバ変数
        //View
        private IEmployeeGridView _view;

        //Fusenの共通情報
        private LabelFilterModelCollection _labelFilterModelCollection;

        //通知ハブ
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// False until the first Load finishes; every later Load clears all check marks through
        /// AllItemsAreChecked, while the first one leaves them as built.
        /// </summary>
        private bool _isReloaded;

        /// <summary>
        /// Rows shown in the grid, rebuilt by each Load; their order is what next/previous
        /// navigation and the iterator's first/last flags follow.
        /// </summary>
        private ObservableCollection<EmployeeGridItemViewModel> _items;

        private IUnityContainer _container;
        /// <summary>
        /// Resolved once in the constructor and handed to every row, so reloading it in
        /// UpdateNyushaDateAndTaishokuDate changes what all rows read.
        /// </summary>
        private CommonMasterModel _commonMasterModel;

        #endregion メンバ変数
        #region プロパティ
        private EmployeeGridPresenter _presenter;
        private EmployeeModelManager _employeeManager;
        /// <summary>
        /// Its CanModifyEmployeeIterator flag decides whether selection in this grid may move the
        /// iterator and publish EmployeeSelectedEvent.
        /// </summary>
        private EmployeeGridStyle _style;

        public virtual ObservableCollection<EmployeeGridItemViewModel> Items
        {
            get { return _items; }
            set { _items = value; }
        }
        /// <summary>
        /// Tri-state header check: the getter gives the common IsChecked of all rows, null when
        /// they differ and false for an empty grid; e.g. true, true, false gives true at index 0,
        /// keeps it at 1, then null at 2 and stops. The setter ignores null and otherwise sets
        /// every row before raising the aggregate notifications.
        /// </summary>
        public virtual bool? AllItemsAreChecked
        {
            set
            {
                if (value == null)
                {
                    return;
                }

                foreach (EmployeeGridItemViewModel item in _items)
                {
                    item.IsChecked = (bool)value;
                }

                OnItemCheckStatusChanged();
            }
            get
            {
                bool? isChecked = false;

                for (int i = 0; i < _items.Count; i++)
                {
                    if (i == 0)
                    {
                        isChecked = _items[0].IsChecked;
                    }
                    else if (isChecked != _items[i].IsChecked)
                    {
                        isChecked = null;
                        break;
                    }
                }

                return isChecked;
            }
        }

        public virtual string SortMark
        {
            get
            {
                return "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/Sort.png";
            }
        }
        public virtual bool ExistsSelectedItem
        {
            get
            {
                foreach (EmployeeGridItemViewModel item in _items)
                {
                    if (item.IsChecked)
                        return true;
                }

                //一つもチェックがついていなかった
                return false;
            }
        }
        /// <summary>
        /// True only if some checked row's NenchoCalculationMark is exactly "○" or "×"; checked
        /// rows with any other mark don't count.
        /// </summary>
        public virtual bool ExistsSelectedNenchoCalculationItem
        {
            get
            {
                foreach (EmployeeGridItemViewModel item in _items)
                {
                    if (item.IsChecked)
                    {
                        if ((item.NenchoCalculationMark == "○") ||
                            (item.NenchoCalculationMark == "×"))
                            return true;
                    }
                }

                //一つもチェックがついていなかった
                return false;
            }
        }
        /// <summary>
        /// Looks at every row, checked or not, and is true as soon as one has HasCalculated equal
        /// to false.
        /// </summary>
        public virtual bool ExistsHasNotCalculatedEmployee
        {
            get
            {
                foreach (EmployeeGridItemViewModel item in _items)
                {
                    if (item.HasCalculated == false)
                        return true;
                }

                //一つも計算していないユーザがいなかった
                return false;
            }
        }

        #region ふせん説明プロパティ
        private string _ふせん説明従業員名 = null;
        /// <summary>
        /// Name of the employee whose fusen explanation ShowFusenSetsumei last prepared; the setter
        /// raises a change notification for binding.
        /// </summary>
        public string ふせん説明従業員名
        {
            get
            {
                return _ふせん説明従業員名;
            }
            set
            {
                _ふせん説明従業員名 = value;
                NotifyPropertyChanged(() => ふせん説明従業員名);
            }
        }

        private LabelFilterModel[] _システムふせん表示List;
        /// <summary>
        /// Array copy of the fusen list chosen by ShowFusenSetsumei; it keeps its previous contents
        /// when the tag is null or unrecognized.
        /// </summary>
        public LabelFilterModel[] システムふせん表示List
        {
            get
            {
                return _システムふせん表示List;
            }
            set
            {
                _システムふせん表示List = value;
                NotifyPropertyChanged(() => システムふせん表示List);
            }
        }
        #endregion
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// Only stores dependencies and resolves the CommonMasterModel; view and presenter arrive
        /// later through SetView and SetPresenter, and Items stays empty until Load.
        /// </summary>
        public EmployeeGridViewModel(IUnityContainer container,
            EmployeeModelManager dataSource, LabelFilterModelCollection labelFilterModelCollection,
            IEventAggregator eventAggregator, EmployeeGridStyle style)
        {
            _items = new ObservableCollection<EmployeeGridItemViewModel>();
            _labelFilterModelCollection = labelFilterModelCollection;
            _eventAggregator = eventAggregator;
            _container = container;
            _style = style;
            _commonMasterModel = _container.Resolve<CommonMasterModel>();
            _employeeManager = dataSource;
        }
        public void SetView(IEmployeeGridView view)
        {
            _view = view;
        }
        public void SetPresenter(EmployeeGridPresenter presenter)
        {
            _presenter = presenter;
        }
        /// <summary>
        /// Reloads the shared CommonMasterModel, then raises NyushaDate and TaishokuDate
        /// notifications on each row so bound cells re-read the dates without rebuilding Items.
        /// </summary>
        public void UpdateNyushaDateAndTaishokuDate()
        {
            _commonMasterModel.Load();
            foreach (EmployeeGridItemViewModel item in _items)
            {
                item.NotifyPropertyChanged("NyushaDate");
                item.NotifyPropertyChanged("TaishokuDate");
            }
        }
        #endregion コンストラクタ
        #region メソッド

        /// <summary>
        /// 社員リストを更新します
        /// </summary> 
        public virtual void Load(EmployeeModel initialSelection = null)
        {
            //選択状態を保持するための処理
            long previousSelectedId = -1;
            // The selection to restore is read before Items.Clear, because GetSelectedItem
            // searches the current rows; an explicit initialSelection wins, and with neither the
            // id stays -1.
            if (initialSelection == null)
            {
                var selected = GetSelectedItem();
                if (selected != null)
                {
                    previousSelectedId = selected.Id;
                }
            }
            else
            {
                previousSelectedId = initialSelection.Id;
            }

            Items.Clear();
            // The presenter supplies the selector that decides which employees appear, so
            // SetPresenter must already have been called.
            foreach (EmployeeModel employee in _employeeManager.GetEmployeeModelsBySelector(_presenter.EmployeeSelector))
            {
                var item =
                    new EmployeeGridItemViewModel(_commonMasterModel, employee, this);
                // Forwards each row's IsChecked changes so the header check and the ExistsSelected
                // flags stay current; other property changes are ignored.
                item.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "IsChecked")
                    {
                        OnItemCheckStatusChanged();
                    }
                };

                Items.Add(item);
                // Attaches fusens from the shared LabelFilterModelCollection; NotifyFusenChanged
                // repeats this call for a single row later.
                item.AddFusen(_labelFilterModelCollection);
            }

            if (_isReloaded == true)
                AllItemsAreChecked = false;
            else
                _isReloaded = true;

            //選択状態を復旧
            _eventAggregator.GetEvent<EmployeeGridLoadedEvent>().Publish(0);

            // Selection is restored by id because the row objects were just recreated; -1 is
            // passed when nothing was selected.
            _presenter.SetSelectionOfGrid(previousSelectedId);
        }
        /// <summary>
        /// Picks one of the row's seven fusen lists by tag.ToString(), stores an array copy in
        /// システムふせん表示List and returns its count; e.g. tag "JutakuLoan" with three entries returns 3.
        /// A null or unmatched tag returns 0 but still sets ふせん説明従業員名. "Hokenryo" maps to
        /// SeimeiHokenFusenDataList.
        /// </summary>
        public int ShowFusenSetsumei(EmployeeGridItemViewModel portalListItemModel, object tag)
        {
            //他のふせん説明
            int count = 0;
            ふせん説明従業員名 = portalListItemModel.FullName;
            if (tag != null)
            {
                switch (tag.ToString())
                {
                    case "Whole":
                        count = portalListItemModel.WholeFusenDataList.Count;
                        システムふせん表示List = portalListItemModel.WholeFusenDataList.ToArray();
                        break;
                    case "FuyoKojo":
                        count = portalListItemModel.FuyoKojoFusenDataList.Count;
                        システムふせん表示List = portalListItemModel.FuyoKojoFusenDataList.ToArray();
                        break;
                    case "Hokenryo":
                        count = portalListItemModel.SeimeiHokenFusenDataList.Count;
                        システムふせん表示List = portalListItemModel.SeimeiHokenFusenDataList.ToArray();
                        break;
                    case "HokenryoKojo":
                        count = portalListItemModel.HokenryoKojoFusenDataList.Count;
                        システムふせん表示List = portalListItemModel.HokenryoKojoFusenDataList.ToArray();
                        break;
                    case "HaigushaKojo":
                        count = portalListItemModel.HaigushaKojoFusenDataList.Count;
                        システムふせん表示List = portalListItemModel.HaigushaKojoFusenDataList.ToArray();
                        break;
                    case "JutakuLoan":
                        count = portalListItemModel.JutakuLoanFusenDataList.Count;
                        システムふせん表示List = portalListItemModel.JutakuLoanFusenDataList.ToArray();
                        break;
                    case "Zenshoku":
                        count = portalListItemModel.ZenshokuFusenDataList.Count;
                        システムふせん表示List = portalListItemModel.ZenshokuFusenDataList.ToArray();
                        break;
                }
            }

            return count;
        }
        /// <summary>
        /// Checks the view's grid selection rather than the rows' own flags, matching by Id so any
        /// row with the same employee Id counts; returns false before SetView.
        /// </summary>
        public bool IsSelected(EmployeeGridItemViewModel itemViewModel)
        {
            if (_view == null)
            {
                return false;
            }
            var selectedItems = _view.GetDataGrid().SelectedItems;
            foreach (DataRecord item in selectedItems)
            {
                if ((item.DataItem as EmployeeGridItemViewModel).Id == itemViewModel.Id)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 選択中の社員のインデックスを取得します。
        /// </summary>
        /// <returns>-1：選択中ユーザ無し</returns>
        protected virtual int GetCurrentSelectedEmployeeIndex()
        {
            var currentEmployee = GetSelectedItem();
            if (currentEmployee == null)
                return -1;

            return _items.IndexOf(currentEmployee);
        }

        /// <summary>
        /// 次の従業員IDを取得します
        /// </summary>
        /// <returns>-1：次の従業員無し</returns>
        protected virtual long GetNextEmployeeId()
        {
            int index = GetCurrentSelectedEmployeeIndex();
            if (index == -1)
                return -1;

            // E.g. with 3 rows and index 2, 3 >= 3, so there is no next row and -1 is returned.
            if (index + 1 >= Items.Count())
                return -1;

            return Items.ElementAt(index + 1).Id;
        }

        /// <summary>
        /// 次の社員を選択します。なければ選択しません。
        /// </summary>
        public virtual void SelectNextEmployee()
        {
            long nextEmployeeId = GetNextEmployeeId();
            if (nextEmployeeId == -1)
                return;

            _presenter.SetSelectionOfGrid(nextEmployeeId);
        }

        /// <summary>
        /// 前の従業員IDを取得します
        /// </summary>
        /// <returns>-1：前の従業員無し</returns>
        protected virtual long GetPreviousEmployeeId()
        {
            int index = GetCurrentSelectedEmployeeIndex();
            if (index == -1)
                return -1;

            if (index <= 0)
                return -1;

            return Items.ElementAt(index - 1).Id;
        }

        /// <summary>
        /// 前の社員を選択します。なければ選択しません。
        /// </summary>
        public virtual void SelectPreviousEmployee()
        {
            long previousEmployeeId = GetPreviousEmployeeId();
            if (previousEmployeeId == -1)
                return;

            _presenter.SetSelectionOfGrid(previousEmployeeId);
        }

        /// <summary>
        /// 選択中のアイテムを取得します
        /// </summary>
        protected virtual EmployeeGridItemViewModel GetSelectedItem()
        {
            // Uses each row's IsSelected flag and takes the first match, so with several selected
            // rows only the earliest in Items counts.
            return _items.FirstOrDefault(e => e.IsSelected);
        }

        /// <summary>
        /// Writes the target's employee and first/last flags into the container's EmployeeIterator
        /// and reports whether that changed anything. With 3 rows and the target at index 2,
        /// IsFirst is false and IsLast true. A null target clears the employee and sets both flags
        /// true. A target not in Items gets index -1, so IsFirst is false and IsLast is false
        /// unless Items is empty.
        /// </summary>
        public IteratorModification SetIterator(EmployeeGridItemViewModel target)
        {
            // 指定されたViewModelのインデックスを取得しておく
            int index = _items.IndexOf(target);

            EmployeeIterator iterator = _container.Resolve<EmployeeIterator>();
            // 比較用にコピー
            EmployeeIterator copy = new EmployeeIterator(_container.Resolve<IUnityContainer>());
            // Copies the three fields before they are overwritten below; EmployeeIterator.Equals
            // on this copy then decides NoChange versus Modified.
            copy.CurrentEmployeeModel = iterator.CurrentEmployeeModel;
            copy.IsFirst = iterator.IsFirst;
            copy.IsLast = iterator.IsLast;

            // null なら情報もクリア
            if (target == null)
            {
                iterator.CurrentEmployeeModel = null;
                iterator.IsFirst = true;
                iterator.IsLast = true;
            }
            else
            {
                // インデックスから情報を算出して情報を更新
                iterator.CurrentEmployeeModel = target.GetEmployee();
                iterator.IsFirst = (index == 0);
                iterator.IsLast = (index == (_items.Count() - 1));
            }

            // 情報の比較
            return iterator.Equals(copy) ?
                IteratorModification.NoChange :
                IteratorModification.Modified;
        }
        #endregion

        #region グリッド上でのUI状態取得メソッド

        /// <summary>
        /// The style check comes first because SetIterator writes to the iterator, so a grid whose
        /// style forbids it leaves the iterator untouched. The event carries null when no row is
        /// selected.
        /// </summary>
        private void PublishSelectedEmployeeChanged()
        {
            // 変更可能なスタイルでないなら通知しない
            if (!_style.CanModifyEmployeeIterator) return;

            EmployeeGridItemViewModel item = GetSelectedItem();

            // iterator に変更がなければ通知しない
            if (SetIterator(item) == IteratorModification.NoChange) return;

            EmployeeModel employeeModel = (item != null) ? item.GetEmployee() : null;

            _eventAggregator.GetEvent<EmployeeSelectedEvent>().Publish(
                new EmployeeSelectedEventArg() { EmployeeModel = employeeModel });
        }

        /// <summary>
        /// 選択状態の変更を通知します
        /// </summary>
        public void NotifySelectionChanged()
        {
            foreach (var itemViewModel in _items)
            {
                itemViewModel.NotifySelectionChanged();
            }
            // Publishing follows the per-row notifications and reads the selected row through
            // GetSelectedItem.
            PublishSelectedEmployeeChanged();
        }
        #endregion

        #region ふせん


        /// <summary>
        /// ふせんの更新要求をすべての従業員に発します
        /// </summary>
        public void NotifyAllFusenChanged()
        {
            foreach (var itemViewModel in _items)
            {
                NotifyFusenChanged(itemViewModel);
            }
        }

        /// <summary>
        /// grid中のアイテムにふせんの更新要求を発します
        /// </summary>
        /// <param name="model">アイテムのviewModel</param>
        public void NotifyFusenChanged(EmployeeGridItemViewModel model)
        {
            model.AddFusen(_labelFilterModelCollection);
        }
        #endregion

        #region 調整結果のチェックを制御するメソッド
        /// <summary>
        /// 調整結果のチェックを更新する
        /// </summary>
        public void NotifyAllShinkokushoStatusMarkChanged()
        {
            foreach (var itemViewModel in _items)
            {
                NotifyShinkokushoStatusMarkChanged(itemViewModel);
            }
        }
        /// <summary>
        /// 調整結果のチェックを更新する
        /// </summary>
        public void NotifyShinkokushoStatusMarkChanged(EmployeeGridItemViewModel model)
        {
            model.NotifyShinkokushoStatusMarkChanged();
        }
        /// <summary>
        /// 対象者区分のチェックを更新する
        /// </summary>
        public void NotifyNenchoTaishoMarkChanged(EmployeeGridItemViewModel model)
        {
            model.NotifyNenchoTaishoMarkChanged();
        }
        /// <summary>
        /// ViewModelの各ItemのIsCheckedの変更に対して実行
        /// </summary>
        private void OnItemCheckStatusChanged()
        {
            // Called from the AllItemsAreChecked setter and from each row's IsChecked handler;
            // refreshes the three values derived from check marks.
            NotifyPropertyChanged(() => AllItemsAreChecked);

            NotifyPropertyChanged(() => ExistsSelectedItem);
            NotifyPropertyChanged(() => ExistsSelectedNenchoCalculationItem);
        }
        #endregion
    }
}
