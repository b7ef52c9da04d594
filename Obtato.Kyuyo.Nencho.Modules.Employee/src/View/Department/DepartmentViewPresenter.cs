/*
 * Presenter for the department view. It builds a DepartmentTreeViewModel from container services
 * and links it to the view's tree control through SetView. Initialize builds the tree, and Load
 * only updates head counts. DepartmentModelLoadedEvent triggers Initialize, while
 * EmployeeLoadedEvent and DataModifiedEvent trigger Load. Each handler acts only while
 * IsViewActive is true, so events raised while the view is inactive are dropped rather than
 * queued.
 */
using System;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.Department;
using Obtato.Kyuyo.Nencho.Util;


namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.Department
{
    public class DepartmentViewPresenter : KyuyoPresenterBase<int, DepartmentView>
    {
        private IEventAggregator _eventAggregator;
        private DepartmentTreeViewModel _departmentTreeViewModel;

        public DepartmentViewPresenter(IUnityContainer container, IRegionManager regionManager,
            IEventAggregator eventAggregator)
            : base("DepartmentViewRegion", "DepartmentView", regionManager, eventAggregator)
        {
            _eventAggregator = eventAggregator;

            // The employee manager is resolved as IEmployeeModelManager and cast with as, so an
            // implementation other than EmployeeModelManager reaches the tree model as null.
            this._departmentTreeViewModel = new DepartmentTreeViewModel(
                container,
                container.Resolve<IEmployeeSelector>(),
                container.Resolve<CommonMasterModel>(),
                container.Resolve<IDepartmentModelManager>(),
                container.Resolve<IEmployeeModelManager>() as EmployeeModelManager,
                eventAggregator
                );

            // 年調業務開始前処理がされた
            this._eventAggregator.GetEvent<DepartmentModelLoadedEvent>().Subscribe(
                DepartmentModelLoadedEventHandler
            );

            // 年調業務開始前処理がされた
            this._eventAggregator.GetEvent<EmployeeLoadedEvent>().Subscribe(
                EmployeeModifiedEventHandler
            );

            this._eventAggregator.GetEvent<DataModifiedEvent>().Subscribe(
                DataModifiedEventHandler
            );

        }

        public void SetView(DepartmentView deptView)
        {
            // Passes the view's tree control, not the view itself, to the tree model; the tree
            // model needs this before Initialize or Load can show anything.
            this._departmentTreeViewModel.SetView(deptView._myTreeView);
        }

        // ツリー構造の初期化。一回だけ
        public override void Initialize()
        {
            this._departmentTreeViewModel.Initialize();
        }


        public override void Load()
        {
            // Unlike Initialize, this does not rebuild the tree.
            this._departmentTreeViewModel.UpdateHeadCount();
        }

        /// <summary>
        /// The int payload is ignored; only the fact that the event fired matters.
        /// </summary>
        private void DepartmentModelLoadedEventHandler(int dumy)
        {
            if (IsViewActive)
            {
                Initialize();
            }
        }

        private void EmployeeModifiedEventHandler(int dumy)
        {
            if (IsViewActive)
            {
                Load();
            }
        }

        /// <summary>
        /// The event arguments are not inspected, so any data modification refreshes head counts
        /// while the view is active.
        /// </summary>
        private void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            if (IsViewActive)
            {
                Load();
            }
        }
    }
}
