/*
 * Sets up this report's print screen in the Unity container and then puts its view into a region.
 * Initialize first calls RegisterPresentersAndViews, which maps the presenter, the view and the
 * per-report collaborators. Most of these are registered under the name in ReportName, so the
 * print frame can pick this report's implementations by that key. Only then does it resolve the
 * view and add it to the ShinkokushoReportRegion region. The header model is stored in a static
 * property of NenchoMeisaiIchiranPrintForm and registered as that same object, so the form and the
 * container share one instance.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Controls;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran
{
    public class NenchoMeisaiIchiranModule : IModule
    {
        /// <summary>
        /// Key for every named registration below; NenchoMeisaiIchiranPrintForm.ReportName returns
        /// this same value, which ties the form to these registrations.
        /// </summary>
        internal const string ReportName = "年調明細一覧#";
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public NenchoMeisaiIchiranModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        public void Initialize()
        {
            RegisterPresentersAndViews();

            // Resolving the view has to follow RegisterPresentersAndViews, because the view
            // interface is only mapped to its class there.
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<NenchoMeisaiIchiranView.INenchoMeisaiIchiranView>());
        }

        private void RegisterPresentersAndViews()
        {
            // ContainerControlledLifetimeManager keeps one instance per container, so every
            // resolve of these types returns the same object.
            _container.RegisterType<NenchoMeisaiIchiranView.NenchoMeisaiIchiranPresenter, NenchoMeisaiIchiranView.NenchoMeisaiIchiranPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<NenchoMeisaiIchiranView.INenchoMeisaiIchiranView, NenchoMeisaiIchiranView.NenchoMeisaiIchiranView>(new ContainerControlledLifetimeManager());

            _container.RegisterType<IModelCollectionForPrint, NenchoMeisaiIchiranViewModel>(ReportName, new ContainerControlledLifetimeManager());
            _container.RegisterType<GridViewModelCollectionBase, NullGridViewModelCollection>(ReportName, new ContainerControlledLifetimeManager(),
                new InjectionConstructor(_container));
            // This registration has no lifetime manager, so Unity builds a new print control on
            // each resolve, passing the container and the settings path to its constructor.
            _container.RegisterType<KyuyoPrintFormControlBase, NenchoMeisaiIchiranPrintControl>(ReportName,
                new InjectionConstructor(_container, KyuyoPrintSettingHandler.ConfigPath));
            _container.RegisterType<IKyuyoPrintHelpManager, NenchoMeisaiIchiranPrintHelpManager>(ReportName, new ContainerControlledLifetimeManager());

            _container.Resolve<PrintViewPresenter>();

            var printingRangeModel = new PrintingRangeModel { IsSettingVisibility = System.Windows.Visibility.Visible };
            _container.RegisterInstance<PrintingRangeModel>(ReportName, printingRangeModel);

            // Must be set before the print form builds any page, because the form reads this
            // static header model in InitializeHeader and CreatePageData.
            NenchoMeisaiIchiranPrintForm.HeaderModel = new NenchoMeisaiIchiranHeaderModel(_container) { AllVisibility = System.Windows.Visibility.Visible };
            _container.RegisterInstance<HeaderFooterModel>(ReportName, NenchoMeisaiIchiranPrintForm.HeaderModel);

            _container.RegisterType<SelectionViewPresenterBase, NullSelectionViewPresenter>(ReportName);
            _container.RegisterType<SelectionViewBase, NullSelectionView>(ReportName);

            _container.RegisterType<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers.KyuyoPrinterBase, Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers.UnityKyuyoPrinter>(NenchoMeisaiIchiranModule.ReportName, new ContainerControlledLifetimeManager());

            _container.RegisterType<NenchoMeisaiIchiranPrintForm, NenchoMeisaiIchiranPrintForm>(new ContainerControlledLifetimeManager(),
                new InjectionConstructor(_container));
            // The form is a container singleton added to the list resolved here, and that same
            // list object is passed to the KyuyoPrintTarget constructor below.
            var printForms = _container.Resolve<List<IPrintForm>>();
            printForms.Add(_container.Resolve<NenchoMeisaiIchiranPrintForm>());

            var printViewModel = _container.Resolve<PrintViewModel>();
            _container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(ReportName, new ContainerControlledLifetimeManager(),
                new InjectionConstructor(printForms, printViewModel, ReportName));

            // The settings come from PrintSettingModel.CreateObtatoFormatPrintSettingModel and are
            // registered as a fixed instance under the report name.
            var printSettingModel = this.CreatePrintSettingModel();
            _container.RegisterInstance<PrintSettingModel>(ReportName, printSettingModel);
        }

        private PrintSettingModel CreatePrintSettingModel()
        {
            return PrintSettingModel.CreateObtatoFormatPrintSettingModel();
        }
    }
}
