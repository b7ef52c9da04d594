/*
 * Plugs the employee screens into the shell as a Prism module. Initialize first registers four
 * presenter and view pairs in the Unity container with a container-controlled lifetime, so each
 * type resolves to one shared instance. It then resolves four views and adds each one to a named
 * region. Registration must come first, because two of the views are requested by interface and
 * only resolve once that interface is mapped.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Department;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.WorkProgressTable;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Fusen;


namespace Obtato.Kyuyo.Nencho.Modules.Employee
{

	public class EmployeeModule : IModule
	{
		private readonly IUnityContainer _container;
		private readonly IRegionManager _regionManager;
		public EmployeeModule(IUnityContainer container, IRegionManager regionManager)
		{
			_container = container;
			_regionManager = regionManager;
		}

		public void Initialize()
		{

			RegisterModelsAndPresentersAndViews();
			// Each region name must match a region the shell has already defined, since the region
			// manager looks regions up by name.
			_regionManager.Regions["ShinkokushoFrameRegion"].Add(_container.Resolve<IWorkProgressTableView>());
			_regionManager.Regions["EmployeeSelectTableViewRegion"].Add(_container.Resolve<IMiniEmployeeTableView>());
			_regionManager.Regions["DepartmentViewRegion"].Add(_container.Resolve<DepartmentView>());
			_regionManager.Regions["FusenViewRegion"].Add(_container.Resolve<FusenView>());
		}

		protected void RegisterModelsAndPresentersAndViews()
		{
			// 部署ビューとそのプレゼンター
			_container.RegisterType<DepartmentViewPresenter, DepartmentViewPresenter>(new ContainerControlledLifetimeManager());
			// Concrete classes would resolve anyway; registering them here makes every resolution
			// share one instance.
			_container.RegisterType<DepartmentView, DepartmentView>(new ContainerControlledLifetimeManager());

			// 付箋ビュー
			_container.RegisterType<FusenViewPresenter, FusenViewPresenter>(new ContainerControlledLifetimeManager());
			_container.RegisterType<FusenView, FusenView>(new ContainerControlledLifetimeManager());

			// 진행도 테이블 뷰
			_container.RegisterType<WorkProgressTablePresenter, WorkProgressTablePresenter>(new ContainerControlledLifetimeManager());
			// Maps the interface to its class; without this mapping, resolving
			// IWorkProgressTableView in Initialize would fail.
			_container.RegisterType<IWorkProgressTableView, WorkProgressTableView>(new ContainerControlledLifetimeManager());

			//社員選択ビュー
			_container.RegisterType<MiniEmployeeTablePresenter, MiniEmployeeTablePresenter>(new ContainerControlledLifetimeManager());
			_container.RegisterType<IMiniEmployeeTableView, MiniEmployeeTableView>(new ContainerControlledLifetimeManager());

		}
	}
}
