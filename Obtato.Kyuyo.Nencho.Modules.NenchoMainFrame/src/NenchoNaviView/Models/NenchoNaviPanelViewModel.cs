/*
 * View model for a navigation panel that shows, for each year-end task, how many employees still
 * have work left. Each count property builds a new employee selector, applies a filter keyed by a
 * view-name string, and asks EmployeeModelManager for the matching count. Nothing is cached, so
 * every property read runs a new count. Three aggregator events (declaration saved, employee
 * loaded, data modified) all go to NotifyAllValues, which raises change notifications so bound
 * views read the counts again.
 */
using System;
using System.Linq.Expressions;
using System.Windows;

using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Views;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Common;
using Obtato.Kyuyo.Nencho.BizService.QueryEngine;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Models
{
    public class NenchoNaviPanelViewModel : NotifyPropertyChangedObject
    {

        #region フィールド

        private IEmployeeSelector _selector;
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private EmployeeModelManager _employeeModelManager;

        private bool _isOpening;
        private bool _isPanelFusenDisplayed;
        private CommonMasterModel _commonMasterModel;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// NenchoCommands and CommonMasterModel are resolved from the container here, so both must
        /// be registered before this view model is built.
        /// </summary>
        public NenchoNaviPanelViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            EmployeeModelManager employeeModelManager,
            IEmployeeSelector selector)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _selector = selector;
            _employeeModelManager = employeeModelManager;
            this.NenchoCommands = _container.Resolve<NenchoCommands>();
            this._commonMasterModel = _container.Resolve<CommonMasterModel>();

            //イベント購読
            eventAggregator.GetEvent<ShinkokushoSavedEvent>().Subscribe(EmployeeDataModefied);
            // The compiler picks whichever EmployeeDataModefied overload matches this event's
            // payload type (EmployeeModel or int). Either way the handler ends in NotifyAllValues.
            eventAggregator.GetEvent<EmployeeLoadedEvent>().Subscribe(EmployeeDataModefied);
            eventAggregator.GetEvent<DataModifiedEvent>().Subscribe(DataModefied);
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// The payload is ignored. Any saved or loaded employee triggers a full refresh of every
        /// count, not just that employee's.
        /// </summary>
        private void EmployeeDataModefied(EmployeeModel changedEmployee)
        {
            NotifyAllValues();
        }

        private void EmployeeDataModefied(int param)
        {
            NotifyAllValues();
        }

        private void DataModefied(DataModifiedEventArgs param)
        {
            NotifyAllValues();
        }

        #endregion

        #region プロパティ

        public NenchoCommands NenchoCommands { get; private set; }
        public DelegateCommand<string> NenchoNaviSetsumeiFusenCommand { get; set; }

        #region IsOpening

        /// <summary>
        /// ナビパネルを開閉します。
        /// </summary>
        public delegate void IsOpeningPanelChangedEventHandler(object sender, IsOpeningPanelChangedEventArgs arg);
        /// <summary>
        /// This event is raised from the IsOpening setter before the property-changed notification,
        /// and only when the value actually changes.
        /// </summary>
        public event IsOpeningPanelChangedEventHandler IsOpeningPanelChanged;

        /// <summary>
        /// Example: when the value goes from false to true, IsOpeningPanelChanged fires once and
        /// then PropertyChanged fires. Writing true again does nothing, so a two-way binding that
        /// echoes the value back cannot loop.
        /// </summary>
        public bool IsOpening
        {
            get { return _isOpening; }
            set
            {
                if (_isOpening != value) // 再帰防止
                {
                    _isOpening = value;
                    if (this.IsOpeningPanelChanged != null)
                    {
                        // ナビ表示/非表示に従って見える見えないの設定を一回行う。
                        this.IsOpeningPanelChanged(this, new IsOpeningPanelChangedEventArgs());
                    }
                    NotifyPropertyChanged(() => IsOpening);
                }
            }
        }

        #endregion

        #region IsPanelFusen

        public bool IsPanelFusenDisplayed
        {
            get { return _isPanelFusenDisplayed; }
            set
            {
                if (_isPanelFusenDisplayed != value)
                {
                    _isPanelFusenDisplayed = value;
                    NotifyPropertyChanged(() => IsPanelFusenDisplayed);
                }
            }
        }

        #endregion

        #region IsPro

        public bool IsPro
        {
            // This is evaluated on every read, and NotifyAllValues does not raise it. A view only
            // sees a grade change if it reads the property again for another reason.
            get { return _commonMasterModel.製品グレード == ProductKind.ゼロ; }
        }

        #endregion


        #region 扶養控除等申告書

        /// <summary>
        /// Each Is… flag is true when at least one employee still matches that view's filter. Each
        /// read runs its own count query, separate from the matching string property.
        /// </summary>
        public bool Is扶養控除等申告書作業残人数
        {
            get
            {
                return GetEmployeeFilterCountShinkokushoViews("FuyokojoView") >= 1;
            }
        }
        public bool Is保険料控除申告書作業残人数
        {
            get
            {
                return GetEmployeeFilterCountShinkokushoViews("HokenryoKojoView") >= 1;
            }
        }
        public bool Is基配所控除等申告書作業残人数
        {
            get
            {
                return GetEmployeeFilterCountShinkokushoViews("KihaishoKojoView") >= 1;
            }
        }
        public bool Is住宅ローン控除等申告書作業残人数
        {
            get
            {
                return GetEmployeeFilterCountShinkokushoViews("JutakuLoanView") >= 1;
            }
        }
        public bool Is前職情報入力作業残人数
        {
            get
            {
                return GetEmployeeFilterCountShinkokushoViews("ZenshokuView") >= 1;
            }
        }
        public bool Is年税額算出作業残人数
        {
            get
            {
                return GetEmployeeFilterCountShinkokushoViews("NenzeigakuDialogView") >= 1;
            }
        }


        /// <summary>
        /// The same view name as Is扶養控除等申告書作業残人数 is used, so the flag and the text agree. Example:
        /// a count of 3 gives "→残り3人", and a count of 0 or less gives "完了".
        /// </summary>
        public string 扶養控除等申告書作業残人数
        {
            get { 
                int count =  GetEmployeeFilterCountShinkokushoViews("FuyokojoView");
                if (count >= 1)
                {
                    return string.Format("→残り{0}人", count.ToString());
                }
                else
                {
                    return "完了";
                }
            }
        }

        /// <summary>
        /// Uses the same pattern with HokenryoKojoView, so it must stay paired with
        /// Is保険料控除申告書作業残人数.
        /// </summary>
        public string 保険料控除申告書作業残人数
        {
            get
            {
                int count = GetEmployeeFilterCountShinkokushoViews("HokenryoKojoView");
                if (count >= 1)
                {
                    return string.Format("→残り{0}人", count.ToString());
                }
                else
                {
                    return "完了";
                }
            }
        }
        public string 基配所控除等申告書作業残人数
        {
            get
            {
                int count = GetEmployeeFilterCountShinkokushoViews("KihaishoKojoView");
                if (count >= 1)
                {
                    return string.Format("→残り{0}人", count.ToString());
                }
                else
                {
                    return "完了";
                }
            }
        }
        public string 住宅ローン控除等申告書作業残人数
        {
            get
            {
                int count = GetEmployeeFilterCountShinkokushoViews("JutakuLoanView");
                if (count >= 1)
                {
                    return string.Format("→残り{0}人", count.ToString());
                }
                else
                {
                    return "完了";
                }
            }
        }
        public string 前職情報入力作業残人数
        {
            get
            {
                int count = GetEmployeeFilterCountShinkokushoViews("ZenshokuView");
                if (count >= 1)
                {
                    return string.Format("→残り{0}人", count.ToString());
                }
                else
                {
                    return "完了";
                }
            }
        }
        /// <summary>
        /// NenzeigakuDialogView is the filter key here. It must match the key used by Is年税額算出作業残人数,
        /// or the flag and the text can disagree.
        /// </summary>
        public string 年税額算出作業残人数
        {
            get
            {
                int count = GetEmployeeFilterCountShinkokushoViews("NenzeigakuDialogView");
                if (count >= 1)
                {
                    return string.Format("→残り{0}人", count.ToString());
                }
                else
                {
                    return "完了";
                }
            }
        }
        #endregion

        #endregion

        #region プライベート関数
        /// <summary>
        /// A new EmployeeSelector is created on every call instead of reusing the _selector field.
        /// Because of this, the filter set up here never changes that injected instance and never
        /// stacks on earlier filters. The count comes from whatever FilterBizLogic configured for
        /// viewName.
        /// </summary>
        private int GetEmployeeFilterCountShinkokushoViews(string viewName)
        {
            #region EmployeeSelector
            var selector = new EmployeeSelector(_container);
            FilterBizLogic.SetupEmployeeCountFilter(selector, viewName);
            #endregion
           // The result is passed straight through with no caching, so the two properties per task
           // cause two queries per refresh.
           return _employeeModelManager.GetEmployeeModelsCountBySelector(selector);

        }
        #endregion

        #region ICollectionViewからのデータ再表示のインターフェース

        /// <summary>
        /// Every event handler calls this, and it is public for outside callers. It raises
        /// notifications for all twelve task properties and both panel flags. Bindings then re-read
        /// them, and each count property queries again.
        /// </summary>
        public void NotifyAllValues()
        {
            NotifyPropertyChanged(() => 扶養控除等申告書作業残人数);
            NotifyPropertyChanged(() => Is扶養控除等申告書作業残人数);
            NotifyPropertyChanged(() => 保険料控除申告書作業残人数);
            NotifyPropertyChanged(() => Is保険料控除申告書作業残人数);
            NotifyPropertyChanged(() => 基配所控除等申告書作業残人数);
            NotifyPropertyChanged(() => Is基配所控除等申告書作業残人数);
            NotifyPropertyChanged(() => 住宅ローン控除等申告書作業残人数);
            NotifyPropertyChanged(() => Is住宅ローン控除等申告書作業残人数);
            NotifyPropertyChanged(() => 前職情報入力作業残人数);
            NotifyPropertyChanged(() => Is前職情報入力作業残人数);
            NotifyPropertyChanged(() => 年税額算出作業残人数);
            NotifyPropertyChanged(() => Is年税額算出作業残人数);
            NotifyPropertyChanged(() => IsPanelFusenDisplayed);
            // Raising this notification goes around the IsOpening setter, so IsOpeningPanelChanged
            // is not fired here.
            NotifyPropertyChanged(() => IsOpening);
        }

        #endregion
    }
}
