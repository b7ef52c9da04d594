/*
 * Prism module that wires the 配偶者控除等申告書 screen and its printing into the Unity container.
 * Initialize first registers the presenter and view as container singletons, then resolves the
 * view and adds it to ShinkokushoReportRegion. It then registers the print-frame pieces under the
 * single name ReportName: form control, copy box, settings model, model collection, print forms,
 * target, printer and help manager. Order matters where later steps use earlier ones: the view
 * needs the presenter registration, and the print target receives the print forms and print view
 * model resolved just before it.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Controls;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Models;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.KazeigakuTenkiDailog;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo
{
    public class HaigushaKojoModule : IModule
    {
        /// <summary>
        /// Key shared by the named registrations below; these registrations can be reached only
        /// under this name.
        /// </summary>
        internal const string ReportName = "配偶者控除等申告書#";
        private readonly IUnityContainer _container;

        public HaigushaKojoModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        private readonly IRegionManager _regionManager;

        public void Initialize()
        {
            RegisterPresentersAndViews();
            // Works only after RegisterPresentersAndViews, since the IHaigushaKojoView mapping and
            // the singleton presenter the view's constructor takes are registered there.
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IHaigushaKojoView>());
            // The two injected values match the control's constructor (config path, container), so
            // resolving this name builds HaigushaKojoPrintFormControl with them.
            _container.RegisterType<KyuyoPrintFormControlBase, HaigushaKojoPrintFormControl>(
                ReportName, new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, _container));
            _container.RegisterType<IGenericControl, PrintCopyBox>(ReportName);
            _container.RegisterInstance(ReportName,
                new GenericControlViewModel {BorderThickness = new Thickness(1), IsVisible = Visibility.Visible}
                );

            var printSettingModel = new PrintSettingModel();
            // Sets the order of the print setting controls, starting with form selection and
            // ending with the generic control.
            printSettingModel.SetOrderList(new List<System.Type>
                                               {
                                                   typeof (KyuyoPrintFormControlBase),
                                                   typeof (KyuyoPrintPrinterControl),
                                                   typeof (KyuyoPrintOffsetControl),
                                                   typeof (KyuyoPrintRangeControl),
                                                   typeof (KyuyoPrintHeaderFooterControl),
                                                   typeof (KyuyoPrintGenericControl)
                                               });
            _container.RegisterInstance(ReportName, printSettingModel);

            _container.RegisterType<IModelCollectionForPrint, HaigushaKojoModelCollection>(
                ReportName, new ContainerControlledLifetimeManager());
            _container.RegisterType<GridViewModelCollectionBase, NullGridViewModelCollection>(ReportName,
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(_container));
            // The kancho form is added before the normal form, so it comes first in the list
            // handed to the print target.
            var printForms = _container.Resolve<List<IPrintForm>>();
            printForms.Add(_container.Resolve<HaigushaKojoKanchoPrintForm>());
            printForms.Add(_container.Resolve<HaigushaKojoNormalPrintForm>()); 
            var vm = _container.Resolve<PrintViewModel>();

            // printForms and vm are fixed constructor arguments, so the singleton target keeps
            // these exact instances rather than resolving new ones.
            _container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(
                ReportName, new ContainerControlledLifetimeManager(),
                new InjectionConstructor(printForms, vm, ReportName));
            _container.RegisterType<KyuyoPrinterBase, UnityKyuyoPrinter>(
                ReportName, new ContainerControlledLifetimeManager());
            _container.RegisterType<SelectionViewBase, NullSelectionView>(
                ReportName);
            _container.RegisterType<SelectionViewPresenterBase, NullSelectionViewPresenter>(
                ReportName);
            _container.RegisterType<IKyuyoPrintHelpManager, HaigushaKojoPrintHelpManager>(
                ReportName, new ContainerControlledLifetimeManager()
                );


        }

        protected void RegisterPresentersAndViews()
        {
           // Singletons, so the view resolved in Initialize and any later resolve share one
           // presenter, which holds the screen's view model.
           _container.RegisterType<HaigushaKojoPresenter, HaigushaKojoPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IHaigushaKojoView, HaigushaKojoView.HaigushaKojoView>(new ContainerControlledLifetimeManager());
            _container.RegisterType<KazeigakuTenkiDialogPresenter, KazeigakuTenkiDialogPresenter>(new ContainerControlledLifetimeManager());
            // Resolved once here so the singleton dialog presenter is constructed during module
            // setup rather than on first use.
            _container.Resolve<KazeigakuTenkiDialogPresenter>();
       
        }
    }
}
