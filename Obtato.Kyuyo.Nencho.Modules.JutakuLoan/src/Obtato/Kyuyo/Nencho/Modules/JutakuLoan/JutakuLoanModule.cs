/*
 * Registers the home-loan presenter and view in the Unity container as single shared instances. It
 * then resolves the view and adds it to the ShinkokushoReportRegion.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView;

namespace Obtato.Kyuyo.Nencho.Modules.JutakuLoan
{
	public class JutakuLoanModule : IModule
	{
		private readonly IUnityContainer _container;
		private readonly IRegionManager _regionManager;

		public JutakuLoanModule(IUnityContainer container, IRegionManager regionManager)
		{
			_container = container;
			_regionManager = regionManager;
		}

		public void Initialize()
		{
			RegisterPresentersAndViews();
            // Registration must come first, because resolving IJutakuLoanView without a mapping
            // fails. Resolving it builds the view with the registered presenter instance injected.
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IJutakuLoanView>());
		}

		protected void RegisterPresentersAndViews()
		{
			// ContainerControlledLifetimeManager keeps one instance per container, so later
			// resolves return the same presenter and view.
			_container.RegisterType<JutakuLoanPresenter, JutakuLoanPresenter>(new ContainerControlledLifetimeManager());
			_container.RegisterType<IJutakuLoanView, JutakuLoanView.JutakuLoanView>(new ContainerControlledLifetimeManager());
		}
	}
}
