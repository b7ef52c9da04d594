/*
 * Builds and keeps the fusen list shown in FusenListBoxView: one all-employee row first, then one
 * row per key that FusenFilterUtil groups out of the LabelFilterModelCollection from the
 * container. Load replaces the whole collection and runs again whenever FusenModelModifiedEvent is
 * published. An EmployeeSelectorChanged notice only makes each existing row resync its check
 * state. All rows share one selector, so checking a row changes the filter that every other row
 * reads.
 */
using System.Collections.ObjectModel;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Fusen;
using Obtato.Kyuyo.Nencho.BizService.Models;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Microsoft.Practices.Composite.Events;
using System.Windows.Media;
using Obtato.Kyuyo.Nencho.MainWindowLib.Extensions;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen
{
    /// <summary>
    /// 付箋ListBoxのビューモデルクラス
    /// </summary>
    public class FusenListBoxViewModel : NotifyPropertyChangedObject
    {
        private CommonMasterModel _commonMasterModel;
        private IUnityContainer _container;
        private IEmployeeSelector _selector;
        private FusenListBoxView _view;
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// 削除ボタンの有効無効フラグ
        /// </summary>
        private bool _canPutOffFusen;

        /// <summary>
        /// 件数表示フラグ
        /// </summary>
        private bool _doShowCount;

        /// <summary>
        /// 付箋アイテムモデルコレクション
        /// </summary>
        private ObservableCollection<FusenListBoxItemModel> _fusens;

        /// <summary>
        /// 削除ボタンの有効無効フラグ
        /// </summary>
        public bool CanPutOffFusen
        {
            get
            {
                return this._canPutOffFusen;
            }
            set
            {
                if (this._canPutOffFusen != value)
                {
                    this._canPutOffFusen = value;
                    NotifyPropertyChanged(() => CanPutOffFusen);
                }
            }
        }

        /// <summary>
        /// 件数表示フラグ
        /// </summary>
        public bool DoShowCount
        {
            get
            {
                return this._doShowCount;
            }
            set
            {
                if (this._doShowCount != value)
                {
                    this._doShowCount = value;
                    NotifyPropertyChanged(() => DoShowCount);
                }
            }
        }

        /// <summary>
        /// 付箋アイテムモデルコレクション
        /// </summary>
        public ObservableCollection<FusenListBoxItemModel> Fusens
        {
            get
            {
                return this._fusens;
            }
        }

        protected FusenFilterUtil _fusenFilterUtil = new FusenFilterUtil();

        /// <summary>
        /// Both subscriptions are made before any rows exist. _fusens stays null until Load runs,
        /// so the selector handler needs Load or Initialize to have run first.
        /// </summary>
        public FusenListBoxViewModel(IUnityContainer container, IEmployeeSelector selector, CommonMasterModel commonMasterModel, IEventAggregator eventAggregator)
        {
            this._container = container;
            this._selector = selector;
            this._commonMasterModel = commonMasterModel;
            this._eventAggregator = eventAggregator;

            eventAggregator.GetEvent<FusenModelModifiedEvent>().Subscribe(LabelFilterModifiedEventHandler);

            this._selector.EmployeeSelectorChanged += new EmployeeSelectorUpdateEventHandler(_selector_PropertyChanged);
        }

        private void _selector_PropertyChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // Only check states are refreshed here; rows are neither added nor removed.
            foreach (FusenListBoxItemModel item in this._fusens)
            {
                item.ReflectFilterStatus();
            }
        }

        public void SetView(FusenListBoxView view)
        {
            this._view = view;
            // Stores the view and hands this view model to it for binding.
            this._view.Bind(this);
        }

        public void Initialize()
        {
            Load();
        }

        /// <summary>
        /// 付箋を読み込みます。
        /// </summary>
        public void Load()
        {
            // A new collection replaces the old one instead of being cleared, so the notice below
            // is what makes bindings show the new rows.
            this._fusens = new ObservableCollection<FusenListBoxItemModel>();

            AddAllLabelList();

            NotifyPropertyChanged(() => Fusens);
        }

        private ImageSource GetFusenImageSource(FusenFilterKey key)
        {
            //ユーザー付箋
            if (key.Kind == FusenFilterKind.Color)
            {
                return ApplicationExtension.GetUserFusenImage(Application.Current, key.ColorId);
            }
            
            // Meihoshourui keys use the user image with no color, and SystemCode keys use the
            // system image.
            if (key.Kind == FusenFilterKind.Meihoshourui)
            {
                return ApplicationExtension.GetUserFusenImage(Application.Current);
            }

            if (key.Kind == FusenFilterKind.SystemCode)
            {
                return ApplicationExtension.GetSystemFusenImage(Application.Current);
            }

            // Keys of any other kind get no image, and AddAllLabelList skips them, so they never
            // appear as rows.
            return null;
        }

        /// <summary>
        /// ListBoxに表示する付箋をすべて追加。
        /// </summary>
        public void AddAllLabelList()
        {
            // Resolved again on each load and shared by every row built below.
            LabelFilterModelCollection labelFilterModelCollection = this._container.Resolve<LabelFilterModelCollection>();

            Dictionary<FusenFilterKey, List<LabelFilterModel>> groupedLabelList = this._fusenFilterUtil.GeneteAllFusenFilter(labelFilterModelCollection);
            // The all-employee row is added first, with null as its last argument, so it sits at
            // the top whatever the keys are.
            _fusens.Add(new AllEmployeeFusenListBoxItemModel(this, this._selector, labelFilterModelCollection, null));

            // Rows follow the dictionary's key enumeration order. Each row gets the key's Name and
            // the models grouped under that key.
            foreach (FusenFilterKey key in groupedLabelList.Keys)
            {
                ImageSource image = GetFusenImageSource(key);
                if (image == null) continue;
                
                _fusens.Add(new FusenListBoxItemModel(this, labelFilterModelCollection, this._selector, key.Name, image, key, groupedLabelList[key]));
            }
        }

        private List<LabelFilterModel> GetDisplayableFusenList(List<LabelFilterModel> source)
        {
            List<LabelFilterModel> result = new List<LabelFilterModel>();

            foreach (LabelFilterModel filter in source)
            {
                //条件を持たないが、条件詳細は持つ状態のものは表示しない
                if(!filter.IsConditionNothing && filter.ConditionDetails.Count != 0 && filter.ConditionDetails[0].ItemKey != 0)
                {
                    result.Add(filter);
                }
            }

            return result;
        }

        internal void RemoveFusen(FusenListBoxItemModel removeTarget)
        {
            // Removes the row's label models but leaves Fusens as it is; the list changes only
            // when Load runs again.
            removeTarget.RemoveAll();
        }

        /// <summary>
        /// Ignores the event argument and rebuilds the whole list. Each new row reads its check
        /// state from the current filter in its constructor.
        /// </summary>
        private void LabelFilterModifiedEventHandler(FusenModelModifiedEventArg arg)
        {
            //リストを再構築
            Load();
        }
    }
}
